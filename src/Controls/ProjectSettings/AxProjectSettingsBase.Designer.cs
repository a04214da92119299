namespace SelsaRen.Clean.Controls.ProjectSettings
{
    partial class AxProjectSettingsBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager1;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand Mydefaults;
        private Janus.Windows.UI.CommandBars.UICommand SelsaRenDefaults;
        private Janus.Windows.UI.CommandBars.UIContextMenu cmnDefaults;
        private Janus.Windows.UI.CommandBars.UICommand Mydefaults1;
        private Janus.Windows.UI.CommandBars.UICommand SelsaRenDefaults1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private System.Windows.Forms.TableLayoutPanel tlpDefaults;
        private Janus.Windows.EditControls.UIGroupBox gbxDefaults;
        private SelsaRen.Common.Metro.AxMetroButton btnApexDefaults;
        private SelsaRen.Common.Metro.AxMetroButton btnMyDefaults;
        private SelsaRen.Common.Metro.AxMetroButton btnSaveAsMyDefaults;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxProjectSettingsBase));
            this.tlpDefaults = new System.Windows.Forms.TableLayoutPanel();
            this.btnApexDefaults = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnMyDefaults = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnSaveAsMyDefaults = new SelsaRen.Common.Metro.AxMetroButton();
            this.cmnDefaults = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.uiCommandManager1 = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.Mydefaults = new Janus.Windows.UI.CommandBars.UICommand("Mydefaults");
            this.SelsaRenDefaults = new Janus.Windows.UI.CommandBars.UICommand("SelsaRenDefaults");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.Mydefaults1 = new Janus.Windows.UI.CommandBars.UICommand("Mydefaults");
            this.SelsaRenDefaults1 = new Janus.Windows.UI.CommandBars.UICommand("SelsaRenDefaults");
            this.gbxDefaults = new Janus.Windows.EditControls.UIGroupBox();
            this.tlpDefaults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmnDefaults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxDefaults)).BeginInit();
            this.gbxDefaults.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpDefaults
            // 
            this.tlpDefaults.AutoSize = true;
            this.tlpDefaults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpDefaults.ColumnCount = 4;
            this.tlpDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDefaults.Controls.Add(this.btnApexDefaults, 0, 0);
            this.tlpDefaults.Controls.Add(this.btnMyDefaults, 1, 0);
            this.tlpDefaults.Controls.Add(this.btnSaveAsMyDefaults, 3, 0);
            this.tlpDefaults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDefaults.Location = new System.Drawing.Point(0, 0);
            this.tlpDefaults.Margin = new System.Windows.Forms.Padding(0);
            this.tlpDefaults.Name = "tlpDefaults";
            this.tlpDefaults.RowCount = 1;
            this.tlpDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDefaults.Size = new System.Drawing.Size(455, 33);
            this.tlpDefaults.TabIndex = 3;
            // 
            // btnApexDefaults
            // 
            this.btnApexDefaults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnApexDefaults.BackColor = System.Drawing.Color.Transparent;
            this.btnApexDefaults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApexDefaults.Location = new System.Drawing.Point(0, 0);
            this.btnApexDefaults.Name = "btnApexDefaults";
            this.btnApexDefaults.ShowImage = true;
            this.btnApexDefaults.Size = new System.Drawing.Size(155, 36);
            this.btnApexDefaults.TabIndex = 3;
            this.btnApexDefaults.Tag = "SelsaRenDefaults";
            this.btnApexDefaults.Text = "SelsaRen defaults";
            this.btnApexDefaults.TitleImage = ((System.Drawing.Image)(resources.GetObject("btnApexDefaults.TitleImage")));
            this.btnApexDefaults.ToolTip = null;
            this.btnApexDefaults.Click += new System.EventHandler(this.btnApexDefaults_Click);
            // 
            // btnMyDefaults
            // 
            this.btnMyDefaults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMyDefaults.BackColor = System.Drawing.Color.Transparent;
            this.btnMyDefaults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMyDefaults.Location = new System.Drawing.Point(155, 0);
            this.btnMyDefaults.Name = "btnMyDefaults";
            this.btnMyDefaults.ShowImage = true;
            this.btnMyDefaults.Size = new System.Drawing.Size(125, 36);
            this.btnMyDefaults.TabIndex = 4;
            this.btnMyDefaults.Tag = "MyDefaults";
            this.btnMyDefaults.Text = "My defaults";
            this.btnMyDefaults.TitleImage = ((System.Drawing.Image)(resources.GetObject("btnMyDefaults.TitleImage")));
            this.btnMyDefaults.ToolTip = null;
            this.btnMyDefaults.Click += new System.EventHandler(this.btnApexDefaults_Click);
            // 
            // btnSaveAsMyDefaults
            // 
            this.btnSaveAsMyDefaults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSaveAsMyDefaults.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveAsMyDefaults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveAsMyDefaults.Location = new System.Drawing.Point(289, 0);
            this.btnSaveAsMyDefaults.Name = "btnSaveAsMyDefaults";
            this.btnSaveAsMyDefaults.ShowImage = true;
            this.btnSaveAsMyDefaults.Size = new System.Drawing.Size(166, 36);
            this.btnSaveAsMyDefaults.TabIndex = 5;
            this.btnSaveAsMyDefaults.Tag = "SaveAsMyDefaults";
            this.btnSaveAsMyDefaults.Text = "Save as my defaults";
            this.btnSaveAsMyDefaults.TitleImage = ((System.Drawing.Image)(resources.GetObject("btnSaveAsMyDefaults.TitleImage")));
            this.btnSaveAsMyDefaults.ToolTip = null;
            this.btnSaveAsMyDefaults.Click += new System.EventHandler(this.btnApexDefaults_Click);
            // 
            // cmnDefaults
            // 
            this.cmnDefaults.CommandManager = this.uiCommandManager1;
            this.cmnDefaults.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Mydefaults1,
            this.SelsaRenDefaults1});
            this.cmnDefaults.Key = "cmnDefaults";
            this.cmnDefaults.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
            this.cmnDefaults.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uiCommandManager1
            // 
            this.uiCommandManager1.BottomRebar = this.BottomRebar1;
            this.uiCommandManager1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Mydefaults,
            this.SelsaRenDefaults});
            this.uiCommandManager1.ContainerControl = this;
            this.uiCommandManager1.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.cmnDefaults});
            this.uiCommandManager1.Id = new System.Guid("69a545ab-7d92-46bb-9c3d-aabb7f65c33b");
            this.uiCommandManager1.LeftRebar = this.LeftRebar1;
            this.uiCommandManager1.RightRebar = this.RightRebar1;
            this.uiCommandManager1.TopRebar = this.TopRebar1;
            this.uiCommandManager1.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandManager1_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager1;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // Mydefaults
            // 
            this.Mydefaults.Key = "Mydefaults";
            this.Mydefaults.Name = "Mydefaults";
            this.Mydefaults.Text = "My defaults";
            // 
            // SelsaRenDefaults
            // 
            this.SelsaRenDefaults.Key = "SelsaRenDefaults";
            this.SelsaRenDefaults.Name = "SelsaRenDefaults";
            this.SelsaRenDefaults.Text = "SelsaRen defaults";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager1;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager1;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager1;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(455, 0);
            // 
            // Mydefaults1
            // 
            this.Mydefaults1.DefaultItem = Janus.Windows.UI.InheritableBoolean.True;
            this.Mydefaults1.Key = "Mydefaults";
            this.Mydefaults1.Name = "Mydefaults1";
            // 
            // SelsaRenDefaults1
            // 
            this.SelsaRenDefaults1.Key = "SelsaRenDefaults";
            this.SelsaRenDefaults1.Name = "SelsaRenDefaults1";
            // 
            // gbxDefaults
            // 
            this.gbxDefaults.Controls.Add(this.tlpDefaults);
            this.gbxDefaults.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxDefaults.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.gbxDefaults.Location = new System.Drawing.Point(0, 299);
            this.gbxDefaults.Margin = new System.Windows.Forms.Padding(0);
            this.gbxDefaults.Name = "gbxDefaults";
            this.gbxDefaults.Size = new System.Drawing.Size(455, 33);
            this.gbxDefaults.TabIndex = 1;
            this.gbxDefaults.Visible = false;
            // 
            // AxProjectSettingsBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gbxDefaults);
            this.Controls.Add(this.TopRebar1);
            this.Name = "AxProjectSettingsBase";
            this.Size = new System.Drawing.Size(455, 332);
            this.tlpDefaults.ResumeLayout(false);
            this.tlpDefaults.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmnDefaults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxDefaults)).EndInit();
            this.gbxDefaults.ResumeLayout(false);
            this.gbxDefaults.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
