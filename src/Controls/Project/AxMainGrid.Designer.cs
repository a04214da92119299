using SelsaRen.Common.Metro;
using Janus.Windows.UI.Dock;

namespace SelsaRen.Clean.Controls.Project
{
    partial class AxMainGrid
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gexMain_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference gexMain_DesignTimeLayout_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column4.ValueList.Item0.Image");
            Janus.Windows.Common.Layouts.JanusLayoutReference gexMain_DesignTimeLayout_Reference_1 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column4.ValueList.Item1.Image");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxMainGrid));
            this.gexMain = new Janus.Windows.GridEX.GridEX();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.uiMainGridContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.cmdRefersh1 = new Janus.Windows.UI.CommandBars.UICommand("cmdRefersh");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdViewDDL1 = new Janus.Windows.UI.CommandBars.UICommand("cmdViewDDL");
            this.cmdViewDependencies1 = new Janus.Windows.UI.CommandBars.UICommand("cmdViewDependencies");
            this.cmdViewDependenciesForObject1 = new Janus.Windows.UI.CommandBars.UICommand("cmdViewDependenciesForObject");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdCheckAll1 = new Janus.Windows.UI.CommandBars.UICommand("cmdCheckAll");
            this.cmdUnckeckAll1 = new Janus.Windows.UI.CommandBars.UICommand("cmdUnckeckAll");
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdCheckSelected1 = new Janus.Windows.UI.CommandBars.UICommand("cmdCheckSelected");
            this.cmdUncheckSelected1 = new Janus.Windows.UI.CommandBars.UICommand("cmdUncheckSelected");
            this.Separator6 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdExpandGroups1 = new Janus.Windows.UI.CommandBars.UICommand("cmdExpandGroups");
            this.cmdCollapseGroups1 = new Janus.Windows.UI.CommandBars.UICommand("cmdCollapseGroups");
            this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdGrid1 = new Janus.Windows.UI.CommandBars.UICommand("cmdGrid");
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdRefersh = new Janus.Windows.UI.CommandBars.UICommand("cmdRefersh");
            this.cmdViewDDL = new Janus.Windows.UI.CommandBars.UICommand("cmdViewDDL");
            this.cmdViewDependencies = new Janus.Windows.UI.CommandBars.UICommand("cmdViewDependencies");
            this.cmdViewDependenciesForObject = new Janus.Windows.UI.CommandBars.UICommand("cmdViewDependenciesForObject");
            this.cmdCheckAll = new Janus.Windows.UI.CommandBars.UICommand("cmdCheckAll");
            this.cmdUnckeckAll = new Janus.Windows.UI.CommandBars.UICommand("cmdUnckeckAll");
            this.cmdExpandGroups = new Janus.Windows.UI.CommandBars.UICommand("cmdExpandGroups");
            this.cmdCollapseGroups = new Janus.Windows.UI.CommandBars.UICommand("cmdCollapseGroups");
            this.cmdGrid = new Janus.Windows.UI.CommandBars.UICommand("cmdGrid");
            this.cmdGroupByObjectType1 = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupByObjectType");
            this.cmdAutosizeColumns1 = new Janus.Windows.UI.CommandBars.UICommand("cmdAutosizeColumns");
            this.cmdGroupByObjectType = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupByObjectType");
            this.cmdAutosizeColumns = new Janus.Windows.UI.CommandBars.UICommand("cmdAutosizeColumns");
            this.cmdCheckSelected = new Janus.Windows.UI.CommandBars.UICommand("cmdCheckSelected");
            this.cmdUncheckSelected = new Janus.Windows.UI.CommandBars.UICommand("cmdUncheckSelected");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            ((System.ComponentModel.ISupportInitialize)(this.gexMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiMainGridContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // gexMain
            // 
            this.gexMain.AlternatingColors = true;
            this.gexMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.gexMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.uiCommandManager.SetContextMenu(this.gexMain, this.uiMainGridContextMenu);
            gexMain_DesignTimeLayout_Reference_0.Instance = resources.GetObject("gexMain_DesignTimeLayout_Reference_0.Instance");
            gexMain_DesignTimeLayout_Reference_1.Instance = resources.GetObject("gexMain_DesignTimeLayout_Reference_1.Instance");
            gexMain_DesignTimeLayout.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            gexMain_DesignTimeLayout_Reference_0,
            gexMain_DesignTimeLayout_Reference_1});
            gexMain_DesignTimeLayout.LayoutString = resources.GetString("gexMain_DesignTimeLayout.LayoutString");
            this.gexMain.DesignTimeLayout = gexMain_DesignTimeLayout;
            this.gexMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexMain.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gexMain.GroupByBoxVisible = false;
            this.gexMain.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gexMain.Location = new System.Drawing.Point(0, 0);
            this.gexMain.Name = "gexMain";
            this.gexMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gexMain.Size = new System.Drawing.Size(736, 408);
            this.gexMain.TabIndex = 12;
            this.gexMain.UpdateMode = Janus.Windows.GridEX.UpdateMode.CellUpdate;
            this.gexMain.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gexMain.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gexMain_RowDoubleClick);
            this.gexMain.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexMain_CellValueChanged);
            this.gexMain.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexMain_FormattingRow);
            this.gexMain.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexMain_LoadingRow);
            this.gexMain.SelectionChanged += new System.EventHandler(this.gexMain_SelectionChanged);
            this.gexMain.DoubleClick += new System.EventHandler(this.gexMain_DoubleClick);
            this.gexMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gexMain_KeyUp);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdRefersh,
            this.cmdViewDDL,
            this.cmdViewDependencies,
            this.cmdViewDependenciesForObject,
            this.cmdCheckAll,
            this.cmdUnckeckAll,
            this.cmdExpandGroups,
            this.cmdCollapseGroups,
            this.cmdGrid,
            this.cmdGroupByObjectType,
            this.cmdAutosizeColumns,
            this.cmdCheckSelected,
            this.cmdUncheckSelected});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.uiMainGridContextMenu});
            this.uiCommandManager.Id = new System.Guid("4bc7b069-907a-4d36-b827-88e4a3c60a28");
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            // 
            // uiMainGridContextMenu
            // 
            this.uiMainGridContextMenu.CommandManager = this.uiCommandManager;
            this.uiMainGridContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdRefersh1,
            this.Separator1,
            this.cmdViewDDL1,
            this.cmdViewDependencies1,
            this.cmdViewDependenciesForObject1,
            this.Separator2,
            this.cmdCheckAll1,
            this.cmdUnckeckAll1,
            this.Separator3,
            this.cmdCheckSelected1,
            this.cmdUncheckSelected1,
            this.Separator6,
            this.cmdExpandGroups1,
            this.cmdCollapseGroups1,
            this.Separator4,
            this.cmdGrid1});
            this.uiMainGridContextMenu.Key = "uiMainGridContextMenu";
            this.uiMainGridContextMenu.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Silver;
            this.uiMainGridContextMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.uiMainGridContextMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiMainGridContextMenu_CommandClick);
            this.uiMainGridContextMenu.Popup += new System.EventHandler(this.uiMainGridContextMenu_Popup);
            // 
            // cmdRefersh1
            // 
            this.cmdRefersh1.Key = "cmdRefersh";
            this.cmdRefersh1.Name = "cmdRefersh1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // cmdViewDDL1
            // 
            this.cmdViewDDL1.Image = ((System.Drawing.Image)(resources.GetObject("cmdViewDDL1.Image")));
            this.cmdViewDDL1.Key = "cmdViewDDL";
            this.cmdViewDDL1.Name = "cmdViewDDL1";
            this.cmdViewDDL1.Text = "View DDL";
            // 
            // cmdViewDependencies1
            // 
            this.cmdViewDependencies1.Key = "cmdViewDependencies";
            this.cmdViewDependencies1.Name = "cmdViewDependencies1";
            // 
            // cmdViewDependenciesForObject1
            // 
            this.cmdViewDependenciesForObject1.Image = ((System.Drawing.Image)(resources.GetObject("cmdViewDependenciesForObject1.Image")));
            this.cmdViewDependenciesForObject1.Key = "cmdViewDependenciesForObject";
            this.cmdViewDependenciesForObject1.Name = "cmdViewDependenciesForObject1";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // cmdCheckAll1
            // 
            this.cmdCheckAll1.Image = ((System.Drawing.Image)(resources.GetObject("cmdCheckAll1.Image")));
            this.cmdCheckAll1.Key = "cmdCheckAll";
            this.cmdCheckAll1.Name = "cmdCheckAll1";
            // 
            // cmdUnckeckAll1
            // 
            this.cmdUnckeckAll1.Image = ((System.Drawing.Image)(resources.GetObject("cmdUnckeckAll1.Image")));
            this.cmdUnckeckAll1.Key = "cmdUnckeckAll";
            this.cmdUnckeckAll1.Name = "cmdUnckeckAll1";
            // 
            // Separator3
            // 
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            // 
            // cmdCheckSelected1
            // 
            this.cmdCheckSelected1.Image = ((System.Drawing.Image)(resources.GetObject("cmdCheckSelected1.Image")));
            this.cmdCheckSelected1.Key = "cmdCheckSelected";
            this.cmdCheckSelected1.Name = "cmdCheckSelected1";
            // 
            // cmdUncheckSelected1
            // 
            this.cmdUncheckSelected1.Image = ((System.Drawing.Image)(resources.GetObject("cmdUncheckSelected1.Image")));
            this.cmdUncheckSelected1.Key = "cmdUncheckSelected";
            this.cmdUncheckSelected1.Name = "cmdUncheckSelected1";
            // 
            // Separator6
            // 
            this.Separator6.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator6.Key = "Separator";
            this.Separator6.Name = "Separator6";
            // 
            // cmdExpandGroups1
            // 
            this.cmdExpandGroups1.Key = "cmdExpandGroups";
            this.cmdExpandGroups1.Name = "cmdExpandGroups1";
            // 
            // cmdCollapseGroups1
            // 
            this.cmdCollapseGroups1.Key = "cmdCollapseGroups";
            this.cmdCollapseGroups1.Name = "cmdCollapseGroups1";
            // 
            // Separator4
            // 
            this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";
            // 
            // cmdGrid1
            // 
            this.cmdGrid1.Key = "cmdGrid";
            this.cmdGrid1.Name = "cmdGrid1";
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 408);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(736, 0);
            // 
            // cmdRefersh
            // 
            this.cmdRefersh.Image = ((System.Drawing.Image)(resources.GetObject("cmdRefersh.Image")));
            this.cmdRefersh.Key = "cmdRefersh";
            this.cmdRefersh.Name = "cmdRefersh";
            this.cmdRefersh.Text = "Refresh";
            // 
            // cmdViewDDL
            // 
            this.cmdViewDDL.Image = ((System.Drawing.Image)(resources.GetObject("cmdViewDDL.Image")));
            this.cmdViewDDL.Key = "cmdViewDDL";
            this.cmdViewDDL.Name = "cmdViewDDL";
            this.cmdViewDDL.Text = "View DDL...";
            // 
            // cmdViewDependencies
            // 
            this.cmdViewDependencies.Image = ((System.Drawing.Image)(resources.GetObject("cmdViewDependencies.Image")));
            this.cmdViewDependencies.Key = "cmdViewDependencies";
            this.cmdViewDependencies.Name = "cmdViewDependencies";
            this.cmdViewDependencies.Text = "View visual dependencies for chekced objects";
            // 
            // cmdViewDependenciesForObject
            // 
            this.cmdViewDependenciesForObject.Key = "cmdViewDependenciesForObject";
            this.cmdViewDependenciesForObject.Name = "cmdViewDependenciesForObject";
            this.cmdViewDependenciesForObject.Text = "View visual dependencies";
            // 
            // cmdCheckAll
            // 
            this.cmdCheckAll.Image = ((System.Drawing.Image)(resources.GetObject("cmdCheckAll.Image")));
            this.cmdCheckAll.Key = "cmdCheckAll";
            this.cmdCheckAll.Name = "cmdCheckAll";
            this.cmdCheckAll.Text = "Check all";
            // 
            // cmdUnckeckAll
            // 
            this.cmdUnckeckAll.Image = ((System.Drawing.Image)(resources.GetObject("cmdUnckeckAll.Image")));
            this.cmdUnckeckAll.Key = "cmdUnckeckAll";
            this.cmdUnckeckAll.Name = "cmdUnckeckAll";
            this.cmdUnckeckAll.Text = "Uncheck all";
            // 
            // cmdExpandGroups
            // 
            this.cmdExpandGroups.Image = ((System.Drawing.Image)(resources.GetObject("cmdExpandGroups.Image")));
            this.cmdExpandGroups.Key = "cmdExpandGroups";
            this.cmdExpandGroups.Name = "cmdExpandGroups";
            this.cmdExpandGroups.Text = "Expand groups";
            // 
            // cmdCollapseGroups
            // 
            this.cmdCollapseGroups.Image = ((System.Drawing.Image)(resources.GetObject("cmdCollapseGroups.Image")));
            this.cmdCollapseGroups.Key = "cmdCollapseGroups";
            this.cmdCollapseGroups.Name = "cmdCollapseGroups";
            this.cmdCollapseGroups.Text = "Collapse groups";
            // 
            // cmdGrid
            // 
            this.cmdGrid.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdGroupByObjectType1,
            this.cmdAutosizeColumns1});
            this.cmdGrid.Key = "cmdGrid";
            this.cmdGrid.Name = "cmdGrid";
            this.cmdGrid.Text = "Grid";
            // 
            // cmdGroupByObjectType1
            // 
            this.cmdGroupByObjectType1.Key = "cmdGroupByObjectType";
            this.cmdGroupByObjectType1.Name = "cmdGroupByObjectType1";
            // 
            // cmdAutosizeColumns1
            // 
            this.cmdAutosizeColumns1.Key = "cmdAutosizeColumns";
            this.cmdAutosizeColumns1.Name = "cmdAutosizeColumns1";
            // 
            // cmdGroupByObjectType
            // 
            this.cmdGroupByObjectType.Image = ((System.Drawing.Image)(resources.GetObject("cmdGroupByObjectType.Image")));
            this.cmdGroupByObjectType.Key = "cmdGroupByObjectType";
            this.cmdGroupByObjectType.Name = "cmdGroupByObjectType";
            this.cmdGroupByObjectType.Text = "Group by object type";
            // 
            // cmdAutosizeColumns
            // 
            this.cmdAutosizeColumns.Image = ((System.Drawing.Image)(resources.GetObject("cmdAutosizeColumns.Image")));
            this.cmdAutosizeColumns.Key = "cmdAutosizeColumns";
            this.cmdAutosizeColumns.Name = "cmdAutosizeColumns";
            this.cmdAutosizeColumns.Text = "Autosize columns";
            // 
            // cmdCheckSelected
            // 
            this.cmdCheckSelected.Image = ((System.Drawing.Image)(resources.GetObject("cmdCheckSelected.Image")));
            this.cmdCheckSelected.Key = "cmdCheckSelected";
            this.cmdCheckSelected.Name = "cmdCheckSelected";
            this.cmdCheckSelected.Text = "Check selected";
            // 
            // cmdUncheckSelected
            // 
            this.cmdUncheckSelected.Image = ((System.Drawing.Image)(resources.GetObject("cmdUncheckSelected.Image")));
            this.cmdUncheckSelected.Key = "cmdUncheckSelected";
            this.cmdUncheckSelected.Name = "cmdUncheckSelected";
            this.cmdUncheckSelected.Text = "Uncheck selected";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 408);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(736, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 408);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(736, 0);
            // 
            // AxMainGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gexMain);
            this.Controls.Add(this.LeftRebar1);
            this.Controls.Add(this.RightRebar1);
            this.Controls.Add(this.TopRebar1);
            this.Controls.Add(this.BottomRebar1);
            this.Name = "AxMainGrid";
            this.Size = new System.Drawing.Size(736, 408);
            ((System.ComponentModel.ISupportInitialize)(this.gexMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiMainGridContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Janus.Windows.GridEX.GridEX gexMain;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand cmdRefersh;
        private Janus.Windows.UI.CommandBars.UICommand cmdViewDDL;
        private Janus.Windows.UI.CommandBars.UICommand cmdViewDependencies;
        private Janus.Windows.UI.CommandBars.UICommand cmdViewDependenciesForObject;
        private Janus.Windows.UI.CommandBars.UICommand cmdCheckAll;
        private Janus.Windows.UI.CommandBars.UICommand cmdUnckeckAll;
        private Janus.Windows.UI.CommandBars.UICommand cmdExpandGroups;
        private Janus.Windows.UI.CommandBars.UICommand cmdCollapseGroups;
        private Janus.Windows.UI.CommandBars.UICommand cmdGrid;
        private Janus.Windows.UI.CommandBars.UICommand cmdGroupByObjectType1;
        private Janus.Windows.UI.CommandBars.UICommand cmdAutosizeColumns1;
        private Janus.Windows.UI.CommandBars.UICommand cmdGroupByObjectType;
        private Janus.Windows.UI.CommandBars.UICommand cmdAutosizeColumns;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIContextMenu uiMainGridContextMenu;
        private Janus.Windows.UI.CommandBars.UICommand cmdRefersh1;
        private Janus.Windows.UI.CommandBars.UICommand Separator1;
        private Janus.Windows.UI.CommandBars.UICommand cmdViewDDL1;
        private Janus.Windows.UI.CommandBars.UICommand cmdViewDependencies1;
        private Janus.Windows.UI.CommandBars.UICommand cmdViewDependenciesForObject1;
        private Janus.Windows.UI.CommandBars.UICommand Separator2;
        private Janus.Windows.UI.CommandBars.UICommand cmdCheckAll1;
        private Janus.Windows.UI.CommandBars.UICommand cmdUnckeckAll1;
        private Janus.Windows.UI.CommandBars.UICommand Separator3;
        private Janus.Windows.UI.CommandBars.UICommand cmdExpandGroups1;
        private Janus.Windows.UI.CommandBars.UICommand cmdCollapseGroups1;
        private Janus.Windows.UI.CommandBars.UICommand Separator4;
        private Janus.Windows.UI.CommandBars.UICommand cmdGrid1;
        private Janus.Windows.UI.CommandBars.UICommand cmdCheckSelected;
        private Janus.Windows.UI.CommandBars.UICommand cmdUncheckSelected;
        private Janus.Windows.UI.CommandBars.UICommand cmdCheckSelected1;
        private Janus.Windows.UI.CommandBars.UICommand cmdUncheckSelected1;
        private Janus.Windows.UI.CommandBars.UICommand Separator6;
    }
}
