/*
 * Backs the output step of the drop-script wizard. The combo box chooses between two tab pages,
 * and its index is used as the tab index. Index 0 creates the script, which is then saved to a
 * folder and file or opened in an editor. Index 1 executes the script, optionally saving a copy
 * and backing up the database first. OnLoad fills the combo, restores settings from
 * CleanCommon.CurrentProject and syncs the enabled states. The host calls CheckOptions, then
 * queries the mode methods and properties, and calls SaveOptions to write the settings back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Clean.Forms;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Clean.Classes;

namespace SelsaRen.Clean.Controls.DropGenerationWizard
{
    public partial class AxDropOutput : UserControl
    {
        /// <summary>
        /// Default script file name, used when the project has no stored create file name, and when
        /// "save a copy" is ticked while the execute file name is empty.
        /// </summary>
        private const string DROP_SCRIPT_NAME = "DropScript.sql";

        /// <summary>
        /// Occurs when text should be changed
        /// </summary>
        public event ChangeButtonTextDelegate ChangeButtonText;

        /// <summary>
        /// Gets backup folder name if backup is selected, otherwise empty string
        /// </summary>
        public string BackupFolder
        {
            // Returns the custom directory only when "Use this directory" is checked; the
            // default-directory choice yields an empty string. Neither the backup checkbox nor the
            // output type is consulted here.
            get
            {
                if (rbUseDirectory.Checked == true)
                    return txtBackupDir.Text;

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets selected script file name, of empty string if no script is going to be generated
        /// </summary>
        public string ScriptFileName
        {
            // Create mode with "save" returns folder + file, and create mode with "open in editor"
            // returns empty. Any other index returns the execute folder + file when a copy is
            // requested. Example: "C:\Out" and "DropScript.sql" give "C:\Out\DropScript.sql". If
            // the file name is itself rooted, Path.Combine drops the folder.
            get
            {
                if (cmbOutputType.SelectedIndex == 0)
                {
                    if (rbSaveScript.Checked == true)
                        return Path.Combine(txtFolderCreate.Text, txtFilenameCreate.Text);
                }
                else if (cbSaveCopy.Checked == true)
                    return Path.Combine(txtFolderNameExecute.Text, txtFilenameExecute.Text);


                return string.Empty;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AxDropOutput()
        {
            // Must run first; every control touched below is created here.
            InitializeComponent();
            
            ApplyUILanguage();
            
            // Hide progress
            ShowProgress(false);
        }

        /// <summary>
        /// Fills the backup tooltip's header and body from the localized resource strings.
        /// </summary>
        protected void ApplyUILanguage()
        {
            tipBackup.SetTip(GuiStrings.ToolTipBackupHeader, GuiStrings.ToolTipBackupBody);
        }

        /// <summary>
        /// Checks if all required options are present
        /// </summary>
        /// <returns></returns>
        public bool CheckOptions()
        {
            // if we have selected to create clean script
            if (cmbOutputType.SelectedIndex == 0)
            {
                // Check if script name is valid
                if (rbSaveScript.Checked == true &&
                    string.IsNullOrEmpty(txtFilenameCreate.Text))
                {
                    // Each failed check warns, focuses the offending box and returns false, so
                    // only the first problem is reported. The file name is checked before the
                    // folder.
                    MetroMessage.Warning(GuiStrings.OutputFileNameIsEmptyOrIncorrect, MessageBoxButtons.OK);
                    txtFilenameCreate.Focus();
                    return false;
                }

                // Check if directory exists
                if (rbSaveScript.Checked == true &&
                    (string.IsNullOrEmpty(txtFolderCreate.Text) ||
                    Directory.Exists(txtFolderCreate.Text) == false))
                {
                    // The folder must be non-empty and exist at the moment of validation.
                    MetroMessage.Warning(GuiStrings.OutputFolderNameIsEmptyOrIncorrect, MessageBoxButtons.OK);
                    txtFolderCreate.Focus();
                    return false;
                }
            }
            else // if output type is executing clean script against db
            {
                // Check if save a copy is selected and hence file name is filled in
                if (cbSaveCopy.Checked == true &&
                    string.IsNullOrEmpty(txtFilenameExecute.Text))
                {
                    MetroMessage.Warning(GuiStrings.OutputFileNameIsEmptyOrIncorrect, MessageBoxButtons.OK);
                    txtFilenameExecute.Focus();
                    return false;
                }

                // Check if specified directory exists
                if (cbSaveCopy.Checked == true)
                {
                    // The execute-side folder is only validated when a copy of the script is being
                    // saved.
                    if (string.IsNullOrEmpty(txtFolderNameExecute.Text) ||
                        Directory.Exists(txtFolderNameExecute.Text) == false)
                    {
                        MetroMessage.Warning(GuiStrings.OutputFolderNameIsEmptyOrIncorrect, MessageBoxButtons.OK);
                        txtFolderNameExecute.Focus();
                        return false;
                    }
                }

                // A custom backup directory is validated only when backup is on and "Use this
                // directory" is chosen; the default backup directory is not checked here.
                if (cbBackup.Checked == true && rbUseDirectory.Checked == true)
                {
                    // Check if specified backup directory exists
                    if (string.IsNullOrEmpty(txtBackupDir.Text) ||
                        Directory.Exists(txtBackupDir.Text) == false)
                    {
                        MetroMessage.Warning(GuiStrings.BackupDirectoryIsEmptyOrIncorrect, MessageBoxButtons.OK);
                        txtBackupDir.Focus();
                        return false;
                    }
                }
            }

            // Create mode with "open in editor" needs no input, so it always passes.
            return true;
        }

        /// <summary>
        /// Tells if database is going to be backed up
        /// </summary>
        /// <returns></returns>
        public bool DoBackup()
        {
            // The index check matters because cbBackup keeps its restored value even while the
            // create tab is shown.
            return (cmbOutputType.SelectedIndex == 1 && cbBackup.Checked == true);
        }

        /// <summary>
        /// Tells if script is going to be executed
        /// </summary>
        /// <returns></returns>
        public bool ExecuteScript()
        {
            // Only index 1 counts as execution.
            return (cmbOutputType.SelectedIndex == 1);
        }

        /// <summary>
        /// Tells if selected script will be opened in the editor
        /// </summary>
        /// <returns></returns>
        public bool OpenInEditor()
        {
            // True only in create mode with the editor radio button selected.
            return (cmbOutputType.SelectedIndex == 0 && rbOpenScript.Checked == true);
        }

        /// <summary>
        /// Tells if script is to be save only
        /// </summary>
        /// <returns></returns>
        public bool SaveOnly()
        {
            // True only in create mode with the save radio button selected; it is the complement
            // of OpenInEditor within create mode.
            return (cmbOutputType.SelectedIndex == 0 && rbSaveScript.Checked == true);
        }

        /// <summary>
        /// Sets progress value
        /// </summary>
        /// <param name="value">new value from 0-100</param>
        public void SetProgress(int value)
        {
            // Skips redundant repaints. Update repaints synchronously, so the new value appears
            // even while the message loop is busy.
            if (progressDropExecute.Value != value)
            {
                progressDropExecute.Value = value;
                Update();
            }
        }

        /// <summary>
        /// Show or hides progress indicator
        /// </summary>
        /// <param name="show"></param>
        public void ShowProgress(bool show)
        {
            // The label and the bar are always shown or hidden together.
            lblScriptExecutionProgress.Visible = show;
            progressDropExecute.Visible = show;
            Update();
        }

        /// <summary>
        /// Save options to the CurrentProject
        /// </summary>
        public void SaveOptions()
        {
            // Editor options are not written here, because the select-editor dialog works on the
            // project's own options object. The backup directory is also left out, since it lives
            // in RootOptions and is written by the browse handler.
            CleanCommon.CurrentProject.DropWizSelectedOutput = cmbOutputType.SelectedIndex;
            CleanCommon.CurrentProject.DropWizDoBackup = cbBackup.Checked;
            CleanCommon.CurrentProject.DropWizSaveCopy = cbSaveCopy.Checked;
            CleanCommon.CurrentProject.DropWizFolderNameExecute = txtFolderNameExecute.Text;
            CleanCommon.CurrentProject.DropWizFileNameExecute = txtFilenameExecute.Text;
            CleanCommon.CurrentProject.DropWizUseDefaultBackupDir = rbUseDefaultBackupDir.Checked;
            CleanCommon.CurrentProject.DropWizSaveScript = rbSaveScript.Checked;
            CleanCommon.CurrentProject.DropWizFolderCreate = txtFolderCreate.Text;
            CleanCommon.CurrentProject.DropWizFileCreate = txtFilenameCreate.Text;
        }

        // OVERRIDES

        #region Override functions
        protected override void OnLoad(EventArgs e)
        {
            // At design time the method returns early, so the designer never touches CleanCommon.
            // The combo is filled from the tab texts before LoadOptions runs, so item i matches
            // tab i and SelectedIndex can be restored.
            base.OnLoad(e);
            if (this.DesignMode == true)
                return;

            // Populate combo
            foreach (Janus.Windows.UI.Tab.UITabPage page in tabContent.TabPages)
                cmbOutputType.Items.Add(page.Text);

            // Load options
            LoadOptions();

            // Hide tabs
            tabContent.ShowTabs = false;

            // Show current editor
            txtEditor.Text = OpenEditor.GetEditorName(CleanCommon.CurrentProject.DropWizEditorOptions.CurrentEditorType,
                                                 CleanCommon.CurrentProject.DropWizEditorOptions.OtherEditorString);

            // On Azure, backup is switched off and locked. The checkbox handlers return early for
            // Azure, so the backup-directory controls keep their current enabled state.
            if (CleanCommon.CurrentProject.MaxCompatibilityLevel == SqlVersion.SqlAzure)
            {
                cbBackup.Checked = false;
                cbBackup.Enabled = false;
            }

            // Calling the handlers directly syncs the enabled states with the loaded values, even
            // when loading changed no Checked value and so raised no event. The save-copy handler
            // may also fill in default folder and file names.
            chkBackup_CheckedChanged(this, EventArgs.Empty);
            chkSaveCopy_CheckedChanged(this, EventArgs.Empty);
            rbtUseDefaultBackupDir_CheckedChanged(this, EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// Restores the wizard settings from the current project, falling back to defaults for the
        /// create paths.
        /// </summary>
        private void LoadOptions()
        {
            // An empty stored folder falls back to the global output directory.
            txtFolderCreate.Text = (string.IsNullOrEmpty(CleanCommon.CurrentProject.DropWizFolderCreate) ? CleanCommon.RootOptions.OutputDir : CleanCommon.CurrentProject.DropWizFolderCreate);
            txtFilenameCreate.Text = (string.IsNullOrEmpty(CleanCommon.CurrentProject.DropWizFileCreate) ? DROP_SCRIPT_NAME : CleanCommon.CurrentProject.DropWizFileCreate);
            // Setting the index raises SelectedIndexChanged, which switches the hidden tab to
            // match.
            cmbOutputType.SelectedIndex = CleanCommon.CurrentProject.DropWizSelectedOutput;
            cbBackup.Checked = CleanCommon.CurrentProject.DropWizDoBackup;
            cbSaveCopy.Checked = CleanCommon.CurrentProject.DropWizSaveCopy;
            txtFolderNameExecute.Text = CleanCommon.CurrentProject.DropWizFolderNameExecute;
            txtFilenameExecute.Text = CleanCommon.CurrentProject.DropWizFileNameExecute;
            rbUseDefaultBackupDir.Checked = CleanCommon.CurrentProject.DropWizUseDefaultBackupDir;
            // Each radio pair is set explicitly to complementary values, because unchecking one
            // button does not check its partner.
            rbUseDirectory.Checked = !rbUseDefaultBackupDir.Checked;
            rbSaveScript.Checked = CleanCommon.CurrentProject.DropWizSaveScript;
            rbOpenScript.Checked = !rbSaveScript.Checked;
            // The backup directory comes from the global root options, not from the project.
            txtBackupDir.Text = CleanCommon.RootOptions.BackupDirectory;
        }

        #region Button handlers for selecting folders and driectories
        private void btnBrowseForBackupDir_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlgFolder = new FolderBrowserDialog())
            {
                dlgFolder.Description = "Select backup folder";
                dlgFolder.SelectedPath = txtBackupDir.Text;
                dlgFolder.ShowNewFolderButton = true;

                if (dlgFolder.ShowDialog() == DialogResult.OK)
                {
                    txtBackupDir.Text = dlgFolder.SelectedPath;
                    // The chosen directory is stored in the root options immediately, without
                    // waiting for SaveOptions.
                    CleanCommon.RootOptions.BackupDirectory = dlgFolder.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Despite the name, this picks a folder. The result is copied into both the create and
        /// execute folder boxes to keep them in step.
        /// </summary>
        private void btnFilenameCreate_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
            {
                folderDlg.SelectedPath = txtFolderCreate.Text;
                folderDlg.Description = "Select folder name";

                if (folderDlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolderCreate.Text = folderDlg.SelectedPath;
                    txtFolderNameExecute.Text = folderDlg.SelectedPath;
                }
            }
        }

        private void btnFilenameExecute_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
            {
                folderDlg.SelectedPath = txtFolderNameExecute.Text;
                folderDlg.Description = "Select folder name";

                if (folderDlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolderNameExecute.Text = folderDlg.SelectedPath;
                    // Mirrors the create-side handler, so both folder boxes always receive the
                    // same pick.
                    txtFolderCreate.Text = folderDlg.SelectedPath;
                }
            }
        }
        #endregion

        private void btnSelectEditor_Click(object sender, EventArgs e)
        {
            // The dialog gets the project's editor options object. On OK the editor name is read
            // back from that same object.
            using (SelectEditorForm dlgSelectEditor = new SelectEditorForm(CleanCommon.CurrentProject.DropWizEditorOptions))
            {
                if (dlgSelectEditor.ShowDialog() == DialogResult.OK)
                {
                    txtEditor.Text = OpenEditor.GetEditorName(CleanCommon.CurrentProject.DropWizEditorOptions.CurrentEditorType,
                                                         CleanCommon.CurrentProject.DropWizEditorOptions.OtherEditorString);
                }
            }
        }

        /// <summary>
        /// Skipped on Azure, where OnLoad has already disabled backup.
        /// </summary>
        private void chkBackup_CheckedChanged(object sender, EventArgs e)
        {
            if (CleanCommon.CurrentProject.MaxCompatibilityLevel == SqlVersion.SqlAzure)
                return;

            // The radio buttons follow the checkbox. The branch below then also requires "Use this
            // directory" for the text box and browse button. Example: backup on with the default
            // directory enables the radios but disables the text box and button.
            rbUseDefaultBackupDir.Enabled = cbBackup.Checked;
            rbUseDirectory.Enabled = cbBackup.Checked;
            txtBackupDir.Enabled = cbBackup.Checked;
            btnBrowseForBackupDir.Enabled = cbBackup.Checked;
            if ((rbUseDefaultBackupDir.Checked == true) || (cbBackup.Checked == false))
            {
                txtBackupDir.Enabled = false;
                btnBrowseForBackupDir.Enabled = false;
            }
            else
            {
                txtBackupDir.Enabled = true;
                btnBrowseForBackupDir.Enabled = true;
            }
        }

        //control behavior
        private void chkSaveCopy_CheckedChanged(object sender, EventArgs e)
        {
            // Defaults are applied only when the file name is empty, so a name the user typed
            // survives toggling. The folder is overwritten with the output directory in that case.
            if (cbSaveCopy.Checked == true &&
                string.IsNullOrEmpty(txtFilenameExecute.Text) == true)
            {
                // Setup values
                txtFolderNameExecute.Text = CleanCommon.RootOptions.OutputDir;
                txtFilenameExecute.Text = DROP_SCRIPT_NAME;
            }
        }

        //page change
        private void cmbOutputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works because the combo items were built from the tab pages in the same order.
            tabContent.SelectedIndex = cmbOutputType.SelectedIndex;
        }

        private void rbtUseDefaultBackupDir_CheckedChanged(object sender, EventArgs e)
        {
            if (CleanCommon.CurrentProject.MaxCompatibilityLevel == SqlVersion.SqlAzure)
                return;

            // Only the custom-directory choice enables the path box and browse button. This
            // handler does not look at cbBackup.
            txtBackupDir.Enabled = rbUseDirectory.Checked;
            btnBrowseForBackupDir.Enabled = rbUseDirectory.Checked;
        }

        private void tabContent_SelectedTabChanged(object sender, Janus.Windows.UI.Tab.TabEventArgs e)
        {
            // Raised without arguments on every tab switch, which follows each output-type change,
            // so listeners can update their button text.
            if (ChangeButtonText != null)
                ChangeButtonText();
        }

        #region Classes
        /// <summary>
        /// Provides class with editor settings copied from other editor options
        /// </summary>
        public class EditorOptions : IEditorOptions
        {
            /// <summary>
            /// Holds a snapshot of the editor type; later changes to the source options do not
            /// affect it.
            /// </summary>
            private OpenEditor.EditorType m_currentEditorType;
            private string m_otherEditorArguments;
            private string m_otherEditorString;

            /// <summary>
            /// Copies all three values from the given options and throws ArgumentNullException on
            /// null.
            /// </summary>
            public EditorOptions(IEditorOptions options)
            {
                if (options == null)
                    throw new ArgumentNullException("options");

                m_currentEditorType = options.CurrentEditorType;
                m_otherEditorArguments = options.OtherEditorArguments;
                m_otherEditorString = options.OtherEditorString;
            }

            public OpenEditor.EditorType CurrentEditorType
            {
                get { return m_currentEditorType; }
                set { m_currentEditorType = value; }
            }

            public string OtherEditorArguments
            {
                get { return m_otherEditorArguments; }
                set { m_otherEditorArguments = value; }
            }

            public string OtherEditorString
            {
                get { return m_otherEditorString; }
                set { m_otherEditorString = value; }
            }
        }
        #endregion
    }
}
