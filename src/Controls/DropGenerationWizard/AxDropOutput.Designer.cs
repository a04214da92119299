namespace SelsaRen.Clean.Controls.DropGenerationWizard
{
    partial class AxDropOutput
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxDropOutput));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblOutputType = new System.Windows.Forms.Label();
            this.cmbOutputType = new Janus.Windows.EditControls.UIComboBox();
            this.tabContent = new Janus.Windows.UI.Tab.UITab();
            this.tabCreate = new Janus.Windows.UI.Tab.UITabPage();
            this.tlpCreateCleanScriptContainer = new System.Windows.Forms.TableLayoutPanel();
            this.rbSaveScript = new System.Windows.Forms.RadioButton();
            this.btnSelectEditor = new System.Windows.Forms.Button();
            this.txtEditor = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lblEditor = new System.Windows.Forms.Label();
            this.btnFilenameCreate = new System.Windows.Forms.Button();
            this.txtFilenameCreate = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lblFilename = new System.Windows.Forms.Label();
            this.rbOpenScript = new System.Windows.Forms.RadioButton();
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolderCreate = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tabExecute = new Janus.Windows.UI.Tab.UITabPage();
            this.tlpExecuteCleanScriptContainer = new System.Windows.Forms.TableLayoutPanel();
            this.cbSaveCopy = new Janus.Windows.EditControls.UICheckBox();
            this.txtBackupDir = new Janus.Windows.GridEX.EditControls.EditBox();
            this.btnBrowseForBackupDir = new System.Windows.Forms.Button();
            this.txtFilenameExecute = new Janus.Windows.GridEX.EditControls.EditBox();
            this.rbUseDirectory = new System.Windows.Forms.RadioButton();
            this.rbUseDefaultBackupDir = new System.Windows.Forms.RadioButton();
            this.lblFilenameSaveDropScript = new System.Windows.Forms.Label();
            this.btnFilenameExecute = new System.Windows.Forms.Button();
            this.lblFolderNameSaveDropScript = new System.Windows.Forms.Label();
            this.txtFolderNameExecute = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tlpProgressContainer = new System.Windows.Forms.TableLayoutPanel();
            this.progressDropExecute = new Janus.Windows.EditControls.UIProgressBar();
            this.lblScriptExecutionProgress = new System.Windows.Forms.Label();
            this.tlpBackupCheckContainer = new System.Windows.Forms.TableLayoutPanel();
            this.cbBackup = new Janus.Windows.EditControls.UICheckBox();
            this.tipBackup = new ToolTipControl();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabContent)).BeginInit();
            this.tabContent.SuspendLayout();
            this.tabCreate.SuspendLayout();
            this.tlpCreateCleanScriptContainer.SuspendLayout();
            this.tabExecute.SuspendLayout();
            this.tlpExecuteCleanScriptContainer.SuspendLayout();
            this.tlpProgressContainer.SuspendLayout();
            this.tlpBackupCheckContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblOutputType, 0, 0);
            this.tlpMain.Controls.Add(this.cmbOutputType, 1, 0);
            this.tlpMain.Controls.Add(this.tabContent, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(593, 344);
            this.tlpMain.TabIndex = 0;
            // 
            // lblOutputType
            // 
            this.lblOutputType.AutoSize = true;
            this.lblOutputType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOutputType.Location = new System.Drawing.Point(0, 0);
            this.lblOutputType.Margin = new System.Windows.Forms.Padding(0);
            this.lblOutputType.Name = "lblOutputType";
            this.lblOutputType.Size = new System.Drawing.Size(74, 20);
            this.lblOutputType.TabIndex = 8;
            this.lblOutputType.Text = "Output action:";
            this.lblOutputType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbOutputType
            // 
            this.cmbOutputType.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmbOutputType.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbOutputType.Location = new System.Drawing.Point(74, 0);
            this.cmbOutputType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbOutputType.Name = "cmbOutputType";
            this.cmbOutputType.Size = new System.Drawing.Size(136, 20);
            this.cmbOutputType.TabIndex = 9;
            this.cmbOutputType.SelectedIndexChanged += new System.EventHandler(this.cmbOutputType_SelectedIndexChanged);
            // 
            // tabContent
            // 
            this.tlpMain.SetColumnSpan(this.tabContent, 2);
            this.tabContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabContent.Location = new System.Drawing.Point(0, 20);
            this.tabContent.Margin = new System.Windows.Forms.Padding(0);
            this.tabContent.Name = "tabContent";
            this.tabContent.PageBorder = Janus.Windows.UI.Tab.PageBorder.None;
            this.tabContent.Size = new System.Drawing.Size(593, 324);
            this.tabContent.TabIndex = 10;
            this.tabContent.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tabCreate,
            this.tabExecute});
            this.tabContent.UseThemes = false;
            this.tabContent.SelectedTabChanged += new Janus.Windows.UI.Tab.TabEventHandler(this.tabContent_SelectedTabChanged);
            // 
            // tabCreate
            // 
            this.tabCreate.Controls.Add(this.tlpCreateCleanScriptContainer);
            this.tabCreate.Location = new System.Drawing.Point(0, 20);
            this.tabCreate.Margin = new System.Windows.Forms.Padding(0);
            this.tabCreate.Name = "tabCreate";
            this.tabCreate.Size = new System.Drawing.Size(593, 304);
            this.tabCreate.TabStop = true;
            this.tabCreate.Text = "Create drop script";
            // 
            // tlpCreateCleanScriptContainer
            // 
            this.tlpCreateCleanScriptContainer.ColumnCount = 6;
            this.tlpCreateCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCreateCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCreateCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCreateCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCreateCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tlpCreateCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCreateCleanScriptContainer.Controls.Add(this.rbSaveScript, 1, 1);
            this.tlpCreateCleanScriptContainer.Controls.Add(this.btnSelectEditor, 5, 9);
            this.tlpCreateCleanScriptContainer.Controls.Add(this.txtEditor, 3, 9);
            this.tlpCreateCleanScriptContainer.Controls.Add(this.lblEditor, 2, 9);
            this.tlpCreateCleanScriptContainer.Controls.Add(this.btnFilenameCreate, 5, 3);
            this.tlpCreateCleanScriptContainer.Controls.Add(this.txtFilenameCreate, 3, 5);
            this.tlpCreateCleanScriptContainer.Controls.Add(this.lblFilename, 2, 5);
            this.tlpCreateCleanScriptContainer.Controls.Add(this.rbOpenScript, 1, 7);
            this.tlpCreateCleanScriptContainer.Controls.Add(this.lblFolder, 2, 3);
            this.tlpCreateCleanScriptContainer.Controls.Add(this.txtFolderCreate, 3, 3);
            this.tlpCreateCleanScriptContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCreateCleanScriptContainer.Location = new System.Drawing.Point(0, 0);
            this.tlpCreateCleanScriptContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCreateCleanScriptContainer.Name = "tlpCreateCleanScriptContainer";
            this.tlpCreateCleanScriptContainer.RowCount = 11;
            this.tlpCreateCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCreateCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCreateCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpCreateCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCreateCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpCreateCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCreateCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCreateCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCreateCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpCreateCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCreateCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCreateCleanScriptContainer.Size = new System.Drawing.Size(593, 304);
            this.tlpCreateCleanScriptContainer.TabIndex = 0;
            // 
            // rbSaveScript
            // 
            this.rbSaveScript.Checked = true;
            this.tlpCreateCleanScriptContainer.SetColumnSpan(this.rbSaveScript, 3);
            this.rbSaveScript.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbSaveScript.Location = new System.Drawing.Point(20, 20);
            this.rbSaveScript.Margin = new System.Windows.Forms.Padding(0);
            this.rbSaveScript.Name = "rbSaveScript";
            this.rbSaveScript.Size = new System.Drawing.Size(527, 17);
            this.rbSaveScript.TabIndex = 0;
            this.rbSaveScript.TabStop = true;
            this.rbSaveScript.Text = "Save script to file:";
            this.rbSaveScript.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btnSelectEditor
            // 
            this.btnSelectEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectEditor.Image")));
            this.btnSelectEditor.Location = new System.Drawing.Point(553, 148);
            this.btnSelectEditor.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectEditor.Name = "btnSelectEditor";
            this.btnSelectEditor.Size = new System.Drawing.Size(25, 22);
            this.btnSelectEditor.TabIndex = 9;
            this.btnSelectEditor.Click += new System.EventHandler(this.btnSelectEditor_Click);
            // 
            // txtEditor
            // 
            this.txtEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEditor.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEditor.Location = new System.Drawing.Point(79, 148);
            this.txtEditor.Margin = new System.Windows.Forms.Padding(0);
            this.txtEditor.Name = "txtEditor";
            this.txtEditor.ReadOnly = true;
            this.txtEditor.Size = new System.Drawing.Size(468, 22);
            this.txtEditor.TabIndex = 8;
            // 
            // lblEditor
            // 
            this.lblEditor.AutoSize = true;
            this.lblEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEditor.Location = new System.Drawing.Point(40, 148);
            this.lblEditor.Margin = new System.Windows.Forms.Padding(0);
            this.lblEditor.Name = "lblEditor";
            this.lblEditor.Size = new System.Drawing.Size(39, 22);
            this.lblEditor.TabIndex = 7;
            this.lblEditor.Text = "Editor:";
            this.lblEditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFilenameCreate
            // 
            this.btnFilenameCreate.Image = ((System.Drawing.Image)(resources.GetObject("btnFilenameCreate.Image")));
            this.btnFilenameCreate.Location = new System.Drawing.Point(553, 47);
            this.btnFilenameCreate.Margin = new System.Windows.Forms.Padding(0);
            this.btnFilenameCreate.Name = "btnFilenameCreate";
            this.btnFilenameCreate.Size = new System.Drawing.Size(25, 22);
            this.btnFilenameCreate.TabIndex = 3;
            this.btnFilenameCreate.Click += new System.EventHandler(this.btnFilenameCreate_Click);
            // 
            // txtFilenameCreate
            // 
            this.txtFilenameCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFilenameCreate.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilenameCreate.Location = new System.Drawing.Point(79, 79);
            this.txtFilenameCreate.Margin = new System.Windows.Forms.Padding(0);
            this.txtFilenameCreate.Name = "txtFilenameCreate";
            this.txtFilenameCreate.Size = new System.Drawing.Size(468, 22);
            this.txtFilenameCreate.TabIndex = 5;
            // 
            // lblFilename
            // 
            this.lblFilename.AutoSize = true;
            this.lblFilename.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilename.Location = new System.Drawing.Point(40, 79);
            this.lblFilename.Margin = new System.Windows.Forms.Padding(0);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(39, 22);
            this.lblFilename.TabIndex = 4;
            this.lblFilename.Text = "File:";
            this.lblFilename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbOpenScript
            // 
            this.tlpCreateCleanScriptContainer.SetColumnSpan(this.rbOpenScript, 5);
            this.rbOpenScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOpenScript.Location = new System.Drawing.Point(20, 121);
            this.rbOpenScript.Margin = new System.Windows.Forms.Padding(0);
            this.rbOpenScript.Name = "rbOpenScript";
            this.rbOpenScript.Size = new System.Drawing.Size(573, 17);
            this.rbOpenScript.TabIndex = 6;
            this.rbOpenScript.Text = "Open script in editor:";
            this.rbOpenScript.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFolder.Location = new System.Drawing.Point(40, 47);
            this.lblFolder.Margin = new System.Windows.Forms.Padding(0);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(39, 22);
            this.lblFolder.TabIndex = 1;
            this.lblFolder.Text = "Folder:";
            this.lblFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFolderCreate
            // 
            this.txtFolderCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFolderCreate.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFolderCreate.Location = new System.Drawing.Point(79, 47);
            this.txtFolderCreate.Margin = new System.Windows.Forms.Padding(0);
            this.txtFolderCreate.Name = "txtFolderCreate";
            this.txtFolderCreate.Size = new System.Drawing.Size(468, 22);
            this.txtFolderCreate.TabIndex = 2;
            // 
            // tabExecute
            // 
            this.tabExecute.Controls.Add(this.tlpExecuteCleanScriptContainer);
            this.tabExecute.Location = new System.Drawing.Point(0, 20);
            this.tabExecute.Margin = new System.Windows.Forms.Padding(0);
            this.tabExecute.Name = "tabExecute";
            this.tabExecute.Size = new System.Drawing.Size(593, 304);
            this.tabExecute.TabStop = true;
            this.tabExecute.Text = "Execute drop script";
            // 
            // tlpExecuteCleanScriptContainer
            // 
            this.tlpExecuteCleanScriptContainer.ColumnCount = 7;
            this.tlpExecuteCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpExecuteCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpExecuteCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpExecuteCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpExecuteCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpExecuteCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tlpExecuteCleanScriptContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpExecuteCleanScriptContainer.Controls.Add(this.cbSaveCopy, 1, 1);
            this.tlpExecuteCleanScriptContainer.Controls.Add(this.txtBackupDir, 4, 11);
            this.tlpExecuteCleanScriptContainer.Controls.Add(this.btnBrowseForBackupDir, 6, 11);
            this.tlpExecuteCleanScriptContainer.Controls.Add(this.txtFilenameExecute, 3, 5);
            this.tlpExecuteCleanScriptContainer.Controls.Add(this.rbUseDirectory, 2, 11);
            this.tlpExecuteCleanScriptContainer.Controls.Add(this.rbUseDefaultBackupDir, 2, 9);
            this.tlpExecuteCleanScriptContainer.Controls.Add(this.lblFilenameSaveDropScript, 2, 5);
            this.tlpExecuteCleanScriptContainer.Controls.Add(this.btnFilenameExecute, 6, 3);
            this.tlpExecuteCleanScriptContainer.Controls.Add(this.lblFolderNameSaveDropScript, 2, 3);
            this.tlpExecuteCleanScriptContainer.Controls.Add(this.txtFolderNameExecute, 3, 3);
            this.tlpExecuteCleanScriptContainer.Controls.Add(this.tlpProgressContainer, 1, 13);
            this.tlpExecuteCleanScriptContainer.Controls.Add(this.tlpBackupCheckContainer, 1, 7);
            this.tlpExecuteCleanScriptContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpExecuteCleanScriptContainer.Location = new System.Drawing.Point(0, 0);
            this.tlpExecuteCleanScriptContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tlpExecuteCleanScriptContainer.Name = "tlpExecuteCleanScriptContainer";
            this.tlpExecuteCleanScriptContainer.RowCount = 15;
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpExecuteCleanScriptContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpExecuteCleanScriptContainer.Size = new System.Drawing.Size(593, 304);
            this.tlpExecuteCleanScriptContainer.TabIndex = 35;
            // 
            // cbSaveCopy
            // 
            this.cbSaveCopy.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.tlpExecuteCleanScriptContainer.SetColumnSpan(this.cbSaveCopy, 4);
            this.cbSaveCopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSaveCopy.Location = new System.Drawing.Point(20, 20);
            this.cbSaveCopy.Margin = new System.Windows.Forms.Padding(0);
            this.cbSaveCopy.Name = "cbSaveCopy";
            this.cbSaveCopy.Size = new System.Drawing.Size(529, 17);
            this.cbSaveCopy.TabIndex = 0;
            this.cbSaveCopy.Text = "Save a copy of drop script";
            this.cbSaveCopy.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cbSaveCopy.CheckedChanged += new System.EventHandler(this.chkSaveCopy_CheckedChanged);
            // 
            // txtBackupDir
            // 
            this.txtBackupDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBackupDir.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBackupDir.Location = new System.Drawing.Point(156, 173);
            this.txtBackupDir.Margin = new System.Windows.Forms.Padding(0);
            this.txtBackupDir.Name = "txtBackupDir";
            this.txtBackupDir.Size = new System.Drawing.Size(393, 22);
            this.txtBackupDir.TabIndex = 9;
            // 
            // btnBrowseForBackupDir
            // 
            this.btnBrowseForBackupDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseForBackupDir.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseForBackupDir.Image")));
            this.btnBrowseForBackupDir.Location = new System.Drawing.Point(555, 173);
            this.btnBrowseForBackupDir.Margin = new System.Windows.Forms.Padding(0);
            this.btnBrowseForBackupDir.Name = "btnBrowseForBackupDir";
            this.btnBrowseForBackupDir.Size = new System.Drawing.Size(25, 22);
            this.btnBrowseForBackupDir.TabIndex = 10;
            this.btnBrowseForBackupDir.Click += new System.EventHandler(this.btnBrowseForBackupDir_Click);
            // 
            // txtFilenameExecute
            // 
            this.tlpExecuteCleanScriptContainer.SetColumnSpan(this.txtFilenameExecute, 2);
            this.txtFilenameExecute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFilenameExecute.Location = new System.Drawing.Point(95, 79);
            this.txtFilenameExecute.Margin = new System.Windows.Forms.Padding(0);
            this.txtFilenameExecute.Name = "txtFilenameExecute";
            this.txtFilenameExecute.Size = new System.Drawing.Size(454, 20);
            this.txtFilenameExecute.TabIndex = 5;
            // 
            // rbUseDirectory
            // 
            this.tlpExecuteCleanScriptContainer.SetColumnSpan(this.rbUseDirectory, 2);
            this.rbUseDirectory.Location = new System.Drawing.Point(40, 173);
            this.rbUseDirectory.Margin = new System.Windows.Forms.Padding(0);
            this.rbUseDirectory.Name = "rbUseDirectory";
            this.rbUseDirectory.Size = new System.Drawing.Size(116, 17);
            this.rbUseDirectory.TabIndex = 8;
            this.rbUseDirectory.Text = "Use this directory:";
            this.rbUseDirectory.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // rbUseDefaultBackupDir
            // 
            this.rbUseDefaultBackupDir.Checked = true;
            this.tlpExecuteCleanScriptContainer.SetColumnSpan(this.rbUseDefaultBackupDir, 3);
            this.rbUseDefaultBackupDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbUseDefaultBackupDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbUseDefaultBackupDir.Location = new System.Drawing.Point(40, 146);
            this.rbUseDefaultBackupDir.Margin = new System.Windows.Forms.Padding(0);
            this.rbUseDefaultBackupDir.Name = "rbUseDefaultBackupDir";
            this.rbUseDefaultBackupDir.Size = new System.Drawing.Size(509, 17);
            this.rbUseDefaultBackupDir.TabIndex = 7;
            this.rbUseDefaultBackupDir.TabStop = true;
            this.rbUseDefaultBackupDir.Text = "Use default backup directory";
            this.rbUseDefaultBackupDir.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbUseDefaultBackupDir.CheckedChanged += new System.EventHandler(this.rbtUseDefaultBackupDir_CheckedChanged);
            // 
            // lblFilenameSaveDropScript
            // 
            this.lblFilenameSaveDropScript.AutoSize = true;
            this.lblFilenameSaveDropScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilenameSaveDropScript.Location = new System.Drawing.Point(40, 79);
            this.lblFilenameSaveDropScript.Margin = new System.Windows.Forms.Padding(0);
            this.lblFilenameSaveDropScript.Name = "lblFilenameSaveDropScript";
            this.lblFilenameSaveDropScript.Size = new System.Drawing.Size(55, 20);
            this.lblFilenameSaveDropScript.TabIndex = 4;
            this.lblFilenameSaveDropScript.Text = "File name:";
            this.lblFilenameSaveDropScript.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFilenameExecute
            // 
            this.btnFilenameExecute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilenameExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnFilenameExecute.Image")));
            this.btnFilenameExecute.Location = new System.Drawing.Point(555, 47);
            this.btnFilenameExecute.Margin = new System.Windows.Forms.Padding(0);
            this.btnFilenameExecute.Name = "btnFilenameExecute";
            this.btnFilenameExecute.Size = new System.Drawing.Size(25, 22);
            this.btnFilenameExecute.TabIndex = 3;
            this.btnFilenameExecute.Click += new System.EventHandler(this.btnFilenameExecute_Click);
            // 
            // lblFolderNameSaveDropScript
            // 
            this.lblFolderNameSaveDropScript.AutoSize = true;
            this.lblFolderNameSaveDropScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFolderNameSaveDropScript.Location = new System.Drawing.Point(40, 47);
            this.lblFolderNameSaveDropScript.Margin = new System.Windows.Forms.Padding(0);
            this.lblFolderNameSaveDropScript.Name = "lblFolderNameSaveDropScript";
            this.lblFolderNameSaveDropScript.Size = new System.Drawing.Size(55, 22);
            this.lblFolderNameSaveDropScript.TabIndex = 1;
            this.lblFolderNameSaveDropScript.Text = "Folder:";
            this.lblFolderNameSaveDropScript.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFolderNameExecute
            // 
            this.tlpExecuteCleanScriptContainer.SetColumnSpan(this.txtFolderNameExecute, 2);
            this.txtFolderNameExecute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFolderNameExecute.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFolderNameExecute.Location = new System.Drawing.Point(95, 47);
            this.txtFolderNameExecute.Margin = new System.Windows.Forms.Padding(0);
            this.txtFolderNameExecute.Name = "txtFolderNameExecute";
            this.txtFolderNameExecute.Size = new System.Drawing.Size(454, 22);
            this.txtFolderNameExecute.TabIndex = 2;
            // 
            // tlpProgressContainer
            // 
            this.tlpProgressContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpProgressContainer.ColumnCount = 2;
            this.tlpExecuteCleanScriptContainer.SetColumnSpan(this.tlpProgressContainer, 4);
            this.tlpProgressContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.1284F));
            this.tlpProgressContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68.8716F));
            this.tlpProgressContainer.Controls.Add(this.progressDropExecute, 0, 1);
            this.tlpProgressContainer.Controls.Add(this.lblScriptExecutionProgress, 0, 0);
            this.tlpProgressContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpProgressContainer.Location = new System.Drawing.Point(20, 250);
            this.tlpProgressContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tlpProgressContainer.Name = "tlpProgressContainer";
            this.tlpProgressContainer.RowCount = 2;
            this.tlpProgressContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpProgressContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpProgressContainer.Size = new System.Drawing.Size(529, 34);
            this.tlpProgressContainer.TabIndex = 11;
            // 
            // progressDropExecute
            // 
            this.tlpProgressContainer.SetColumnSpan(this.progressDropExecute, 2);
            this.progressDropExecute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressDropExecute.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressDropExecute.Location = new System.Drawing.Point(0, 13);
            this.progressDropExecute.Margin = new System.Windows.Forms.Padding(0);
            this.progressDropExecute.Name = "progressDropExecute";
            this.progressDropExecute.Size = new System.Drawing.Size(529, 21);
            this.progressDropExecute.TabIndex = 0;
            this.progressDropExecute.Visible = false;
            // 
            // lblScriptExecutionProgress
            // 
            this.lblScriptExecutionProgress.AutoSize = true;
            this.tlpProgressContainer.SetColumnSpan(this.lblScriptExecutionProgress, 2);
            this.lblScriptExecutionProgress.Location = new System.Drawing.Point(0, 0);
            this.lblScriptExecutionProgress.Margin = new System.Windows.Forms.Padding(0);
            this.lblScriptExecutionProgress.Name = "lblScriptExecutionProgress";
            this.lblScriptExecutionProgress.Size = new System.Drawing.Size(104, 13);
            this.lblScriptExecutionProgress.TabIndex = 1;
            this.lblScriptExecutionProgress.Text = "Drop script progress:";
            this.lblScriptExecutionProgress.Visible = false;
            // 
            // tlpBackupCheckContainer
            // 
            this.tlpBackupCheckContainer.ColumnCount = 2;
            this.tlpExecuteCleanScriptContainer.SetColumnSpan(this.tlpBackupCheckContainer, 4);
            this.tlpBackupCheckContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBackupCheckContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBackupCheckContainer.Controls.Add(this.cbBackup, 0, 0);
            this.tlpBackupCheckContainer.Controls.Add(this.tipBackup, 1, 0);
            this.tlpBackupCheckContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBackupCheckContainer.Location = new System.Drawing.Point(20, 119);
            this.tlpBackupCheckContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBackupCheckContainer.Name = "tlpBackupCheckContainer";
            this.tlpBackupCheckContainer.RowCount = 1;
            this.tlpBackupCheckContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBackupCheckContainer.Size = new System.Drawing.Size(529, 17);
            this.tlpBackupCheckContainer.TabIndex = 12;
            // 
            // cbBackup
            // 
            this.cbBackup.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbBackup.Checked = true;
            this.cbBackup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbBackup.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBackup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBackup.Location = new System.Drawing.Point(0, 0);
            this.cbBackup.Margin = new System.Windows.Forms.Padding(0);
            this.cbBackup.Name = "cbBackup";
            this.cbBackup.Size = new System.Drawing.Size(198, 17);
            this.cbBackup.TabIndex = 6;
            this.cbBackup.Text = "Backup database before dropping";
            this.cbBackup.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cbBackup.CheckedChanged += new System.EventHandler(this.chkBackup_CheckedChanged);
            // 
            // tipBackup
            // 
            this.tipBackup.BackColor = System.Drawing.Color.Transparent;
            this.tipBackup.Location = new System.Drawing.Point(208, 0);
            this.tipBackup.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.tipBackup.Name = "tipBackup";
            this.tipBackup.Size = new System.Drawing.Size(16, 16);
            this.tipBackup.TabIndex = 7;
            this.tipBackup.TipBodyText = "";
            this.tipBackup.TipFooterImage = null;
            this.tipBackup.TipFooterText = "";
            this.tipBackup.TipHeaderText = "";
            this.tipBackup.TipWarnning = false;
            // 
            // AxDropOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AxDropOutput";
            this.Size = new System.Drawing.Size(593, 344);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabContent)).EndInit();
            this.tabContent.ResumeLayout(false);
            this.tabCreate.ResumeLayout(false);
            this.tlpCreateCleanScriptContainer.ResumeLayout(false);
            this.tlpCreateCleanScriptContainer.PerformLayout();
            this.tabExecute.ResumeLayout(false);
            this.tlpExecuteCleanScriptContainer.ResumeLayout(false);
            this.tlpExecuteCleanScriptContainer.PerformLayout();
            this.tlpProgressContainer.ResumeLayout(false);
            this.tlpProgressContainer.PerformLayout();
            this.tlpBackupCheckContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Janus.Windows.EditControls.UIComboBox cmbOutputType;
        private System.Windows.Forms.Label lblOutputType;
        private Janus.Windows.UI.Tab.UITab tabContent;
        private Janus.Windows.UI.Tab.UITabPage tabCreate;
        private Janus.Windows.UI.Tab.UITabPage tabExecute;
        private System.Windows.Forms.TableLayoutPanel tlpCreateCleanScriptContainer;
        private System.Windows.Forms.RadioButton rbSaveScript;
        private System.Windows.Forms.Button btnFilenameCreate;
        private Janus.Windows.GridEX.EditControls.EditBox txtFilenameCreate;
        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.Label lblEditor;
        private Janus.Windows.GridEX.EditControls.EditBox txtEditor;
        private System.Windows.Forms.Button btnSelectEditor;
        private System.Windows.Forms.RadioButton rbOpenScript;
        private System.Windows.Forms.Button btnBrowseForBackupDir;
        private Janus.Windows.EditControls.UICheckBox cbSaveCopy;
        private Janus.Windows.GridEX.EditControls.EditBox txtBackupDir;
        private System.Windows.Forms.RadioButton rbUseDirectory;
        private System.Windows.Forms.RadioButton rbUseDefaultBackupDir;
        private Janus.Windows.EditControls.UICheckBox cbBackup;
        private System.Windows.Forms.TableLayoutPanel tlpExecuteCleanScriptContainer;
        private System.Windows.Forms.Button btnFilenameExecute;
        private Janus.Windows.GridEX.EditControls.EditBox txtFilenameExecute;
        private System.Windows.Forms.Label lblFilenameSaveDropScript;
        private System.Windows.Forms.Label lblFolder;
        private Janus.Windows.GridEX.EditControls.EditBox txtFolderCreate;
        private System.Windows.Forms.Label lblFolderNameSaveDropScript;
        private Janus.Windows.GridEX.EditControls.EditBox txtFolderNameExecute;
        private System.Windows.Forms.TableLayoutPanel tlpProgressContainer;
        private Janus.Windows.EditControls.UIProgressBar progressDropExecute;
        private System.Windows.Forms.Label lblScriptExecutionProgress;
        private System.Windows.Forms.TableLayoutPanel tlpBackupCheckContainer;
        private ToolTipControl tipBackup;
    }
}
