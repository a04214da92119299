namespace SelsaRen.Clean.Controls.Project
{
    partial class AxChildren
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
            Janus.Windows.GridEX.GridEXLayout gexChildren_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxChildren));
            this.gexChildren = new Janus.Windows.GridEX.GridEX();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.uiContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.cmdShowDDL1 = new Janus.Windows.UI.CommandBars.UICommand("cmdShowDDL");
            this.cmdSelectInMainGrid1 = new Janus.Windows.UI.CommandBars.UICommand("cmdSelectInMainGrid");
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdShowDDL = new Janus.Windows.UI.CommandBars.UICommand("cmdShowDDL");
            this.cmdSelectInMainGrid = new Janus.Windows.UI.CommandBars.UICommand("cmdSelectInMainGrid");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            ((System.ComponentModel.ISupportInitialize)(this.gexChildren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // gexChildren
            // 
            this.gexChildren.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            this.gexChildren.ColumnAutoResize = true;
            this.uiCommandManager.SetContextMenu(this.gexChildren, this.uiContextMenu);
            gexChildren_DesignTimeLayout.LayoutString = resources.GetString("gexChildren_DesignTimeLayout.LayoutString");
            this.gexChildren.DesignTimeLayout = gexChildren_DesignTimeLayout;
            this.gexChildren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexChildren.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gexChildren.GroupByBoxVisible = false;
            this.gexChildren.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gexChildren.Location = new System.Drawing.Point(0, 0);
            this.gexChildren.Name = "gexChildren";
            this.gexChildren.Size = new System.Drawing.Size(522, 273);
            this.gexChildren.TabIndex = 13;
            this.gexChildren.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.gexChildren.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexChildren_FormattingRow);
            this.gexChildren.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexChildren_LoadingRow);
            this.gexChildren.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gexChildren_MouseDoubleClick);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdShowDDL,
            this.cmdSelectInMainGrid});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.uiContextMenu});
            this.uiCommandManager.Id = new System.Guid("ed3c511f-7fc4-415a-8ef4-cd14f10ca1ec");
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            // 
            // uiContextMenu
            // 
            this.uiContextMenu.CommandManager = this.uiCommandManager;
            this.uiContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdShowDDL1,
            this.cmdSelectInMainGrid1});
            this.uiContextMenu.Key = "uiContextMenu";
            this.uiContextMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiContextMenu_CommandClick);
            this.uiContextMenu.Popup += new System.EventHandler(this.uiContextMenu_Popup);
            // 
            // cmdShowDDL1
            // 
            this.cmdShowDDL1.Image = ((System.Drawing.Image)(resources.GetObject("cmdShowDDL1.Image")));
            this.cmdShowDDL1.Key = "cmdShowDDL";
            this.cmdShowDDL1.Name = "cmdShowDDL1";
            // 
            // cmdSelectInMainGrid1
            // 
            this.cmdSelectInMainGrid1.Key = "cmdSelectInMainGrid";
            this.cmdSelectInMainGrid1.Name = "cmdSelectInMainGrid1";
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 273);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(522, 0);
            // 
            // cmdShowDDL
            // 
            this.cmdShowDDL.Image = ((System.Drawing.Image)(resources.GetObject("cmdShowDDL.Image")));
            this.cmdShowDDL.Key = "cmdShowDDL";
            this.cmdShowDDL.Name = "cmdShowDDL";
            this.cmdShowDDL.Text = "Show DDL...";
            // 
            // cmdSelectInMainGrid
            // 
            this.cmdSelectInMainGrid.Key = "cmdSelectInMainGrid";
            this.cmdSelectInMainGrid.Name = "cmdSelectInMainGrid";
            this.cmdSelectInMainGrid.Text = "Select in main grid";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 273);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(522, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 273);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(522, 0);
            // 
            // AxChildren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gexChildren);
            this.Controls.Add(this.TopRebar1);
            this.Name = "AxChildren";
            this.Size = new System.Drawing.Size(522, 273);
            ((System.ComponentModel.ISupportInitialize)(this.gexChildren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.GridEX.GridEX gexChildren;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand cmdShowDDL;
        private Janus.Windows.UI.CommandBars.UICommand cmdSelectInMainGrid;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIContextMenu uiContextMenu;
        private Janus.Windows.UI.CommandBars.UICommand cmdShowDDL1;
        private Janus.Windows.UI.CommandBars.UICommand cmdSelectInMainGrid1;
    }
}
