/*
 * Runs the project settings dialog as a wizard whose tab strip is hidden, so the left button bar
 * is the only way to move between the Login, External Databases, Options, Files and Object filter
 * pages. Every page control shares one WizardViewModel built from the project. A button click
 * first asks the page being left to complete its step, and only on success selects and loads the
 * new page. The tab control's ChangingSelectedTab handler cancels every change, and it is detached
 * only around navigation and the advanced-options toggle. Save, Save As, OK and closing each
 * complete the current step before acting on the project.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Classes.ViewModel;
using SelsaRen.Clean.Controls.Classes;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Metro;
using SelsaRen.Common.Misc;
using Janus.Windows.UI.CommandBars;

namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// Object that displays the settings form
    /// </summary>
    public partial class ProjectSettingsForm : MetroForm
    {
        /// <summary>
        /// The current clean project
        /// </summary>
        private CleanProject m_project = null;

        /// <summary>
        /// The current wizard page
        /// </summary>
        private Janus.Windows.UI.Tab.UITabPage m_prevStep;

        /// <summary>
        /// The current metro button
        /// </summary>
        private AxMetroButton m_prevButton;
        

        #region Private data...

        #region Private data members declarations...

        /// <summary>
        /// The view model needed for the object filter
        /// This view model is created upon creation of the form
        /// </summary>
        private WizardViewModel m_model = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the form for the given project
        /// </summary>
        /// <param name="project">The project to edit</param>
        public ProjectSettingsForm(CleanProject project)
            : this()
        {
            // Order matters here: the project and model must exist before the page controls are
            // initialized with them, and UpdateCaption reads m_project, so a null project fails at
            // that call.
            m_project = project;
            m_model = new WizardViewModel(project);

            // Each page control receives the same model together with its step identifier, so
            // changes on one page are visible to the others through that shared model.
            usrLogin.ControlInitialize(m_model, WizardStep.Login);
            usrProjectExternalDatabase.ControlInitialize(m_model, WizardStep.ExternalDatabases);
            usrOptions.ControlInitialize(m_model, WizardStep.Options);
            usrFiles.ControlInitialize(m_model, WizardStep.Files);
            usrObjectFilter.ControlInitialize(m_model, WizardStep.ObjectFilter);

            // UpdateAdvancedOptionsButtons sets the Files, Object filter and separator buttons
            // from the project's stored flag, replacing the designer default of hidden.
            UpdateCaption();
            UpdateAdvancedOptionsButtons();
            ControlInitialize();

            // The wizard starts on the Login page, matching the designer's Login button that is
            // already marked selected; m_prevStep is the page whose step is completed before the
            // next switch.
            m_prevStep = tpLogin;
            m_prevButton = mbtLogin;
            LoadLoginStep();
        }

        private ProjectSettingsForm()
        {
            InitializeComponent();
            // With tabs hidden, users cannot pick a page directly and must use the button bar.
            tabWizard.ShowTabs = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The project edited in the form
        /// </summary>
        public CleanProject Project
        {
            get { return m_project; }
            set { m_project = value; }
        }

        /// <summary>
        /// Whether an existing project is being edited
        /// </summary>
        public bool IsEditMode { get; set; }

        private bool ShowAdvancedTabs
        {
            // The flag lives on the project, so the advanced pages stay shown or hidden the next
            // time this project is opened.
            get { return m_project.UseAdvancedProperties; }
            set { m_project.UseAdvancedProperties = value; }
        }

        #endregion

        #region Private functionality

        /// <summary>
        /// Hides the images of the button bar
        /// </summary>
        public void ControlInitialize()
        {
            // Overrides the ShowImage = true values set by the designer so the bar shows text
            // only.
            mbtExternalDatabases.ShowImage = false;
            mbtFiles.ShowImage = false;
            mbtLogin.ShowImage = false;
            mbtObjectFilter.ShowImage = false;
            mbtOptions.ShowImage = false;
            mbtSeparator.ShowImage = false;
            mbtAdvanedOptions.ShowImage = false;
        }

        protected override void ApplyUILanguage()
        {
            // Local texts are set before the base call so the base class runs after the buttons
            // are translated.
            btnOk.Text = GuiStrings.OK;
            btnCancel.Text = GuiStrings.Cancel;
            base.ApplyUILanguage();
        }

        protected override void OnLoad(EventArgs e)
        {
            ApplyUILanguage();
            base.OnLoad(e);
            // Restores the stored layout; the centering below runs after it, so its Location wins
            // whenever an owner exists.
            LayoutStorage.Instance.LoadForm(this);

            if (Owner != null)
            {
                // Example: owner at (100, 50) sized 1000 x 800 gives centre (600, 450); a 950 x
                // 690 form is then placed at (125, 105).
                int ownerCenterX = Owner.Location.X + Owner.Size.Width / 2;
                int ownerCenterY = Owner.Location.Y + Owner.Size.Height / 2;
                int left = ownerCenterX - Size.Width / 2;
                int top = ownerCenterY - Size.Height / 2;
                Location = new System.Drawing.Point(left, top);
            }
        }

        private void SaveProject(bool forceSaveAs)
        {
            // Nothing is saved unless the currently selected page accepts its input.
            if (!CompleteCurrentWizardStep())
            {
                return;
            }

            if (m_project != null)
            {
                // A new project always goes through SaveAs even when plain Save was requested.
                if (m_project.IsNew || forceSaveAs)
                {
                    try
                    {
                        // The handler is attached only for SaveAs, so only a Save As adds the path
                        // to the recent files list; the finally block removes it even when SaveAs
                        // throws, so handlers never pile up across saves.
                        m_project.FileSave += OnFileSaved;
                        m_project.SaveAs();
                    }
                    finally
                    {
                        m_project.FileSave -= OnFileSaved;
                    }
                }
                else
                {
                    m_project.Save();
                }
            }
        }

        private void OnFileSaved(string filePath)
        {
            // Records the saved path, then writes the options immediately so the recent files list
            // persists.
            CleanCommon.RootOptions.AddRecentFiles(filePath);
            CleanCommon.SaveOptions();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveProject(false);
        }

        private void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
        {
            // Keys match the "Save" and "SaveAs" commands registered on the command manager; other
            // keys are ignored.
            switch (e.Command.Key)
            {
                case "Save":
                    SaveProject(false);
                    break;
                case "SaveAs":
                    SaveProject(true);
                    break;
            }
        }

        private void ToggleAdvancedOptions()
        {
            // The cancelling handler is detached while the advanced flag is flipped and then
            // reattached, so the toggle runs without it.
            tabWizard.ChangingSelectedTab -= tabWizard_ChangingSelectedTab;
            ShowAdvancedTabs = !ShowAdvancedTabs;
            UpdateAdvancedOptionsButtons();
            tabWizard.ChangingSelectedTab += tabWizard_ChangingSelectedTab;
        }

        private void UpdateAdvancedOptionsButtons()
        {
            mbtFiles.Visible = ShowAdvancedTabs;
            mbtObjectFilter.Visible = ShowAdvancedTabs;
            mbtSeparator.Visible = ShowAdvancedTabs;
        }

        private void UpdateCaption()
        {
            // A project without a file name gets a placeholder caption and skips the file-name
            // logic.
            if (string.IsNullOrEmpty(m_project.FileName))
            {
                Text = "Project - *";
                return;
            }

            // The caption is the file name with its directory removed and then passed through
            // RemoveFileExtension.
            Text = string.Format(CultureInfo.CurrentCulture, "{0}",
                CleanCommon.RemoveFileExtension(System.IO.Path.GetFileName(m_project.FileName)));

            // A name equal to the capitalised default project name is shown with the other default
            // text instead.
            if (Text == GuiStrings.NewProjectFileNameCapitalizeP)
            {
                Text = GuiStrings.NewProjectFileName;
            }
        }

        private void tabWizard_ChangingSelectedTab(object sender, Janus.Windows.UI.Tab.TabCancelEventArgs e)
        {
            // Cancels every tab change; page switches happen only while this handler is detached.
            e.Cancel = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // If the current step fails, the form stays open and DialogResult is left unchanged.
            bool isCompleted = CompleteCurrentWizardStep();

            if (isCompleted && !IsEditMode)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            if (isCompleted && IsEditMode)
            {
                // In edit mode the caller gets OK once the step completed, so the project is analysed again.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void ValidateExternalDatabases()
        {
            // Reloads the external databases page from the model and completes it, letting it pick
            // up changes made on the login step.
            usrProjectExternalDatabase.LoadStep();
            usrProjectExternalDatabase.CompleteStep();
        }

        private bool CompleteLoginStep()
        {
            return usrLogin.CompleteStep();
        }

        private bool CompleteExternalDatabasesStep()
        {
            return usrProjectExternalDatabase.CompleteStep();
        }

        private bool CompleteOptionsStep()
        {
            return usrOptions.CompleteStep();
        }

        private bool CompleteFilesStep()
        {
            return usrFiles.CompleteStep();
        }

        private bool CompleteObjectFilterStep()
        {
            return usrObjectFilter.CompleteStep();
        }

        private bool CompleteWizardStep(Janus.Windows.UI.Tab.UITabPage tpPage)
        {
            if (tpPage == tpLogin)
            {
                // A completed login step also refreshes the external databases step, while its own
                // result alone decides whether the switch goes ahead.
                bool isCompleted = CompleteLoginStep();
                if (isCompleted)
                {
                    ValidateExternalDatabases();
                }
                return isCompleted;
            }
            if (tpPage == tpExternalDatabases)
            {
                return CompleteExternalDatabasesStep();
            }
            if (tpPage == tpOptions)
            {
                return CompleteOptionsStep();
            }
            if (tpPage == tpFiles)
            {
                return CompleteFilesStep();
            }
            // Any page not listed above returns false, so the switch or save is refused.
            return tpPage == tpObjectFilter && CompleteObjectFilterStep();
        }

        private bool CompleteCurrentWizardStep()
        {
            // Uses the selected tab, unlike ButtonBarChange, which completes the page stored in
            // m_prevStep.
            return CompleteWizardStep(tabWizard.SelectedTab);
        }

        private void LoadLoginStep()
        {
            usrLogin.LoadStep();
        }

        private void LoadExternalDatabasesStep()
        {
            usrProjectExternalDatabase.LoadStep();
        }

        private void LoadOptionsStep()
        {
            usrOptions.LoadStep();
        }

        private void LoadFilesStep()
        {
            usrFiles.LoadStep();
        }

        private void LoadObjectFilterStep()
        {
            usrObjectFilter.LoadStep();
        }

        private void LoadWizardStep(Janus.Windows.UI.Tab.UITabPage pageToLoad)
        {
            // A page that matches none of the five tabs loads nothing.
            if (pageToLoad == tpLogin)
            {
                LoadLoginStep();
            }
            else if (pageToLoad == tpExternalDatabases)
            {
                LoadExternalDatabasesStep();
            }
            else if (pageToLoad == tpOptions)
            {
                LoadOptionsStep();
            }
            else if (pageToLoad == tpFiles)
            {
                LoadFilesStep();
            }
            else if (pageToLoad == tpObjectFilter)
            {
                LoadObjectFilterStep();
            }
        }

        private void ButtonBarChange(Janus.Windows.UI.Tab.UITabPage newTabPage)
        {
            // Clicking the button of the page already shown, or passing null, does nothing.
            if (newTabPage != null && newTabPage != m_prevStep)
            {
                // The page being left is completed first; on failure the user stays on it and
                // m_prevStep keeps pointing to it.
                bool isCompleted = CompleteWizardStep(m_prevStep);
                if (isCompleted)
                {
                    newTabPage.Selected = true;
                    LoadWizardStep(newTabPage);
                    // Updated only after a successful switch, so the next completion check targets
                    // the page actually shown.
                    m_prevStep = newTabPage;
                }
            }
        }

        private void ProjectSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether by OK, Cancel or the window frame.
            usrLogin.SaveOptions();
            LayoutStorage.Instance.SaveForm(this);
        }

        private void mbtLogin_Click(object sender, EventArgs e)
        {
            if (tabWizard == null)
            {
                return;
            }

            AxMetroButton button = sender as AxMetroButton;
            if (button == null)
            {
                return;
            }

            Janus.Windows.UI.Tab.UITabPage newTabPage = null;
            // Every wizard button shares this handler and is told apart by its Tag; a button
            // without a Tag would throw here.
            string tag = button.Tag.ToString();

            switch (tag)
            {
                case "Login":
                    button.IsSelected = true;
                    tabWizard.SelectedTab = tpLogin;
                    newTabPage = tpLogin;
                    m_prevButton = button;
                    break;
                case "ExternalDatabases":
                    button.IsSelected = true;
                    tabWizard.SelectedTab = tpExternalDatabases;
                    newTabPage = tpExternalDatabases;
                    m_prevButton = button;
                    break;
                case "Options":
                    button.IsSelected = true;
                    tabWizard.SelectedTab = tpOptions;
                    newTabPage = tpOptions;
                    m_prevButton = button;
                    break;
                case "Files":
                    button.IsSelected = true;
                    tabWizard.SelectedTab = tpFiles;
                    newTabPage = tpFiles;
                    break;
                case "ObjectFilter":
                    button.IsSelected = true;
                    tabWizard.SelectedTab = tpObjectFilter;
                    newTabPage = tpObjectFilter;
                    break;
                case "Advanced":
                    // The Advanced button only shows or hides the extra buttons and leaves
                    // newTabPage null, so no page switch follows.
                    ToggleAdvancedOptions();
                    break;
            }

            if (newTabPage != null)
            {
                // Detaches the cancelling handler so the Selected change inside ButtonBarChange
                // goes through, then reattaches it.
                tabWizard.ChangingSelectedTab -= tabWizard_ChangingSelectedTab;
                ButtonBarChange(newTabPage);
                tabWizard.ChangingSelectedTab += tabWizard_ChangingSelectedTab;
            }
        }

        private void usrLogin_LoginServerChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Dispose of managed objects
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_model != null)
                {
                    // The model is disposed here and set to null, so a second Dispose call skips
                    // it.
                    m_model.Dispose();
                    m_model = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }
}
