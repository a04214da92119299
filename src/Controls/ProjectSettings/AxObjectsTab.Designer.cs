namespace SelsaRen.Clean.Controls.ProjectSettings
{
    partial class AxObjectsTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        const int MAX_ALLOWED_OBJECTS = 200000;
        const string COLUMN_USE_FILTER = "UseFilter";
        const string COLUMN_OBJECT_TYPE = "ObjectType";
        const string COLUMN_NAME = "Name";
        const string COLUMN_SERVER = "Server";
        const string COLUMN_DATABASE = "Database";
        const string COLUMN_OWNER = "Owner";

        #region Code from InitializeComponentMethod

        private System.Windows.Forms.SplitContainer spcMain;
        private Janus.Windows.GridEX.GridEX gexTree;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand cmdGroupByType;
        private Janus.Windows.UI.CommandBars.UICommand cmdGroupByCategory;
        private Janus.Windows.UI.CommandBars.UICommand cmdNoGroup;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private System.Windows.Forms.ImageList imageList;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private System.Windows.Forms.Label lblObjects;
        private System.Windows.Forms.Panel pnlMiddle;
        private Janus.Windows.GridEX.GridEX gexObjects;
        private System.Windows.Forms.ProgressBar pbrStatus;
        private System.Windows.Forms.Panel pnlCentral;
        private Janus.Windows.UI.CommandBars.UICommand cmdSelectAll;
        private Janus.Windows.UI.CommandBars.UICommand cmdCheckAll;
        private Janus.Windows.UI.CommandBars.UICommand cmdUncheckAll;
        private Janus.Windows.UI.CommandBars.UICommand cmdCheckSelected;
        private Janus.Windows.UI.CommandBars.UICommand cmdUncheckSelected;
        private Janus.Windows.UI.CommandBars.UICommand cmdInvertSelection;
        private Janus.Windows.UI.CommandBars.UIContextMenu uiTreeMenu;
        private Janus.Windows.UI.CommandBars.UICommand CheckAll1;
        private Janus.Windows.UI.CommandBars.UICommand UncheckAll1;
        private Janus.Windows.UI.CommandBars.UICommand Separator2;
        private Janus.Windows.UI.CommandBars.UICommand InvertSelection1;
        private Janus.Windows.UI.CommandBars.UIContextMenu uiObjectsMenu;
        private Janus.Windows.UI.CommandBars.UICommand SelectAll2;
        private Janus.Windows.UI.CommandBars.UICommand Separator3;
        private Janus.Windows.UI.CommandBars.UICommand CheckAll2;
        private Janus.Windows.UI.CommandBars.UICommand UncheckAll2;
        private Janus.Windows.UI.CommandBars.UICommand Separator4;
        private Janus.Windows.UI.CommandBars.UICommand CheckSelected1;
        private Janus.Windows.UI.CommandBars.UICommand UncheckSelected1;
        private Janus.Windows.EditControls.UIGroupBox gpbObjectFilter;
        private System.Windows.Forms.Button btnRemoveFilter;
        private System.Windows.Forms.Button btnOpenFilter;
        private Janus.Windows.GridEX.EditControls.EditBox edbFilter;
        private System.Windows.Forms.Label lblInfo;
        private Janus.Windows.UI.Tab.UITab uiTab;
        private Janus.Windows.UI.Tab.UITabPage uiTabPageObjectFilter;
        private System.Windows.Forms.Panel pnlObjectFilterContainer;

        #endregion

        #region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gexTree_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gexObjects_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxObjectsTab));
            this.spcMain = new System.Windows.Forms.SplitContainer();
            this.gexTree = new Janus.Windows.GridEX.GridEX();
            this.pnlObjectFilterContainer = new System.Windows.Forms.Panel();
            this.edbFilter = new Janus.Windows.GridEX.EditControls.EditBox();
            this.btnOpenFilter = new System.Windows.Forms.Button();
            this.btnRemoveFilter = new System.Windows.Forms.Button();
            this.pnlCentral = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.gexObjects = new Janus.Windows.GridEX.GridEX();
            this.pbrStatus = new System.Windows.Forms.ProgressBar();
            this.lblObjects = new System.Windows.Forms.Label();
            this.uiTab = new Janus.Windows.UI.Tab.UITab();
            this.uiTabPageObjectFilter = new Janus.Windows.UI.Tab.UITabPage();
            this.gpbObjectFilter = new Janus.Windows.EditControls.UIGroupBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.uiTreeMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.CheckAll1 = new Janus.Windows.UI.CommandBars.UICommand("cmdCheckAll");
            this.UncheckAll1 = new Janus.Windows.UI.CommandBars.UICommand("cmdUncheckAll");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.InvertSelection1 = new Janus.Windows.UI.CommandBars.UICommand("cmdInvertSelection");
            this.uiObjectsMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.SelectAll2 = new Janus.Windows.UI.CommandBars.UICommand("cmdSelectAll");
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.CheckAll2 = new Janus.Windows.UI.CommandBars.UICommand("cmdCheckAll");
            this.UncheckAll2 = new Janus.Windows.UI.CommandBars.UICommand("cmdUncheckAll");
            this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.CheckSelected1 = new Janus.Windows.UI.CommandBars.UICommand("cmdCheckSelected");
            this.UncheckSelected1 = new Janus.Windows.UI.CommandBars.UICommand("cmdUncheckSelected");
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdGroupByType = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupByType");
            this.cmdGroupByCategory = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupByCategory");
            this.cmdNoGroup = new Janus.Windows.UI.CommandBars.UICommand("cmdNoGroup");
            this.cmdSelectAll = new Janus.Windows.UI.CommandBars.UICommand("cmdSelectAll");
            this.cmdCheckAll = new Janus.Windows.UI.CommandBars.UICommand("cmdCheckAll");
            this.cmdUncheckAll = new Janus.Windows.UI.CommandBars.UICommand("cmdUncheckAll");
            this.cmdCheckSelected = new Janus.Windows.UI.CommandBars.UICommand("cmdCheckSelected");
            this.cmdUncheckSelected = new Janus.Windows.UI.CommandBars.UICommand("cmdUncheckSelected");
            this.cmdInvertSelection = new Janus.Windows.UI.CommandBars.UICommand("cmdInvertSelection");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.pnlMiddle = new System.Windows.Forms.Panel();
            this.spcMain.Panel1.SuspendLayout();
            this.spcMain.Panel2.SuspendLayout();
            this.spcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gexTree)).BeginInit();
            this.pnlObjectFilterContainer.SuspendLayout();
            this.pnlCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gexObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTab)).BeginInit();
            this.uiTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpbObjectFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTreeMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiObjectsMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            this.pnlMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcMain
            // 
            this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcMain.Location = new System.Drawing.Point(0, 0);
            this.spcMain.Name = "spcMain";
            // 
            // spcMain.Panel1
            // 
            this.spcMain.Panel1.Controls.Add(this.gexTree);
            // 
            // spcMain.Panel2
            // 
            this.spcMain.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.spcMain.Panel2.Controls.Add(this.pnlObjectFilterContainer);
            this.spcMain.Panel2.Controls.Add(this.uiTab);
            this.spcMain.Panel2.Controls.Add(this.gpbObjectFilter);
            this.spcMain.Size = new System.Drawing.Size(852, 379);
            this.spcMain.SplitterDistance = 285;
            this.spcMain.TabIndex = 303;
            // 
            // gexTree
            // 
            this.gexTree.AllowCardSizing = false;
            this.gexTree.AllowColumnDrag = false;
            this.gexTree.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gexTree.ColumnAutoResize = true;
            this.uiCommandManager.SetContextMenu(this.gexTree, this.uiTreeMenu);
            gexTree_DesignTimeLayout.LayoutString = resources.GetString("gexTree_DesignTimeLayout.LayoutString");
            this.gexTree.DesignTimeLayout = gexTree_DesignTimeLayout;
            this.gexTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexTree.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextControl;
            this.gexTree.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.UseSelectedFormatStyle;
            this.gexTree.FocusStyle = Janus.Windows.GridEX.FocusStyle.SingleCell;
            this.gexTree.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gexTree.GridLines = Janus.Windows.GridEX.GridLines.Both;
            this.gexTree.GroupByBoxVisible = false;
            this.gexTree.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.UseControlStyle;
            this.gexTree.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gexTree.Hierarchical = true;
            this.gexTree.Location = new System.Drawing.Point(0, 0);
            this.gexTree.Name = "gexTree";
            this.gexTree.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.gexTree.PreviewRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gexTree.PreviewRowFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.gexTree.Size = new System.Drawing.Size(285, 379);
            this.gexTree.TabIndex = 0;
            this.gexTree.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gexTree.TreeLines = false;
            this.gexTree.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gexTree.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexTree_CellValueChanged);
            this.gexTree.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexTree_FormattingRow);
            this.gexTree.ColumnHeaderClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexTree_ColumnHeaderClick);
            this.gexTree.SelectionChanged += new System.EventHandler(this.gexTree_SelectionChanged);
            // 
            // pnlObjectFilterContainer
            // 
            this.pnlObjectFilterContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnlObjectFilterContainer.Controls.Add(this.edbFilter);
            this.pnlObjectFilterContainer.Controls.Add(this.btnOpenFilter);
            this.pnlObjectFilterContainer.Controls.Add(this.btnRemoveFilter);
            this.pnlObjectFilterContainer.Controls.Add(this.pnlCentral);
            this.pnlObjectFilterContainer.Location = new System.Drawing.Point(12, 3);
            this.pnlObjectFilterContainer.Name = "pnlObjectFilterContainer";
            this.pnlObjectFilterContainer.Padding = new System.Windows.Forms.Padding(5);
            this.pnlObjectFilterContainer.Size = new System.Drawing.Size(372, 442);
            this.pnlObjectFilterContainer.TabIndex = 68;
            this.pnlObjectFilterContainer.Resize += new System.EventHandler(this.pnlObjectFilterContainer_Resize);
            // 
            // edbFilter
            // 
            this.edbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edbFilter.Image = ((System.Drawing.Image)(resources.GetObject("edbFilter.Image")));
            this.edbFilter.Location = new System.Drawing.Point(5, 5);
            this.edbFilter.Name = "edbFilter";
            this.edbFilter.ReadOnly = true;
            this.edbFilter.Size = new System.Drawing.Size(328, 22);
            this.edbFilter.TabIndex = 66;
            // 
            // btnOpenFilter
            // 
            this.btnOpenFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenFilter.Location = new System.Drawing.Point(332, 5);
            this.btnOpenFilter.Name = "btnOpenFilter";
            this.btnOpenFilter.Size = new System.Drawing.Size(18, 22);
            this.btnOpenFilter.TabIndex = 67;
            this.btnOpenFilter.Text = "...";
            this.btnOpenFilter.Click += new System.EventHandler(this.btnOpenFilter_Click);
            // 
            // btnRemoveFilter
            // 
            this.btnRemoveFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveFilter.Image")));
            this.btnRemoveFilter.Location = new System.Drawing.Point(349, 5);
            this.btnRemoveFilter.Name = "btnRemoveFilter";
            this.btnRemoveFilter.Size = new System.Drawing.Size(18, 22);
            this.btnRemoveFilter.TabIndex = 67;
            this.btnRemoveFilter.Click += new System.EventHandler(this.btnRemoveFilter_Click);
            // 
            // pnlCentral
            // 
            this.pnlCentral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCentral.Controls.Add(this.lblInfo);
            this.pnlCentral.Controls.Add(this.gexObjects);
            this.pnlCentral.Controls.Add(this.pbrStatus);
            this.pnlCentral.Controls.Add(this.lblObjects);
            this.pnlCentral.Location = new System.Drawing.Point(5, 33);
            this.pnlCentral.Name = "pnlCentral";
            this.pnlCentral.Size = new System.Drawing.Size(362, 404);
            this.pnlCentral.TabIndex = 65;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.BackColor = System.Drawing.Color.White;
            this.lblInfo.Location = new System.Drawing.Point(3, 68);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(356, 325);
            this.lblInfo.TabIndex = 65;
            this.lblInfo.Text = "Check Use filter to display objects";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInfo.Visible = false;
            // 
            // gexObjects
            // 
            this.uiCommandManager.SetContextMenu(this.gexObjects, this.uiObjectsMenu);
            gexObjects_DesignTimeLayout.LayoutString = resources.GetString("gexObjects_DesignTimeLayout.LayoutString");
            this.gexObjects.DesignTimeLayout = gexObjects_DesignTimeLayout;
            this.gexObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexObjects.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextControl;
            this.gexObjects.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gexObjects.GroupByBoxVisible = false;
            this.gexObjects.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook;
            this.gexObjects.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gexObjects.Location = new System.Drawing.Point(0, 36);
            this.gexObjects.Name = "gexObjects";
            this.gexObjects.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gexObjects.Size = new System.Drawing.Size(362, 368);
            this.gexObjects.TabIndex = 0;
            this.gexObjects.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gexObjects.UpdateMode = Janus.Windows.GridEX.UpdateMode.CellUpdate;
            this.gexObjects.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gexObjects.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexObjects_CellValueChanged);
            this.gexObjects.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexObjects_FormattingRow);
            this.gexObjects.ColumnHeaderClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexObjects_ColumnHeaderClick);
            // 
            // pbrStatus
            // 
            this.pbrStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbrStatus.Location = new System.Drawing.Point(0, 13);
            this.pbrStatus.Name = "pbrStatus";
            this.pbrStatus.Size = new System.Drawing.Size(362, 23);
            this.pbrStatus.TabIndex = 64;
            this.pbrStatus.Visible = false;
            // 
            // lblObjects
            // 
            this.lblObjects.AutoSize = true;
            this.lblObjects.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblObjects.Location = new System.Drawing.Point(0, 0);
            this.lblObjects.Name = "lblObjects";
            this.lblObjects.Size = new System.Drawing.Size(48, 13);
            this.lblObjects.TabIndex = 1;
            this.lblObjects.Text = "Objects:";
            // 
            // uiTab
            // 
            this.uiTab.Location = new System.Drawing.Point(385, 104);
            this.uiTab.Name = "uiTab";
            this.uiTab.Size = new System.Drawing.Size(178, 98);
            this.uiTab.TabIndex = 1;
            this.uiTab.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uiTabPageObjectFilter});
            this.uiTab.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.OneNote2007;
            // 
            // uiTabPageObjectFilter
            // 
            this.uiTabPageObjectFilter.Location = new System.Drawing.Point(1, 21);
            this.uiTabPageObjectFilter.Name = "uiTabPageObjectFilter";
            this.uiTabPageObjectFilter.Size = new System.Drawing.Size(176, 76);
            this.uiTabPageObjectFilter.TabStop = true;
            this.uiTabPageObjectFilter.Text = "Object filter";
            // 
            // gpbObjectFilter
            // 
            this.gpbObjectFilter.Location = new System.Drawing.Point(381, 3);
            this.gpbObjectFilter.Name = "gpbObjectFilter";
            this.gpbObjectFilter.Size = new System.Drawing.Size(179, 95);
            this.gpbObjectFilter.TabIndex = 0;
            this.gpbObjectFilter.Text = "Object filter";
            this.gpbObjectFilter.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.OneNote2007;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "FILE_NEW.png");
            this.imageList.Images.SetKeyName(1, "GROUP_BY.png");
            this.imageList.Images.SetKeyName(2, "UNGROUP.png");
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 52);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(852, 0);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdGroupByType,
            this.cmdGroupByCategory,
            this.cmdNoGroup,
            this.cmdSelectAll,
            this.cmdCheckAll,
            this.cmdUncheckAll,
            this.cmdCheckSelected,
            this.cmdUncheckSelected,
            this.cmdInvertSelection});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.uiTreeMenu,
            this.uiObjectsMenu});
            this.uiCommandManager.Id = new System.Guid("f5701a40-9f6a-4292-a118-bf76d78030a8");
            this.uiCommandManager.ImageList = this.imageList;
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            // 
            // uiTreeMenu
            // 
            this.uiTreeMenu.CommandManager = this.uiCommandManager;
            this.uiTreeMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.CheckAll1,
            this.UncheckAll1,
            this.Separator2,
            this.InvertSelection1});
            this.uiTreeMenu.Key = "uiTreeMenu";
            this.uiTreeMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiTreeMenu_CommandClick);
            // 
            // CheckAll1
            // 
            this.CheckAll1.Key = "cmdCheckAll";
            this.CheckAll1.Name = "CheckAll1";
            // 
            // UncheckAll1
            // 
            this.UncheckAll1.Key = "cmdUncheckAll";
            this.UncheckAll1.Name = "UncheckAll1";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // InvertSelection1
            // 
            this.InvertSelection1.Key = "cmdInvertSelection";
            this.InvertSelection1.Name = "InvertSelection1";
            // 
            // uiObjectsMenu
            // 
            this.uiObjectsMenu.CommandManager = this.uiCommandManager;
            this.uiObjectsMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.SelectAll2,
            this.Separator3,
            this.CheckAll2,
            this.UncheckAll2,
            this.Separator4,
            this.CheckSelected1,
            this.UncheckSelected1});
            this.uiObjectsMenu.Key = "uiObjectsMenu";
            this.uiObjectsMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiObjectsMenu_CommandClick);
            this.uiObjectsMenu.Popup += new System.EventHandler(this.uiObjectsMenu_Popup);
            // 
            // SelectAll2
            // 
            this.SelectAll2.Key = "cmdSelectAll";
            this.SelectAll2.Name = "SelectAll2";
            // 
            // Separator3
            // 
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            // 
            // CheckAll2
            // 
            this.CheckAll2.Key = "cmdCheckAll";
            this.CheckAll2.Name = "CheckAll2";
            // 
            // UncheckAll2
            // 
            this.UncheckAll2.Key = "cmdUncheckAll";
            this.UncheckAll2.Name = "UncheckAll2";
            // 
            // Separator4
            // 
            this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";
            // 
            // CheckSelected1
            // 
            this.CheckSelected1.Key = "cmdCheckSelected";
            this.CheckSelected1.Name = "CheckSelected1";
            // 
            // UncheckSelected1
            // 
            this.UncheckSelected1.Key = "cmdUncheckSelected";
            this.UncheckSelected1.Name = "UncheckSelected1";
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 462);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(771, 0);
            // 
            // cmdGroupByType
            // 
            this.cmdGroupByType.Checked = Janus.Windows.UI.InheritableBoolean.True;
            this.cmdGroupByType.CommandType = Janus.Windows.UI.CommandBars.CommandType.RadioCommand;
            this.cmdGroupByType.ImageIndex = 0;
            this.cmdGroupByType.Key = "cmdGroupByType";
            this.cmdGroupByType.Name = "cmdGroupByType";
            this.cmdGroupByType.ToolTipText = "Group By Type";
            // 
            // cmdGroupByCategory
            // 
            this.cmdGroupByCategory.Checked = Janus.Windows.UI.InheritableBoolean.True;
            this.cmdGroupByCategory.CommandType = Janus.Windows.UI.CommandBars.CommandType.RadioCommand;
            this.cmdGroupByCategory.ImageIndex = 1;
            this.cmdGroupByCategory.Key = "cmdGroupByCategory";
            this.cmdGroupByCategory.Name = "cmdGroupByCategory";
            this.cmdGroupByCategory.ToolTipText = "Group by Category";
            // 
            // cmdNoGroup
            // 
            this.cmdNoGroup.Checked = Janus.Windows.UI.InheritableBoolean.True;
            this.cmdNoGroup.CommandType = Janus.Windows.UI.CommandBars.CommandType.RadioCommand;
            this.cmdNoGroup.ImageKey = "UNGROUP.png";
            this.cmdNoGroup.Key = "cmdNoGroup";
            this.cmdNoGroup.Name = "cmdNoGroup";
            this.cmdNoGroup.ToolTipText = "No grouping";
            // 
            // cmdSelectAll
            // 
            this.cmdSelectAll.Key = "cmdSelectAll";
            this.cmdSelectAll.Name = "cmdSelectAll";
            this.cmdSelectAll.Text = "Select All";
            // 
            // cmdCheckAll
            // 
            this.cmdCheckAll.Key = "cmdCheckAll";
            this.cmdCheckAll.Name = "cmdCheckAll";
            this.cmdCheckAll.Text = "Check All";
            // 
            // cmdUncheckAll
            // 
            this.cmdUncheckAll.Key = "cmdUncheckAll";
            this.cmdUncheckAll.Name = "cmdUncheckAll";
            this.cmdUncheckAll.Text = "Uncheck All";
            // 
            // cmdCheckSelected
            // 
            this.cmdCheckSelected.Key = "cmdCheckSelected";
            this.cmdCheckSelected.Name = "cmdCheckSelected";
            this.cmdCheckSelected.Text = "Check Selected";
            // 
            // cmdUncheckSelected
            // 
            this.cmdUncheckSelected.Key = "cmdUncheckSelected";
            this.cmdUncheckSelected.Name = "cmdUncheckSelected";
            this.cmdUncheckSelected.Text = "Uncheck Selected";
            // 
            // cmdInvertSelection
            // 
            this.cmdInvertSelection.Key = "cmdInvertSelection";
            this.cmdInvertSelection.Name = "cmdInvertSelection";
            this.cmdInvertSelection.Text = "Invert Selection";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 28);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 434);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(771, 28);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 434);
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.Controls.Add(this.spcMain);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 52);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(852, 379);
            this.pnlMiddle.TabIndex = 2;
            // 
            // AxObjectsTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.TopRebar1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AxObjectsTab";
            this.ShowDefaults = true;
            this.Size = new System.Drawing.Size(852, 462);
            this.Controls.SetChildIndex(this.TopRebar1, 0);
            this.Controls.SetChildIndex(this.pnlMiddle, 0);
            this.spcMain.Panel1.ResumeLayout(false);
            this.spcMain.Panel2.ResumeLayout(false);
            this.spcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gexTree)).EndInit();
            this.pnlObjectFilterContainer.ResumeLayout(false);
            this.pnlObjectFilterContainer.PerformLayout();
            this.pnlCentral.ResumeLayout(false);
            this.pnlCentral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gexObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTab)).EndInit();
            this.uiTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gpbObjectFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTreeMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiObjectsMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            this.pnlMiddle.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #endregion
    }
}
