/*
 * Shows a vertical button bar beside a tab control that holds five pages: Login, External
 * Databases, Options, Files and Object filter. The designer code builds this layout and wires the
 * bar's item clicks to the handler. ControlInitialize must be called after construction; until
 * then the bar has no buttons. Each button stores its tab page in Tag, and clicking a button
 * selects that page.
 */
using Janus.Windows.ButtonBar;
using Janus.Windows.UI.Tab;
using System;
using System.Windows.Forms;

namespace SelsaRen.Clean.Controls.ProjectSettings
{
    public class AxProjectSettings : UserControl
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ButtonBar buttonBar;
        private UITab tabProjectSettings;
        private UITabPage uiLogin;
        private AxProjectLogin axProjectLogin;
        private UITabPage uiExternalDatabase;
        private AxProjectExternalDatabase axProjectExternalDatabase;
        private UITabPage uiOptions;
        private AxProjectOptions axProjectOptions;
        private UITabPage uiFiles;
        private AxProjectFiles axProjectFiles;
        private UITabPage uiObjectFilter;
        private AxObjectFilter axObjectFilter1;

        public AxProjectSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the navigation buttons from the tab pages that exist at the time of the call.
        /// </summary>
        public void ControlInitialize()
        {
            InitButtonBar();
        }

        private void btnBarProjectSettings_ItemClick(object sender, ItemEventArgs e)
        {
            // Items whose Tag is not a tab page are ignored, so clicking them changes nothing.
            if (e.Item.Tag is UITabPage)
            {
                ((UITabPage)e.Item.Tag).Selected = true;
            }
        }

        private void InitButtonBar()
        {
            ButtonBarGroup barGroup = new ButtonBarGroup("Tab navigation");
            barGroup.View = Janus.Windows.ButtonBar.ButtonBarView.LargeIcons;
            buttonBar.Groups.Add(barGroup);
            buttonBar.GroupsBackgroundFormatStyle.BackColor = System.Drawing.Color.White;

            // Buttons follow TabPages order, and only visible pages get one. A hidden page cannot
            // be reached from the bar.
            foreach (UITabPage tabPage in tabProjectSettings.TabPages)
            {
                if (tabPage.TabVisible)
                {
                    ButtonBarItem item = new ButtonBarItem(tabPage.Text);
                    item.TextAlignment = Alignment.Center;
                    item.Tag = tabPage;
                    buttonBar.Groups[0].Items.Add(item);
                }
            }

            // Needs at least one visible page, because this line selects Items[0] of the new
            // group.
            buttonBar.SelectedItem = buttonBar.Groups[0].Items[0];
        }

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
        /// Column 0 auto-sizes to the button bar, and column 1 takes the remaining 100% width for
        /// the tabs.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonBar = new Janus.Windows.ButtonBar.ButtonBar();
            this.tabProjectSettings = new Janus.Windows.UI.Tab.UITab();
            this.uiLogin = new Janus.Windows.UI.Tab.UITabPage();
            this.axProjectLogin = new SelsaRen.Clean.Controls.ProjectSettings.AxProjectLogin();
            this.uiExternalDatabase = new Janus.Windows.UI.Tab.UITabPage();
            this.axProjectExternalDatabase = new SelsaRen.Clean.Controls.ProjectSettings.AxProjectExternalDatabase();
            this.uiOptions = new Janus.Windows.UI.Tab.UITabPage();
            this.axProjectOptions = new SelsaRen.Clean.Controls.ProjectSettings.AxProjectOptions();
            this.uiFiles = new Janus.Windows.UI.Tab.UITabPage();
            this.axProjectFiles = new SelsaRen.Clean.Controls.ProjectSettings.AxProjectFiles();
            this.uiObjectFilter = new Janus.Windows.UI.Tab.UITabPage();
            this.axObjectFilter1 = new SelsaRen.Clean.Controls.ProjectSettings.AxObjectFilter();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabProjectSettings)).BeginInit();
            this.tabProjectSettings.SuspendLayout();
            this.uiLogin.SuspendLayout();
            this.uiExternalDatabase.SuspendLayout();
            this.uiOptions.SuspendLayout();
            this.uiFiles.SuspendLayout();
            this.uiObjectFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonBar, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabProjectSettings, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(848, 517);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonBar
            // 
            this.buttonBar.BackColor = System.Drawing.Color.White;
            this.buttonBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonBar.DragMode = ((Janus.Windows.ButtonBar.DragMode)((Janus.Windows.ButtonBar.DragMode.Group | Janus.Windows.ButtonBar.DragMode.Item)));
            this.buttonBar.GroupsStateStyles.DisabledFormatStyle.ForeColor = System.Drawing.SystemColors.GrayText;
            this.buttonBar.HeaderGroupVisible = false;
            this.buttonBar.ItemsStateStyles.DisabledFormatStyle.ForeColor = System.Drawing.SystemColors.GrayText;
            this.buttonBar.ItemsStateStyles.FormatStyle.ForeColor = System.Drawing.Color.Black;
            this.buttonBar.ItemsStateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.buttonBar.ItemsStateStyles.PressedFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.buttonBar.ItemsStateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.buttonBar.Location = new System.Drawing.Point(3, 3);
            this.buttonBar.Name = "buttonBar";
            this.buttonBar.SelectionArea = Janus.Windows.ButtonBar.SelectionArea.Group;
            this.buttonBar.Size = new System.Drawing.Size(165, 511);
            this.buttonBar.SmallImageSize = new System.Drawing.Size(1, 20);
            this.buttonBar.TabIndex = 0;
            this.buttonBar.Text = "buttonBar1";
            this.buttonBar.ThemedAreas = ((Janus.Windows.ButtonBar.ThemedArea)((Janus.Windows.ButtonBar.ThemedArea.All & ~Janus.Windows.ButtonBar.ThemedArea.Background)));
            this.buttonBar.VisualStyle = Janus.Windows.ButtonBar.VisualStyle.Office2007;
            this.buttonBar.VisualStyleAreas.BackgroundStyle = Janus.Windows.ButtonBar.VisualStyle.Windows7;
            this.buttonBar.VisualStyleAreas.GroupsStyle = Janus.Windows.ButtonBar.VisualStyle.Windows7;
            this.buttonBar.VisualStyleAreas.ItemsStyle = Janus.Windows.ButtonBar.VisualStyle.Office2007;
            this.buttonBar.ItemClick += new Janus.Windows.ButtonBar.ItemEventHandler(this.btnBarProjectSettings_ItemClick);
            // 
            // tabProjectSettings
            // 
            this.tabProjectSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProjectSettings.Location = new System.Drawing.Point(174, 3);
            this.tabProjectSettings.Name = "tabProjectSettings";
            this.tabProjectSettings.Size = new System.Drawing.Size(671, 511);
            this.tabProjectSettings.TabIndex = 1;
            this.tabProjectSettings.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uiLogin,
            this.uiExternalDatabase,
            this.uiOptions,
            this.uiFiles,
            this.uiObjectFilter});
            this.tabProjectSettings.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2007;
            // 
            // uiLogin
            // 
            this.uiLogin.Controls.Add(this.axProjectLogin);
            this.uiLogin.Location = new System.Drawing.Point(1, 21);
            this.uiLogin.Name = "uiLogin";
            this.uiLogin.Size = new System.Drawing.Size(669, 489);
            this.uiLogin.TabStop = true;
            this.uiLogin.Text = "Login";
            // 
            // axProjectLogin
            // 
            this.axProjectLogin.BackColor = System.Drawing.Color.White;
            this.axProjectLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axProjectLogin.HeaderDescription = null;
            this.axProjectLogin.HeaderText = null;
            this.axProjectLogin.Location = new System.Drawing.Point(0, 0);
            this.axProjectLogin.Name = "axProjectLogin";
            this.axProjectLogin.ShowDefaults = false;
            this.axProjectLogin.Size = new System.Drawing.Size(669, 489);
            this.axProjectLogin.TabIndex = 0;
            // 
            // uiExternalDatabase
            // 
            this.uiExternalDatabase.Controls.Add(this.axProjectExternalDatabase);
            this.uiExternalDatabase.Location = new System.Drawing.Point(1, 21);
            this.uiExternalDatabase.Name = "uiExternalDatabase";
            this.uiExternalDatabase.Size = new System.Drawing.Size(669, 489);
            this.uiExternalDatabase.TabStop = true;
            this.uiExternalDatabase.Text = "External Databases";
            // 
            // axProjectExternalDatabase
            // 
            this.axProjectExternalDatabase.BackColor = System.Drawing.Color.White;
            this.axProjectExternalDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axProjectExternalDatabase.HeaderDescription = null;
            this.axProjectExternalDatabase.HeaderText = null;
            this.axProjectExternalDatabase.Location = new System.Drawing.Point(0, 0);
            this.axProjectExternalDatabase.Name = "axProjectExternalDatabase";
            this.axProjectExternalDatabase.ShowDefaults = false;
            this.axProjectExternalDatabase.Size = new System.Drawing.Size(669, 489);
            this.axProjectExternalDatabase.TabIndex = 0;
            // 
            // uiOptions
            // 
            this.uiOptions.Controls.Add(this.axProjectOptions);
            this.uiOptions.Location = new System.Drawing.Point(1, 21);
            this.uiOptions.Name = "uiOptions";
            this.uiOptions.Size = new System.Drawing.Size(669, 489);
            this.uiOptions.TabStop = true;
            this.uiOptions.Text = "Options";
            // 
            // axProjectOptions
            // 
            this.axProjectOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.axProjectOptions.BackColor = System.Drawing.Color.White;
            this.axProjectOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axProjectOptions.HeaderDescription = null;
            this.axProjectOptions.HeaderText = null;
            this.axProjectOptions.Location = new System.Drawing.Point(0, 0);
            this.axProjectOptions.Name = "axProjectOptions";
            this.axProjectOptions.ShowDefaults = false;
            this.axProjectOptions.Size = new System.Drawing.Size(669, 489);
            this.axProjectOptions.TabIndex = 0;
            // 
            // uiFiles
            // 
            this.uiFiles.Controls.Add(this.axProjectFiles);
            this.uiFiles.Location = new System.Drawing.Point(1, 21);
            this.uiFiles.Name = "uiFiles";
            this.uiFiles.Size = new System.Drawing.Size(669, 489);
            this.uiFiles.TabStop = true;
            this.uiFiles.Text = "Files";
            // 
            // axProjectFiles
            // 
            this.axProjectFiles.BackColor = System.Drawing.Color.White;
            this.axProjectFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axProjectFiles.HeaderDescription = null;
            this.axProjectFiles.HeaderText = null;
            this.axProjectFiles.Location = new System.Drawing.Point(0, 0);
            this.axProjectFiles.Name = "axProjectFiles";
            this.axProjectFiles.ShowDefaults = false;
            this.axProjectFiles.Size = new System.Drawing.Size(669, 489);
            this.axProjectFiles.TabIndex = 0;
            // 
            // uiObjectFilter
            // 
            this.uiObjectFilter.Controls.Add(this.axObjectFilter1);
            this.uiObjectFilter.Location = new System.Drawing.Point(1, 21);
            this.uiObjectFilter.Name = "uiObjectFilter";
            this.uiObjectFilter.Size = new System.Drawing.Size(669, 489);
            this.uiObjectFilter.TabStop = true;
            this.uiObjectFilter.Text = "Object filter";
            // 
            // axObjectFilter1
            // 
            this.axObjectFilter1.BackColor = System.Drawing.Color.White;
            this.axObjectFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axObjectFilter1.HeaderDescription = null;
            this.axObjectFilter1.HeaderText = null;
            this.axObjectFilter1.Location = new System.Drawing.Point(0, 0);
            this.axObjectFilter1.Name = "axObjectFilter1";
            this.axObjectFilter1.ShowDefaults = false;
            this.axObjectFilter1.Size = new System.Drawing.Size(669, 489);
            this.axObjectFilter1.TabIndex = 0;
            // 
            // AxProjectSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AXProjectSettings";
            this.Size = new System.Drawing.Size(848, 517);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabProjectSettings)).EndInit();
            this.tabProjectSettings.ResumeLayout(false);
            this.uiLogin.ResumeLayout(false);
            this.uiExternalDatabase.ResumeLayout(false);
            this.uiOptions.ResumeLayout(false);
            this.uiFiles.ResumeLayout(false);
            this.uiObjectFilter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}
