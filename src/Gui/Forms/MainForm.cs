/*
 * Runs the main window: it holds one current project, opens, creates, edits, saves and closes it,
 * and shows its analysis results in a view (AxProject) placed in the main panel. Opening and
 * creating share one path: a settings dialog, then CloseProject, then setting CurrentProject, then
 * StartAnalysis, which replaces the results view only after the analysis succeeds. After that,
 * UpdateFormCaption, UpdateStatusBar and UpdateFormRibbon bring the caption, status bar and ribbon
 * in line with the project. m_wizardControl is null whenever no results view exists, and many
 * ribbon handlers use it without a check; they rely on UpdateFormRibbon hiding those commands when
 * no project is open. Saving passes state through m_saveAs and m_saveSuccessfull, which the
 * project's FileSave callback sets during SaveProjectFile. Recent files appear as ribbon menu
 * commands whose keys carry a fixed prefix.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Engine;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Controls.Project;
using SelsaRen.Clean.Forms;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Compress.Zip;
using SelsaRen.Common.Logging;
using SelsaRen.Common.Metro;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using Janus.Windows.Ribbon;
using Microsoft.Win32;

namespace SelsaRen.Clean.Gui.Forms
{
    public partial class MainForm : MetroRibbonForm
    {
        private const string BUGS_EMAIL = "bugs@vendor.example";
        /// <summary>
        /// Each recent-file command key is this prefix followed by the full file path.
        /// RefreshRecentList uses it to find the old entries, and rbnMain_CommandClick strips it
        /// back off; for example, "CommandRecent_C:\p\a.axcl" yields "C:\p\a.axcl".
        /// </summary>
        private const string RecentCommandPrefix = "CommandRecent_";
        private const string ProductCaption = "SelsaRen Clean";

        /// <summary>
        /// Set at the end of the constructor, so it holds the most recently constructed main form
        /// and is null before any is built.
        /// </summary>
        private static Form s_mainForm;

        /// <summary>
        /// The results view for the current analysis. It is created only in StartAnalysis and torn
        /// down only in DestroyWizardControl, and it stays null while no analysis is shown.
        /// </summary>
        private AxProject m_wizardControl;
        /// <summary>
        /// SaveProjectFile sets this before each save; OnFileSaved reads it to decide whether the
        /// saved path joins the recent list.
        /// </summary>
        private bool m_saveAs;
        /// <summary>
        /// SaveProjectFile resets this to false before each save, and OnFileSaved sets it to true;
        /// PropmtToSaveProjectIfDirty treats a false value after a "Yes" answer as a cancel.
        /// </summary>
        private bool m_saveSuccessfull;
        private CleanProject m_currentProject;

        public MainForm()
        {
            // The controls must exist before the saved layout is applied and the recent-file
            // commands are rebuilt on the ribbon.
            InitializeComponent();
            LayoutStorage.Instance.LoadForm(this);
            RefreshRecentList();
            MetroMessageBox.TurnOn();
            s_mainForm = this;
        }

        public static Form CleanMainForm
        {
            get { return s_mainForm; }
        }

        public CleanProject CurrentProject
        {
            get { return m_currentProject; }
            // The setter also publishes the project to CleanCommon.CurrentProject, so shared code
            // sees the same project; every write in this form goes through here to keep the two in
            // step.
            set
            {
                m_currentProject = value;
                CleanCommon.CurrentProject = m_currentProject;
            }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Runs on SizeChanged, so a maximized window fills the working area of whichever
            // screen it is currently on.
            MaximizedBounds = Screen.FromRectangle(Bounds).WorkingArea;
        }

        public void OpenLastProject()
        {
            // Opens only the first recent entry, and only when the list is non-empty and that
            // entry is not null.
            if (CleanCommon.RootOptions.RecentFiles.Count > 0 && CleanCommon.RootOptions.RecentFiles[0] != null)
            {
                OpenProject(CleanCommon.RootOptions.RecentFiles[0]);
            }
        }

        /// <summary>
        /// Loads the file into a fresh project and shows the settings dialog for it. The current
        /// project is replaced only when that dialog returns OK. Unlike OpenOrCreateProject, it
        /// does not first ask to save a dirty current project.
        /// </summary>
        public void OpenProject(string fileName)
        {
            CleanProject project = new CleanProject();
            project.OpenProjectFromFile(fileName);
            using (ProjectSettingsForm settingsForm = new ProjectSettingsForm(project))
            {
                settingsForm.StartPosition = FormStartPosition.Manual;
                DialogResult result = settingsForm.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    // Cancelling returns before the caption, status bar and ribbon refreshes,
                    // leaving the old project and view untouched.
                    return;
                }
                // The old project and view are torn down before the new project is assigned. If
                // the analysis then fails, no project remains open at all.
                CloseProject();
                CurrentProject = project;
                CleanCommon.SaveOptions();
                if (!StartAnalysis())
                {
                    CurrentProject = null;
                }
            }
            UpdateFormCaption();
            UpdateStatusBar();
            UpdateFormRibbon();
        }

        public void PreviewMain()
        {
            // A missing printer is reported and stops the call before anything is bound.
            if (!Printers.IsPrintersInstalled())
            {
                MetroMessage.Warning(GuiStrings.MissingPrinters, MessageBoxButtons.OK);
                return;
            }
            try
            {
                if (m_wizardControl != null && m_wizardControl.MainGrid != null)
                {
                    // The grid is bound again on every call because StartAnalysis replaces the
                    // results view, and with it the grid, on each run.
                    printDocument.GridEX = m_wizardControl.MainGrid.GexMain;
                    PrintPreviewForm.Show(printDocument, "Print Preview", this);
                }
            }
            catch (System.Drawing.Printing.InvalidPrinterException ex)
            {
                MetroMessage.Exception(ex);
            }
        }

        public void PrintMain()
        {
            // Uses the same guards as PreviewMain: it warns and stops when no printer is
            // installed, and does nothing while no results grid exists.
            if (!Printers.IsPrintersInstalled())
            {
                MetroMessage.Warning(GuiStrings.MissingPrinters, MessageBoxButtons.OK);
                return;
            }
            try
            {
                if (m_wizardControl != null && m_wizardControl.MainGrid != null)
                {
                    printDocument.GridEX = m_wizardControl.MainGrid.GexMain;
                    PrintPreviewForm.Show(printDocument, "Print Preview", this);
                }
            }
            catch (System.Drawing.Printing.InvalidPrinterException ex)
            {
                MetroMessage.Exception(ex);
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Layouts, ribbon toggle states and options are written before the save prompt, so
            // they persist even when the user then cancels closing.
            SaveLayouts();
            SaveRibbonButtonState();
            CleanCommon.SaveOptions();
            // Only Cancel keeps the window open. Yes, after a successful save, and No, or None
            // when nothing is dirty, let closing go ahead.
            if (PropmtToSaveProjectIfDirty() == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // F1 opens the knowledge base page unless another handler has already handled the
            // request.
            if (!hevent.Handled)
            {
                Help.ShowHelp(this, HelpLinks.KnowledgebaseLink);
                hevent.Handled = true;
            }
            base.OnHelpRequested(hevent);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Tooltip texts are set before the base load runs. The column-dependency toggle is
            // then restored from the saved options, and the quick access entries are added
            // afterwards.
            ApplyUILanguage();
            base.OnLoad(e);
            btnColumnLevelDependencies.Checked = CleanCommon.RootOptions.ColumnLevel;
            AddQuickAccessCommands();
        }

        private void AddQuickAccessCommands()
        {
            // The customize list sets which commands the user may pin. QuickAccessCommands, filled
            // below, are the three shown from the start.
            rbnMain.QuickAccessCustomizeList.Add(btnNewProject);
            rbnMain.QuickAccessCustomizeList.Add(btnOpenProject);
            rbnMain.QuickAccessCustomizeList.Add(btnCloseProject);
            rbnMain.QuickAccessCustomizeList.Add(btnSave);
            rbnMain.QuickAccessCustomizeList.Add(btnSaveProjectAs);
            rbnMain.QuickAccessCustomizeList.Add(btnEditProject);
            rbnMain.QuickAccessCommands.Add(btnNewProject);
            rbnMain.QuickAccessCommands.Add(btnOpenProject);
            rbnMain.QuickAccessCommands.Add(btnSave);
        }

        private void ApplyUILanguage()
        {
            btnNewProject.SuperTipSettings.Text = GuiStrings.TooltipNewProject;
            btnOpenProject.SuperTipSettings.Text = GuiStrings.TooltipOpenProject;
            btnSave.SuperTipSettings.Text = GuiStrings.TooltipSave;
            btnEditProject.SuperTipSettings.Text = GuiStrings.TooltipEdit;
            btnCloseProject.SuperTipSettings.Text = GuiStrings.TooltipCloseProject;
            btnSaveProjectAs.SuperTipSettings.Text = GuiStrings.TooltipSaveAs;
            btnOptions.SuperTipSettings.Text = GuiStrings.TooltipOptions;
            btnProjectDefaults.SuperTipSettings.Text = GuiStrings.TooltipOpenDefaultsDialog;
            btnCreateDropScript.SuperTipSettings.Text = GuiStrings.TooltipCreateDropScript;
            btnVisualDependencies.SuperTipSettings.Text = GuiStrings.TooltipVisualDependencies;
            btnHtmlExport.SuperTipSettings.Text = GuiStrings.TootlipExportHTMLReport;
            btnXmlExport.SuperTipSettings.Text = GuiStrings.TooltipExportXmlReport;
            btnRefresh.SuperTipSettings.Text = GuiStrings.TooltipRefresh;
            btnExpandGroups.SuperTipSettings.Text = GuiStrings.TooltipExpandAll;
            btnCollapseGroups.SuperTipSettings.Text = GuiStrings.TooltipCollapseAll;
            btnColumnLevelDependencies.SuperTipSettings.Text = GuiStrings.TooltipColumnLevelDependencies;
            btnDropDownCheckAll.SuperTipSettings.Text = GuiStrings.TooltipCheckAll;
            btnDropDownUncheckAll.SuperTipSettings.Text = GuiStrings.TooltipUncheckAll;
            btnDropDownCheckSelected.SuperTipSettings.Text = GuiStrings.ToolTipCheckSelected;
            btnDropDownUncheckSelected.SuperTipSettings.Text = GuiStrings.ToolTipUncheckSelected;
            btnGroupByObjectType.SuperTipSettings.Text = GuiStrings.TooltipGroupByType;
            btnShowDependencies.SuperTipSettings.Text = GuiStrings.TooltipShowDependenciesPanel;
            btnAutoSizeColumns.SuperTipSettings.Text = GuiStrings.TooltipAutoSizeColumns;
            btnObjectFilter.SuperTipSettings.Text = GuiStrings.TooltipObjectFilter;
            btnHelp.SuperTipSettings.Text = GuiStrings.HelpMain;
            btnSupportForum.SuperTipSettings.Text = GuiStrings.SupportForum;
            btnFAQs.SuperTipSettings.Text = GuiStrings.FAQs;
            btnKnowledgebase.SuperTipSettings.Text = GuiStrings.KnowlegdeBase;
            btnTroubleshooting.SuperTipSettings.Text = GuiStrings.Troubleshooting;
            btnTraining.SuperTipSettings.Text = GuiStrings.Training;
            btnAbout.SuperTipSettings.Text = GuiStrings.AboutMain;
            btnActivate.SuperTipSettings.Text = GuiStrings.ActivateMain;
            btnGetUpdates.SuperTipSettings.Text = GuiStrings.GetUpdates;
            btnSendServerSideLogs.SuperTipSettings.Text = GuiStrings.SendClientLogs;
            btnContactUs.SuperTipSettings.Text = GuiStrings.ContactUs;
            // The status bar labels are plain WinForms labels, so they get their tooltips from the
            // ToolTip component rather than from SuperTipSettings.
            tipStatusBar.SetToolTip(lblCheckedRows, GuiStrings.ToolTipCheckedForDropping);
            tipStatusBar.SetToolTip(lblExcluded, GuiStrings.ToolTipExcludedForDropping);
        }

        private void btnAbout_Click(object sender, CommandEventArgs e)
        {
            SelsaRen.Activation.UI.AboutForm.Show(this, Startup.CleanActivationManager, null);
        }

        private void btnActivate_Click(object sender, CommandEventArgs e)
        {
            // Shows the activation form only while the product is not activated; otherwise it just
            // reports that activation is done.
            if (!Startup.IsActivated)
            {
                SelsaRen.Activation.UI.ActivationForm.Show(Startup.CleanActivationManager, null);
                return;
            }
            MetroMessage.Info(this, "Product is activated");
        }

        private void btnAutoSizeColumns_Click(object sender, CommandEventArgs e)
        {
            // Needs a results view. The View tab that holds this button is hidden by
            // UpdateFormRibbon while no project is open.
            m_wizardControl.MainGrid.AutoSizeColumns();
        }

        private void btnCheckAll_Click(object sender, CommandEventArgs e)
        {
            // Checking every row changes the selection, so the counts in the status bar are
            // refreshed and the project is marked dirty.
            m_wizardControl.MainGrid.CheckAll(true);
            UpdateCheckedRows();
            CurrentProject.IsDirty = true;
            UpdateFormCaption();
        }

        private void btnCloseProject_Click(object sender, CommandEventArgs e)
        {
            // PropmtToSaveProjectIfDirty has already saved on "Yes", so only Cancel stops the
            // close.
            if (PropmtToSaveProjectIfDirty() == DialogResult.Cancel)
            {
                return;
            }
            CloseProject();
        }

        private void btnCollapseGroups_Click(object sender, CommandEventArgs e)
        {
            m_wizardControl.MainGrid.CollapseGroups();
        }

        private void btnColumnLevelDependencies_Click(object sender, CommandEventArgs e)
        {
            // The toggle is stored in the root options, so OnLoad restores it at the next start,
            // and the grid is told to switch its mode.
            btnColumnLevelDependencies.Checked = !btnColumnLevelDependencies.Checked;
            CleanCommon.RootOptions.ColumnLevel = btnColumnLevelDependencies.Checked;
            m_wizardControl.MainGrid.ToggleColumnLevelDependencies();
        }

        private void btnContactUs_Click(object sender, CommandEventArgs e)
        {
            Help.ShowHelp(this, HelpLinks.ContactUsLink);
        }

        private void btnControlExit_Click(object sender, CommandEventArgs e)
        {
            Close();
        }

        private void btnCreateDropScript_Click(object sender, CommandEventArgs e)
        {
            // Pulls the current view state into the project's objects before their filter flags
            // are rewritten.
            m_wizardControl.UpdateSqlObjects();
            List<SqlObject> visibleObjects = m_wizardControl.GetVisibleSqlObjects();
            // First every object in every collection is marked filtered. The loop below then
            // clears the flag only for objects visible in the view, so the drop wizard works on
            // the visible set alone.
            foreach (KeyValuePair<SqlObjectType, SqlObjectCollection> collection in m_currentProject.ObjectCollections)
            {
                foreach (SqlObject sqlObject in collection.Value)
                {
                    sqlObject.IsFiltered = true;
                }
            }

            // Only visible objects are tested for a check. If none is checked the wizard never
            // opens, although the filter flags set above stay in place.
            bool anyChecked = false;
            foreach (SqlObject sqlObject in visibleObjects)
            {
                sqlObject.IsFiltered = false;
                if (sqlObject.Checked)
                {
                    anyChecked = true;
                }
            }
            if (!anyChecked)
            {
                MetroMessage.Info(GuiStrings.PleaseSelectAnObjectToDrop);
                return;
            }

            using (DropGenerationWizard dropWizard = new DropGenerationWizard(m_currentProject))
            {
                dropWizard.ShowDialog();
                // When the wizard reports changes, the selection is stored, the database is
                // analysed again, and the counts are taken from the new view.
                if (dropWizard.NeedRefresh)
                {
                    CurrentProject.StoreSelection();
                    StartAnalysis();
                    UpdateCheckedRows();
                }
            }
        }

        private void btnCreateNewProject_Click(object sender, CommandEventArgs e)
        {
            OpenOrCreateProject(true);
        }

        private void btnEditCurrentProjectSettings_Click(object sender, CommandEventArgs e)
        {
            EditProject();
        }

        private void btnEditProject_Click(object sender, CommandEventArgs e)
        {
            EditProject();
        }

        private void btnExpandGroups_Click(object sender, CommandEventArgs e)
        {
            m_wizardControl.MainGrid.ExpandGroups();
        }

        private void btnExport_Click(object sender, CommandEventArgs e)
        {
            // The Export button itself runs the XML export; the HTML report is reached only
            // through its drop-down entry.
            DoXmlExport();
        }

        private void btnFaqs_Click(object sender, CommandEventArgs e)
        {
            Help.ShowHelp(this, HelpLinks.SupportFAQs);
        }

        private void btnGetUpdates_Click(object sender, CommandEventArgs e)
        {
            try
            {
                // Any failure while checking for updates is shown through the common error display
                // rather than propagated.
                SelsaRen.Common.UpdaterService.UI.AutoUpdateWizard.CheckForUpdates(this);
            }
            catch (Exception ex)
            {
                ErrorHandlingSupport.DisplayException(ex, true, string.Empty, null);
            }
        }

        private void btnGroupByBox_Click(object sender, CommandEventArgs e)
        {
            // Flips the grid's grouping and then reads it back, so the button always shows what
            // the grid actually holds.
            m_wizardControl.MainGrid.GroupByObjectType = !m_wizardControl.MainGrid.GroupByObjectType;
            btnGroupByObjectType.Checked = m_wizardControl.MainGrid.GroupByObjectType;
        }

        private void btnGraph_Click(object sender, CommandEventArgs e)
        {
            // The graph form is built from the project's DatabaseInfo and disposed once its modal
            // dialog closes.
            using (GraphForm graphForm = new GraphForm(CurrentProject.DatabaseInfo))
            {
                graphForm.ShowDialog(this);
            }
        }

        private void btnHelp_Click(object sender, CommandEventArgs e)
        {
            ShowContextHelp();
        }

        private void btnHtmlExport_Click(object sender, CommandEventArgs e)
        {
            DoHtmlReport();
        }

        private void btnKnowledgebase_Click(object sender, CommandEventArgs e)
        {
            ShowContextHelp();
        }

        private void btnNewProject_Click(object sender, CommandEventArgs e)
        {
            OpenOrCreateProject(true);
        }

        private void btnObjectFilter_Click(object sender, CommandEventArgs e)
        {
            m_wizardControl.ShowObjectFilter = !m_wizardControl.ShowObjectFilter;
            btnObjectFilter.Checked = m_wizardControl.ShowObjectFilter;
        }

        private void btnOpenExistingProject_Click(object sender, CommandEventArgs e)
        {
            OpenOrCreateProject(false);
        }

        private void btnOpenProject_Click(object sender, CommandEventArgs e)
        {
            OpenOrCreateProject(false);
        }

        private void btnOptions_Click(object sender, CommandEventArgs e)
        {
            using (OptionsForm optionsForm = new OptionsForm())
            {
                // Whatever the dialog result, the recent list is rebuilt, since the maximum count
                // may have changed, and the view's style and grid are refreshed.
                optionsForm.ShowDialog();
                RefreshRecentList();
                if (m_wizardControl != null)
                {
                    m_wizardControl.ApplyUIStyle();
                    m_wizardControl.RefreshMainGrid();
                }
            }
        }

        private void btnPrint_Click(object sender, CommandEventArgs e)
        {
            PrintMain();
        }

        private void btnPrintPreview_Click(object sender, CommandEventArgs e)
        {
            PreviewMain();
        }

        private void btnProjectDefaults_Click(object sender, CommandEventArgs e)
        {
            using (ProjectDefaultsForm defaultsForm = new ProjectDefaultsForm())
            {
                defaultsForm.ShowDialog();
            }
        }

        private void btnRefresh_Click(object sender, CommandEventArgs e)
        {
            // The selection is stored first so that StartAnalysis can restore it onto the new
            // view. The counts shown here are still taken from the view that is about to be
            // replaced.
            CurrentProject.StoreSelection();
            UpdateCheckedRows();
            StartAnalysis();
            // StartAnalysis builds a new grid, so the hierarchical layout has to be switched on
            // again when column dependencies are on.
            if (btnColumnLevelDependencies.Checked)
            {
                m_wizardControl.MainGrid.GexMain.Hierarchical = true;
            }
        }

        private void btnSave_Click(object sender, CommandEventArgs e)
        {
            SaveProjectFile(false);
        }

        private void btnSaveProject_Click(object sender, CommandEventArgs e)
        {
            SaveProjectFile(false);
        }

        private void btnSaveProjectAs_Click(object sender, CommandEventArgs e)
        {
            SaveProjectFile(true);
        }

        private void btnSendServerSideLogs_Click(object sender, CommandEventArgs e)
        {
            // ZipAttachment builds the zip path from this destination folder, so the archive is
            // written inside the log folder itself.
            SelsaRen.Common.Util.LogMailer.DestinationFolder = Logger.LogFolder;
            SendMapiEmail();
        }

        private void btnShowDependencies_Click(object sender, CommandEventArgs e)
        {
            // Flips the panel and then reads its state back into the button's check, as the
            // group-by toggle does.
            m_wizardControl.ShowDependenciesPanel = !m_wizardControl.ShowDependenciesPanel;
            btnShowDependencies.Checked = m_wizardControl.ShowDependenciesPanel;
        }

        private void btnSupportForum_Click(object sender, CommandEventArgs e)
        {
            Help.ShowHelp(this, HelpLinks.SupportForumLink);
        }

        private void btnTraining_Click(object sender, CommandEventArgs e)
        {
            Help.ShowHelp(this, HelpLinks.SupportTutorials);
        }

        private void btnTroubleshooting_Click(object sender, CommandEventArgs e)
        {
            Help.ShowHelp(this, HelpLinks.TroubleshootingLink);
        }

        private void btnSupportCenter_Click(object sender, CommandEventArgs e)
        {
            Help.ShowHelp(this, HelpLinks.SupportCenterLink);
        }

        private void btnProductPage_Click(object sender, CommandEventArgs e)
        {
            Help.ShowHelp(this, HelpLinks.ProductPage);
        }

        private void btnUncheckAll_Click(object sender, CommandEventArgs e)
        {
            m_wizardControl.MainGrid.CheckAll(false);
            UpdateCheckedRows();
            CurrentProject.IsDirty = true;
            UpdateFormCaption();
        }

        private void btnVisualDependencies_Click(object sender, CommandEventArgs e)
        {
            m_wizardControl.UpdateSqlObjects();
            CleanEngine.ShowDependencyViewer(m_currentProject, null, string.Empty, false);
        }

        private void btnXmlExport_Click(object sender, CommandEventArgs e)
        {
            DoXmlExport();
        }

        private void btnDropDownCheckSelected_Click(object sender, CommandEventArgs e)
        {
            m_wizardControl.MainGrid.Check_CheckSelected(true);
        }

        private void btnDropDownUncheckSelected_Click(object sender, CommandEventArgs e)
        {
            m_wizardControl.MainGrid.Check_CheckSelected(false);
        }

        private void btnSaveAsBatch_Click(object sender, CommandEventArgs e)
        {
            // The batch dialog receives the current project and is disposed after it closes.
            using (SaveAsBatchForm batchForm = new SaveAsBatchForm(CurrentProject))
            {
                batchForm.ShowDialog();
            }
        }

        /// <summary>
        /// Drops the project and its view without asking to save; callers prompt first where they
        /// need to. The project is cleared before the ribbon update so that UpdateFormRibbon hides
        /// the project-only commands. SaveLayouts then stores only the form, because the view is
        /// already gone.
        /// </summary>
        private void CloseProject()
        {
            using (new WaitingOperation(this))
            {
                CurrentProject = null;
                DestroyWizardControl();
                UpdateFormCaption();
                UpdateStatusBar();
                UpdateFormRibbon();
                SaveLayouts();
            }
        }

        private void DestroyWizardControl()
        {
            if (m_wizardControl != null)
            {
                // The view's layout is saved before it is removed from the panel and disposed;
                // once disposed, it could not be saved.
                m_wizardControl.SaveLayout();
                pnlMainContainer.Controls.Remove(m_wizardControl);
                m_wizardControl.Dispose();
                m_wizardControl = null;
                // With the view now null, this disables the project's save, close and action
                // commands.
                UpdateCommandButtons();
            }
        }

        private void DoHtmlReport()
        {
            m_wizardControl.UpdateSqlObjects();
            // Sends the view state to the project, then stops with a message when no filtered item
            // exists to report on.
            if (Utilities.IsListEmpty<SqlObject>(CurrentProject.ObjectCollectionsAllFilteredItems))
            {
                MetroMessage.Info(GuiStrings.NoItemsMessage);
                return;
            }
            // The HTML options dialog edits the stored HTML report options; any result other than
            // OK aborts before the file dialog appears.
            if (ReportOptionsForm.ShowDialog(CleanCommon.RootOptions.HtmlReportOptions) != DialogResult.OK)
            {
                return;
            }
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "HTML files (*.html)|*.html|All files (*.*)|*.*";
                saveDialog.FileName = "report.html";
                saveDialog.InitialDirectory = CleanCommon.RootOptions.LastReportLocation;
                // The report text is produced and written only after a target file is chosen. The
                // chosen folder becomes the start folder for the next report, and the shell can
                // open the file when the user says yes.
                if (saveDialog.ShowDialog(this) == DialogResult.OK)
                {
                    string report = CurrentProject.DatabaseInfo.GetHtmlStatement(this);
                    StrUtils.WriteFileUnicodeString(saveDialog.FileName, report);
                    CleanCommon.RootOptions.LastReportLocation = Path.GetDirectoryName(saveDialog.FileName);
                    DialogResult openResult = MetroMessage.Message(this, GuiStrings.ExportReportSuccessfullyCreated, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (openResult == DialogResult.Yes)
                    {
                        Process.Start(saveDialog.FileName);
                    }
                }
            }
            catch (IOException ex)
            {
                MetroMessage.Warning(string.Format(GuiStrings.CantWriteFile, ex.Message), MessageBoxButtons.OK);
            }
        }

        private void DoXmlExport()
        {
            // Follows the same steps as DoHtmlReport, but uses the XML report options and the XML
            // statement text.
            m_wizardControl.UpdateSqlObjects();
            if (Utilities.IsListEmpty<SqlObject>(CurrentProject.ObjectCollectionsAllFilteredItems))
            {
                MetroMessage.Info(GuiStrings.NoItemsMessage);
                return;
            }
            if (ReportOptionsForm.ShowDialog(CleanCommon.RootOptions.XmlReportOptions) != DialogResult.OK)
            {
                return;
            }
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                saveDialog.FileName = "report.xml";
                saveDialog.InitialDirectory = CleanCommon.RootOptions.LastReportLocation;
                if (saveDialog.ShowDialog(this) == DialogResult.OK)
                {
                    string report = CurrentProject.DatabaseInfo.WriteXmlStatement();
                    StrUtils.WriteFileUnicodeString(saveDialog.FileName, report);
                    CleanCommon.RootOptions.LastReportLocation = Path.GetDirectoryName(saveDialog.FileName);
                    DialogResult openResult = MetroMessage.Message(this, GuiStrings.ExportReportSuccessfullyCreated, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (openResult == DialogResult.Yes)
                    {
                        Process.Start(saveDialog.FileName);
                    }
                }
            }
            catch (IOException ex)
            {
                MetroMessage.Warning(string.Format(GuiStrings.CantWriteFile, ex.Message), MessageBoxButtons.OK);
            }
        }

        private void EditProject()
        {
            using (ProjectSettingsForm settingsForm = new ProjectSettingsForm(CurrentProject))
            {
                settingsForm.StartPosition = FormStartPosition.Manual;
                // The form is initialized and switched to edit mode before it is shown, unlike the
                // open and create paths, which show it directly.
                settingsForm.ControlInitialize();
                settingsForm.IsEditMode = true;
                DialogResult result = settingsForm.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // A failed or cancelled analysis returns at once: the project is not marked
                    // dirty and the caption, status bar and ribbon are not refreshed.
                    // StartAnalysis has put the previous objects back and kept the old view.
                    if (!StartAnalysis())
                    {
                        return;
                    }
                    CurrentProject.IsDirty = true;
                }
            }
            UpdateFormCaption();
            UpdateStatusBar();
            UpdateFormRibbon();
        }

        private void LoadRibbonButtonState()
        {
            // Saved states go into the new view first and are then read back into the ribbon
            // checks, so the buttons match what the view accepted.
            m_wizardControl.MainGrid.GroupByObjectType = CleanCommon.RootOptions.GroupByTypeRibbonButtonState;
            m_wizardControl.ShowObjectFilter = CleanCommon.RootOptions.ShowObjectFilerRibbonButtonState;
            m_wizardControl.ShowDependenciesPanel = CleanCommon.RootOptions.ShowDependenciesRibbonButtonState;
            btnGroupByObjectType.Checked = m_wizardControl.MainGrid.GroupByObjectType;
            btnObjectFilter.Checked = m_wizardControl.ShowObjectFilter;
            btnShowDependencies.Checked = m_wizardControl.ShowDependenciesPanel;
        }

        private void wizardControl_GridRefreshRequired(object sender, EventArgs e)
        {
            // Stores the selection before analysing again, so StartAnalysis can restore it onto
            // the rebuilt view.
            CurrentProject.StoreSelection();
            StartAnalysis();
        }

        private void wizardControl_LeftPanelClosed(object sender, EventArgs e)
        {
            // The view closed its left panel on its own, so only the button's check needs to
            // follow; the view already holds the new state.
            btnObjectFilter.Checked = false;
        }

        private void wizardControl_RightPanelClosed(object sender, EventArgs e)
        {
            btnShowDependencies.Checked = false;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The default help page is set and the initial UI state applied before any project
            // opens. The last project opens only when the startup action asks for it.
            ProductHelp.DefaultHelpUrl = HelpLinks.KnowledgebaseLink;
            UpdateFormCaption();
            UpdateStatusBar();
            UpdateFormRibbon();
            if (CleanCommon.RootOptions.StartupAction == StartupActionType.ShowLastOpened)
            {
                OpenLastProject();
            }
        }

        private void MainGrid_GroupByObjectTypeClicked(object sender, EventArgs e)
        {
            // Flips the check rather than reading the grid's state, so it relies on each click
            // raising this event exactly once.
            btnGroupByObjectType.Checked = !btnGroupByObjectType.Checked;
        }

        private void OnFileSaved(string filePath)
        {
            // Raised through the project's FileSave event only while SaveProjectFile is
            // subscribed. Only a "save as" adds the path to the recent list and saves the options.
            m_saveSuccessfull = true;
            if (m_saveAs)
            {
                CleanCommon.RootOptions.AddRecentFiles(filePath);
                CleanCommon.SaveOptions();
                RefreshRecentList();
                UpdateFormRibbon();
                UpdateStatusBar();
            }
            UpdateFormCaption();
        }

        private void OpenOrCreateProject(bool isNew)
        {
            // A Cancel answer, or a failed save after "Yes", leaves the current project open and
            // untouched.
            if (PropmtToSaveProjectIfDirty() == DialogResult.Cancel)
            {
                return;
            }

            CleanProject project = new CleanProject();
            if (!isNew)
            {
                string fileName = DialogHelper.ShowOpenFileDialog("Open project file", "SelsaRen Clean project (*.axcl)|*.axcl", string.Empty, CleanCommon.RootOptions.OutputDir);
                // A null or empty name means the open dialog was cancelled.
                if (string.IsNullOrEmpty(fileName))
                {
                    return;
                }
                project.OpenProjectFromFile(fileName);
                project.SetRecentProjects(CleanCommon.RootOptions.RecentFiles);
                // Opening a project through this dialog always resets the startup action to None
                // in the saved options.
                CleanCommon.RootOptions.StartupAction = StartupActionType.None;
                CleanCommon.RootOptions.SynchronizeRecentList(project.RecentProjects);
                CleanCommon.SaveOptions();
                // A file-backed project starts dirty only if it still reports itself as new. The
                // local isNew then follows the project's own flag, which decides below whether the
                // file joins the recent list.
                project.IsDirty = project.IsNew;
                isNew = project.IsNew;
            }
            else
            {
                project.CreateNewProject();
                project.IsDirty = true;
            }
            UpdateFormCaption();
            UpdateStatusBar();

            // In run-now mode the settings dialog is skipped and the analysis starts at once; a
            // failed analysis leaves no project open.
            if (project.RunNowMode)
            {
                CloseProject();
                CurrentProject = project;
                if (!StartAnalysis())
                {
                    CurrentProject = null;
                }
            }
            else
            {
                using (ProjectSettingsForm settingsForm = new ProjectSettingsForm(project))
                {
                    settingsForm.StartPosition = FormStartPosition.Manual;
                    DialogResult result = settingsForm.ShowDialog(this);
                    if (result != DialogResult.OK)
                    {
                        // Cancelling the settings dialog keeps the previous project and view, and
                        // skips the UI refreshes at the end.
                        return;
                    }
                    CloseProject();
                    CurrentProject = project;
                    CleanCommon.SaveOptions();
                    if (!StartAnalysis())
                    {
                        CurrentProject = null;
                    }
                    // Only projects that already exist on disk are added to the recent list here;
                    // new projects join it when saved through "save as".
                    if (!isNew)
                    {
                        CleanCommon.RootOptions.AddRecentFiles(project.FileName);
                        RefreshRecentList();
                    }
                }
            }
            UpdateFormCaption();
            UpdateStatusBar();
            UpdateFormRibbon();
            // The view was rebuilt, so the hierarchical grid mode is applied again when column
            // dependencies are on.
            if (btnColumnLevelDependencies.Checked && m_wizardControl != null)
            {
                m_wizardControl.MainGrid.GexMain.Hierarchical = true;
            }
        }

        private DialogResult PropmtToSaveProjectIfDirty()
        {
            // Returns None when there is no project or it is not dirty, so callers, which test
            // only for Cancel, go on as normal.
            if (CurrentProject != null && CurrentProject.IsProjectDirty)
            {
                DialogResult result = MetroMessage.Question("Save changes to the project?", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    // A save that returns false, or that never fires the saved callback, is turned
                    // into Cancel so the caller does not throw away the project. A "No" answer is
                    // returned unchanged.
                    if (!SaveProjectFile(false))
                    {
                        return DialogResult.Cancel;
                    }
                    if (!m_saveSuccessfull)
                    {
                        return DialogResult.Cancel;
                    }
                }
                return result;
            }
            return DialogResult.None;
        }

        private void rbnMain_CommandClick(object sender, CommandEventArgs e)
        {
            // Sees every ribbon click; a key starting with the prefix marks a recent-file entry,
            // and the rest of the key is the full path to open.
            if (e.Command.Key.IndexOf(RecentCommandPrefix, StringComparison.Ordinal) == 0)
            {
                string fileName = e.Command.Key.Remove(0, RecentCommandPrefix.Length);
                OpenProject(fileName);
            }
        }

        private void RefreshRecentList()
        {
            ReadOnlyCollection<string> recentFiles = CleanCommon.RootOptions.RecentFiles.AsReadOnly();
            // Walks backwards so that removing an entry does not shift the items not yet visited.
            // Only prefixed entries go; the designer's header and separator in this menu stay.
            for (int index = rbnMain.ControlBoxMenu.RightCommands.Count - 1; index >= 0; index--)
            {
                CommandBase command = rbnMain.ControlBoxMenu.RightCommands[index];
                if (command.Key.IndexOf(RecentCommandPrefix, StringComparison.Ordinal) == 0)
                {
                    rbnMain.ControlBoxMenu.RightCommands.Remove(command);
                }
            }
            if (recentFiles != null && recentFiles.Count > 0)
            {
                for (int index = 0; index < recentFiles.Count; index++)
                {
                    // Stops at the configured maximum; for example, with a maximum of 4 and 6
                    // recent files, indexes 0 to 3 are added and the loop returns at index 4.
                    if (index >= CleanCommon.RootOptions.MaximumRecentFiles)
                    {
                        return;
                    }
                    string recentFile = recentFiles[index];
                    string key = RecentCommandPrefix + recentFile;
                    // The menu text is the file name alone, while the supertip carries the full
                    // path, which is also kept in the key.
                    DropDownCommand recentCommand = new DropDownCommand(key, string.Format(CultureInfo.InvariantCulture, "{0}", Path.GetFileName(recentFile)));
                    recentCommand.SuperTipSettings.Text = recentFile;
                    rbnMain.ControlBoxMenu.RightCommands.Add(recentCommand);
                }
            }
        }

        private void SaveLayouts()
        {
            // The view's layout is saved only while a view exists; the form's layout is stored and
            // written every time.
            if (m_wizardControl != null)
            {
                m_wizardControl.SaveLayout();
            }
            LayoutStorage.Instance.SaveForm(this);
            LayoutStorage.Instance.Save();
        }

        private bool SaveProjectFile(bool forceSaveAs)
        {
            bool saved = true;
            m_wizardControl.UpdateSqlObjects();
            m_saveSuccessfull = false;
            if (CurrentProject != null)
            {
                // A project that was never saved always goes through "save as", whatever
                // forceSaveAs says.
                m_saveAs = CurrentProject.IsNew || forceSaveAs;
                try
                {
                    // The handler is attached only for this call, so OnFileSaved reacts to this
                    // save alone; the finally removes it even when saving throws.
                    CurrentProject.FileSave += OnFileSaved;
                    if (m_saveAs)
                    {
                        saved = CurrentProject.SaveAs();
                    }
                    else
                    {
                        CurrentProject.Save();
                        // Save() returns nothing, so this path counts as saved. Only SaveAs can
                        // report false, and with no project the method returns true.
                        saved = true;
                    }
                }
                finally
                {
                    CurrentProject.FileSave -= OnFileSaved;
                }
            }
            return saved;
        }

        private void SaveRibbonButtonState()
        {
            // Reads from the view, so it must run before the view is destroyed; StartAnalysis
            // calls it just before replacing the view.
            if (m_wizardControl != null)
            {
                CleanCommon.RootOptions.GroupByTypeRibbonButtonState = m_wizardControl.MainGrid.GroupByObjectType;
                CleanCommon.RootOptions.ShowObjectFilerRibbonButtonState = m_wizardControl.ShowObjectFilter;
                CleanCommon.RootOptions.ShowDependenciesRibbonButtonState = m_wizardControl.ShowDependenciesPanel;
            }
        }

        private void SendMapiEmail()
        {
            string body = string.Empty;
            string recipient = BUGS_EMAIL;
            IProductInfo productInfo = ProductInfo.Instance;
            string subject = productInfo.ProductName + " " + productInfo.FormatVersion + " Logs";
            string extension = ".zip";
            try
            {
                // The attachment is the whole log folder, and the zip is named after the subject
                // with a ".zip" extension.
                string zipFile = ZipAttachment(new SelsaRen.Common.Utils.Attachment(subject + extension, Logger.LogFolder, true));
                // A null or empty zip falls back to opening the log folder in the shell, so the
                // user can collect the logs by hand.
                if (string.IsNullOrEmpty(zipFile))
                {
                    Process.Start(Utilities.ApexCleanLogFolder);
                    return;
                }
                FileInfo zipInfo = new FileInfo(zipFile);
                if (zipInfo.Length == 0L)
                {
                    Process.Start(Utilities.ApexCleanLogFolder);
                    return;
                }
                // Without a registered mail client, the user is told the folder and the recipient,
                // and the folder is opened instead of a mail window.
                if (!MailClientExists())
                {
                    MetroMessage.Info(this, string.Format(GuiStrings.MailClientDoesNotExist, Utilities.ApexCleanLogFolder, recipient));
                    Process.Start(Utilities.ApexCleanLogFolder);
                    return;
                }
                SelsaRen.Common.Win32.Mapi2.Mapi2 mapi = new SelsaRen.Common.Win32.Mapi2.Mapi2();
                mapi.AddRecipientTo(recipient);
                mapi.AddAttachment(zipFile);
                mapi.SendMailPopup(subject, body, null);
            }
            catch (IOException)
            {
                MetroMessage.Info(string.Format(GuiStrings.LogDirNotFound, Utilities.ApexCleanLogFolder));
            }
            catch (Win32Exception)
            {
                MetroMessage.Info(string.Format(GuiStrings.LogDirNotFound, Utilities.ApexCleanLogFolder));
            }
            catch (Exception ex)
            {
                MetroMessage.Exception(ex);
            }
        }

        private bool MailClientExists()
        {
            // Reads the default value of the machine-wide mail clients key; any non-null value
            // counts as an installed mail client.
            object mailClient = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Clients\\Mail", "", null);
            return mailClient != null;
        }

        private void ShowContextHelp()
        {
            Help.ShowHelp(this, HelpLinks.KnowledgebaseLink);
        }

        private bool StartAnalysis()
        {
            // A cancelled or failed analysis leaves the project's objects rebuilt only in part; the
            // objects the old view shows are put back, so the project stays in step with it.
            Dictionary<SqlObjectType, SqlObject[]> shownObjects = CurrentProject.KeepObjects();
            // If the progress dialog reports a failure or cancel, the kept objects are restored
            // and the caller gets false, with the old view still in place.
            if (!CleanProgressInfo.Show(m_currentProject, this))
            {
                CurrentProject.PutBackObjects(shownObjects);
                return false;
            }
            using (new WaitingOperation(this))
            {
                // The selection stored by the caller is reapplied to the fresh objects, and the
                // processing time is stamped.
                CurrentProject.RestoreSelection();
                CurrentProject.LastProcessedDate = DateTime.Now;
                // Captures the old view's toggle states before it is destroyed, so
                // LoadRibbonButtonState can carry them over to the new view.
                SaveRibbonButtonState();
                DestroyWizardControl();
                // The new view is built on a view model of the current project, docked into the
                // main panel, and given its saved layout before events are wired.
                m_wizardControl = new AxProject();
                m_wizardControl.ControlInitialize(new ProjectViewModel(CurrentProject));
                m_wizardControl.Parent = pnlMainContainer;
                m_wizardControl.Dock = DockStyle.Fill;
                m_wizardControl.LoadLayout();
                // These subscriptions keep the counts, caption, panel toggles and reanalysis
                // requests in step with the view.
                m_wizardControl.CommandsUpdate += UpdateFromGridCallback;
                m_wizardControl.GridRefreshRequired += wizardControl_GridRefreshRequired;
                m_wizardControl.LeftPanelClosed += wizardControl_LeftPanelClosed;
                m_wizardControl.RightPanelClosed += wizardControl_RightPanelClosed;
                LoadRibbonButtonState();
                MetroBase.SetTheme(m_wizardControl);
                m_wizardControl.ApplyUIStyle();
                // The grid may be null, so the group-by click event is hooked only when one
                // exists.
                if (m_wizardControl.MainGrid != null)
                {
                    m_wizardControl.MainGrid.GroupByObjectTypeClicked += MainGrid_GroupByObjectTypeClicked;
                }
                UpdateCommandButtons();
            }
            return true;
        }

        private void UpdateCheckedRows()
        {
            if (m_wizardControl != null)
            {
                // Excluded is the total minus the checked count; for example, 120 objects with 45
                // checked show 45 and 75. Invariant formatting keeps the numbers free of
                // culture-specific separators.
                int checkedCount = m_wizardControl.CheckedObjectsCount;
                lblCheckedRows.Text = string.Format(CultureInfo.InvariantCulture, "{0}", checkedCount);
                lblCheckedRows.Visible = true;
                lblExcluded.Text = string.Format(CultureInfo.InvariantCulture, "{0}", m_wizardControl.TotalObjectsCount - checkedCount);
                lblExcluded.Visible = true;
                pbCheckedRows.Visible = true;
                pbExcluded.Visible = true;
                return;
            }
            // Without a view, both counts and their icons are hidden.
            lblCheckedRows.Visible = false;
            pbCheckedRows.Visible = false;
            lblExcluded.Visible = false;
            pbExcluded.Visible = false;
        }

        private void UpdateCommandButtons()
        {
            // Enables the save, close and action commands only while a results view exists, which
            // is stricter than UpdateFormRibbon's test for a project.
            bool hasResults = m_wizardControl != null;
            rbnGroupActions.Enabled = hasResults;
            btnCreateDropScript.Enabled = hasResults;
            btnSave.Enabled = hasResults;
            btnCloseProject.Enabled = hasResults;
            btnSaveProject.Enabled = hasResults;
            btnSaveProjectAs.Enabled = hasResults;
        }

        private void UpdateFormCaption()
        {
            if (CurrentProject == null)
            {
                Text = ProductCaption;
                return;
            }
            // A null or empty project name falls back to the project's default name in the
            // caption.
            if (string.IsNullOrEmpty(CurrentProject.ProjectName))
            {
                Text = string.Format(CultureInfo.CurrentCulture, "{0} - {1}", CurrentProject.DefaultProjectName, ProductCaption);
                return;
            }
            Text = string.Format(CultureInfo.CurrentCulture, "{0} - {1}", CurrentProject.ProjectName, ProductCaption);
        }

        private void UpdateFormRibbon()
        {
            // Visibility follows whether a project is open, not whether a results view exists.
            bool hasProject = m_currentProject != null;
            rbnGroupActions.Visible = hasProject;
            rbnGroupResults.Visible = hasProject;
            btnVisualDependencies.Visible = hasProject;
            rbnTabView.Visible = hasProject;
            btnEditProject.Visible = hasProject;
            btnSave.Visible = hasProject;
            btnEditCurrentProjectSettings.Visible = hasProject;
            btnCloseProject.Visible = hasProject;
            btnSaveProject.Visible = hasProject;
            btnSaveProjectAs.Visible = hasProject;
            btnPrintMenu.Visible = hasProject;
            scRibbonMenuSeparator1.Visible = hasProject;
            scRibbonMenuSeparator2.Visible = hasProject;
        }

        private void UpdateFromGridCallback(object sender)
        {
            // The view may raise this off the UI thread. Invoke runs the same method again on the
            // UI thread and waits for it, then this call returns.
            if (InvokeRequired)
            {
                Invoke(new AxProject.CommandsUpdateEventHandler(UpdateFromGridCallback), sender);
                return;
            }
            UpdateCheckedRows();
            // Any command update from the grid marks the project dirty and refreshes the counts
            // and the caption.
            CurrentProject.IsDirty = true;
            UpdateFormCaption();
        }

        private void UpdateStatusBar()
        {
            // The server and database labels and icons appear only when the project has
            // DatabaseInfo; the checked counts are refreshed in either case.
            if (m_currentProject != null && m_currentProject.DatabaseInfo != null)
            {
                lblServer.Visible = true;
                lblDatabase.Visible = true;
                pbDatabase.Visible = true;
                pbServer.Visible = true;
                lblServer.Text = m_currentProject.DatabaseInfo.ServerName;
                pbServer.Image = Images.Instance[Png16.SERVER];
                lblDatabase.Text = m_currentProject.DatabaseInfo.DatabaseName;
                pbDatabase.Image = Images.Instance[Png16.DATABASE_LIVE];
            }
            else
            {
                lblServer.Visible = false;
                lblDatabase.Visible = false;
                pbDatabase.Visible = false;
                pbServer.Visible = false;
            }
            UpdateCheckedRows();
        }

        private static string ZipAttachment(SelsaRen.Common.Utils.Attachment attachment)
        {
            // The zip is placed in the LogMailer destination folder, under the attachment name.
            string zipPath = Path.Combine(SelsaRen.Common.Util.LogMailer.DestinationFolder, attachment.AttachmentName);
            try
            {
                // An old archive of the same name is deleted first; if it cannot be removed, null
                // tells the caller to fall back to opening the folder.
                File.Delete(zipPath);
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }

            ZipOutputStream zipStream = new ZipOutputStream(new FileStream(zipPath, FileMode.OpenOrCreate, FileAccess.Write));
            // Entries are written at compression level 5.
            zipStream.SetLevel(5);
            string previousDirectory = Directory.GetCurrentDirectory();
            try
            {
                string sourceDirectory = attachment.AttachmentPath;
                if (!attachment.IsFolder)
                {
                    sourceDirectory = Path.GetDirectoryName(attachment.AttachmentPath);
                }
                // The current directory is switched to the source folder so the files below can be
                // opened by their bare names; it is restored after the loop.
                Directory.SetCurrentDirectory(sourceDirectory);
            }
            catch (Exception)
            {
                return null;
            }

            string[] files = new string[] { attachment.AttachmentPath };
            if (attachment.IsFolder)
            {
                // For a folder, only its top-level files are taken, without subfolders.
                files = Directory.GetFiles(attachment.AttachmentPath);
            }
            foreach (string file in files)
            {
                try
                {
                    // Each file is read whole into a buffer sized to its length and stored as an
                    // entry named after the file. Files that cannot be opened or read are skipped
                    // silently.
                    using (FileStream fileStream = File.Open(Path.GetFileName(file), FileMode.Open, FileAccess.Read))
                    {
                        byte[] buffer = new byte[fileStream.Length];
                        fileStream.Read(buffer, 0, (int)fileStream.Length);
                        ZipEntry entry = new ZipEntry(Path.GetFileName(file));
                        zipStream.PutNextEntry(entry);
                        zipStream.Write(buffer, 0, buffer.Length);
                        zipStream.CloseEntry();
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            // Finish writes the zip directory before the stream is closed; the path is returned
            // even if every file was skipped.
            zipStream.Finish();
            zipStream.Close();
            Directory.SetCurrentDirectory(previousDirectory);
            return zipPath;
        }
    }
}
