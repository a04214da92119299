namespace SelsaRen.Clean.Gui.Forms
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.rbnMain = new Janus.Windows.Ribbon.Ribbon();
            this.btnControlExit = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnControlOptions = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnCreateNewProject = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnOpenExistingProject = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnEditCurrentProjectSettings = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnCloseProject = new Janus.Windows.Ribbon.ButtonCommand();
            this.scRibbonMenuSeparator1 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.btnSaveProject = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnSaveProjectAs = new Janus.Windows.Ribbon.ButtonCommand();
            this.scRibbonMenuSeparator2 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.btnPrintMenu = new Janus.Windows.Ribbon.DropDownCommand();
            this.btnPrint = new Janus.Windows.Ribbon.DropDownCommand();
            this.btnPrintPreview = new Janus.Windows.Ribbon.DropDownCommand();
            this.dropDownCommand1 = new Janus.Windows.Ribbon.DropDownCommand();
            this.separatorCommand6 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.rbnTabHome = new Janus.Windows.Ribbon.RibbonTab();
            this.rbnGroupProjects = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnNewProject = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnOpenProject = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnEditProject = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnSave = new Janus.Windows.Ribbon.DropDownCommand();
            this.btnSaveAs = new Janus.Windows.Ribbon.DropDownCommand();
            this.btnSaveAsBatch = new Janus.Windows.Ribbon.DropDownCommand();
            this.rbnGroupActions = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnCreateDropScript = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnExport = new Janus.Windows.Ribbon.DropDownCommand();
            this.btnHtmlExport = new Janus.Windows.Ribbon.DropDownCommand();
            this.btnXmlExport = new Janus.Windows.Ribbon.DropDownCommand();
            this.rbnGroupResults = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnRefresh = new Janus.Windows.Ribbon.ButtonCommand();
            this.separatorCommand2 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.btnColumnLevelDependencies = new Janus.Windows.Ribbon.ButtonCommand();
            this.dropDownCheckUncheck = new Janus.Windows.Ribbon.DropDownCommand();
            this.btnDropDownCheckAll = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnDropDownUncheckAll = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnDropDownCheckSelected = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnDropDownUncheckSelected = new Janus.Windows.Ribbon.ButtonCommand();
            this.rbnGroupTools = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnVisualDependencies = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnOptions = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnProjectDefaults = new Janus.Windows.Ribbon.ButtonCommand();
            this.rbnTabView = new Janus.Windows.Ribbon.RibbonTab();
            this.rbnGroupGroupping = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnGroupByObjectType = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnExpandGroups = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnCollapseGroups = new Janus.Windows.Ribbon.ButtonCommand();
            this.rbnGroupColumns = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnAutoSizeColumns = new Janus.Windows.Ribbon.ButtonCommand();
            this.rbnGroupShowPanels = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnObjectFilter = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnShowDependencies = new Janus.Windows.Ribbon.ButtonCommand();
            this.rbnTabResources = new Janus.Windows.Ribbon.RibbonTab();
            this.rbnGroupSupport = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnHelp = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnSupportForum = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnTraining = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnFAQs = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnKnowledgebase = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnTroubleshooting = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnSendServerSideLogs = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnSupportCenter = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnProductPage = new Janus.Windows.Ribbon.ButtonCommand();
            this.rbnGroupAbout = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnAbout = new Janus.Windows.Ribbon.ButtonCommand();
            this.rbnGroupPurchase = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnContactUs = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnActivate = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnGetUpdates = new Janus.Windows.Ribbon.ButtonCommand();
            this.tlpStatusBar = new System.Windows.Forms.TableLayoutPanel();
            this.pbCheckedRows = new System.Windows.Forms.PictureBox();
            this.pbServer = new System.Windows.Forms.PictureBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.pbDatabase = new System.Windows.Forms.PictureBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.lblCheckedRows = new System.Windows.Forms.Label();
            this.lblExcluded = new System.Windows.Forms.Label();
            this.pbExcluded = new System.Windows.Forms.PictureBox();
            this.buttonCommand1 = new Janus.Windows.Ribbon.ButtonCommand();
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            this.printDocument = new Janus.Windows.GridEX.GridEXPrintDocument();
            this.tipStatusBar = new System.Windows.Forms.ToolTip(this.components);
            this.usrBottomBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbnMain)).BeginInit();
            this.tlpStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckedRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExcluded)).BeginInit();
            this.SuspendLayout();
            // 
            // usrBottomBar
            // 
            this.usrBottomBar.Controls.Add(this.tlpStatusBar);
            this.usrBottomBar.Location = new System.Drawing.Point(3, 512);
            this.usrBottomBar.Padding = new System.Windows.Forms.Padding(8, 5, 8, 3);
            this.usrBottomBar.Size = new System.Drawing.Size(885, 26);
            // 
            // rbnMain
            // 
            this.rbnMain.ControlBoxMenu.BottomCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnControlExit,
            this.btnControlOptions});
            this.rbnMain.ControlBoxMenu.LeftCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnCreateNewProject,
            this.btnOpenExistingProject,
            this.btnEditCurrentProjectSettings,
            this.btnCloseProject,
            this.scRibbonMenuSeparator1,
            this.btnSaveProject,
            this.btnSaveProjectAs,
            this.scRibbonMenuSeparator2,
            this.btnPrintMenu});
            this.rbnMain.ControlBoxMenu.RightCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.dropDownCommand1,
            this.separatorCommand6});
            this.rbnMain.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.rbnMain.ControlBoxMenu;
            this.rbnMain.EnableGlassEffect = false;
            this.rbnMain.FirstTabOffset = 10;
            this.rbnMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.rbnMain.ForeColorDark = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.rbnMain.ForeColorLight = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.rbnMain.HandlesTitleBar = false;
            this.rbnMain.Location = new System.Drawing.Point(3, 32);
            this.rbnMain.Name = "rbnMain";
            this.rbnMain.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Custom;
            this.rbnMain.Office2007CustomColor = System.Drawing.Color.White;
            this.rbnMain.ShowCaptionBar = false;
            this.rbnMain.ShowControlBoxButton = false;
            this.rbnMain.ShowCustomizeButton = false;
            this.rbnMain.ShowQuickCustomizeMenu = false;
            this.rbnMain.Size = new System.Drawing.Size(885, 125);
            this.rbnMain.SuperTipComponent.AutoPopDelay = 2000;
            this.rbnMain.SuperTipComponent.BackColor = System.Drawing.Color.White;
            this.rbnMain.SuperTipComponent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnMain.SuperTipComponent.FooterForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.rbnMain.SuperTipComponent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.rbnMain.SuperTipComponent.ImageList = null;
            this.rbnMain.TabIndex = 0;
            this.rbnMain.Tabs.AddRange(new Janus.Windows.Ribbon.RibbonTab[] {
            this.rbnTabHome,
            this.rbnTabView,
            this.rbnTabResources});
            this.rbnMain.CommandClick += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // btnControlExit
            // 
            this.btnControlExit.Image = ((System.Drawing.Image)(resources.GetObject("btnControlExit.Image")));
            this.btnControlExit.Key = "btnControlExit";
            this.btnControlExit.Name = "btnControlExit";
            this.btnControlExit.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.btnControlExit.SuperTipSettings.ImageListProvider = this.btnControlExit;
            this.btnControlExit.Text = "Exit";
            this.btnControlExit.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnControlExit_Click);
            // 
            // btnControlOptions
            // 
            this.btnControlOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnControlOptions.Image")));
            this.btnControlOptions.Key = "btnControlOptions";
            this.btnControlOptions.Name = "btnControlOptions";
            this.btnControlOptions.SuperTipSettings.ImageListProvider = this.btnControlOptions;
            this.btnControlOptions.Text = "Options";
            this.btnControlOptions.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnOptions_Click);
            // 
            // btnCreateNewProject
            // 
            this.btnCreateNewProject.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateNewProject.Image")));
            this.btnCreateNewProject.Key = "btnCreateNewProject";
            this.btnCreateNewProject.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCreateNewProject.LargeImage")));
            this.btnCreateNewProject.Name = "btnCreateNewProject";
            this.btnCreateNewProject.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.btnCreateNewProject.SuperTipSettings.ImageListProvider = this.btnCreateNewProject;
            this.btnCreateNewProject.Text = "&Create a new project";
            this.btnCreateNewProject.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnCreateNewProject_Click);
            // 
            // btnOpenExistingProject
            // 
            this.btnOpenExistingProject.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenExistingProject.Image")));
            this.btnOpenExistingProject.Key = "btnOpenExistingProject";
            this.btnOpenExistingProject.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnOpenExistingProject.LargeImage")));
            this.btnOpenExistingProject.Name = "btnOpenExistingProject";
            this.btnOpenExistingProject.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.btnOpenExistingProject.SuperTipSettings.ImageListProvider = this.btnOpenExistingProject;
            this.btnOpenExistingProject.Text = "&Open existing project";
            this.btnOpenExistingProject.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnOpenExistingProject_Click);
            // 
            // btnEditCurrentProjectSettings
            // 
            this.btnEditCurrentProjectSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCurrentProjectSettings.Image")));
            this.btnEditCurrentProjectSettings.Key = "btnEditCurrentProjectSettings";
            this.btnEditCurrentProjectSettings.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnEditCurrentProjectSettings.LargeImage")));
            this.btnEditCurrentProjectSettings.Name = "btnEditCurrentProjectSettings";
            this.btnEditCurrentProjectSettings.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.btnEditCurrentProjectSettings.SuperTipSettings.ImageListProvider = this.btnEditCurrentProjectSettings;
            this.btnEditCurrentProjectSettings.Text = "&Edit current project settings";
            this.btnEditCurrentProjectSettings.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnEditCurrentProjectSettings_Click);
            // 
            // btnCloseProject
            // 
            this.btnCloseProject.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseProject.Image")));
            this.btnCloseProject.Key = "btnCloseProject";
            this.btnCloseProject.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCloseProject.LargeImage")));
            this.btnCloseProject.Name = "btnCloseProject";
            this.btnCloseProject.SuperTipSettings.ImageListProvider = this.btnCloseProject;
            this.btnCloseProject.Text = "&Close project";
            this.btnCloseProject.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnCloseProject_Click);
            // 
            // scRibbonMenuSeparator1
            // 
            this.scRibbonMenuSeparator1.Key = "separatorCommand4";
            this.scRibbonMenuSeparator1.Name = "scRibbonMenuSeparator1";
            // 
            // btnSaveProject
            // 
            this.btnSaveProject.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveProject.Image")));
            this.btnSaveProject.Key = "btnSaveProject";
            this.btnSaveProject.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSaveProject.LargeImage")));
            this.btnSaveProject.Name = "btnSaveProject";
            this.btnSaveProject.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.btnSaveProject.SuperTipSettings.ImageListProvider = this.btnSaveProject;
            this.btnSaveProject.Text = "&Save project";
            this.btnSaveProject.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnSaveProject_Click);
            // 
            // btnSaveProjectAs
            // 
            this.btnSaveProjectAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveProjectAs.Image")));
            this.btnSaveProjectAs.Key = "btnSaveProjectAs";
            this.btnSaveProjectAs.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSaveProjectAs.LargeImage")));
            this.btnSaveProjectAs.Name = "btnSaveProjectAs";
            this.btnSaveProjectAs.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
            this.btnSaveProjectAs.SuperTipSettings.ImageListProvider = this.btnSaveProjectAs;
            this.btnSaveProjectAs.Text = "Save project &As...";
            this.btnSaveProjectAs.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnSaveProjectAs_Click);
            // 
            // scRibbonMenuSeparator2
            // 
            this.scRibbonMenuSeparator2.Key = "separatorCommand5";
            this.scRibbonMenuSeparator2.Name = "scRibbonMenuSeparator2";
            // 
            // btnPrintMenu
            // 
            this.btnPrintMenu.AllowAddToQuickAccessBar = false;
            this.btnPrintMenu.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnPrint,
            this.btnPrintPreview});
            this.btnPrintMenu.CommandsSizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.SmallImageTextAbove;
            this.btnPrintMenu.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintMenu.Image")));
            this.btnPrintMenu.Key = "btnPrint";
            this.btnPrintMenu.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPrintMenu.LargeImage")));
            this.btnPrintMenu.MaxDropDownItems = 2;
            this.btnPrintMenu.Name = "btnPrintMenu";
            this.btnPrintMenu.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.SmallImageTextAbove;
            this.btnPrintMenu.SuperTipSettings.ImageListProvider = this.btnPrintMenu;
            this.btnPrintMenu.Text = "&Print";
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Key = "dropDownCommand4";
            this.btnPrint.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.LargeImage")));
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.btnPrint.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.SmallImageTextAbove;
            this.btnPrint.SuperTipSettings.ImageListProvider = this.btnPrint;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnPrint_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintPreview.Image")));
            this.btnPrintPreview.Key = "dropDownCommand2";
            this.btnPrintPreview.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPrintPreview.LargeImage")));
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
            this.btnPrintPreview.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.SmallImageTextAbove;
            this.btnPrintPreview.SuperTipSettings.ImageListProvider = this.btnPrintPreview;
            this.btnPrintPreview.Text = "Print Pre&view";
            this.btnPrintPreview.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnPrintPreview_Click);
            // 
            // dropDownCommand1
            // 
            this.dropDownCommand1.ForegroundStyle.FontBold = true;
            this.dropDownCommand1.Key = "dropDownCommand1";
            this.dropDownCommand1.Name = "dropDownCommand1";
            this.dropDownCommand1.SuperTipSettings.ImageListProvider = this.dropDownCommand1;
            this.dropDownCommand1.Text = "Recent Projects";
            // 
            // separatorCommand6
            // 
            this.separatorCommand6.Key = "separatorCommand6";
            this.separatorCommand6.Name = "separatorCommand6";
            // 
            // rbnTabHome
            // 
            this.rbnTabHome.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.rbnGroupProjects,
            this.rbnGroupActions,
            this.rbnGroupResults,
            this.rbnGroupTools});
            this.rbnTabHome.Key = "rbnTabHome";
            this.rbnTabHome.Name = "rbnTabHome";
            this.rbnTabHome.Text = "Home";
            // 
            // rbnGroupProjects
            // 
            this.rbnGroupProjects.AllowAddToQuickAccessBar = false;
            this.rbnGroupProjects.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnNewProject,
            this.btnOpenProject,
            this.btnEditProject,
            this.btnSave});
            this.rbnGroupProjects.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupProjects;
            this.rbnGroupProjects.Key = "rbnGroupProjects";
            this.rbnGroupProjects.Name = "rbnGroupProjects";
            this.rbnGroupProjects.SuperTipSettings.ImageListProvider = this.rbnGroupProjects;
            this.rbnGroupProjects.Text = "Projects";
            // 
            // btnNewProject
            // 
            this.btnNewProject.Image = ((System.Drawing.Image)(resources.GetObject("btnNewProject.Image")));
            this.btnNewProject.Key = "btnNewProject";
            this.btnNewProject.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnNewProject.LargeImage")));
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.SuperTipSettings.ImageListProvider = this.btnNewProject;
            this.btnNewProject.Text = "New";
            this.btnNewProject.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnNewProject_Click);
            // 
            // btnOpenProject
            // 
            this.btnOpenProject.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenProject.Image")));
            this.btnOpenProject.Key = "btnOpenProject";
            this.btnOpenProject.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnOpenProject.LargeImage")));
            this.btnOpenProject.Name = "btnOpenProject";
            this.btnOpenProject.SuperTipSettings.ImageListProvider = this.btnOpenProject;
            this.btnOpenProject.Text = "Open";
            this.btnOpenProject.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnOpenProject_Click);
            // 
            // btnEditProject
            // 
            this.btnEditProject.Image = ((System.Drawing.Image)(resources.GetObject("btnEditProject.Image")));
            this.btnEditProject.Key = "btnEditProject";
            this.btnEditProject.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnEditProject.LargeImage")));
            this.btnEditProject.Name = "btnEditProject";
            this.btnEditProject.SuperTipSettings.ImageListProvider = this.btnEditProject;
            this.btnEditProject.Text = "Edit";
            this.btnEditProject.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnEditProject_Click);
            // 
            // btnSave
            // 
            this.btnSave.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnSaveAs,
            this.btnSaveAsBatch});
            this.btnSave.DropDownStyle = Janus.Windows.Ribbon.DropDownButtonStyle.Split;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Key = "btnSave";
            this.btnSave.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeImage")));
            this.btnSave.Name = "btnSave";
            this.btnSave.SuperTipSettings.ImageListProvider = this.btnSave;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.Image")));
            this.btnSaveAs.Key = "btnSaveAs";
            this.btnSaveAs.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.LargeImage")));
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.SmallImageTextAbove;
            this.btnSaveAs.SuperTipSettings.ImageListProvider = this.btnSaveAs;
            this.btnSaveAs.Text = "Save as";
            this.btnSaveAs.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnSaveProjectAs_Click);
            // 
            // btnSaveAsBatch
            // 
            this.btnSaveAsBatch.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAsBatch.Image")));
            this.btnSaveAsBatch.Key = "dropDownCommand2";
            this.btnSaveAsBatch.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSaveAsBatch.LargeImage")));
            this.btnSaveAsBatch.Name = "btnSaveAsBatch";
            this.btnSaveAsBatch.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.SmallImageTextAbove;
            this.btnSaveAsBatch.SuperTipSettings.ImageListProvider = this.btnSaveAsBatch;
            this.btnSaveAsBatch.Text = "Save as batch file";
            this.btnSaveAsBatch.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnSaveAsBatch_Click);
            // 
            // rbnGroupActions
            // 
            this.rbnGroupActions.AllowAddToQuickAccessBar = false;
            this.rbnGroupActions.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnCreateDropScript,
            this.btnExport});
            this.rbnGroupActions.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupActions;
            this.rbnGroupActions.Key = "rbnGroupActions";
            this.rbnGroupActions.Name = "rbnGroupActions";
            this.rbnGroupActions.SuperTipSettings.ImageListProvider = this.rbnGroupActions;
            this.rbnGroupActions.Text = "Actions";
            // 
            // btnCreateDropScript
            // 
            this.btnCreateDropScript.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateDropScript.Image")));
            this.btnCreateDropScript.Key = "btnCreateDropScript";
            this.btnCreateDropScript.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCreateDropScript.LargeImage")));
            this.btnCreateDropScript.Name = "btnCreateDropScript";
            this.btnCreateDropScript.Shortcut = System.Windows.Forms.Shortcut.F6;
            this.btnCreateDropScript.SuperTipSettings.ImageListProvider = this.btnCreateDropScript;
            this.btnCreateDropScript.Text = "Create drop script";
            this.btnCreateDropScript.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnCreateDropScript_Click);
            // 
            // btnExport
            // 
            this.btnExport.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnHtmlExport,
            this.btnXmlExport});
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.Key = "btnExport";
            this.btnExport.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnExport.LargeImage")));
            this.btnExport.Name = "btnExport";
            this.btnExport.SuperTipSettings.ImageListProvider = this.btnExport;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnExport_Click);
            // 
            // btnHtmlExport
            // 
            this.btnHtmlExport.Image = ((System.Drawing.Image)(resources.GetObject("btnHtmlExport.Image")));
            this.btnHtmlExport.Key = "btnHtmlExport";
            this.btnHtmlExport.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnHtmlExport.LargeImage")));
            this.btnHtmlExport.Name = "btnHtmlExport";
            this.btnHtmlExport.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.SmallImageTextAbove;
            this.btnHtmlExport.Style = Janus.Windows.Ribbon.CommandStyle.Button;
            this.btnHtmlExport.SuperTipSettings.ImageListProvider = this.btnHtmlExport;
            this.btnHtmlExport.Text = "Create HTML report";
            this.btnHtmlExport.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnHtmlExport_Click);
            // 
            // btnXmlExport
            // 
            this.btnXmlExport.Image = ((System.Drawing.Image)(resources.GetObject("btnXmlExport.Image")));
            this.btnXmlExport.Key = "btnXmlExport";
            this.btnXmlExport.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnXmlExport.LargeImage")));
            this.btnXmlExport.Name = "btnXmlExport";
            this.btnXmlExport.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.SmallImageTextAbove;
            this.btnXmlExport.SuperTipSettings.ImageListProvider = this.btnXmlExport;
            this.btnXmlExport.Text = "Create XML report";
            this.btnXmlExport.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnXmlExport_Click);
            // 
            // rbnGroupResults
            // 
            this.rbnGroupResults.AllowAddToQuickAccessBar = false;
            this.rbnGroupResults.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnRefresh,
            this.separatorCommand2,
            this.btnColumnLevelDependencies,
            this.dropDownCheckUncheck});
            this.rbnGroupResults.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupResults;
            this.rbnGroupResults.Key = "rbnGroupResults";
            this.rbnGroupResults.Name = "rbnGroupResults";
            this.rbnGroupResults.SuperTipSettings.ImageListProvider = this.rbnGroupResults;
            this.rbnGroupResults.Text = "Results";
            Janus.Windows.Ribbon.ButtonCommand btnGraph = new Janus.Windows.Ribbon.ButtonCommand { Key = "btnGraph", Name = "btnGraph", Text = "Reference graph" };
            btnGraph.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnGraph_Click);
            this.rbnGroupResults.Commands.Add(btnGraph);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Key = "btnRefresh";
            this.btnRefresh.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.LargeImage")));
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.btnRefresh.SuperTipSettings.ImageListProvider = this.btnRefresh;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnRefresh_Click);
            // 
            // separatorCommand2
            // 
            this.separatorCommand2.Key = "separatorCommand2";
            this.separatorCommand2.Name = "separatorCommand2";
            // 
            // btnColumnLevelDependencies
            // 
            this.btnColumnLevelDependencies.Checked = true;
            this.btnColumnLevelDependencies.Image = ((System.Drawing.Image)(resources.GetObject("btnColumnLevelDependencies.Image")));
            this.btnColumnLevelDependencies.Key = "btnColumnLevelDependencies";
            this.btnColumnLevelDependencies.Name = "btnColumnLevelDependencies";
            this.btnColumnLevelDependencies.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Mini;
            this.btnColumnLevelDependencies.SuperTipSettings.ImageListProvider = this.btnColumnLevelDependencies;
            this.btnColumnLevelDependencies.Text = "Column dependencies";
            this.btnColumnLevelDependencies.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnColumnLevelDependencies_Click);
            // 
            // dropDownCheckUncheck
            // 
            this.dropDownCheckUncheck.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnDropDownCheckAll,
            this.btnDropDownUncheckAll,
            this.btnDropDownCheckSelected,
            this.btnDropDownUncheckSelected});
            this.dropDownCheckUncheck.Key = "dropDownCheckUncheck";
            this.dropDownCheckUncheck.Name = "dropDownCheckUncheck";
            this.dropDownCheckUncheck.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Mini;
            this.dropDownCheckUncheck.SuperTipSettings.ImageListProvider = this.dropDownCheckUncheck;
            this.dropDownCheckUncheck.Text = "Check/Uncheck";
            // 
            // btnDropDownCheckAll
            // 
            this.btnDropDownCheckAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDropDownCheckAll.Image")));
            this.btnDropDownCheckAll.Key = "buttonCommand2";
            this.btnDropDownCheckAll.Name = "btnDropDownCheckAll";
            this.btnDropDownCheckAll.SuperTipSettings.ImageListProvider = this.btnDropDownCheckAll;
            this.btnDropDownCheckAll.Text = "Check all";
            this.btnDropDownCheckAll.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnCheckAll_Click);
            // 
            // btnDropDownUncheckAll
            // 
            this.btnDropDownUncheckAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDropDownUncheckAll.Image")));
            this.btnDropDownUncheckAll.Key = "btnDropDownUncheckAll";
            this.btnDropDownUncheckAll.Name = "btnDropDownUncheckAll";
            this.btnDropDownUncheckAll.SuperTipSettings.ImageListProvider = this.btnDropDownUncheckAll;
            this.btnDropDownUncheckAll.Text = "Uncheck all";
            this.btnDropDownUncheckAll.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnUncheckAll_Click);
            // 
            // btnDropDownCheckSelected
            // 
            this.btnDropDownCheckSelected.Image = ((System.Drawing.Image)(resources.GetObject("btnDropDownCheckSelected.Image")));
            this.btnDropDownCheckSelected.Key = "btnDropDownCheckSelected";
            this.btnDropDownCheckSelected.Name = "btnDropDownCheckSelected";
            this.btnDropDownCheckSelected.SuperTipSettings.ImageListProvider = this.btnDropDownCheckSelected;
            this.btnDropDownCheckSelected.Text = "Check selected";
            this.btnDropDownCheckSelected.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnDropDownCheckSelected_Click);
            // 
            // btnDropDownUncheckSelected
            // 
            this.btnDropDownUncheckSelected.Image = ((System.Drawing.Image)(resources.GetObject("btnDropDownUncheckSelected.Image")));
            this.btnDropDownUncheckSelected.Key = "btnDropDownUncheckSelected";
            this.btnDropDownUncheckSelected.Name = "btnDropDownUncheckSelected";
            this.btnDropDownUncheckSelected.SuperTipSettings.ImageListProvider = this.btnDropDownUncheckSelected;
            this.btnDropDownUncheckSelected.Text = "Uncheck selected";
            this.btnDropDownUncheckSelected.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnDropDownUncheckSelected_Click);
            // 
            // rbnGroupTools
            // 
            this.rbnGroupTools.AllowAddToQuickAccessBar = false;
            this.rbnGroupTools.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnVisualDependencies,
            this.btnOptions,
            this.btnProjectDefaults});
            this.rbnGroupTools.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupTools;
            this.rbnGroupTools.Key = "rbnGroupTools";
            this.rbnGroupTools.Name = "rbnGroupTools";
            this.rbnGroupTools.SuperTipSettings.ImageListProvider = this.rbnGroupTools;
            this.rbnGroupTools.Text = "Tools";
            // 
            // btnVisualDependencies
            // 
            this.btnVisualDependencies.Image = ((System.Drawing.Image)(resources.GetObject("btnVisualDependencies.Image")));
            this.btnVisualDependencies.Key = "btnVisualDependencies";
            this.btnVisualDependencies.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnVisualDependencies.LargeImage")));
            this.btnVisualDependencies.Name = "btnVisualDependencies";
            this.btnVisualDependencies.SuperTipSettings.ImageListProvider = this.btnVisualDependencies;
            this.btnVisualDependencies.Text = "Visual dependencies";
            this.btnVisualDependencies.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnVisualDependencies_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOptions.Image")));
            this.btnOptions.Key = "btnOptions";
            this.btnOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnOptions.LargeImage")));
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Shortcut = System.Windows.Forms.Shortcut.F8;
            this.btnOptions.SuperTipSettings.ImageListProvider = this.btnOptions;
            this.btnOptions.Text = "Options";
            this.btnOptions.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnOptions_Click);
            // 
            // btnProjectDefaults
            // 
            this.btnProjectDefaults.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectDefaults.Image")));
            this.btnProjectDefaults.Key = "btnProjectDefaults";
            this.btnProjectDefaults.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnProjectDefaults.LargeImage")));
            this.btnProjectDefaults.Name = "btnProjectDefaults";
            this.btnProjectDefaults.SuperTipSettings.ImageListProvider = this.btnProjectDefaults;
            this.btnProjectDefaults.Text = "Defaults";
            this.btnProjectDefaults.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnProjectDefaults_Click);
            // 
            // rbnTabView
            // 
            this.rbnTabView.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.rbnGroupGroupping,
            this.rbnGroupColumns,
            this.rbnGroupShowPanels});
            this.rbnTabView.Key = "rbnTabView";
            this.rbnTabView.Name = "rbnTabView";
            this.rbnTabView.Text = "View";
            // 
            // rbnGroupGroupping
            // 
            this.rbnGroupGroupping.AllowAddToQuickAccessBar = false;
            this.rbnGroupGroupping.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnGroupByObjectType,
            this.btnExpandGroups,
            this.btnCollapseGroups});
            this.rbnGroupGroupping.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupGroupping;
            this.rbnGroupGroupping.Key = "rbnGroupGroupping";
            this.rbnGroupGroupping.Name = "rbnGroupGroupping";
            this.rbnGroupGroupping.SuperTipSettings.ImageListProvider = this.rbnGroupGroupping;
            this.rbnGroupGroupping.Text = "Grouping";
            // 
            // btnGroupByObjectType
            // 
            this.btnGroupByObjectType.Checked = true;
            this.btnGroupByObjectType.Image = ((System.Drawing.Image)(resources.GetObject("btnGroupByObjectType.Image")));
            this.btnGroupByObjectType.Key = "btnGroupByBox";
            this.btnGroupByObjectType.Name = "btnGroupByObjectType";
            this.btnGroupByObjectType.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.SmallImageTextAbove;
            this.btnGroupByObjectType.SuperTipSettings.ImageListProvider = this.btnGroupByObjectType;
            this.btnGroupByObjectType.Text = "Group by type";
            this.btnGroupByObjectType.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnGroupByBox_Click);
            // 
            // btnExpandGroups
            // 
            this.btnExpandGroups.Image = ((System.Drawing.Image)(resources.GetObject("btnExpandGroups.Image")));
            this.btnExpandGroups.Key = "btnExpandGroups";
            this.btnExpandGroups.Name = "btnExpandGroups";
            this.btnExpandGroups.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Mini;
            this.btnExpandGroups.SuperTipSettings.ImageListProvider = this.btnExpandGroups;
            this.btnExpandGroups.Text = "Expand groups";
            this.btnExpandGroups.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnExpandGroups_Click);
            // 
            // btnCollapseGroups
            // 
            this.btnCollapseGroups.Image = ((System.Drawing.Image)(resources.GetObject("btnCollapseGroups.Image")));
            this.btnCollapseGroups.Key = "btnCollapseGroups";
            this.btnCollapseGroups.Name = "btnCollapseGroups";
            this.btnCollapseGroups.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Mini;
            this.btnCollapseGroups.SuperTipSettings.ImageListProvider = this.btnCollapseGroups;
            this.btnCollapseGroups.Text = "Collapse groups";
            this.btnCollapseGroups.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnCollapseGroups_Click);
            // 
            // rbnGroupColumns
            // 
            this.rbnGroupColumns.AllowAddToQuickAccessBar = false;
            this.rbnGroupColumns.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnAutoSizeColumns});
            this.rbnGroupColumns.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupColumns;
            this.rbnGroupColumns.Key = "rbnGroupColumns";
            this.rbnGroupColumns.Name = "rbnGroupColumns";
            this.rbnGroupColumns.SuperTipSettings.ImageListProvider = this.rbnGroupColumns;
            this.rbnGroupColumns.Text = "Columns";
            // 
            // btnAutoSizeColumns
            // 
            this.btnAutoSizeColumns.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoSizeColumns.Image")));
            this.btnAutoSizeColumns.Key = "btnAutoSizeColumns";
            this.btnAutoSizeColumns.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnAutoSizeColumns.LargeImage")));
            this.btnAutoSizeColumns.Name = "btnAutoSizeColumns";
            this.btnAutoSizeColumns.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.SmallImageTextAbove;
            this.btnAutoSizeColumns.SuperTipSettings.ImageListProvider = this.btnAutoSizeColumns;
            this.btnAutoSizeColumns.Text = "Auto size";
            this.btnAutoSizeColumns.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnAutoSizeColumns_Click);
            // 
            // rbnGroupShowPanels
            // 
            this.rbnGroupShowPanels.AllowAddToQuickAccessBar = false;
            this.rbnGroupShowPanels.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnObjectFilter,
            this.btnShowDependencies});
            this.rbnGroupShowPanels.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupShowPanels;
            this.rbnGroupShowPanels.Key = "rbnGroupShowPanels";
            this.rbnGroupShowPanels.Name = "rbnGroupShowPanels";
            this.rbnGroupShowPanels.SuperTipSettings.ImageListProvider = this.rbnGroupShowPanels;
            this.rbnGroupShowPanels.Text = "Panels";
            // 
            // btnObjectFilter
            // 
            this.btnObjectFilter.Checked = true;
            this.btnObjectFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnObjectFilter.Image")));
            this.btnObjectFilter.Key = "btnObjectFilter";
            this.btnObjectFilter.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnObjectFilter.LargeImage")));
            this.btnObjectFilter.Name = "btnObjectFilter";
            this.btnObjectFilter.SuperTipSettings.ImageListProvider = this.btnObjectFilter;
            this.btnObjectFilter.Text = "Filter";
            this.btnObjectFilter.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnObjectFilter_Click);
            // 
            // btnShowDependencies
            // 
            this.btnShowDependencies.Checked = true;
            this.btnShowDependencies.Image = ((System.Drawing.Image)(resources.GetObject("btnShowDependencies.Image")));
            this.btnShowDependencies.Key = "btnShowDependencies";
            this.btnShowDependencies.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnShowDependencies.LargeImage")));
            this.btnShowDependencies.Name = "btnShowDependencies";
            this.btnShowDependencies.SuperTipSettings.ImageListProvider = this.btnShowDependencies;
            this.btnShowDependencies.Text = "Dependencies";
            this.btnShowDependencies.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnShowDependencies_Click);
            // 
            // rbnTabResources
            // 
            this.rbnTabResources.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.rbnGroupSupport,
            this.rbnGroupAbout,
            this.rbnGroupPurchase});
            this.rbnTabResources.Key = "rbnTabResources";
            this.rbnTabResources.Name = "rbnTabResources";
            this.rbnTabResources.Text = "Resources";
            // 
            // rbnGroupSupport
            // 
            this.rbnGroupSupport.AllowAddToQuickAccessBar = false;
            this.rbnGroupSupport.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnHelp,
            this.btnSupportForum,
            this.btnTraining,
            this.btnFAQs,
            this.btnKnowledgebase,
            this.btnTroubleshooting,
            this.btnSendServerSideLogs,
            this.btnSupportCenter,
            this.btnProductPage});
            this.rbnGroupSupport.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupSupport;
            this.rbnGroupSupport.Key = "rbnGroupSupport";
            this.rbnGroupSupport.Name = "rbnGroupSupport";
            this.rbnGroupSupport.SuperTipSettings.ImageListProvider = this.rbnGroupSupport;
            this.rbnGroupSupport.Text = "Support";
            // 
            // btnHelp
            // 
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Key = "btnHelp";
            this.btnHelp.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnHelp.LargeImage")));
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.SuperTipSettings.ImageListProvider = this.btnHelp;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnHelp_Click);
            // 
            // btnSupportForum
            // 
            this.btnSupportForum.Image = ((System.Drawing.Image)(resources.GetObject("btnSupportForum.Image")));
            this.btnSupportForum.Key = "btnSupportForum";
            this.btnSupportForum.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSupportForum.LargeImage")));
            this.btnSupportForum.Name = "btnSupportForum";
            this.btnSupportForum.SuperTipSettings.ImageListProvider = this.btnSupportForum;
            this.btnSupportForum.Text = "Support forum";
            this.btnSupportForum.Visible = false;
            this.btnSupportForum.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnSupportForum_Click);
            // 
            // btnTraining
            // 
            this.btnTraining.Image = ((System.Drawing.Image)(resources.GetObject("btnTraining.Image")));
            this.btnTraining.Key = "btnTraining";
            this.btnTraining.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnTraining.LargeImage")));
            this.btnTraining.Name = "btnTraining";
            this.btnTraining.SuperTipSettings.ImageListProvider = this.btnTraining;
            this.btnTraining.Text = "Training";
            this.btnTraining.Visible = false;
            this.btnTraining.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnTraining_Click);
            // 
            // btnFAQs
            // 
            this.btnFAQs.Image = ((System.Drawing.Image)(resources.GetObject("btnFAQs.Image")));
            this.btnFAQs.Key = "btnFAQs";
            this.btnFAQs.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnFAQs.LargeImage")));
            this.btnFAQs.Name = "btnFAQs";
            this.btnFAQs.SuperTipSettings.ImageListProvider = this.btnFAQs;
            this.btnFAQs.Text = "FAQs";
            this.btnFAQs.Visible = false;
            this.btnFAQs.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnFaqs_Click);
            // 
            // btnKnowledgebase
            // 
            this.btnKnowledgebase.Image = ((System.Drawing.Image)(resources.GetObject("btnKnowledgebase.Image")));
            this.btnKnowledgebase.Key = "btnKnowledgebase";
            this.btnKnowledgebase.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnKnowledgebase.LargeImage")));
            this.btnKnowledgebase.Name = "btnKnowledgebase";
            this.btnKnowledgebase.SuperTipSettings.ImageListProvider = this.btnKnowledgebase;
            this.btnKnowledgebase.Text = "Knowlegde base";
            this.btnKnowledgebase.Visible = false;
            this.btnKnowledgebase.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnKnowledgebase_Click);
            // 
            // btnTroubleshooting
            // 
            this.btnTroubleshooting.Image = ((System.Drawing.Image)(resources.GetObject("btnTroubleshooting.Image")));
            this.btnTroubleshooting.Key = "btnTroubleshooting";
            this.btnTroubleshooting.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnTroubleshooting.LargeImage")));
            this.btnTroubleshooting.Name = "btnTroubleshooting";
            this.btnTroubleshooting.SuperTipSettings.ImageListProvider = this.btnTroubleshooting;
            this.btnTroubleshooting.Text = "Trouble shooting";
            this.btnTroubleshooting.Visible = false;
            this.btnTroubleshooting.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnTroubleshooting_Click);
            // 
            // btnSendServerSideLogs
            // 
            this.btnSendServerSideLogs.Image = ((System.Drawing.Image)(resources.GetObject("btnSendServerSideLogs.Image")));
            this.btnSendServerSideLogs.Key = "btnSendServerSideLogs";
            this.btnSendServerSideLogs.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSendServerSideLogs.LargeImage")));
            this.btnSendServerSideLogs.Name = "btnSendServerSideLogs";
            this.btnSendServerSideLogs.SuperTipSettings.ImageListProvider = this.btnSendServerSideLogs;
            this.btnSendServerSideLogs.Text = "Send logs";
            this.btnSendServerSideLogs.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnSendServerSideLogs_Click);
            // 
            // btnSupportCenter
            // 
            this.btnSupportCenter.Image = ((System.Drawing.Image)(resources.GetObject("btnSupportCenter.Image")));
            this.btnSupportCenter.Key = "buttonCommand2";
            this.btnSupportCenter.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSupportCenter.LargeImage")));
            this.btnSupportCenter.Name = "btnSupportCenter";
            this.btnSupportCenter.SuperTipSettings.ImageListProvider = this.btnSupportCenter;
            this.btnSupportCenter.Text = "Support center";
            this.btnSupportCenter.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnSupportCenter_Click);
            // 
            // btnProductPage
            // 
            this.btnProductPage.Image = ((System.Drawing.Image)(resources.GetObject("btnProductPage.Image")));
            this.btnProductPage.Key = "buttonCommand2";
            this.btnProductPage.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnProductPage.LargeImage")));
            this.btnProductPage.Name = "btnProductPage";
            this.btnProductPage.SuperTipSettings.ImageListProvider = this.btnProductPage;
            this.btnProductPage.Text = "Product page";
            this.btnProductPage.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnProductPage_Click);
            // 
            // rbnGroupAbout
            // 
            this.rbnGroupAbout.AllowAddToQuickAccessBar = false;
            this.rbnGroupAbout.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnAbout});
            this.rbnGroupAbout.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupAbout;
            this.rbnGroupAbout.Key = "rbnGroupAbout";
            this.rbnGroupAbout.Name = "rbnGroupAbout";
            this.rbnGroupAbout.SuperTipSettings.ImageListProvider = this.rbnGroupAbout;
            this.rbnGroupAbout.Text = "About";
            // 
            // btnAbout
            // 
            this.btnAbout.Image = ((System.Drawing.Image)(resources.GetObject("btnAbout.Image")));
            this.btnAbout.Key = "btnAbout";
            this.btnAbout.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnAbout.LargeImage")));
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.SuperTipSettings.ImageListProvider = this.btnAbout;
            this.btnAbout.Text = "About";
            this.btnAbout.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnAbout_Click);
            // 
            // rbnGroupPurchase
            // 
            this.rbnGroupPurchase.AllowAddToQuickAccessBar = false;
            this.rbnGroupPurchase.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnContactUs,
            this.btnActivate,
            this.btnGetUpdates});
            this.rbnGroupPurchase.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupPurchase;
            this.rbnGroupPurchase.Key = "rbnGroupPurchase";
            this.rbnGroupPurchase.Name = "rbnGroupPurchase";
            this.rbnGroupPurchase.SuperTipSettings.ImageListProvider = this.rbnGroupPurchase;
            this.rbnGroupPurchase.Text = "Purchase & upgrade";
            // 
            // btnContactUs
            // 
            this.btnContactUs.Key = "buttonCommand2";
            this.btnContactUs.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnContactUs.LargeImage")));
            this.btnContactUs.Name = "btnContactUs";
            this.btnContactUs.SuperTipSettings.ImageListProvider = this.btnContactUs;
            this.btnContactUs.Text = "Contact us";
            this.btnContactUs.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnContactUs_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Image = ((System.Drawing.Image)(resources.GetObject("btnActivate.Image")));
            this.btnActivate.Key = "btnActivate";
            this.btnActivate.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnActivate.LargeImage")));
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.SuperTipSettings.ImageListProvider = this.btnActivate;
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnActivate_Click);
            // 
            // btnGetUpdates
            // 
            this.btnGetUpdates.Image = ((System.Drawing.Image)(resources.GetObject("btnGetUpdates.Image")));
            this.btnGetUpdates.Key = "btnGetUpdates";
            this.btnGetUpdates.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnGetUpdates.LargeImage")));
            this.btnGetUpdates.Name = "btnGetUpdates";
            this.btnGetUpdates.SuperTipSettings.ImageListProvider = this.btnGetUpdates;
            this.btnGetUpdates.Text = "Get updates";
            this.btnGetUpdates.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnGetUpdates_Click);
            // 
            // tlpStatusBar
            // 
            this.tlpStatusBar.ColumnCount = 9;
            this.tlpStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpStatusBar.Controls.Add(this.pbCheckedRows, 5, 0);
            this.tlpStatusBar.Controls.Add(this.pbServer, 0, 0);
            this.tlpStatusBar.Controls.Add(this.lblServer, 1, 0);
            this.tlpStatusBar.Controls.Add(this.pbDatabase, 2, 0);
            this.tlpStatusBar.Controls.Add(this.lblDatabase, 3, 0);
            this.tlpStatusBar.Controls.Add(this.lblCheckedRows, 6, 0);
            this.tlpStatusBar.Controls.Add(this.lblExcluded, 8, 0);
            this.tlpStatusBar.Controls.Add(this.pbExcluded, 7, 0);
            this.tlpStatusBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStatusBar.Location = new System.Drawing.Point(8, 5);
            this.tlpStatusBar.Margin = new System.Windows.Forms.Padding(0);
            this.tlpStatusBar.Name = "tlpStatusBar";
            this.tlpStatusBar.RowCount = 1;
            this.tlpStatusBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpStatusBar.Size = new System.Drawing.Size(869, 18);
            this.tlpStatusBar.TabIndex = 0;
            // 
            // pbCheckedRows
            // 
            this.pbCheckedRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCheckedRows.Image = ((System.Drawing.Image)(resources.GetObject("pbCheckedRows.Image")));
            this.pbCheckedRows.Location = new System.Drawing.Point(706, 1);
            this.pbCheckedRows.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pbCheckedRows.Name = "pbCheckedRows";
            this.pbCheckedRows.Size = new System.Drawing.Size(16, 16);
            this.pbCheckedRows.TabIndex = 5;
            this.pbCheckedRows.TabStop = false;
            // 
            // pbServer
            // 
            this.pbServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbServer.Location = new System.Drawing.Point(3, 1);
            this.pbServer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pbServer.Name = "pbServer";
            this.pbServer.Size = new System.Drawing.Size(14, 16);
            this.pbServer.TabIndex = 0;
            this.pbServer.TabStop = false;
            // 
            // lblServer
            // 
            this.lblServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServer.AutoSize = true;
            this.lblServer.BackColor = System.Drawing.Color.Transparent;
            this.lblServer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblServer.Location = new System.Drawing.Point(23, 3);
            this.lblServer.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(1, 13);
            this.lblServer.TabIndex = 1;
            this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbDatabase
            // 
            this.pbDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDatabase.Location = new System.Drawing.Point(29, 1);
            this.pbDatabase.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pbDatabase.Name = "pbDatabase";
            this.pbDatabase.Size = new System.Drawing.Size(14, 16);
            this.pbDatabase.TabIndex = 0;
            this.pbDatabase.TabStop = false;
            // 
            // lblDatabase
            // 
            this.lblDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.BackColor = System.Drawing.Color.Transparent;
            this.lblDatabase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblDatabase.Location = new System.Drawing.Point(49, 3);
            this.lblDatabase.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(1, 13);
            this.lblDatabase.TabIndex = 2;
            this.lblDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCheckedRows
            // 
            this.lblCheckedRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCheckedRows.AutoSize = true;
            this.lblCheckedRows.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckedRows.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblCheckedRows.Location = new System.Drawing.Point(728, 3);
            this.lblCheckedRows.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.lblCheckedRows.Name = "lblCheckedRows";
            this.lblCheckedRows.Size = new System.Drawing.Size(54, 13);
            this.lblCheckedRows.TabIndex = 3;
            this.lblCheckedRows.Text = "Checked:";
            this.lblCheckedRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblExcluded
            // 
            this.lblExcluded.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExcluded.AutoSize = true;
            this.lblExcluded.BackColor = System.Drawing.Color.Transparent;
            this.lblExcluded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblExcluded.Location = new System.Drawing.Point(810, 3);
            this.lblExcluded.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.lblExcluded.Name = "lblExcluded";
            this.lblExcluded.Size = new System.Drawing.Size(56, 13);
            this.lblExcluded.TabIndex = 3;
            this.lblExcluded.Text = "Excluded:";
            this.lblExcluded.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbExcluded
            // 
            this.pbExcluded.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbExcluded.Image = ((System.Drawing.Image)(resources.GetObject("pbExcluded.Image")));
            this.pbExcluded.Location = new System.Drawing.Point(788, 1);
            this.pbExcluded.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pbExcluded.Name = "pbExcluded";
            this.pbExcluded.Size = new System.Drawing.Size(16, 16);
            this.pbExcluded.TabIndex = 4;
            this.pbExcluded.TabStop = false;
            // 
            // buttonCommand1
            // 
            this.buttonCommand1.Image = ((System.Drawing.Image)(resources.GetObject("buttonCommand1.Image")));
            this.buttonCommand1.Key = "btnFirstChecked";
            this.buttonCommand1.Name = "btnFirstChecked";
            this.buttonCommand1.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Mini;
            this.buttonCommand1.Style = Janus.Windows.Ribbon.CommandStyle.Text;
            this.buttonCommand1.SuperTipSettings.ImageListProvider = this.buttonCommand1;
            this.buttonCommand1.Text = "First Checked";
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContainer.Location = new System.Drawing.Point(3, 157);
            this.pnlMainContainer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.pnlMainContainer.Size = new System.Drawing.Size(885, 355);
            this.pnlMainContainer.TabIndex = 2;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(891, 541);
            this.Controls.Add(this.pnlMainContainer);
            this.Controls.Add(this.rbnMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(890, 499);
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Resizable = true;
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.ShowMinimizeMaximize = true;
            this.Text = "Project* - SelsaRen Clean";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.MainForm_Resize);
            this.Controls.SetChildIndex(this.rbnMain, 0);
            this.Controls.SetChildIndex(this.usrBottomBar, 0);
            this.Controls.SetChildIndex(this.pnlMainContainer, 0);
            this.usrBottomBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbnMain)).EndInit();
            this.tlpStatusBar.ResumeLayout(false);
            this.tlpStatusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckedRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExcluded)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Janus.Windows.Ribbon.Ribbon rbnMain;
        private Janus.Windows.Ribbon.RibbonTab rbnTabHome;
        private Janus.Windows.Ribbon.RibbonGroup rbnGroupProjects;
        private System.Windows.Forms.TableLayoutPanel tlpStatusBar;
        private Janus.Windows.Ribbon.RibbonGroup rbnGroupActions;
        private Janus.Windows.Ribbon.RibbonGroup rbnGroupResults;
        private Janus.Windows.Ribbon.RibbonGroup rbnGroupTools;
        private Janus.Windows.Ribbon.RibbonTab rbnTabView;
        private Janus.Windows.Ribbon.RibbonGroup rbnGroupGroupping;
        private Janus.Windows.Ribbon.RibbonGroup rbnGroupColumns;
        private Janus.Windows.Ribbon.RibbonGroup rbnGroupShowPanels;
        private Janus.Windows.Ribbon.RibbonTab rbnTabResources;
        private Janus.Windows.Ribbon.RibbonGroup rbnGroupSupport;
        private Janus.Windows.Ribbon.RibbonGroup rbnGroupAbout;
        private Janus.Windows.Ribbon.RibbonGroup rbnGroupPurchase;
        private Janus.Windows.Ribbon.ButtonCommand btnNewProject;
        private Janus.Windows.Ribbon.ButtonCommand btnOpenProject;
        private Janus.Windows.Ribbon.ButtonCommand btnEditProject;
        private Janus.Windows.Ribbon.DropDownCommand btnSave;
        private Janus.Windows.Ribbon.DropDownCommand btnSaveAs;
        private Janus.Windows.Ribbon.DropDownCommand btnExport;
        private Janus.Windows.Ribbon.ButtonCommand btnRefresh;
        private Janus.Windows.Ribbon.SeparatorCommand separatorCommand2;
        private Janus.Windows.Ribbon.ButtonCommand buttonCommand1;
        private Janus.Windows.Ribbon.ButtonCommand btnOptions;
        private Janus.Windows.Ribbon.ButtonCommand btnGroupByObjectType;
        private Janus.Windows.Ribbon.ButtonCommand btnExpandGroups;
        private Janus.Windows.Ribbon.ButtonCommand btnCollapseGroups;
        private Janus.Windows.Ribbon.ButtonCommand btnObjectFilter;
        private Janus.Windows.Ribbon.ButtonCommand btnAutoSizeColumns;
        private Janus.Windows.Ribbon.ButtonCommand btnHelp;
        private Janus.Windows.Ribbon.ButtonCommand btnSupportForum;
        private Janus.Windows.Ribbon.ButtonCommand btnTraining;
        private Janus.Windows.Ribbon.ButtonCommand btnFAQs;
        private Janus.Windows.Ribbon.ButtonCommand btnKnowledgebase;
        private Janus.Windows.Ribbon.ButtonCommand btnTroubleshooting;
        private Janus.Windows.Ribbon.ButtonCommand btnAbout;
        private Janus.Windows.Ribbon.ButtonCommand btnActivate;
        private Janus.Windows.Ribbon.ButtonCommand btnGetUpdates;
        private Janus.Windows.Ribbon.ButtonCommand btnCreateNewProject;
        private Janus.Windows.Ribbon.ButtonCommand btnOpenExistingProject;
        private Janus.Windows.Ribbon.ButtonCommand btnEditCurrentProjectSettings;
        private Janus.Windows.Ribbon.ButtonCommand btnCloseProject;
        private Janus.Windows.Ribbon.SeparatorCommand scRibbonMenuSeparator1;
        private Janus.Windows.Ribbon.ButtonCommand btnSaveProject;
        private Janus.Windows.Ribbon.ButtonCommand btnSaveProjectAs;
        private Janus.Windows.Ribbon.SeparatorCommand scRibbonMenuSeparator2;
        private Janus.Windows.Ribbon.DropDownCommand dropDownCommand1;
        private Janus.Windows.Ribbon.SeparatorCommand separatorCommand6;
        private Janus.Windows.Ribbon.DropDownCommand btnPrintMenu;
        private System.Windows.Forms.Panel pnlMainContainer;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label lblCheckedRows;
        private Janus.Windows.Ribbon.ButtonCommand btnControlOptions;
        private Janus.Windows.Ribbon.ButtonCommand btnControlExit;
        private Janus.Windows.Ribbon.ButtonCommand btnSendServerSideLogs;
        private Janus.Windows.Ribbon.DropDownCommand btnPrint;
        private Janus.Windows.Ribbon.DropDownCommand btnPrintPreview;
        private Janus.Windows.Ribbon.ButtonCommand btnCreateDropScript;
        private Janus.Windows.Ribbon.DropDownCommand btnHtmlExport;
        private Janus.Windows.Ribbon.DropDownCommand btnXmlExport;
        private Janus.Windows.Ribbon.ButtonCommand btnColumnLevelDependencies;
        private Janus.Windows.Ribbon.ButtonCommand btnVisualDependencies;
        private Janus.Windows.Ribbon.ButtonCommand btnProjectDefaults;
        private Janus.Windows.Ribbon.ButtonCommand btnShowDependencies;
        private Janus.Windows.Ribbon.ButtonCommand btnContactUs;
        private System.Windows.Forms.Label lblDatabase;
        private Janus.Windows.GridEX.GridEXPrintDocument printDocument;
        private System.Windows.Forms.Label lblExcluded;
        private System.Windows.Forms.PictureBox pbServer;
        private System.Windows.Forms.PictureBox pbDatabase;
        private Janus.Windows.Ribbon.ButtonCommand btnSupportCenter;
        private Janus.Windows.Ribbon.ButtonCommand btnProductPage;
        private Janus.Windows.Ribbon.DropDownCommand dropDownCheckUncheck;
        private Janus.Windows.Ribbon.ButtonCommand btnDropDownCheckAll;
        private Janus.Windows.Ribbon.ButtonCommand btnDropDownUncheckAll;
        private Janus.Windows.Ribbon.ButtonCommand btnDropDownCheckSelected;
        private Janus.Windows.Ribbon.ButtonCommand btnDropDownUncheckSelected;
        private Janus.Windows.Ribbon.DropDownCommand btnSaveAsBatch;
        private System.Windows.Forms.PictureBox pbCheckedRows;
        private System.Windows.Forms.PictureBox pbExcluded;
        private System.Windows.Forms.ToolTip tipStatusBar;
    }
}
