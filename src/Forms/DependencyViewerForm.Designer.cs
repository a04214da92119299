namespace SelsaRen.Clean.Forms
{
    using Janus.Windows.Ribbon;
    using Janus.Windows.EditControls;
    using Janus.Windows.GridEX;
    using Janus.Windows.UI.CommandBars;
    using Janus.Windows.UI.Dock;

    public partial class DependencyViewerForm
    {
        #region Methods

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DependencyViewerForm));
            Janus.Windows.GridEX.GridEXLayout gexObjects_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.imgCommandManager = new System.Windows.Forms.ImageList(this.components);
            this.TopRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.Help = new Janus.Windows.UI.CommandBars.UICommand("Help");
            this.HideObject = new Janus.Windows.UI.CommandBars.UICommand("HideObject");
            this.CopyObjectToClipboard = new Janus.Windows.UI.CommandBars.UICommand("CopyObjectToClipboard");
            this.ViewDDL = new Janus.Windows.UI.CommandBars.UICommand("ViewDDL");
            this.uiCommand1 = new Janus.Windows.UI.CommandBars.UICommand("SelectInMainGrid");
            this.tableLayoutPanel2 = new System.Windows.Forms.Panel();
            this.uiPanelGroupLeft = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.uiObjectFilterPanel = new Janus.Windows.UI.Dock.UIPanel();
            this.uiObjectFilterPanelContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.dvObjectFilter1 = new SelsaRen.Clean.Controls.DepViewer.AxDependencyViewerObjectFilter();
            this.ObjectBrowser = new Janus.Windows.UI.Dock.UIPanel();
            this.ObjectBrowserContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.gbxObjectBrowser = new Janus.Windows.EditControls.UIGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.mbtClearFilter = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtChooseColumns1 = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtExpandAll1 = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtGroupRows1 = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtCollapseAll1 = new SelsaRen.Common.Metro.AxMetroButton();
            this.gexObjects = new Janus.Windows.GridEX.GridEX();
            this.uiPanelGroup1 = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.Overview = new Janus.Windows.UI.Dock.UIPanel();
            this.OverviewContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.depOver = new SelsaRen.Common.DependencyViewer.DependencyOverview();
            this.Dependencies = new Janus.Windows.UI.Dock.UIPanel();
            this.DependenciesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.tvDeps = new System.Windows.Forms.TreeView();
            this.rbnMain = new Janus.Windows.Ribbon.Ribbon();
            this.rbnTabView = new Janus.Windows.Ribbon.RibbonTab();
            this.rbnGroupProjects = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnSave = new Janus.Windows.Ribbon.ButtonCommand();
            this.rbnGroupZoomOptions = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnZoomIn = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnZoomOut = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnZoom100 = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnFitToPage = new Janus.Windows.Ribbon.ButtonCommand();
            this.cmbScale1 = new Janus.Windows.Ribbon.ComboBoxCommand();
            this.rbnGroupNavigation = new Janus.Windows.Ribbon.RibbonGroup();
            this.cmbDepend1 = new Janus.Windows.Ribbon.ComboBoxCommand();
            this.cmbLayout1 = new Janus.Windows.Ribbon.ComboBoxCommand();
            this.btnBack = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnNext = new Janus.Windows.Ribbon.ButtonCommand();
            this.rbnGroupShowPanels = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnShowObjectFilterPanel = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnShowOverviewPanel = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnShowObjectBrowserPanel = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnShowDependenciesPanel = new Janus.Windows.Ribbon.ButtonCommand();
            this.rbnGroupTools = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnOptions = new Janus.Windows.Ribbon.ButtonCommand();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmDepViewer = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.ViewDDL1 = new Janus.Windows.UI.CommandBars.UICommand("ViewDDL");
            this.ShowObject1 = new Janus.Windows.UI.CommandBars.UICommand("HideObject");
            this.CopyObjectToClipboard1 = new Janus.Windows.UI.CommandBars.UICommand("CopyObjectToClipboard");
            this.cmTreeView = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.SelectInMainGrid1 = new Janus.Windows.UI.CommandBars.UICommand("SelectInMainGrid");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmgObjectBrowser = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.cmObjBrowser = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.SelectAll2 = new Janus.Windows.UI.CommandBars.UICommand("SelectAll");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.CheckAll3 = new Janus.Windows.UI.CommandBars.UICommand("CheckAll");
            this.UnCheckAll3 = new Janus.Windows.UI.CommandBars.UICommand("UnCheckAll");
            this.CheckSelectedObjects2 = new Janus.Windows.UI.CommandBars.UICommand("CheckSelectedObjects");
            this.UnCheckSelectedObjects2 = new Janus.Windows.UI.CommandBars.UICommand("UnCheckSelectedObjects");
            this.Separator6 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.ExpandAll1 = new Janus.Windows.UI.CommandBars.UICommand("ExpandAll");
            this.CollapseAll3 = new Janus.Windows.UI.CommandBars.UICommand("CollapseAll");
            this.Separator7 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.GroupRows1 = new Janus.Windows.UI.CommandBars.UICommand("GroupRows");
            this.BottomRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.ExpandAll = new Janus.Windows.UI.CommandBars.UICommand("ExpandAll");
            this.CollapseAll = new Janus.Windows.UI.CommandBars.UICommand("CollapseAll");
            this.GroupRows = new Janus.Windows.UI.CommandBars.UICommand("GroupRows");
            this.ShowFilterRow = new Janus.Windows.UI.CommandBars.UICommand("ShowFilterRow");
            this.ChooseColumns = new Janus.Windows.UI.CommandBars.UICommand("ChooseColumns");
            this.CheckAll = new Janus.Windows.UI.CommandBars.UICommand("CheckAll");
            this.UnCheckAll = new Janus.Windows.UI.CommandBars.UICommand("UnCheckAll");
            this.CheckSelectedObjects = new Janus.Windows.UI.CommandBars.UICommand("CheckSelectedObjects");
            this.UnCheckSelectedObjects = new Janus.Windows.UI.CommandBars.UICommand("UnCheckSelectedObjects");
            this.SelectAll = new Janus.Windows.UI.CommandBars.UICommand("SelectAll");
            this.cmdClearFilter = new Janus.Windows.UI.CommandBars.UICommand("cmdClearFilter");
            this.LeftRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.ExpandAll3 = new Janus.Windows.UI.CommandBars.UICommand("ExpandAll");
            this.CollapseAll2 = new Janus.Windows.UI.CommandBars.UICommand("CollapseAll");
            this.GroupRows3 = new Janus.Windows.UI.CommandBars.UICommand("GroupRows");
            this.ChooseColumns2 = new Janus.Windows.UI.CommandBars.UICommand("ChooseColumns");
            this.CheckAll2 = new Janus.Windows.UI.CommandBars.UICommand("CheckAll");
            this.UnCheckAll2 = new Janus.Windows.UI.CommandBars.UICommand("UnCheckAll");
            this.SelectAll1 = new Janus.Windows.UI.CommandBars.UICommand("SelectAll");
            this.Separator8 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.CheckAll1 = new Janus.Windows.UI.CommandBars.UICommand("CheckAll");
            this.UnCheckAll1 = new Janus.Windows.UI.CommandBars.UICommand("UnCheckAll");
            this.CheckSelectedObjects1 = new Janus.Windows.UI.CommandBars.UICommand("CheckSelectedObjects");
            this.UnCheckSelectedObjects1 = new Janus.Windows.UI.CommandBars.UICommand("UnCheckSelectedObjects");
            this.Separator9 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.ExpandAll2 = new Janus.Windows.UI.CommandBars.UICommand("ExpandAll");
            this.CollapseAll1 = new Janus.Windows.UI.CommandBars.UICommand("CollapseAll");
            this.Separator10 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.GroupRows2 = new Janus.Windows.UI.CommandBars.UICommand("GroupRows");
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Separator5 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdSave1 = new Janus.Windows.UI.CommandBars.UICommand("cmdSave");
            this.cmdPreview1 = new Janus.Windows.UI.CommandBars.UICommand("cmdPreview");
            this.cmdOptions1 = new Janus.Windows.UI.CommandBars.UICommand("cmdOptions");
            this.cmdDepend2 = new Janus.Windows.UI.CommandBars.UICommand("cmdDepend");
            this.pmPanelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.tlpBottomControlsContainer = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.pbServer = new System.Windows.Forms.PictureBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.pbDatabase = new System.Windows.Forms.PictureBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.usrBottomBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupLeft)).BeginInit();
            this.uiPanelGroupLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiObjectFilterPanel)).BeginInit();
            this.uiObjectFilterPanel.SuspendLayout();
            this.uiObjectFilterPanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ObjectBrowser)).BeginInit();
            this.ObjectBrowser.SuspendLayout();
            this.ObjectBrowserContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxObjectBrowser)).BeginInit();
            this.gbxObjectBrowser.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gexObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroup1)).BeginInit();
            this.uiPanelGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Overview)).BeginInit();
            this.Overview.SuspendLayout();
            this.OverviewContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dependencies)).BeginInit();
            this.Dependencies.SuspendLayout();
            this.DependenciesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbnMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmDepViewer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmTreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmgObjectBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmObjBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiRebar1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmPanelManager)).BeginInit();
            this.tlpBottomControlsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDatabase)).BeginInit();
            this.SuspendLayout();
            // 
            // usrBottomBar
            // 
            this.usrBottomBar.Controls.Add(this.tlpBottomControlsContainer);
            this.usrBottomBar.Location = new System.Drawing.Point(3, 626);
            this.usrBottomBar.Padding = new System.Windows.Forms.Padding(8, 5, 8, 3);
            this.usrBottomBar.Size = new System.Drawing.Size(1140, 41);
            // 
            // imgCommandManager
            // 
            this.imgCommandManager.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgCommandManager.ImageStream")));
            this.imgCommandManager.TransparentColor = System.Drawing.Color.Silver;
            this.imgCommandManager.Images.SetKeyName(0, "");
            this.imgCommandManager.Images.SetKeyName(1, "");
            this.imgCommandManager.Images.SetKeyName(2, "");
            this.imgCommandManager.Images.SetKeyName(3, "");
            this.imgCommandManager.Images.SetKeyName(4, "");
            this.imgCommandManager.Images.SetKeyName(5, "");
            this.imgCommandManager.Images.SetKeyName(6, "");
            this.imgCommandManager.Images.SetKeyName(7, "");
            this.imgCommandManager.Images.SetKeyName(8, "");
            this.imgCommandManager.Images.SetKeyName(9, "");
            this.imgCommandManager.Images.SetKeyName(10, "");
            // 
            // TopRebar2
            // 
            this.TopRebar2.CommandManager = null;
            this.TopRebar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar2.Location = new System.Drawing.Point(0, 0);
            this.TopRebar2.Name = "TopRebar2";
            this.TopRebar2.Size = new System.Drawing.Size(100, 0);
            this.TopRebar2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // LeftRebar2
            // 
            this.LeftRebar2.CommandManager = null;
            this.LeftRebar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar2.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar2.Name = "LeftRebar2";
            this.LeftRebar2.Size = new System.Drawing.Size(100, 0);
            this.LeftRebar2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // RightRebar2
            // 
            this.RightRebar2.CommandManager = null;
            this.RightRebar2.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar2.Location = new System.Drawing.Point(0, 0);
            this.RightRebar2.Name = "RightRebar2";
            this.RightRebar2.Size = new System.Drawing.Size(100, 0);
            this.RightRebar2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.AllowClose = Janus.Windows.UI.InheritableBoolean.True;
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.BuiltInTextsData = resources.GetString("uiCommandManager.BuiltInTextsData");
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Help,
            this.HideObject,
            this.CopyObjectToClipboard,
            this.ViewDDL,
            this.uiCommand1});
            this.uiCommandManager.ContainerControl = this.tableLayoutPanel2;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.cmDepViewer,
            this.cmTreeView});
            this.uiCommandManager.Id = new System.Guid("9109160a-7726-4deb-812e-3d7280c985b1");
            this.uiCommandManager.ImageList = this.imgCommandManager;
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.ShowToolTipOnMenus = true;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            this.uiCommandManager.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.uiCommandManager.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandManager_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(100, 0);
            this.BottomRebar1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // Help
            // 
            this.Help.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.Help.Image = ((System.Drawing.Image)(resources.GetObject("Help.Image")));
            this.Help.Key = "Help";
            this.Help.Name = "Help";
            this.Help.Text = "Help";
            this.Help.ToolTipText = "Help ";
            // 
            // HideObject
            // 
            this.HideObject.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Text;
            this.HideObject.Key = "HideObject";
            this.HideObject.Name = "HideObject";
            this.HideObject.Text = "Hide object";
            this.HideObject.ToolTipText = "Hide object ";
            // 
            // CopyObjectToClipboard
            // 
            this.CopyObjectToClipboard.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Text;
            this.CopyObjectToClipboard.Key = "CopyObjectToClipboard";
            this.CopyObjectToClipboard.Name = "CopyObjectToClipboard";
            this.CopyObjectToClipboard.Text = "Copy to clipboard";
            this.CopyObjectToClipboard.ToolTipText = "Copy to clipboard ";
            // 
            // ViewDDL
            // 
            this.ViewDDL.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.ViewDDL.Key = "ViewDDL";
            this.ViewDDL.Name = "ViewDDL";
            this.ViewDDL.Text = "View DDL...";
            this.ViewDDL.ToolTipText = "View DDL ";
            // 
            // uiCommand1
            // 
            this.uiCommand1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Text;
            this.uiCommand1.Key = "SelectInMainGrid";
            this.uiCommand1.Name = "uiCommand1";
            this.uiCommand1.Text = "Select in object browser";
            this.uiCommand1.ToolTipText = "Select in object browser ";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.Controls.Add(this.uiPanelGroupLeft);
            this.tableLayoutPanel2.Controls.Add(this.uiPanelGroup1);
            this.tableLayoutPanel2.Controls.Add(this.rbnMain);
            this.tableLayoutPanel2.Controls.Add(this.TopRebar1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1140, 593);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // uiPanelGroupLeft
            // 
            this.uiPanelGroupLeft.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGroupLeft.Location = new System.Drawing.Point(3, 102);
            this.uiPanelGroupLeft.Name = "uiPanelGroupLeft";
            this.uiPanelGroupLeft.Size = new System.Drawing.Size(330, 488);
            this.uiPanelGroupLeft.TabIndex = 4;
            this.uiPanelGroupLeft.Text = "Panel 0";
            // 
            // uiObjectFilterPanel
            // 
            this.uiObjectFilterPanel.ActiveCaptionFormatStyle.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.uiObjectFilterPanel.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
            this.uiObjectFilterPanel.CaptionFormatStyle.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.uiObjectFilterPanel.CaptionFormatStyle.ForeColor = System.Drawing.Color.FromArgb(43, 87, 154);
            this.uiObjectFilterPanel.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.uiObjectFilterPanel.FloatingLocation = new System.Drawing.Point(329, 239);
            this.uiObjectFilterPanel.FloatingSize = new System.Drawing.Size(366, 488);
            this.uiObjectFilterPanel.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.UseFormatStyle;
            this.uiObjectFilterPanel.InnerContainer = this.uiObjectFilterPanelContainer;
            this.uiObjectFilterPanel.Location = new System.Drawing.Point(0, 0);
            this.uiObjectFilterPanel.MinimumSize = new System.Drawing.Size(322, 236);
            this.uiObjectFilterPanel.Name = "uiObjectFilterPanel";
            this.uiObjectFilterPanel.Size = new System.Drawing.Size(326, 237);
            this.uiObjectFilterPanel.TabIndex = 4;
            this.uiObjectFilterPanel.Text = "Object filter";
            // 
            // uiObjectFilterPanelContainer
            // 
            this.uiObjectFilterPanelContainer.Controls.Add(this.dvObjectFilter1);
            this.uiObjectFilterPanelContainer.Location = new System.Drawing.Point(1, 28);
            this.uiObjectFilterPanelContainer.Name = "uiObjectFilterPanelContainer";
            this.uiObjectFilterPanelContainer.Size = new System.Drawing.Size(324, 208);
            this.uiObjectFilterPanelContainer.TabIndex = 0;
            // 
            // dvObjectFilter1
            // 
            this.dvObjectFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvObjectFilter1.Location = new System.Drawing.Point(0, 0);
            this.dvObjectFilter1.Name = "dvObjectFilter1";
            this.dvObjectFilter1.Size = new System.Drawing.Size(324, 208);
            this.dvObjectFilter1.TabIndex = 0;
            this.dvObjectFilter1.FilterApplied += new SelsaRen.Clean.Controls.DepViewer.AxDependencyViewerObjectFilter.FilterAppliedEventHandler(this.dvObjectFilter1_FilterApplied_1);
            this.dvObjectFilter1.Load += new System.EventHandler(this.dvObjectFilter1_Load_1);
            // 
            // ObjectBrowser
            // 
            this.ObjectBrowser.ActiveCaptionFormatStyle.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.ObjectBrowser.CaptionFormatStyle.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.ObjectBrowser.CaptionFormatStyle.ForeColor = System.Drawing.Color.FromArgb(43, 87, 154);
            this.ObjectBrowser.FloatingLocation = new System.Drawing.Point(242, 277);
            this.ObjectBrowser.FloatingSize = new System.Drawing.Size(349, 100);
            this.ObjectBrowser.InnerContainer = this.ObjectBrowserContainer;
            this.ObjectBrowser.Location = new System.Drawing.Point(0, 241);
            this.ObjectBrowser.Name = "ObjectBrowser";
            this.ObjectBrowser.Size = new System.Drawing.Size(326, 247);
            this.ObjectBrowser.TabIndex = 4;
            this.ObjectBrowser.Text = "Object browser";
            this.ObjectBrowser.VisibleChanged += new System.EventHandler(this.ObjectBrowser_VisibleChanged);
            // 
            // ObjectBrowserContainer
            // 
            this.ObjectBrowserContainer.Controls.Add(this.gbxObjectBrowser);
            this.ObjectBrowserContainer.Controls.Add(this.uiRebar1);
            this.ObjectBrowserContainer.Location = new System.Drawing.Point(1, 28);
            this.ObjectBrowserContainer.Name = "ObjectBrowserContainer";
            this.ObjectBrowserContainer.Size = new System.Drawing.Size(324, 218);
            this.ObjectBrowserContainer.TabIndex = 0;
            // 
            // gbxObjectBrowser
            // 
            this.gbxObjectBrowser.Controls.Add(this.tableLayoutPanel3);
            this.gbxObjectBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxObjectBrowser.FrameStyle = Janus.Windows.EditControls.FrameStyle.Top;
            this.gbxObjectBrowser.Location = new System.Drawing.Point(0, 0);
            this.gbxObjectBrowser.Name = "gbxObjectBrowser";
            this.gbxObjectBrowser.Size = new System.Drawing.Size(324, 218);
            this.gbxObjectBrowser.TabIndex = 1;
            this.gbxObjectBrowser.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.gexObjects, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(324, 218);
            this.tableLayoutPanel3.TabIndex = 10;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 9;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, MIN_ZOOM));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, MIN_ZOOM));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, MIN_ZOOM));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.mbtClearFilter, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.mbtChooseColumns1, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.mbtExpandAll1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.mbtGroupRows1, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.mbtCollapseAll1, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(318, 24);
            this.tableLayoutPanel4.TabIndex = 11;
            // 
            // mbtClearFilter
            // 
            this.mbtClearFilter.AutoSize = false;
            this.mbtClearFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtClearFilter.BackColor = System.Drawing.Color.Transparent;
            this.mbtClearFilter.Location = new System.Drawing.Point(142, 0);
            this.mbtClearFilter.Name = "mbtClearFilter";
            this.mbtClearFilter.ShowImage = true;
            this.mbtClearFilter.Size = new System.Drawing.Size(28, 24);
            this.mbtClearFilter.TabIndex = 6;
            this.mbtClearFilter.Tag = "clearFilter";
            this.mbtClearFilter.Text = "";
            this.mbtClearFilter.TitleImage = ((System.Drawing.Image)(resources.GetObject("mbtClearFilter.TitleImage")));
            this.mbtClearFilter.Click += new System.EventHandler(this.mbtClearFilter_Click);
            // 
            // mbtChooseColumns1
            // 
            this.mbtChooseColumns1.AutoSize = false;
            this.mbtChooseColumns1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtChooseColumns1.BackColor = System.Drawing.Color.Transparent;
            this.mbtChooseColumns1.Location = new System.Drawing.Point(104, 0);
            this.mbtChooseColumns1.Name = "mbtChooseColumns1";
            this.mbtChooseColumns1.ShowImage = true;
            this.mbtChooseColumns1.Size = new System.Drawing.Size(28, 24);
            this.mbtChooseColumns1.TabIndex = 10;
            this.mbtChooseColumns1.Tag = "clearFilter";
            this.mbtChooseColumns1.Text = "";
            this.mbtChooseColumns1.TitleImage = global::SelsaRen.Clean.Properties.Resources.FIELD_CHOOSER;
            this.mbtChooseColumns1.Click += new System.EventHandler(this.mbtChooseColumns1_Click);
            // 
            // mbtExpandAll1
            // 
            this.mbtExpandAll1.AutoSize = false;
            this.mbtExpandAll1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtExpandAll1.BackColor = System.Drawing.Color.Transparent;
            this.mbtExpandAll1.Location = new System.Drawing.Point(0, 0);
            this.mbtExpandAll1.Name = "mbtExpandAll1";
            this.mbtExpandAll1.ShowImage = true;
            this.mbtExpandAll1.Size = new System.Drawing.Size(28, 24);
            this.mbtExpandAll1.TabIndex = 7;
            this.mbtExpandAll1.Tag = "clearFilter";
            this.mbtExpandAll1.Text = "";
            this.mbtExpandAll1.TitleImage = global::SelsaRen.Clean.Properties.Resources.GRID_GROUP_EXPAND;
            this.mbtExpandAll1.Click += new System.EventHandler(this.mbtExpandAll1_Click);
            // 
            // mbtGroupRows1
            // 
            this.mbtGroupRows1.AutoSize = false;
            this.mbtGroupRows1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtGroupRows1.BackColor = System.Drawing.Color.Transparent;
            this.mbtGroupRows1.Location = new System.Drawing.Point(66, 0);
            this.mbtGroupRows1.Name = "mbtGroupRows1";
            this.mbtGroupRows1.ShowImage = true;
            this.mbtGroupRows1.Size = new System.Drawing.Size(28, 24);
            this.mbtGroupRows1.TabIndex = 9;
            this.mbtGroupRows1.Tag = "clearFilter";
            this.mbtGroupRows1.Text = "";
            this.mbtGroupRows1.TitleImage = global::SelsaRen.Clean.Properties.Resources.GRID_GROUP;
            this.mbtGroupRows1.Click += new System.EventHandler(this.mbtGroupRows1_Click);
            // 
            // mbtCollapseAll1
            // 
            this.mbtCollapseAll1.AutoSize = false;
            this.mbtCollapseAll1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtCollapseAll1.BackColor = System.Drawing.Color.Transparent;
            this.mbtCollapseAll1.Location = new System.Drawing.Point(28, 0);
            this.mbtCollapseAll1.Name = "mbtCollapseAll1";
            this.mbtCollapseAll1.ShowImage = true;
            this.mbtCollapseAll1.Size = new System.Drawing.Size(28, 24);
            this.mbtCollapseAll1.TabIndex = 8;
            this.mbtCollapseAll1.Tag = "clearFilter";
            this.mbtCollapseAll1.Text = "";
            this.mbtCollapseAll1.TitleImage = global::SelsaRen.Clean.Properties.Resources.GRID_GROUP_COLLAPSE;
            this.mbtCollapseAll1.Click += new System.EventHandler(this.mbtCollapseAll1_Click);
            // 
            // gexObjects
            // 
            this.gexObjects.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexObjects.BackColor = System.Drawing.Color.White;
            this.gexObjects.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
            this.gexObjects.CardBorders = false;
            this.gexObjects.CardCaptionFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexObjects.CardCaptionFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.gexObjects.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.gexObjects.CardColumnHeaderFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.cmgObjectBrowser.SetContextMenu(this.gexObjects, this.cmObjBrowser);
            this.gexObjects.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            this.gexObjects.ControlStyle.ControlColor = System.Drawing.Color.White;
            this.gexObjects.ControlStyle.ControlTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.gexObjects.ControlStyle.HoverBaseColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.gexObjects.ControlStyle.ScrollBarColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.gexObjects.ControlStyle.WindowColor = System.Drawing.Color.White;
            this.gexObjects.ControlStyle.WindowTextColor = System.Drawing.Color.FromArgb(38, 38, 38);
            gexObjects_DesignTimeLayout.LayoutString = resources.GetString("gexObjects_DesignTimeLayout.LayoutString");
            this.gexObjects.DesignTimeLayout = gexObjects_DesignTimeLayout;
            this.gexObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexObjects.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gexObjects.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gexObjects.FilterRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexObjects.FilterRowFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.gexObjects.FlatBorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
            this.gexObjects.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.Always;
            this.gexObjects.FocusCellFormatStyle.BackColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.gexObjects.FocusCellFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.gexObjects.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.gexObjects.GridLineColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.gexObjects.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.gexObjects.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexObjects.GroupByBoxFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.gexObjects.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexObjects.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.gexObjects.GroupByBoxVisible  = false;
            this.gexObjects.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.gexObjects.HeaderFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.FlatBorderless;
            this.gexObjects.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.gexObjects.HeaderFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.gexObjects.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gexObjects.ImageList = this.imgCommandManager;
            this.gexObjects.LinkFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexObjects.LinkFormatStyle.ForeColor = System.Drawing.Color.FromArgb(43, 87, 154);
            this.gexObjects.Location = new System.Drawing.Point(3, 33);
            this.gexObjects.Name = "gexObjects";
            this.gexObjects.NewRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexObjects.NewRowFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.gexObjects.PreviewRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.gexObjects.PreviewRowFormatStyle.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.gexObjects.RowCheckStateBehavior = Janus.Windows.GridEX.RowCheckStateBehavior.Automatic;
            this.gexObjects.RowFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexObjects.RowFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.gexObjects.RowHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexObjects.RowHeaderFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.gexObjects.RowWithErrorsFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexObjects.RowWithErrorsFormatStyle.ForeColor = System.Drawing.Color.FromArgb(184, 59, 29);
            this.gexObjects.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.gexObjects.SelectedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.gexObjects.SelectedInactiveFormatStyle.BackColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.gexObjects.SelectedInactiveFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.gexObjects.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gexObjects.Size = new System.Drawing.Size(318, 182);
            this.gexObjects.TabIndex = 0;
            this.gexObjects.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.NextControl;
            this.gexObjects.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexObjects.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.gexObjects.TotalRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexObjects.TotalRowFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.gexObjects.TreeLines = false;
            this.gexObjects.UpdateMode = Janus.Windows.GridEX.UpdateMode.WhenValueChanges;
            this.gexObjects.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexObjects_CellValueChanged);
            this.gexObjects.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexObjects_FormattingRow);
            this.gexObjects.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gexObjects_EditingCell);
            this.gexObjects.ClearFilterButtonClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexObjects_ClearFilterButtonClick);
            this.gexObjects.ColumnHeaderClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexObjects_ColumnHeaderClick);
            this.gexObjects.SelectionChanged += new System.EventHandler(this.gexObjects_SelectionChanged);
            this.gexObjects.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.gexObjects_ApplyingFilter);
            // 
            // uiPanelGroup1
            // 
            this.uiPanelGroup1.ActiveCaptionFormatStyle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPanelGroup1.CaptionFormatStyle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPanelGroup1.Location = new System.Drawing.Point(903, 102);
            this.uiPanelGroup1.Name = "uiPanelGroup1";
            this.uiPanelGroup1.Size = new System.Drawing.Size(234, 488);
            this.uiPanelGroup1.TabIndex = 6;
            // 
            // Overview
            // 
            this.Overview.ActiveCaptionFormatStyle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Overview.CaptionFormatStyle.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.Overview.CaptionFormatStyle.ForeColor = System.Drawing.Color.FromArgb(43, 87, 154);
            this.Overview.FloatingLocation = new System.Drawing.Point(81, 357);
            this.Overview.InnerContainer = this.OverviewContainer;
            this.Overview.Location = new System.Drawing.Point(4, 0);
            this.Overview.Name = "Overview";
            this.Overview.Size = new System.Drawing.Size(230, 224);
            this.Overview.TabIndex = 4;
            this.Overview.Text = "Overview";
            this.Overview.VisibleChanged += new System.EventHandler(this.Overview_VisibleChanged);
            // 
            // OverviewContainer
            // 
            this.OverviewContainer.Controls.Add(this.depOver);
            this.OverviewContainer.Location = new System.Drawing.Point(1, 28);
            this.OverviewContainer.Name = "OverviewContainer";
            this.OverviewContainer.Size = new System.Drawing.Size(228, 195);
            this.OverviewContainer.TabIndex = 0;
            // 
            // depOver
            // 
            this.depOver.AllowMoveOnChangeMouseMove = false;
            this.depOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.depOver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.depOver.Flowchart = null;
            this.depOver.Location = new System.Drawing.Point(0, 0);
            this.depOver.Name = "depOver";
            this.depOver.OutlineColor = System.Drawing.Color.Silver;
            this.depOver.Size = new System.Drawing.Size(228, 195);
            this.depOver.TabIndex = 0;
            this.depOver.TimerRedraw = 2000;
            // 
            // Dependencies
            // 
            this.Dependencies.ActiveCaptionFormatStyle.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.Dependencies.CaptionFormatStyle.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.Dependencies.CaptionFormatStyle.ForeColor = System.Drawing.Color.FromArgb(43, 87, 154);
            this.Dependencies.InnerContainer = this.DependenciesContainer;
            this.Dependencies.Location = new System.Drawing.Point(4, 228);
            this.Dependencies.Name = "Dependencies";
            this.Dependencies.Size = new System.Drawing.Size(230, 260);
            this.Dependencies.TabIndex = 4;
            this.Dependencies.Text = "Dependencies";
            this.Dependencies.VisibleChanged += new System.EventHandler(this.Dependencies_VisibleChanged);
            // 
            // DependenciesContainer
            // 
            this.DependenciesContainer.Controls.Add(this.tvDeps);
            this.DependenciesContainer.Location = new System.Drawing.Point(1, 28);
            this.DependenciesContainer.Name = "DependenciesContainer";
            this.DependenciesContainer.Size = new System.Drawing.Size(228, 231);
            this.DependenciesContainer.TabIndex = 0;
            // 
            // tvDeps
            // 
            this.uiCommandManager.SetContextMenu(this.tvDeps, this.cmTreeView);
            this.tvDeps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDeps.Location = new System.Drawing.Point(0, 0);
            this.tvDeps.Name = "tvDeps";
            this.tvDeps.ShowNodeToolTips = true;
            this.tvDeps.Size = new System.Drawing.Size(228, 231);
            this.tvDeps.TabIndex = 0;
            this.tvDeps.DoubleClick += new System.EventHandler(this.tvDeps_DoubleClick);
            this.tvDeps.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvDeps_MouseDown);
            // 
            // rbnMain
            // 
            this.rbnMain.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.rbnMain.ControlBoxMenu;
            this.rbnMain.EnableGlassEffect = false;
            this.rbnMain.FirstTabOffset = 10;
            this.rbnMain.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.rbnMain.ForeColorDark = System.Drawing.Color.FromArgb(38, 38, 38);
            this.rbnMain.ForeColorLight = System.Drawing.Color.FromArgb(68, 68, 68);
            this.rbnMain.HandlesTitleBar = false;
            this.rbnMain.Location = new System.Drawing.Point(0, 0);
            this.rbnMain.Name = "rbnMain";
            this.rbnMain.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Custom;
            this.rbnMain.Office2007CustomColor = System.Drawing.Color.White;
            this.rbnMain.ShowCaptionBar = false;
            this.rbnMain.ShowControlBoxButton = false;
            this.rbnMain.ShowCustomizeButton = false;
            this.rbnMain.ShowQuickCustomizeMenu = false;
            this.rbnMain.Size = new System.Drawing.Size(1140, 99);
            // 
            // rbnMain.SuperTipComponent
            // 
            this.rbnMain.SuperTipComponent.AutoPopDelay = 2000;
            this.rbnMain.SuperTipComponent.BackColor = System.Drawing.Color.White;
            this.rbnMain.SuperTipComponent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnMain.SuperTipComponent.FooterForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.rbnMain.SuperTipComponent.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.rbnMain.SuperTipComponent.ImageList = null;
            this.rbnMain.TabIndex = 8;
            this.rbnMain.Tabs.AddRange(new Janus.Windows.Ribbon.RibbonTab[] {
            this.rbnTabView});
            this.rbnMain.TabStripHeight = 0;
            // 
            // rbnTabView
            // 
            this.rbnTabView.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.rbnGroupProjects,
            this.rbnGroupZoomOptions,
            this.rbnGroupNavigation,
            this.rbnGroupShowPanels,
            this.rbnGroupTools});
            this.rbnTabView.Key = "rbnTabView";
            this.rbnTabView.Name = "rbnTabView";
            this.rbnTabView.Text = "View";
            // 
            // rbnGroupProjects
            // 
            this.rbnGroupProjects.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnSave});
            this.rbnGroupProjects.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupProjects;
            this.rbnGroupProjects.Key = "rbnGroupProjects";
            this.rbnGroupProjects.Name = "rbnGroupProjects";
            this.rbnGroupProjects.SuperTipSettings.ImageListProvider = this.rbnGroupProjects;
            this.rbnGroupProjects.Text = "Project";
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Key = "btnSave";
            this.btnSave.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeImage")));
            this.btnSave.Name = "btnSave";
            this.btnSave.SuperTipSettings.HeaderText = "Save as";
            this.btnSave.SuperTipSettings.ImageListProvider = this.btnSave;
            this.btnSave.SuperTipSettings.Text = "Select the destination and image format ";
            this.btnSave.Text = "Save as";
            this.btnSave.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // rbnGroupZoomOptions
            // 
            this.rbnGroupZoomOptions.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnZoomIn,
            this.btnZoomOut,
            this.btnZoom100,
            this.btnFitToPage,
            this.cmbScale1});
            this.rbnGroupZoomOptions.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupZoomOptions;
            this.rbnGroupZoomOptions.Key = "rbnGroupZoomOptions";
            this.rbnGroupZoomOptions.Name = "rbnGroupZoomOptions";
            this.rbnGroupZoomOptions.SuperTipSettings.ImageListProvider = this.rbnGroupZoomOptions;
            this.rbnGroupZoomOptions.Text = "Zoom";
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            this.btnZoomIn.Key = "btnZoomIn";
            this.btnZoomIn.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.LargeImage")));
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btnZoomIn.SuperTipSettings.HeaderText = "Zoom in 10%";
            this.btnZoomIn.SuperTipSettings.ImageListProvider = this.btnZoomIn;
            this.btnZoomIn.SuperTipSettings.Text = "Increace zoom level of the dependency graph by 10%";
            this.btnZoomIn.Text = "Zoom in 10%";
            this.btnZoomIn.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.Key = "btnZoomOut";
            this.btnZoomOut.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.LargeImage")));
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btnZoomOut.SuperTipSettings.HeaderText = "Zoom out 10%";
            this.btnZoomOut.SuperTipSettings.ImageListProvider = this.btnZoomOut;
            this.btnZoomOut.SuperTipSettings.Text = "Decreace zoom level of the dependency graph by 10%";
            this.btnZoomOut.Text = "Zoom out 10%";
            this.btnZoomOut.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // btnZoom100
            // 
            this.btnZoom100.Image = ((System.Drawing.Image)(resources.GetObject("btnZoom100.Image")));
            this.btnZoom100.Key = "btnZoom100";
            this.btnZoom100.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnZoom100.LargeImage")));
            this.btnZoom100.Name = "btnZoom100";
            this.btnZoom100.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btnZoom100.SuperTipSettings.HeaderText = "Zoom level 100%";
            this.btnZoom100.SuperTipSettings.ImageListProvider = this.btnZoom100;
            this.btnZoom100.SuperTipSettings.Text = "Set zoom level of the dependency graph to 100%";
            this.btnZoom100.Text = "Zoom level 100%";
            this.btnZoom100.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // btnFitToPage
            // 
            this.btnFitToPage.Image = ((System.Drawing.Image)(resources.GetObject("btnFitToPage.Image")));
            this.btnFitToPage.Key = "btnFitToPage";
            this.btnFitToPage.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnFitToPage.LargeImage")));
            this.btnFitToPage.Name = "btnFitToPage";
            this.btnFitToPage.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btnFitToPage.SuperTipSettings.HeaderText = "Fit to window";
            this.btnFitToPage.SuperTipSettings.ImageListProvider = this.btnFitToPage;
            this.btnFitToPage.SuperTipSettings.Text = "Sets the scale for dependency graph to fit the whole page";
            this.btnFitToPage.Text = "Fit to window";
            this.btnFitToPage.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // cmbScale1.ComboBox
            // 
            this.cmbScale1.ComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.Combo;
            this.cmbScale1.ComboBox.DropListFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbScale1.ComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbScale1.ComboBox.Location = new System.Drawing.Point(241, 31);
            this.cmbScale1.ComboBox.Name = "";
            this.cmbScale1.ComboBox.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.cmbScale1.ComboBox.Office2007CustomColor = System.Drawing.Color.White;
            this.cmbScale1.ComboBox.Size = new System.Drawing.Size(70, 20);
            this.cmbScale1.ComboBox.TabIndex = 0;
            this.cmbScale1.ComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.cmbScale1.ComboBox.SelectedIndexChanged += new System.EventHandler(this.cmbScale1_ComboBox_SelectedIndexChanged);
            this.cmbScale1.ComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbScale1_ComboBox_KeyDown);
            this.cmbScale1.ControlWidth = 70;
            this.cmbScale1.Key = "cmbScale1";
            this.cmbScale1.Name = "cmbScale1";
            this.cmbScale1.SuperTipSettings.HeaderText = "Zoom level";
            this.cmbScale1.SuperTipSettings.ImageListProvider = this.cmbScale1;
            this.cmbScale1.SuperTipSettings.Text = "Set zoom level of dependency graph to any predefined value ";
            this.cmbScale1.Text = "Zoom level";
            // 
            // rbnGroupNavigation
            // 
            this.rbnGroupNavigation.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.cmbDepend1,
            this.cmbLayout1,
            this.btnBack,
            this.btnNext});
            this.rbnGroupNavigation.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupNavigation;
            this.rbnGroupNavigation.Key = "rbnGroupNavigation";
            this.rbnGroupNavigation.Name = "rbnGroupNavigation";
            this.rbnGroupNavigation.SuperTipSettings.ImageListProvider = this.rbnGroupNavigation;
            this.rbnGroupNavigation.Text = "Display";
            // 
            // cmbDepend1.ComboBox
            // 
            this.cmbDepend1.ComboBox.DropListFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbDepend1.ComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbDepend1.ComboBox.Location = new System.Drawing.Point(460, 7);
            this.cmbDepend1.ComboBox.Name = "";
            this.cmbDepend1.ComboBox.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.cmbDepend1.ComboBox.Office2007CustomColor = System.Drawing.Color.White;
            this.cmbDepend1.ComboBox.Size = new System.Drawing.Size(170, 20);
            this.cmbDepend1.ComboBox.TabIndex = 2;
            this.cmbDepend1.ComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.cmbDepend1.ComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommand2_ComboBox_SelectedIndexChanged);
            this.cmbDepend1.Checked = true;
            this.cmbDepend1.ControlWidth = 170;
            this.cmbDepend1.Key = "cmbDepend1";
            this.cmbDepend1.Name = "cmbDepend1";
            this.cmbDepend1.SuperTipSettings.HeaderText = "Type of dependencies";
            this.cmbDepend1.SuperTipSettings.ImageListProvider = this.cmbDepend1;
            this.cmbDepend1.SuperTipSettings.Text = "Choose the type of dependencies to display in graph ";
            this.cmbDepend1.Text = "Type of dependencies";
            // 
            // cmbLayout1.ComboBox
            // 
            this.cmbLayout1.ComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbLayout1.ComboBox.Location = new System.Drawing.Point(460, 31);
            this.cmbLayout1.ComboBox.Name = "";
            this.cmbLayout1.ComboBox.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.cmbLayout1.ComboBox.Office2007CustomColor = System.Drawing.Color.White;
            this.cmbLayout1.ComboBox.Size = new System.Drawing.Size(170, 20);
            this.cmbLayout1.ComboBox.TabIndex = 1;
            this.cmbLayout1.ComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.cmbLayout1.ComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommand1_ComboBox_SelectedIndexChanged);
            this.cmbLayout1.ControlWidth = 170;
            this.cmbLayout1.Key = "cmbLayout1";
            this.cmbLayout1.Name = "cmbLayout1";
            this.cmbLayout1.SuperTipSettings.HeaderText = "Layout for dependencies ";
            this.cmbLayout1.SuperTipSettings.ImageListProvider = this.cmbLayout1;
            this.cmbLayout1.SuperTipSettings.Text = "Choose the layout for the dependency graph ";
            this.cmbLayout1.Text = "Layout for dependencies";
            // 
            // btnBack
            // 
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Key = "btnBack";
            this.btnBack.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnBack.LargeImage")));
            this.btnBack.Name = "btnBack";
            this.btnBack.SuperTipSettings.HeaderText = "Previous type ";
            this.btnBack.SuperTipSettings.ImageListProvider = this.btnBack;
            this.btnBack.SuperTipSettings.Text = "Show the previous type of dependencies in graph";
            this.btnBack.Text = "Previous type";
            this.btnBack.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // btnNext
            // 
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Key = "btnNext";
            this.btnNext.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnNext.LargeImage")));
            this.btnNext.Name = "btnNext";
            this.btnNext.SuperTipSettings.HeaderText = "Next  type";
            this.btnNext.SuperTipSettings.ImageListProvider = this.btnNext;
            this.btnNext.SuperTipSettings.Text = "Show the following type of dependencies in graph";
            this.btnNext.Text = "Next type";
            this.btnNext.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // rbnGroupShowPanels
            // 
            this.rbnGroupShowPanels.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnShowObjectFilterPanel,
            this.btnShowOverviewPanel,
            this.btnShowObjectBrowserPanel,
            this.btnShowDependenciesPanel});
            this.rbnGroupShowPanels.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupShowPanels;
            this.rbnGroupShowPanels.Key = "rbnGroupShowPanels";
            this.rbnGroupShowPanels.Name = "rbnGroupShowPanels";
            this.rbnGroupShowPanels.SuperTipSettings.ImageListProvider = this.rbnGroupShowPanels;
            this.rbnGroupShowPanels.Text = "Show panels";
            // 
            // btnShowObjectFilterPanel
            // 
            this.btnShowObjectFilterPanel.Checked = true;
            this.btnShowObjectFilterPanel.Image = ((System.Drawing.Image)(resources.GetObject("btnShowObjectFilterPanel.Image")));
            this.btnShowObjectFilterPanel.Key = "btnShowObjectFilterPanel";
            this.btnShowObjectFilterPanel.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnShowObjectFilterPanel.LargeImage")));
            this.btnShowObjectFilterPanel.Name = "btnShowObjectFilterPanel";
            this.btnShowObjectFilterPanel.SuperTipSettings.HeaderText = "Object filter";
            this.btnShowObjectFilterPanel.SuperTipSettings.ImageListProvider = this.btnShowObjectFilterPanel;
            this.btnShowObjectFilterPanel.SuperTipSettings.Text = "Toggle object filter panel visibility";
            this.btnShowObjectFilterPanel.Text = "Object filter";
            this.btnShowObjectFilterPanel.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // btnShowOverviewPanel
            // 
            this.btnShowOverviewPanel.Checked = true;
            this.btnShowOverviewPanel.Image = ((System.Drawing.Image)(resources.GetObject("btnShowOverviewPanel.Image")));
            this.btnShowOverviewPanel.Key = "btnShowOverviewPanel";
            this.btnShowOverviewPanel.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnShowOverviewPanel.LargeImage")));
            this.btnShowOverviewPanel.Name = "btnShowOverviewPanel";
            this.btnShowOverviewPanel.SuperTipSettings.HeaderText = "Overview ";
            this.btnShowOverviewPanel.SuperTipSettings.ImageListProvider = this.btnShowOverviewPanel;
            this.btnShowOverviewPanel.SuperTipSettings.Text = "Toggle overview panel visibility";
            this.btnShowOverviewPanel.Text = "Overview";
            this.btnShowOverviewPanel.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // btnShowObjectBrowserPanel
            // 
            this.btnShowObjectBrowserPanel.Checked = true;
            this.btnShowObjectBrowserPanel.Image = ((System.Drawing.Image)(resources.GetObject("btnShowObjectBrowserPanel.Image")));
            this.btnShowObjectBrowserPanel.Key = "btnShowObjectBrowserPanel";
            this.btnShowObjectBrowserPanel.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnShowObjectBrowserPanel.LargeImage")));
            this.btnShowObjectBrowserPanel.Name = "btnShowObjectBrowserPanel";
            this.btnShowObjectBrowserPanel.SuperTipSettings.HeaderText = "Object browser";
            this.btnShowObjectBrowserPanel.SuperTipSettings.ImageListProvider = this.btnShowObjectBrowserPanel;
            this.btnShowObjectBrowserPanel.SuperTipSettings.Text = "Toggle object browser panel visibility";
            this.btnShowObjectBrowserPanel.Text = "Object browser";
            this.btnShowObjectBrowserPanel.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // btnShowDependenciesPanel
            // 
            this.btnShowDependenciesPanel.Checked = true;
            this.btnShowDependenciesPanel.Image = ((System.Drawing.Image)(resources.GetObject("btnShowDependenciesPanel.Image")));
            this.btnShowDependenciesPanel.Key = "btnShowDependenciesPanel";
            this.btnShowDependenciesPanel.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnShowDependenciesPanel.LargeImage")));
            this.btnShowDependenciesPanel.Name = "btnShowDependenciesPanel";
            this.btnShowDependenciesPanel.SuperTipSettings.HeaderText = "Dependencies";
            this.btnShowDependenciesPanel.SuperTipSettings.ImageListProvider = this.btnShowDependenciesPanel;
            this.btnShowDependenciesPanel.SuperTipSettings.Text = "Toggle dependencies panel visibility";
            this.btnShowDependenciesPanel.Text = "Dependencies";
            this.btnShowDependenciesPanel.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // rbnGroupTools
            // 
            this.rbnGroupTools.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnOptions});
            this.rbnGroupTools.DialogButtonSuperTipSettings.ImageListProvider = this.rbnGroupTools;
            this.rbnGroupTools.Key = "rbnGroupTools";
            this.rbnGroupTools.Name = "rbnGroupTools";
            this.rbnGroupTools.SuperTipSettings.ImageListProvider = this.rbnGroupTools;
            this.rbnGroupTools.Text = "Tools";
            // 
            // btnOptions
            // 
            this.btnOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOptions.Image")));
            this.btnOptions.Key = "btnOptions";
            this.btnOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnOptions.LargeImage")));
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.SuperTipSettings.HeaderText = "Options";
            this.btnOptions.SuperTipSettings.ImageListProvider = this.btnOptions;
            this.btnOptions.SuperTipSettings.Text = "Show application options";
            this.btnOptions.Text = "Options";
            this.btnOptions.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.rbnMain_CommandClick);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(1140, 0);
            // 
            // cmDepViewer
            // 
            this.cmDepViewer.CommandManager = this.uiCommandManager;
            this.cmDepViewer.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.ViewDDL1,
            this.ShowObject1,
            this.CopyObjectToClipboard1});
            this.cmDepViewer.Key = "cmDepViewer";
            this.cmDepViewer.Popup += new System.EventHandler(this.cmDepViewer_Popup);
            // 
            // ViewDDL1
            // 
            this.ViewDDL1.Key = "ViewDDL";
            this.ViewDDL1.Name = "ViewDDL1";
            // 
            // ShowObject1
            // 
            this.ShowObject1.Key = "HideObject";
            this.ShowObject1.Name = "ShowObject1";
            // 
            // CopyObjectToClipboard1
            // 
            this.CopyObjectToClipboard1.Key = "CopyObjectToClipboard";
            this.CopyObjectToClipboard1.Name = "CopyObjectToClipboard1";
            // 
            // cmTreeView
            // 
            this.cmTreeView.CommandManager = this.uiCommandManager;
            this.cmTreeView.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.SelectInMainGrid1});
            this.cmTreeView.Key = "cmTreeView";
            this.cmTreeView.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // SelectInMainGrid1
            // 
            this.SelectInMainGrid1.Key = "SelectInMainGrid";
            this.SelectInMainGrid1.Name = "SelectInMainGrid1";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(100, 0);
            this.LeftRebar1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(100, 0);
            this.RightRebar1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cmgObjectBrowser
            // 
            this.cmgObjectBrowser.AllowClose = Janus.Windows.UI.InheritableBoolean.False;
            this.cmgObjectBrowser.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.cmgObjectBrowser.BottomRebar = this.BottomRebar2;
            this.cmgObjectBrowser.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.ExpandAll,
            this.CollapseAll,
            this.GroupRows,
            this.ShowFilterRow,
            this.ChooseColumns,
            this.CheckAll,
            this.UnCheckAll,
            this.CheckSelectedObjects,
            this.UnCheckSelectedObjects,
            this.SelectAll,
            this.cmdClearFilter});
            this.cmgObjectBrowser.ContainerControl = this.ObjectBrowserContainer;
            this.cmgObjectBrowser.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.cmObjBrowser});
            this.cmgObjectBrowser.Id = new System.Guid("78002788-3238-43c4-b400-1e156c364f55");
            this.cmgObjectBrowser.LeftRebar = this.LeftRebar3;
            this.cmgObjectBrowser.LockCommandBars = true;
            this.cmgObjectBrowser.RightRebar = this.RightRebar3;
            this.cmgObjectBrowser.ShowAddRemoveButton = Janus.Windows.UI.InheritableBoolean.True;
            this.cmgObjectBrowser.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.True;
            this.cmgObjectBrowser.ShowQuickCustomizeMenu = false;
            this.cmgObjectBrowser.ShowShadowUnderMenus = false;
            this.cmgObjectBrowser.TopRebar = this.uiRebar1;
            this.cmgObjectBrowser.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cmgObjectBrowser.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.cmgObjectBrowser_CommandClick);
            // 
            // cmObjBrowser
            // 
            this.cmObjBrowser.CommandManager = this.cmgObjectBrowser;
            this.cmObjBrowser.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.SelectAll2,
            this.Separator1,
            this.CheckAll3,
            this.UnCheckAll3,
            this.CheckSelectedObjects2,
            this.UnCheckSelectedObjects2,
            this.Separator6,
            this.ExpandAll1,
            this.CollapseAll3,
            this.Separator7,
            this.GroupRows1});
            this.cmObjBrowser.Key = "cmObjBrowser";
            this.cmObjBrowser.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.cmgObjectBrowser_CommandClick);
            // 
            // SelectAll2
            // 
            this.SelectAll2.Key = "SelectAll";
            this.SelectAll2.Name = "SelectAll2";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // CheckAll3
            // 
            this.CheckAll3.Key = "CheckAll";
            this.CheckAll3.Name = "CheckAll3";
            // 
            // UnCheckAll3
            // 
            this.UnCheckAll3.Key = "UnCheckAll";
            this.UnCheckAll3.Name = "UnCheckAll3";
            // 
            // CheckSelectedObjects2
            // 
            this.CheckSelectedObjects2.Key = "CheckSelectedObjects";
            this.CheckSelectedObjects2.Name = "CheckSelectedObjects2";
            this.CheckSelectedObjects2.Visible = Janus.Windows.UI.InheritableBoolean.True;
            // 
            // UnCheckSelectedObjects2
            // 
            this.UnCheckSelectedObjects2.Key = "UnCheckSelectedObjects";
            this.UnCheckSelectedObjects2.Name = "UnCheckSelectedObjects2";
            this.UnCheckSelectedObjects2.Visible = Janus.Windows.UI.InheritableBoolean.True;
            // 
            // Separator6
            // 
            this.Separator6.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator6.Key = "Separator";
            this.Separator6.Name = "Separator6";
            // 
            // ExpandAll1
            // 
            this.ExpandAll1.Key = "ExpandAll";
            this.ExpandAll1.Name = "ExpandAll1";
            // 
            // CollapseAll3
            // 
            this.CollapseAll3.Key = "CollapseAll";
            this.CollapseAll3.Name = "CollapseAll3";
            // 
            // Separator7
            // 
            this.Separator7.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator7.Key = "Separator";
            this.Separator7.Name = "Separator7";
            // 
            // GroupRows1
            // 
            this.GroupRows1.Checked = Janus.Windows.UI.InheritableBoolean.True;
            this.GroupRows1.Key = "GroupRows";
            this.GroupRows1.Name = "GroupRows1";
            // 
            // BottomRebar2
            // 
            this.BottomRebar2.CommandManager = this.cmgObjectBrowser;
            this.BottomRebar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar2.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar2.Name = "BottomRebar2";
            this.BottomRebar2.Size = new System.Drawing.Size(100, 0);
            this.BottomRebar2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // ExpandAll
            // 
            this.ExpandAll.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.ExpandAll.Key = "ExpandAll";
            this.ExpandAll.Name = "ExpandAll";
            this.ExpandAll.Text = "Expand all";
            this.ExpandAll.ToolTipText = "Expand all ";
            // 
            // CollapseAll
            // 
            this.CollapseAll.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.CollapseAll.Key = "CollapseAll";
            this.CollapseAll.Name = "CollapseAll";
            this.CollapseAll.Text = "Collapse all";
            this.CollapseAll.ToolTipText = "Collapse all ";
            // 
            // GroupRows
            // 
            this.GroupRows.Checked = Janus.Windows.UI.InheritableBoolean.False;
            this.GroupRows.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.GroupRows.CommandType = Janus.Windows.UI.CommandBars.CommandType.CheckBoxCommand;
            this.GroupRows.Key = "GroupRows";
            this.GroupRows.Name = "GroupRows";
            this.GroupRows.Text = "Group";
            this.GroupRows.ToolTipText = "(Un)Group rows ";
            // 
            // ShowFilterRow
            // 
            this.ShowFilterRow.Checked = Janus.Windows.UI.InheritableBoolean.False;
            this.ShowFilterRow.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.ShowFilterRow.CommandType = Janus.Windows.UI.CommandBars.CommandType.CheckBoxCommand;
            this.ShowFilterRow.Key = "ShowFilterRow";
            this.ShowFilterRow.Name = "ShowFilterRow";
            this.ShowFilterRow.Text = "Show filter row";
            this.ShowFilterRow.ToolTipText = "Show filter row ";
            this.ShowFilterRow.Visible = Janus.Windows.UI.InheritableBoolean.False;
            // 
            // ChooseColumns
            // 
            this.ChooseColumns.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.ChooseColumns.Key = "ChooseColumns";
            this.ChooseColumns.Name = "ChooseColumns";
            this.ChooseColumns.Text = "Choose columns";
            this.ChooseColumns.ToolTipText = "Choose columns ";
            // 
            // CheckAll
            // 
            this.CheckAll.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.CheckAll.Key = "CheckAll";
            this.CheckAll.Name = "CheckAll";
            this.CheckAll.Text = "Check all";
            this.CheckAll.ToolTipText = "Check all ";
            // 
            // UnCheckAll
            // 
            this.UnCheckAll.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.UnCheckAll.Key = "UnCheckAll";
            this.UnCheckAll.Name = "UnCheckAll";
            this.UnCheckAll.Text = "Uncheck all";
            this.UnCheckAll.ToolTipText = "Uncheck all ";
            // 
            // CheckSelectedObjects
            // 
            this.CheckSelectedObjects.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.CheckSelectedObjects.Key = "CheckSelectedObjects";
            this.CheckSelectedObjects.Name = "CheckSelectedObjects";
            this.CheckSelectedObjects.Text = "Check selected objects";
            this.CheckSelectedObjects.ToolTipText = "Check selected objects ";
            // 
            // UnCheckSelectedObjects
            // 
            this.UnCheckSelectedObjects.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.UnCheckSelectedObjects.Key = "UnCheckSelectedObjects";
            this.UnCheckSelectedObjects.Name = "UnCheckSelectedObjects";
            this.UnCheckSelectedObjects.Text = "Uncheck selected objects";
            this.UnCheckSelectedObjects.ToolTipText = "Uncheck selected objects ";
            // 
            // SelectAll
            // 
            this.SelectAll.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.SelectAll.Key = "SelectAll";
            this.SelectAll.Name = "SelectAll";
            this.SelectAll.Text = "Select all";
            this.SelectAll.ToolTipText = "Select all ";
            // 
            // cmdClearFilter
            // 
            this.cmdClearFilter.Key = "cmdClearFilter";
            this.cmdClearFilter.Name = "cmdClearFilter";
            this.cmdClearFilter.Text = "Clear Filter";
            // 
            // LeftRebar3
            // 
            this.LeftRebar3.CommandManager = this.cmgObjectBrowser;
            this.LeftRebar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar3.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar3.Name = "LeftRebar3";
            this.LeftRebar3.Size = new System.Drawing.Size(100, 0);
            this.LeftRebar3.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // RightRebar3
            // 
            this.RightRebar3.CommandManager = this.cmgObjectBrowser;
            this.RightRebar3.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar3.Location = new System.Drawing.Point(0, 0);
            this.RightRebar3.Name = "RightRebar3";
            this.RightRebar3.Size = new System.Drawing.Size(100, 0);
            this.RightRebar3.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // uiRebar1
            // 
            this.uiRebar1.CommandManager = this.cmgObjectBrowser;
            this.uiRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiRebar1.Location = new System.Drawing.Point(0, 0);
            this.uiRebar1.Name = "uiRebar1";
            this.uiRebar1.Size = new System.Drawing.Size(324, 0);
            // 
            // ExpandAll3
            // 
            this.ExpandAll3.Key = "ExpandAll";
            this.ExpandAll3.Name = "ExpandAll3";
            // 
            // CollapseAll2
            // 
            this.CollapseAll2.Key = "CollapseAll";
            this.CollapseAll2.Name = "CollapseAll2";
            // 
            // GroupRows3
            // 
            this.GroupRows3.Key = "GroupRows";
            this.GroupRows3.Name = "GroupRows3";
            // 
            // ChooseColumns2
            // 
            this.ChooseColumns2.Key = "ChooseColumns";
            this.ChooseColumns2.Name = "ChooseColumns2";
            // 
            // CheckAll2
            // 
            this.CheckAll2.Key = "CheckAll";
            this.CheckAll2.Name = "CheckAll2";
            // 
            // UnCheckAll2
            // 
            this.UnCheckAll2.Key = "UnCheckAll";
            this.UnCheckAll2.Name = "UnCheckAll2";
            // 
            // SelectAll1
            // 
            this.SelectAll1.Key = "SelectAll";
            this.SelectAll1.Name = "SelectAll1";
            // 
            // Separator8
            // 
            this.Separator8.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator8.Key = "Separator";
            this.Separator8.Name = "Separator8";
            // 
            // CheckAll1
            // 
            this.CheckAll1.Key = "CheckAll";
            this.CheckAll1.Name = "CheckAll1";
            // 
            // UnCheckAll1
            // 
            this.UnCheckAll1.Key = "UnCheckAll";
            this.UnCheckAll1.Name = "UnCheckAll1";
            // 
            // CheckSelectedObjects1
            // 
            this.CheckSelectedObjects1.Key = "CheckSelectedObjects";
            this.CheckSelectedObjects1.Name = "CheckSelectedObjects1";
            // 
            // UnCheckSelectedObjects1
            // 
            this.UnCheckSelectedObjects1.Key = "UnCheckSelectedObjects";
            this.UnCheckSelectedObjects1.Name = "UnCheckSelectedObjects1";
            // 
            // Separator9
            // 
            this.Separator9.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator9.Key = "Separator";
            this.Separator9.Name = "Separator9";
            // 
            // ExpandAll2
            // 
            this.ExpandAll2.Key = "ExpandAll";
            this.ExpandAll2.Name = "ExpandAll2";
            // 
            // CollapseAll1
            // 
            this.CollapseAll1.Key = "CollapseAll";
            this.CollapseAll1.Name = "CollapseAll1";
            // 
            // Separator10
            // 
            this.Separator10.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator10.Key = "Separator";
            this.Separator10.Name = "Separator10";
            // 
            // GroupRows2
            // 
            this.GroupRows2.Key = "GroupRows";
            this.GroupRows2.Name = "GroupRows2";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 32);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1140, 594);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // Separator3
            // 
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            // 
            // Separator4
            // 
            this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";
            // 
            // Separator5
            // 
            this.Separator5.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator5.Key = "Separator";
            this.Separator5.Name = "Separator5";
            // 
            // cmdSave1
            // 
            this.cmdSave1.Key = "cmdSave";
            this.cmdSave1.Name = "cmdSave1";
            // 
            // cmdPreview1
            // 
            this.cmdPreview1.Key = "cmdPreview";
            this.cmdPreview1.Name = "cmdPreview1";
            // 
            // cmdOptions1
            // 
            this.cmdOptions1.Key = "cmdOptions";
            this.cmdOptions1.Name = "cmdOptions1";
            // 
            // cmdDepend2
            // 
            this.cmdDepend2.Key = "cmdDepend";
            this.cmdDepend2.Name = "cmdDepend2";
            // 
            // pmPanelManager
            // 
            this.pmPanelManager.BackColorGradientAutoHideStrip = System.Drawing.Color.FromArgb(196, 218, 250);
            this.pmPanelManager.ContainerControl = this.tableLayoutPanel2;
            this.pmPanelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.Overview.Id = new System.Guid("bea049b8-8dec-41b5-ac22-c41b9e1146ef");
            this.uiPanelGroup1.Id = new System.Guid("659f9a69-1384-47b5-91d3-a642ae59f871");
            this.uiPanelGroup1.Panels.Add(this.Overview);
            this.Dependencies.Id = new System.Guid("0733e928-ea48-4b62-b073-38eb3ccbdd2f");
            this.uiPanelGroup1.Panels.Add(this.Dependencies);
            this.pmPanelManager.Panels.Add(this.uiPanelGroup1);
            this.uiPanelGroupLeft.Id = new System.Guid("61541c35-f4b7-4c0b-a82e-623f406255a1");
            this.uiPanelGroupLeft.StaticGroup = true;
            this.uiObjectFilterPanel.Id = new System.Guid("dcce2d0e-58a0-44ac-b029-5b05128913b3");
            this.uiPanelGroupLeft.Panels.Add(this.uiObjectFilterPanel);
            this.ObjectBrowser.Id = new System.Guid("39691011-8a43-4bd3-b977-a3d9f917f3bb");
            this.uiPanelGroupLeft.Panels.Add(this.ObjectBrowser);
            this.pmPanelManager.Panels.Add(this.uiPanelGroupLeft);
            this.pmPanelManager.BeginPanelInfo();
            this.pmPanelManager.AddDockPanelInfo(new System.Guid("659f9a69-1384-47b5-91d3-a642ae59f871"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Right, false, new System.Drawing.Size(234, 488), true);
            this.pmPanelManager.AddDockPanelInfo(new System.Guid("bea049b8-8dec-41b5-ac22-c41b9e1146ef"), new System.Guid("659f9a69-1384-47b5-91d3-a642ae59f871"), 224, true);
            this.pmPanelManager.AddDockPanelInfo(new System.Guid("0733e928-ea48-4b62-b073-38eb3ccbdd2f"), new System.Guid("659f9a69-1384-47b5-91d3-a642ae59f871"), 260, true);
            this.pmPanelManager.AddDockPanelInfo(new System.Guid("61541c35-f4b7-4c0b-a82e-623f406255a1"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Left, true, new System.Drawing.Size(330, 488), true);
            this.pmPanelManager.AddDockPanelInfo(new System.Guid("dcce2d0e-58a0-44ac-b029-5b05128913b3"), new System.Guid("61541c35-f4b7-4c0b-a82e-623f406255a1"), 237, true);
            this.pmPanelManager.AddDockPanelInfo(new System.Guid("39691011-8a43-4bd3-b977-a3d9f917f3bb"), new System.Guid("61541c35-f4b7-4c0b-a82e-623f406255a1"), 247, true);
            this.pmPanelManager.AddFloatingPanelInfo(new System.Guid("bea049b8-8dec-41b5-ac22-c41b9e1146ef"), new System.Drawing.Point(81, 357), new System.Drawing.Size(200, 200), false);
            this.pmPanelManager.AddFloatingPanelInfo(new System.Guid("39691011-8a43-4bd3-b977-a3d9f917f3bb"), new System.Drawing.Point(242, 277), new System.Drawing.Size(349, 100), false);
            this.pmPanelManager.AddFloatingPanelInfo(new System.Guid("0733e928-ea48-4b62-b073-38eb3ccbdd2f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.pmPanelManager.AddFloatingPanelInfo(new System.Guid("dcce2d0e-58a0-44ac-b029-5b05128913b3"), new System.Drawing.Point(329, 239), new System.Drawing.Size(366, 488), false);
            this.pmPanelManager.AddFloatingPanelInfo(new System.Guid("61541c35-f4b7-4c0b-a82e-623f406255a1"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.pmPanelManager.EndPanelInfo();
            // 
            // tlpBottomControlsContainer
            // 
            this.tlpBottomControlsContainer.ColumnCount = 6;
            this.tlpBottomControlsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBottomControlsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottomControlsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBottomControlsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottomControlsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottomControlsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottomControlsContainer.Controls.Add(this.btnClose, 5, 0);
            this.tlpBottomControlsContainer.Controls.Add(this.pbServer, 0, 0);
            this.tlpBottomControlsContainer.Controls.Add(this.lblServer, 1, 0);
            this.tlpBottomControlsContainer.Controls.Add(this.pbDatabase, 2, 0);
            this.tlpBottomControlsContainer.Controls.Add(this.lblDatabase, 3, 0);
            this.tlpBottomControlsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBottomControlsContainer.Location = new System.Drawing.Point(8, 5);
            this.tlpBottomControlsContainer.Name = "tlpBottomControlsContainer";
            this.tlpBottomControlsContainer.RowCount = 1;
            this.tlpBottomControlsContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottomControlsContainer.Size = new System.Drawing.Size(1124, 33);
            this.tlpBottomControlsContainer.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.btnClose.Location = new System.Drawing.Point(1046, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Tag = "btnBottomBarClose";
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pbServer
            // 
            this.pbServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbServer.Location = new System.Drawing.Point(3, 8);
            this.pbServer.Name = "pbServer";
            this.pbServer.Size = new System.Drawing.Size(14, 16);
            this.pbServer.TabIndex = 1;
            this.pbServer.TabStop = false;
            // 
            // lblServer
            // 
            this.lblServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServer.AutoSize = true;
            this.lblServer.BackColor = System.Drawing.Color.Transparent;
            this.lblServer.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lblServer.Location = new System.Drawing.Point(23, 10);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(1, 13);
            this.lblServer.TabIndex = 2;
            this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbDatabase
            // 
            this.pbDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDatabase.Location = new System.Drawing.Point(29, 8);
            this.pbDatabase.Name = "pbDatabase";
            this.pbDatabase.Size = new System.Drawing.Size(14, 16);
            this.pbDatabase.TabIndex = 3;
            this.pbDatabase.TabStop = false;
            // 
            // lblDatabase
            // 
            this.lblDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.BackColor = System.Drawing.Color.Transparent;
            this.lblDatabase.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lblDatabase.Location = new System.Drawing.Point(49, 10);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(1, 13);
            this.lblDatabase.TabIndex = 4;
            this.lblDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DependencyViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1146, 670);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(550, 500);
            this.Name = "DependencyViewerForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Resizable = true;
            this.ShowMinimizeMaximize = true;
            this.Text = "DepViewer";
            this.Activated += new System.EventHandler(this.DepViewer_Activated);
            this.Closed += new System.EventHandler(this.DepViewer_Closed);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DepViewer_FormClosed);
            this.Load += new System.EventHandler(this.DepViewerForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DepViewer_KeyDown);
            this.Controls.SetChildIndex(this.usrBottomBar, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.usrBottomBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupLeft)).EndInit();
            this.uiPanelGroupLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiObjectFilterPanel)).EndInit();
            this.uiObjectFilterPanel.ResumeLayout(false);
            this.uiObjectFilterPanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ObjectBrowser)).EndInit();
            this.ObjectBrowser.ResumeLayout(false);
            this.ObjectBrowserContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxObjectBrowser)).EndInit();
            this.gbxObjectBrowser.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gexObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroup1)).EndInit();
            this.uiPanelGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Overview)).EndInit();
            this.Overview.ResumeLayout(false);
            this.OverviewContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Dependencies)).EndInit();
            this.Dependencies.ResumeLayout(false);
            this.DependenciesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbnMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmDepViewer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmTreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmgObjectBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmObjBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiRebar1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmPanelManager)).EndInit();
            this.tlpBottomControlsContainer.ResumeLayout(false);
            this.tlpBottomControlsContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDatabase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
