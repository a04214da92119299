namespace SelsaRen.Clean.Controls.Project
{
    partial class AxProject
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
            this.components = new System.ComponentModel.Container();
            this.uiPanelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.uiPanelObjectFilter = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelObjectFilterContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.usrObjectFilter = new AxObjectFilter();
            this.uiPanelBottom = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.uiPanelChildren = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelChildrenContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.usrChildren = new AxChildren();
            this.uiPanelParents = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel0Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.usrParents = new AxParents();
            this.uiPanelDependencies = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelDependenciesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.usrDependencies = new AxDependencies();
            this.usrMainGrid = new AxMainGrid();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelObjectFilter)).BeginInit();
            this.uiPanelObjectFilter.SuspendLayout();
            this.uiPanelObjectFilterContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelBottom)).BeginInit();
            this.uiPanelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelChildren)).BeginInit();
            this.uiPanelChildren.SuspendLayout();
            this.uiPanelChildrenContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelParents)).BeginInit();
            this.uiPanelParents.SuspendLayout();
            this.uiPanel0Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelDependencies)).BeginInit();
            this.uiPanelDependencies.SuspendLayout();
            this.uiPanelDependenciesContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanelManager
            // 
            this.uiPanelManager.ContainerControl = this;
            this.uiPanelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            this.uiPanelManager.PanelClosedChanged += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.uiPanelManager_PanelClosedChanged);
            this.uiPanelObjectFilter.Id = new System.Guid("9321eb7b-e63b-4247-a3e1-f07d3b0e1870");
            this.uiPanelManager.Panels.Add(this.uiPanelObjectFilter);
            this.uiPanelBottom.Id = new System.Guid("e302e58a-70b2-4772-9bfa-9a3c9bfa66dc");
            this.uiPanelBottom.StaticGroup = true;
            this.uiPanelChildren.Id = new System.Guid("9d7492f1-0dfa-42fd-a057-b252b863817c");
            this.uiPanelBottom.Panels.Add(this.uiPanelChildren);
            this.uiPanelParents.Id = new System.Guid("c1ce7ccd-17dc-4aae-9741-2053aec35975");
            this.uiPanelBottom.Panels.Add(this.uiPanelParents);
            this.uiPanelManager.Panels.Add(this.uiPanelBottom);
            this.uiPanelDependencies.Id = new System.Guid("6dbf86b1-4735-4c00-8012-1addaddc7067");
            this.uiPanelManager.Panels.Add(this.uiPanelDependencies);
            // 
            // Design Time Panel Info:
            // 
            this.uiPanelManager.BeginPanelInfo();
            this.uiPanelManager.AddDockPanelInfo(new System.Guid("9321eb7b-e63b-4247-a3e1-f07d3b0e1870"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(354, 466), true);
            this.uiPanelManager.AddDockPanelInfo(new System.Guid("e302e58a-70b2-4772-9bfa-9a3c9bfa66dc"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, true, new System.Drawing.Size(457, 200), true);
            this.uiPanelManager.AddDockPanelInfo(new System.Guid("9d7492f1-0dfa-42fd-a057-b252b863817c"), new System.Guid("e302e58a-70b2-4772-9bfa-9a3c9bfa66dc"), 196, true);
            this.uiPanelManager.AddDockPanelInfo(new System.Guid("c1ce7ccd-17dc-4aae-9741-2053aec35975"), new System.Guid("e302e58a-70b2-4772-9bfa-9a3c9bfa66dc"), 196, true);
            this.uiPanelManager.AddDockPanelInfo(new System.Guid("6dbf86b1-4735-4c00-8012-1addaddc7067"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(200, 266), true);
            this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("c9c0f862-adf2-4a9d-90d6-4934d3ba416f"), new System.Drawing.Point(470, 241), new System.Drawing.Size(200, 200), false);
            this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("5e03b2fb-123e-4913-87fd-b8d1f01633a8"), new System.Drawing.Point(251, 167), new System.Drawing.Size(200, 200), false);
            this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("9321eb7b-e63b-4247-a3e1-f07d3b0e1870"), new System.Drawing.Point(576, 142), new System.Drawing.Size(200, 200), false);
            this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("02f9fb24-10c3-4344-8b7f-1e74b6a24a99"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("e302e58a-70b2-4772-9bfa-9a3c9bfa66dc"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("9d7492f1-0dfa-42fd-a057-b252b863817c"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("c1ce7ccd-17dc-4aae-9741-2053aec35975"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("6dbf86b1-4735-4c00-8012-1addaddc7067"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager.EndPanelInfo();
            // 
            // uiPanelObjectFilter
            // 
            this.uiPanelObjectFilter.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelObjectFilter.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelObjectFilter.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelObjectFilter.BorderCaption = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelObjectFilter.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelObjectFilter.CaptionFormatStyle.BackColor = System.Drawing.Color.White;
            this.uiPanelObjectFilter.CaptionFormatStyle.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.uiPanelObjectFilter.CaptionFormatStyle.ForeColor = System.Drawing.Color.FromArgb(43, 87, 154);
            this.uiPanelObjectFilter.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelObjectFilter.FloatingLocation = new System.Drawing.Point(576, 142);
            this.uiPanelObjectFilter.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPanelObjectFilter.InnerContainer = this.uiPanelObjectFilterContainer;
            this.uiPanelObjectFilter.Location = new System.Drawing.Point(3, 3);
            this.uiPanelObjectFilter.MinimumSize = new System.Drawing.Size(350, 409);
            this.uiPanelObjectFilter.Name = "uiPanelObjectFilter";
            this.uiPanelObjectFilter.Size = new System.Drawing.Size(354, 466);
            this.uiPanelObjectFilter.TabIndex = 4;
            this.uiPanelObjectFilter.Text = "Object filter";
            // 
            // uiPanelObjectFilterContainer
            // 
            this.uiPanelObjectFilterContainer.Controls.Add(this.usrObjectFilter);
            this.uiPanelObjectFilterContainer.Location = new System.Drawing.Point(0, 27);
            this.uiPanelObjectFilterContainer.Name = "uiPanelObjectFilterContainer";
            this.uiPanelObjectFilterContainer.Size = new System.Drawing.Size(350, 439);
            this.uiPanelObjectFilterContainer.TabIndex = 0;
            // 
            // usrObjectFilter
            // 
            this.usrObjectFilter.BackColor = System.Drawing.Color.White;
            this.usrObjectFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrObjectFilter.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usrObjectFilter.Location = new System.Drawing.Point(0, 0);
            this.usrObjectFilter.Margin = new System.Windows.Forms.Padding(0);
            this.usrObjectFilter.MinimumSize = new System.Drawing.Size(350, 409);
            this.usrObjectFilter.Name = "usrObjectFilter";
            this.usrObjectFilter.Size = new System.Drawing.Size(350, 439);
            this.usrObjectFilter.TabIndex = 0;
            // 
            // uiPanelBottom
            // 
            this.uiPanelBottom.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelBottom.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelBottom.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
            this.uiPanelBottom.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.uiPanelBottom.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelBottom.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelBottom.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.uiPanelBottom.Location = new System.Drawing.Point(357, 269);
            this.uiPanelBottom.Name = "uiPanelBottom";
            this.uiPanelBottom.ShowOutlookNavigatorConfigureMenu = false;
            this.uiPanelBottom.Size = new System.Drawing.Size(457, 200);
            this.uiPanelBottom.TabIndex = 4;
            this.uiPanelBottom.Text = "Panel 0";
            // 
            // uiPanelChildren
            // 
            this.uiPanelChildren.InnerContainer = this.uiPanelChildrenContainer;
            this.uiPanelChildren.Location = new System.Drawing.Point(0, 4);
            this.uiPanelChildren.Name = "uiPanelChildren";
            this.uiPanelChildren.Size = new System.Drawing.Size(227, 196);
            this.uiPanelChildren.TabIndex = 4;
            this.uiPanelChildren.Text = "Children";
            // 
            // uiPanelChildrenContainer
            // 
            this.uiPanelChildrenContainer.Controls.Add(this.usrChildren);
            this.uiPanelChildrenContainer.Location = new System.Drawing.Point(1, 23);
            this.uiPanelChildrenContainer.Name = "uiPanelChildrenContainer";
            this.uiPanelChildrenContainer.Size = new System.Drawing.Size(225, 172);
            this.uiPanelChildrenContainer.TabIndex = 0;
            // 
            // usrChildren
            // 
            this.usrChildren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrChildren.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usrChildren.Location = new System.Drawing.Point(0, 0);
            this.usrChildren.Name = "usrChildren";
            this.usrChildren.Size = new System.Drawing.Size(225, 172);
            this.usrChildren.TabIndex = 0;
            // 
            // uiPanelParents
            // 
            this.uiPanelParents.InnerContainer = this.uiPanel0Container;
            this.uiPanelParents.Location = new System.Drawing.Point(231, 4);
            this.uiPanelParents.Name = "uiPanelParents";
            this.uiPanelParents.Size = new System.Drawing.Size(226, 196);
            this.uiPanelParents.TabIndex = 4;
            this.uiPanelParents.Text = "Parents";
            // 
            // uiPanel0Container
            // 
            this.uiPanel0Container.Controls.Add(this.usrParents);
            this.uiPanel0Container.Location = new System.Drawing.Point(1, 23);
            this.uiPanel0Container.Name = "uiPanel0Container";
            this.uiPanel0Container.Size = new System.Drawing.Size(224, 172);
            this.uiPanel0Container.TabIndex = 0;
            // 
            // usrParents
            // 
            this.usrParents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrParents.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usrParents.Location = new System.Drawing.Point(0, 0);
            this.usrParents.Name = "usrParents";
            this.usrParents.Size = new System.Drawing.Size(224, 172);
            this.usrParents.TabIndex = 0;
            // 
            // uiPanelDependencies
            // 
            this.uiPanelDependencies.InnerContainer = this.uiPanelDependenciesContainer;
            this.uiPanelDependencies.Location = new System.Drawing.Point(614, 3);
            this.uiPanelDependencies.Name = "uiPanelDependencies";
            this.uiPanelDependencies.Size = new System.Drawing.Size(200, 266);
            this.uiPanelDependencies.TabIndex = 4;
            this.uiPanelDependencies.Text = "Dependencies";
            // 
            // uiPanelDependenciesContainer
            // 
            this.uiPanelDependenciesContainer.Controls.Add(this.usrDependencies);
            this.uiPanelDependenciesContainer.Location = new System.Drawing.Point(5, 23);
            this.uiPanelDependenciesContainer.Name = "uiPanelDependenciesContainer";
            this.uiPanelDependenciesContainer.Size = new System.Drawing.Size(194, 242);
            this.uiPanelDependenciesContainer.TabIndex = 0;
            // 
            // usrDependencies
            // 
            this.usrDependencies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrDependencies.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usrDependencies.Location = new System.Drawing.Point(0, 0);
            this.usrDependencies.Name = "usrDependencies";
            this.usrDependencies.Size = new System.Drawing.Size(194, 242);
            this.usrDependencies.TabIndex = 0;
            // 
            // usrMainGrid
            // 
            this.usrMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrMainGrid.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usrMainGrid.GroupByObjectType = false;
            this.usrMainGrid.Location = new System.Drawing.Point(357, 3);
            this.usrMainGrid.Name = "usrMainGrid";
            this.usrMainGrid.Size = new System.Drawing.Size(257, 266);
            this.usrMainGrid.TabIndex = 5;
            // 
            // AxProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.usrMainGrid);
            this.Controls.Add(this.uiPanelDependencies);
            this.Controls.Add(this.uiPanelBottom);
            this.Controls.Add(this.uiPanelObjectFilter);
            this.Name = "AxProject";
            this.Size = new System.Drawing.Size(817, 472);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelObjectFilter)).EndInit();
            this.uiPanelObjectFilter.ResumeLayout(false);
            this.uiPanelObjectFilterContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelBottom)).EndInit();
            this.uiPanelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelChildren)).EndInit();
            this.uiPanelChildren.ResumeLayout(false);
            this.uiPanelChildrenContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelParents)).EndInit();
            this.uiPanelParents.ResumeLayout(false);
            this.uiPanel0Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelDependencies)).EndInit();
            this.uiPanelDependencies.ResumeLayout(false);
            this.uiPanelDependenciesContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager;
        private Janus.Windows.UI.Dock.UIPanel uiPanelObjectFilter;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelObjectFilterContainer;
        private Janus.Windows.UI.Dock.UIPanel uiPanelDependencies;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelDependenciesContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanelBottom;
        private Janus.Windows.UI.Dock.UIPanel uiPanelChildren;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelChildrenContainer;
        private Janus.Windows.UI.Dock.UIPanel uiPanelParents;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel0Container;
        private AxObjectFilter usrObjectFilter;
        private AxChildren usrChildren;
        private AxParents usrParents;
        private AxDependencies usrDependencies;
        private AxMainGrid usrMainGrid;
    }
}
