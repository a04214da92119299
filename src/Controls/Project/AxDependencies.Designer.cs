using System.ComponentModel;
using System.Windows.Forms;

namespace SelsaRen.Clean.Controls.Project
{
    partial class AxDependencies
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxDependencies));
            this.tvDeps = new System.Windows.Forms.TreeView();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdShowDDL = new Janus.Windows.UI.CommandBars.UICommand("cmdShowDDL");
            this.cmdShowInGrid = new Janus.Windows.UI.CommandBars.UICommand("cmdShowInGrid");
            this.uiContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.cmdShowDDL1 = new Janus.Windows.UI.CommandBars.UICommand("cmdShowDDL");
            this.cmdShowInGrid1 = new Janus.Windows.UI.CommandBars.UICommand("cmdShowInGrid");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // tvDeps
            // 
            this.tvDeps.BackColor = System.Drawing.Color.White;
            this.tvDeps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDeps.Location = new System.Drawing.Point(0, 0);
            this.tvDeps.Name = "tvDeps";
            this.tvDeps.ShowNodeToolTips = true;
            this.tvDeps.Size = new System.Drawing.Size(502, 409);
            this.tvDeps.TabIndex = 1;
            this.tvDeps.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tvDeps_MouseClick);
            this.tvDeps.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvDeps_MouseDoubleClick);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(502, 0);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdShowDDL,
            this.cmdShowInGrid});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.uiContextMenu});
            this.uiCommandManager.Id = new System.Guid("ed3c511f-7fc4-415a-8ef4-cd14f10ca1ec");
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // cmdShowDDL
            // 
            this.cmdShowDDL.Image = ((System.Drawing.Image)(resources.GetObject("cmdShowDDL.Image")));
            this.cmdShowDDL.Key = "cmdShowDDL";
            this.cmdShowDDL.Name = "cmdShowDDL";
            this.cmdShowDDL.Text = "Show DDL";
            // 
            // cmdShowInGrid
            // 
            this.cmdShowInGrid.Key = "cmdShowInGrid";
            this.cmdShowInGrid.Name = "cmdShowInGrid";
            this.cmdShowInGrid.Text = "Select in main grid";
            // 
            // uiContextMenu
            // 
            this.uiContextMenu.CommandManager = this.uiCommandManager;
            this.uiContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdShowDDL1,
            this.cmdShowInGrid1});
            this.uiContextMenu.Key = "uiContextMenu";
            this.uiContextMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiContextMenu_CommandClick);
            // 
            // cmdShowDDL1
            // 
            this.cmdShowDDL1.Image = ((System.Drawing.Image)(resources.GetObject("cmdShowDDL1.Image")));
            this.cmdShowDDL1.Key = "cmdShowDDL";
            this.cmdShowDDL1.Name = "cmdShowDDL1";
            // 
            // cmdShowInGrid1
            // 
            this.cmdShowInGrid1.Key = "cmdShowInGrid";
            this.cmdShowInGrid1.Name = "cmdShowInGrid1";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // AxDependencies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvDeps);
            this.Controls.Add(this.TopRebar1);
            this.Name = "AxDependencies";
            this.Size = new System.Drawing.Size(502, 409);
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TreeView tvDeps;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand cmdShowDDL;
        private Janus.Windows.UI.CommandBars.UICommand cmdShowInGrid;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIContextMenu uiContextMenu;
        private Janus.Windows.UI.CommandBars.UICommand cmdShowDDL1;
        private Janus.Windows.UI.CommandBars.UICommand cmdShowInGrid1;

    }
}
