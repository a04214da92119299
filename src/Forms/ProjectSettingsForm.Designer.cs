using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Metro;
using SelsaRen.Common.Misc;

namespace SelsaRen.Clean.Forms
{
    partial class ProjectSettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel tlpContainer;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnSave;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand cmdSave;
        private Janus.Windows.UI.CommandBars.UICommand cmdSaveAs;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIContextMenu cmSaveMenu;
        private Janus.Windows.UI.CommandBars.UICommand Save1;
        private Janus.Windows.UI.CommandBars.UICommand SaveAs1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Janus.Windows.UI.Tab.UITab tabWizard;
        private Janus.Windows.UI.Tab.UITabPage tpLogin;
        private Janus.Windows.UI.Tab.UITabPage tpExternalDatabases;
        private Janus.Windows.UI.Tab.UITabPage tpOptions;
        private Janus.Windows.UI.Tab.UITabPage tpFiles;
        private Janus.Windows.UI.Tab.UITabPage tpObjectFilter;
        private SelsaRen.Clean.Controls.ProjectSettings.AxProjectExternalDatabase usrProjectExternalDatabase;
        private SelsaRen.Clean.Controls.ProjectSettings.AxProjectOptions usrOptions;
        private SelsaRen.Clean.Controls.ProjectSettings.AxProjectFiles usrFiles;
        private SelsaRen.Clean.Controls.ProjectSettings.AxProjectLogin usrLogin;
        private SelsaRen.Clean.Controls.ProjectSettings.AxObjectFilter usrObjectFilter;
        private System.Windows.Forms.TableLayoutPanel tlpButtonBar;
        private AxMetroButton mbtLogin;
        private AxMetroButton mbtExternalDatabases;
        private AxMetroButton mbtOptions;
        private AxMetroButton mbtFiles;
        private AxMetroButton mbtObjectFilter;
        private TableLayoutPanel tlpBottomContainer;
        private AxMetroButton mbtSeparator;
        private AxMetroButton mbtAdvanedOptions;


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpContainer = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabWizard = new Janus.Windows.UI.Tab.UITab();
            this.tpLogin = new Janus.Windows.UI.Tab.UITabPage();
            this.usrLogin = new SelsaRen.Clean.Controls.ProjectSettings.AxProjectLogin();
            this.tpExternalDatabases = new Janus.Windows.UI.Tab.UITabPage();
            this.usrProjectExternalDatabase = new SelsaRen.Clean.Controls.ProjectSettings.AxProjectExternalDatabase();
            this.tpOptions = new Janus.Windows.UI.Tab.UITabPage();
            this.usrOptions = new SelsaRen.Clean.Controls.ProjectSettings.AxProjectOptions();
            this.tpFiles = new Janus.Windows.UI.Tab.UITabPage();
            this.usrFiles = new SelsaRen.Clean.Controls.ProjectSettings.AxProjectFiles();
            this.tpObjectFilter = new Janus.Windows.UI.Tab.UITabPage();
            this.usrObjectFilter = new SelsaRen.Clean.Controls.ProjectSettings.AxObjectFilter();
            this.tlpButtonBar = new System.Windows.Forms.TableLayoutPanel();
            this.mbtExternalDatabases = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtLogin = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtOptions = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtFiles = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtObjectFilter = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtSeparator = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtAdvanedOptions = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdSave = new Janus.Windows.UI.CommandBars.UICommand("Save");
            this.cmdSaveAs = new Janus.Windows.UI.CommandBars.UICommand("SaveAs");
            this.cmSaveMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.Save1 = new Janus.Windows.UI.CommandBars.UICommand("Save");
            this.SaveAs1 = new Janus.Windows.UI.CommandBars.UICommand("SaveAs");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.tlpBottomContainer = new System.Windows.Forms.TableLayoutPanel();
            this.usrBottomBar.SuspendLayout();
            this.tlpContainer.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).BeginInit();
            this.tabWizard.SuspendLayout();
            this.tpLogin.SuspendLayout();
            this.tpExternalDatabases.SuspendLayout();
            this.tpOptions.SuspendLayout();
            this.tpFiles.SuspendLayout();
            this.tpObjectFilter.SuspendLayout();
            this.tlpButtonBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmSaveMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.tlpBottomContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // usrBottomBar
            // 
            this.usrBottomBar.Controls.Add(this.tlpBottomContainer);
            this.usrBottomBar.Location = new System.Drawing.Point(1, 648);
            this.usrBottomBar.Size = new System.Drawing.Size(948, 41);
            // 
            // tlpContainer
            // 
            this.tlpContainer.BackColor = System.Drawing.Color.Transparent;
            this.tlpContainer.ColumnCount = 1;
            this.tlpContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContainer.Controls.Add(this.tlpMain, 0, 0);
            this.tlpContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpContainer.Location = new System.Drawing.Point(1, 48);
            this.tlpContainer.Name = "tlpContainer";
            this.tlpContainer.RowCount = 2;
            this.tlpContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpContainer.Size = new System.Drawing.Size(948, 600);
            this.tlpContainer.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 142F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tabWizard, 1, 0);
            this.tlpMain.Controls.Add(this.tlpButtonBar, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(8, 8);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(932, 592);
            this.tlpMain.TabIndex = 1;
            // 
            // tabWizard
            // 
            this.tabWizard.BackColor = System.Drawing.Color.White;
            this.tabWizard.FlatBorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
            this.tabWizard.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.tabWizard.Location = new System.Drawing.Point(146, 0);
            this.tabWizard.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.PageBorder = Janus.Windows.UI.Tab.PageBorder.Etched;
            // 
            // 
            // 
            this.tabWizard.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tabWizard.PanelFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.tabWizard.Size = new System.Drawing.Size(786, 585);
            this.tabWizard.TabIndex = 2;
            this.tabWizard.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpLogin,
            this.tpExternalDatabases,
            this.tpOptions,
            this.tpFiles,
            this.tpObjectFilter});
            // 
            // 
            // 
            this.tabWizard.TabsStateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.tabWizard.TabsStateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.tabWizard.TabsStateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.tabWizard.TabsStateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.tabWizard.TabStop = false;
            // 
            // 
            // 
            this.tabWizard.TabStripFormatStyle.BackColor = System.Drawing.Color.White;
            this.tabWizard.TabStripFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.tabWizard.UseThemes = false;
            this.tabWizard.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.VS2005;
            this.tabWizard.ChangingSelectedTab += new Janus.Windows.UI.Tab.TabCancelEventHandler(this.tabWizard_ChangingSelectedTab);
            // 
            // tpLogin
            // 
            this.tpLogin.Controls.Add(this.usrLogin);
            this.tpLogin.Key = "Login";
            this.tpLogin.Location = new System.Drawing.Point(0, 20);
            this.tpLogin.Name = "tpLogin";
            this.tpLogin.Padding = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.tpLogin.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpLogin.Size = new System.Drawing.Size(786, 565);
            this.tpLogin.TabStop = true;
            this.tpLogin.Text = "Login";
            this.tpLogin.ToolTipText = "Login";
            // 
            // usrLogin
            // 
            this.usrLogin.BackColor = System.Drawing.Color.Transparent;
            this.usrLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrLogin.HeaderDescription = null;
            this.usrLogin.HeaderText = null;
            this.usrLogin.Location = new System.Drawing.Point(4, 4);
            this.usrLogin.Margin = new System.Windows.Forms.Padding(0);
            this.usrLogin.Name = "usrLogin";
            this.usrLogin.Padding = new System.Windows.Forms.Padding(0, 14, 0, 0);
            this.usrLogin.ShowDefaults = false;
            this.usrLogin.Size = new System.Drawing.Size(778, 557);
            this.usrLogin.TabIndex = 0;
            this.usrLogin.LoginServerChanged += new System.EventHandler(this.usrLogin_LoginServerChanged);
            // 
            // tpExternalDatabases
            // 
            this.tpExternalDatabases.Controls.Add(this.usrProjectExternalDatabase);
            this.tpExternalDatabases.Key = "Files";
            this.tpExternalDatabases.Location = new System.Drawing.Point(0, 20);
            this.tpExternalDatabases.Name = "tpExternalDatabases";
            this.tpExternalDatabases.Padding = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.tpExternalDatabases.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpExternalDatabases.Size = new System.Drawing.Size(786, 565);
            this.tpExternalDatabases.TabStop = true;
            this.tpExternalDatabases.Text = "External Databases";
            this.tpExternalDatabases.ToolTipText = "External Databases";
            // 
            // usrProjectExternalDatabase
            // 
            this.usrProjectExternalDatabase.BackColor = System.Drawing.Color.Transparent;
            this.usrProjectExternalDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrProjectExternalDatabase.HeaderDescription = null;
            this.usrProjectExternalDatabase.HeaderText = null;
            this.usrProjectExternalDatabase.Location = new System.Drawing.Point(4, 4);
            this.usrProjectExternalDatabase.Margin = new System.Windows.Forms.Padding(0);
            this.usrProjectExternalDatabase.Name = "usrProjectExternalDatabase";
            this.usrProjectExternalDatabase.Padding = new System.Windows.Forms.Padding(8, 19, 0, 0);
            this.usrProjectExternalDatabase.ShowDefaults = false;
            this.usrProjectExternalDatabase.Size = new System.Drawing.Size(778, 557);
            this.usrProjectExternalDatabase.TabIndex = 0;
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.usrOptions);
            this.tpOptions.Key = "Filter";
            this.tpOptions.Location = new System.Drawing.Point(0, 20);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Padding = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.tpOptions.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpOptions.Size = new System.Drawing.Size(870, 554);
            this.tpOptions.TabStop = true;
            this.tpOptions.Text = "Options";
            this.tpOptions.ToolTipText = "Options";
            // 
            // usrOptions
            // 
            this.usrOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.usrOptions.BackColor = System.Drawing.Color.Transparent;
            this.usrOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrOptions.EditDatabase = false;
            this.usrOptions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usrOptions.HeaderDescription = null;
            this.usrOptions.HeaderText = null;
            this.usrOptions.Location = new System.Drawing.Point(4, 4);
            this.usrOptions.Margin = new System.Windows.Forms.Padding(0);
            this.usrOptions.Name = "usrOptions";
            this.usrOptions.Padding = new System.Windows.Forms.Padding(4, 17, 0, 0);
            this.usrOptions.ShowDefaults = false;
            this.usrOptions.Size = new System.Drawing.Size(862, 546);
            this.usrOptions.TabIndex = 0;
            // 
            // tpFiles
            // 
            this.tpFiles.Controls.Add(this.usrFiles);
            this.tpFiles.Key = "Backups";
            this.tpFiles.Location = new System.Drawing.Point(0, 20);
            this.tpFiles.Name = "tpFiles";
            this.tpFiles.Padding = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.tpFiles.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpFiles.Size = new System.Drawing.Size(870, 554);
            this.tpFiles.TabStop = true;
            this.tpFiles.Text = "Files";
            this.tpFiles.ToolTipText = "Files";
            // 
            // usrFiles
            // 
            this.usrFiles.BackColor = System.Drawing.Color.Transparent;
            this.usrFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrFiles.HeaderDescription = null;
            this.usrFiles.HeaderText = null;
            this.usrFiles.Location = new System.Drawing.Point(4, 4);
            this.usrFiles.Margin = new System.Windows.Forms.Padding(0);
            this.usrFiles.Name = "usrFiles";
            this.usrFiles.Padding = new System.Windows.Forms.Padding(5, 17, 0, 0);
            this.usrFiles.ShowDefaults = false;
            this.usrFiles.Size = new System.Drawing.Size(862, 546);
            this.usrFiles.TabIndex = 0;
            // 
            // tpObjectFilter
            // 
            this.tpObjectFilter.Controls.Add(this.usrObjectFilter);
            this.tpObjectFilter.Key = "TableMappings";
            this.tpObjectFilter.Location = new System.Drawing.Point(0, 20);
            this.tpObjectFilter.Name = "tpObjectFilter";
            // 
            // 
            // 
            this.tpObjectFilter.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpObjectFilter.Size = new System.Drawing.Size(825, 560);
            this.tpObjectFilter.TabStop = true;
            this.tpObjectFilter.Text = "Object filter";
            // 
            // usrObjectFilter
            // 
            this.usrObjectFilter.BackColor = System.Drawing.Color.Transparent;
            this.usrObjectFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrObjectFilter.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usrObjectFilter.HeaderDescription = null;
            this.usrObjectFilter.HeaderText = null;
            this.usrObjectFilter.Location = new System.Drawing.Point(0, 0);
            this.usrObjectFilter.Margin = new System.Windows.Forms.Padding(0);
            this.usrObjectFilter.Name = "usrObjectFilter";
            this.usrObjectFilter.ShowDefaults = false;
            this.usrObjectFilter.Size = new System.Drawing.Size(825, 560);
            this.usrObjectFilter.TabIndex = 0;
            // 
            // tlpButtonBar
            // 
            this.tlpButtonBar.ColumnCount = 1;
            this.tlpButtonBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tlpButtonBar.Controls.Add(this.mbtExternalDatabases, 0, 1);
            this.tlpButtonBar.Controls.Add(this.mbtLogin, 0, 0);
            this.tlpButtonBar.Controls.Add(this.mbtOptions, 0, 2);
            this.tlpButtonBar.Controls.Add(this.mbtFiles, 0, 5);
            this.tlpButtonBar.Controls.Add(this.mbtObjectFilter, 0, 6);
            this.tlpButtonBar.Controls.Add(this.mbtSeparator, 0, 3);
            this.tlpButtonBar.Controls.Add(this.mbtAdvanedOptions, 0, 4);
            this.tlpButtonBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpButtonBar.Location = new System.Drawing.Point(3, 3);
            this.tlpButtonBar.Name = "tlpButtonBar";
            this.tlpButtonBar.RowCount = 8;
            this.tlpButtonBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtonBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtonBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtonBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpButtonBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtonBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtonBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtonBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpButtonBar.Size = new System.Drawing.Size(136, 586);
            this.tlpButtonBar.TabIndex = 3;
            // 
            // mbtExternalDatabases
            // 
            this.mbtExternalDatabases.AutoSize = false;
            this.mbtExternalDatabases.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtExternalDatabases.BackColor = System.Drawing.Color.Transparent;
            this.mbtExternalDatabases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbtExternalDatabases.Location = new System.Drawing.Point(0, 33);
            this.mbtExternalDatabases.Name = "mbtExternalDatabases";
            this.mbtExternalDatabases.ShowImage = true;
            this.mbtExternalDatabases.Size = new System.Drawing.Size(138, 33);
            this.mbtExternalDatabases.TabIndex = 0;
            this.mbtExternalDatabases.Tag = "ExternalDatabases";
            this.mbtExternalDatabases.Text = "External databases";
            this.mbtExternalDatabases.ToolTip = null;
            this.mbtExternalDatabases.Click += new System.EventHandler(this.mbtLogin_Click);
            // 
            // mbtLogin
            // 
            this.mbtLogin.AutoSize = false;
            this.mbtLogin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtLogin.BackColor = System.Drawing.Color.FromArgb(194, 213, 242);
            this.mbtLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbtLogin.IsSelected = true;
            this.mbtLogin.Location = new System.Drawing.Point(0, 0);
            this.mbtLogin.Name = "mbtLogin";
            this.mbtLogin.ShowImage = true;
            this.mbtLogin.Size = new System.Drawing.Size(138, 33);
            this.mbtLogin.TabIndex = 0;
            this.mbtLogin.Tag = "Login";
            this.mbtLogin.Text = "Login";
            this.mbtLogin.ToolTip = null;
            this.mbtLogin.Click += new System.EventHandler(this.mbtLogin_Click);
            // 
            // mbtOptions
            // 
            this.mbtOptions.AutoSize = false;
            this.mbtOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtOptions.BackColor = System.Drawing.Color.Transparent;
            this.mbtOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbtOptions.Location = new System.Drawing.Point(0, 66);
            this.mbtOptions.Name = "mbtOptions";
            this.mbtOptions.ShowImage = true;
            this.mbtOptions.Size = new System.Drawing.Size(138, 33);
            this.mbtOptions.TabIndex = 0;
            this.mbtOptions.Tag = "Options";
            this.mbtOptions.Text = "Options";
            this.mbtOptions.ToolTip = null;
            this.mbtOptions.Click += new System.EventHandler(this.mbtLogin_Click);
            // 
            // mbtFiles
            // 
            this.mbtFiles.AutoSize = false;
            this.mbtFiles.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtFiles.BackColor = System.Drawing.Color.Transparent;
            this.mbtFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbtFiles.Location = new System.Drawing.Point(0, 152);
            this.mbtFiles.Name = "mbtFiles";
            this.mbtFiles.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.mbtFiles.ShowImage = true;
            this.mbtFiles.Size = new System.Drawing.Size(138, 33);
            this.mbtFiles.TabIndex = 0;
            this.mbtFiles.Tag = "Files";
            this.mbtFiles.Text = "Files";
            this.mbtFiles.ToolTip = null;
            this.mbtFiles.Visible = false;
            this.mbtFiles.Click += new System.EventHandler(this.mbtLogin_Click);
            // 
            // mbtObjectFilter
            // 
            this.mbtObjectFilter.AutoSize = false;
            this.mbtObjectFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtObjectFilter.BackColor = System.Drawing.Color.Transparent;
            this.mbtObjectFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbtObjectFilter.Location = new System.Drawing.Point(0, 185);
            this.mbtObjectFilter.Name = "mbtObjectFilter";
            this.mbtObjectFilter.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.mbtObjectFilter.ShowImage = true;
            this.mbtObjectFilter.Size = new System.Drawing.Size(138, 33);
            this.mbtObjectFilter.TabIndex = 0;
            this.mbtObjectFilter.Tag = "ObjectFilter";
            this.mbtObjectFilter.Text = "Object filter";
            this.mbtObjectFilter.ToolTip = null;
            this.mbtObjectFilter.Visible = false;
            this.mbtObjectFilter.Click += new System.EventHandler(this.mbtLogin_Click);
            // 
            // mbtSeparator
            // 
            this.mbtSeparator.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtSeparator.BackColor = System.Drawing.Color.Transparent;
            this.mbtSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbtSeparator.IsSeparator = true;
            this.mbtSeparator.Location = new System.Drawing.Point(0, 99);
            this.mbtSeparator.Name = "mbtSeparator";
            this.mbtSeparator.ShowImage = true;
            this.mbtSeparator.Size = new System.Drawing.Size(138, 20);
            this.mbtSeparator.TabIndex = 1;
            this.mbtSeparator.Text = "Separator";
            this.mbtSeparator.ToolTip = null;
            this.mbtSeparator.Visible = false;
            // 
            // mbtAdvanedOptions
            // 
            this.mbtAdvanedOptions.AutoSize = false;
            this.mbtAdvanedOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtAdvanedOptions.BackColor = System.Drawing.Color.Transparent;
            this.mbtAdvanedOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbtAdvanedOptions.Location = new System.Drawing.Point(0, 119);
            this.mbtAdvanedOptions.Name = "mbtAdvanedOptions";
            this.mbtAdvanedOptions.ShowImage = true;
            this.mbtAdvanedOptions.Size = new System.Drawing.Size(138, 33);
            this.mbtAdvanedOptions.TabIndex = 2;
            this.mbtAdvanedOptions.Tag = "Advanced";
            this.mbtAdvanedOptions.Text = "Advanced options";
            this.mbtAdvanedOptions.ToolTip = null;
            this.mbtAdvanedOptions.Click += new System.EventHandler(this.mbtLogin_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.btnSave.Location = new System.Drawing.Point(3, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.btnCancel.Location = new System.Drawing.Point(850, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.btnOk.Location = new System.Drawing.Point(769, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdSave,
            this.cmdSaveAs});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.cmSaveMenu});
            this.uiCommandManager.Id = new System.Guid("42666267-10cd-4c8e-8564-2b7e42dd787b");
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            this.uiCommandManager.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandManager_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(1, 689);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(973, 0);
            // 
            // cmdSave
            // 
            this.cmdSave.DefaultItem = Janus.Windows.UI.InheritableBoolean.True;
            this.cmdSave.Key = "Save";
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "Save";
            // 
            // cmdSaveAs
            // 
            this.cmdSaveAs.Key = "SaveAs";
            this.cmdSaveAs.Name = "cmdSaveAs";
            this.cmdSaveAs.Text = "Save As";
            // 
            // cmSaveMenu
            // 
            this.cmSaveMenu.CommandManager = this.uiCommandManager;
            this.cmSaveMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Save1,
            this.SaveAs1});
            this.cmSaveMenu.Key = "SaveMenu";
            this.cmSaveMenu.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
            this.cmSaveMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // Save1
            // 
            this.Save1.Key = "Save";
            this.Save1.Name = "Save1";
            // 
            // SaveAs1
            // 
            this.SaveAs1.Key = "SaveAs";
            this.SaveAs1.Name = "SaveAs1";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(1, 48);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 641);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(974, 1);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 688);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(1, 1);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(948, 0);
            // 
            // tlpBottomContainer
            // 
            this.tlpBottomContainer.AutoSize = true;
            this.tlpBottomContainer.ColumnCount = 5;
            this.tlpBottomContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottomContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottomContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottomContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottomContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottomContainer.Controls.Add(this.btnSave, 0, 0);
            this.tlpBottomContainer.Controls.Add(this.btnCancel, 4, 0);
            this.tlpBottomContainer.Controls.Add(this.btnOk, 3, 0);
            this.tlpBottomContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBottomContainer.Location = new System.Drawing.Point(10, 5);
            this.tlpBottomContainer.Name = "tlpBottomContainer";
            this.tlpBottomContainer.RowCount = 1;
            this.tlpBottomContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpBottomContainer.Size = new System.Drawing.Size(928, 31);
            this.tlpBottomContainer.TabIndex = 1;
            // 
            // ProjectSettingsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(950, 690);
            this.Controls.Add(this.tlpContainer);
            this.Controls.Add(this.TopRebar1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MinimumSize = new System.Drawing.Size(950, 690);
            this.Name = "ProjectSettingsForm";
            this.ShowHelpButton = true;
            this.Text = "ProjectSettingsForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectSettingsForm_FormClosing);
            this.Controls.SetChildIndex(this.TopRebar1, 0);
            this.Controls.SetChildIndex(this.usrBottomBar, 0);
            this.Controls.SetChildIndex(this.tlpContainer, 0);
            this.usrBottomBar.ResumeLayout(false);
            this.usrBottomBar.PerformLayout();
            this.tlpContainer.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).EndInit();
            this.tabWizard.ResumeLayout(false);
            this.tpLogin.ResumeLayout(false);
            this.tpExternalDatabases.ResumeLayout(false);
            this.tpOptions.ResumeLayout(false);
            this.tpFiles.ResumeLayout(false);
            this.tpObjectFilter.ResumeLayout(false);
            this.tlpButtonBar.ResumeLayout(false);
            this.tlpButtonBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmSaveMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.tlpBottomContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
