namespace SelsaRen.Clean.Forms
{
    partial class ReportOptionsForm
    {
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private Janus.Windows.EditControls.UICheckBox cbSelectedOnly;
        private Janus.Windows.EditControls.UICheckBox cbShowParents;
        private Janus.Windows.EditControls.UICheckBox cbShowChildren;
        private Janus.Windows.EditControls.UICheckBox cbCountFileRefs;
        private Janus.Windows.EditControls.UICheckBox cbCountDbRefs;
        private Janus.Windows.EditControls.UICheckBox cbCountParents;
        private Janus.Windows.EditControls.UICheckBox cbCountChildren;
        private Janus.Windows.EditControls.UICheckBox cbShowColumn;
        private Janus.Windows.EditControls.UICheckBox cbShowOwner;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tlpMainContainer;
        private System.Windows.Forms.Label lblSelectionOptions;
        private System.Windows.Forms.Label lblReportOptions;
        private System.Windows.Forms.Label lblCount;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cbSelectedOnly = new Janus.Windows.EditControls.UICheckBox();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbShowOwner = new Janus.Windows.EditControls.UICheckBox();
            this.cbShowColumn = new Janus.Windows.EditControls.UICheckBox();
            this.cbShowParents = new Janus.Windows.EditControls.UICheckBox();
            this.cbShowChildren = new Janus.Windows.EditControls.UICheckBox();
            this.cbCountFileRefs = new Janus.Windows.EditControls.UICheckBox();
            this.cbCountDbRefs = new Janus.Windows.EditControls.UICheckBox();
            this.cbCountParents = new Janus.Windows.EditControls.UICheckBox();
            this.cbCountChildren = new Janus.Windows.EditControls.UICheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMainContainer = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelectionOptions = new System.Windows.Forms.Label();
            this.lblReportOptions = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.usrBottomBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpMainContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // usrBottomBar
            // 
            this.usrBottomBar.Controls.Add(this.tableLayoutPanel1);
            this.usrBottomBar.Location = new System.Drawing.Point(1, 435);
            this.usrBottomBar.Size = new System.Drawing.Size(303, 41);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.btnCancel.Location = new System.Drawing.Point(205, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.btnOK.Location = new System.Drawing.Point(124, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cbSelectedOnly
            // 
            this.cbSelectedOnly.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbSelectedOnly.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "IncludeSelectedOnly", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbSelectedOnly.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.cbSelectedOnly.Location = new System.Drawing.Point(43, 57);
            this.cbSelectedOnly.Name = "cbSelectedOnly";
            this.cbSelectedOnly.ShowFocusRectangle = false;
            this.cbSelectedOnly.Size = new System.Drawing.Size(136, 18);
            this.cbSelectedOnly.TabIndex = 1;
            this.cbSelectedOnly.Text = "Checked objects only";
            this.cbSelectedOnly.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cbSelectedOnly.UseThemes = false;
            this.cbSelectedOnly.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(SelsaRen.Clean.Classes.Options.ReportOptions);
            // 
            // cbShowOwner
            // 
            this.cbShowOwner.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbShowOwner.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "ShowOwner", true));
            this.cbShowOwner.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.cbShowOwner.Location = new System.Drawing.Point(43, 203);
            this.cbShowOwner.Name = "cbShowOwner";
            this.cbShowOwner.ShowFocusRectangle = false;
            this.cbShowOwner.Size = new System.Drawing.Size(216, 18);
            this.cbShowOwner.TabIndex = 6;
            this.cbShowOwner.Text = "Owner";
            this.cbShowOwner.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cbShowOwner.UseThemes = false;
            this.cbShowOwner.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cbShowColumn
            // 
            this.cbShowColumn.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbShowColumn.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "ShowColumnLevelDependencies", true));
            this.cbShowColumn.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.cbShowColumn.Location = new System.Drawing.Point(43, 179);
            this.cbShowColumn.Name = "cbShowColumn";
            this.cbShowColumn.ShowFocusRectangle = false;
            this.cbShowColumn.Size = new System.Drawing.Size(216, 18);
            this.cbShowColumn.TabIndex = 5;
            this.cbShowColumn.Text = "Column level dependencies";
            this.cbShowColumn.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cbShowColumn.UseThemes = false;
            this.cbShowColumn.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cbShowParents
            // 
            this.cbShowParents.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbShowParents.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "ShowParents", true));
            this.cbShowParents.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.cbShowParents.Location = new System.Drawing.Point(43, 155);
            this.cbShowParents.Name = "cbShowParents";
            this.cbShowParents.ShowFocusRectangle = false;
            this.cbShowParents.Size = new System.Drawing.Size(136, 18);
            this.cbShowParents.TabIndex = 4;
            this.cbShowParents.Text = "Parents";
            this.cbShowParents.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cbShowParents.UseThemes = false;
            this.cbShowParents.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cbShowChildren
            // 
            this.cbShowChildren.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbShowChildren.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "ShowChildren", true));
            this.cbShowChildren.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.cbShowChildren.Location = new System.Drawing.Point(43, 131);
            this.cbShowChildren.Name = "cbShowChildren";
            this.cbShowChildren.ShowFocusRectangle = false;
            this.cbShowChildren.Size = new System.Drawing.Size(136, 18);
            this.cbShowChildren.TabIndex = 3;
            this.cbShowChildren.Text = "Children";
            this.cbShowChildren.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cbShowChildren.UseThemes = false;
            this.cbShowChildren.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cbCountFileRefs
            // 
            this.cbCountFileRefs.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbCountFileRefs.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "ShowCountFileRefs", true));
            this.cbCountFileRefs.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.cbCountFileRefs.Location = new System.Drawing.Point(43, 349);
            this.cbCountFileRefs.Name = "cbCountFileRefs";
            this.cbCountFileRefs.ShowFocusRectangle = false;
            this.cbCountFileRefs.Size = new System.Drawing.Size(160, 18);
            this.cbCountFileRefs.TabIndex = 11;
            this.cbCountFileRefs.Text = "File references";
            this.cbCountFileRefs.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cbCountFileRefs.UseThemes = false;
            this.cbCountFileRefs.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cbCountDbRefs
            // 
            this.cbCountDbRefs.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbCountDbRefs.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "ShowCountDbRefs", true));
            this.cbCountDbRefs.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.cbCountDbRefs.Location = new System.Drawing.Point(43, 325);
            this.cbCountDbRefs.Name = "cbCountDbRefs";
            this.cbCountDbRefs.ShowFocusRectangle = false;
            this.cbCountDbRefs.Size = new System.Drawing.Size(188, 18);
            this.cbCountDbRefs.TabIndex = 10;
            this.cbCountDbRefs.Text = "Database references";
            this.cbCountDbRefs.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cbCountDbRefs.UseThemes = false;
            this.cbCountDbRefs.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cbCountParents
            // 
            this.cbCountParents.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbCountParents.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "ShowCountParents", true));
            this.cbCountParents.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.cbCountParents.Location = new System.Drawing.Point(43, 301);
            this.cbCountParents.Name = "cbCountParents";
            this.cbCountParents.ShowFocusRectangle = false;
            this.cbCountParents.Size = new System.Drawing.Size(136, 18);
            this.cbCountParents.TabIndex = 9;
            this.cbCountParents.Text = "Parents";
            this.cbCountParents.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cbCountParents.UseThemes = false;
            this.cbCountParents.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cbCountChildren
            // 
            this.cbCountChildren.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbCountChildren.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "ShowCountChildren", true));
            this.cbCountChildren.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.cbCountChildren.Location = new System.Drawing.Point(43, 277);
            this.cbCountChildren.Name = "cbCountChildren";
            this.cbCountChildren.ShowFocusRectangle = false;
            this.cbCountChildren.Size = new System.Drawing.Size(136, 18);
            this.cbCountChildren.TabIndex = 8;
            this.cbCountChildren.Text = "Children";
            this.cbCountChildren.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cbCountChildren.UseThemes = false;
            this.cbCountChildren.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(283, 31);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // tlpMainContainer
            // 
            this.tlpMainContainer.ColumnCount = 3;
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainContainer.Controls.Add(this.cbCountFileRefs, 2, 17);
            this.tlpMainContainer.Controls.Add(this.cbShowOwner, 2, 10);
            this.tlpMainContainer.Controls.Add(this.cbCountDbRefs, 2, 16);
            this.tlpMainContainer.Controls.Add(this.cbSelectedOnly, 2, 3);
            this.tlpMainContainer.Controls.Add(this.cbCountParents, 2, 15);
            this.tlpMainContainer.Controls.Add(this.cbShowColumn, 2, 9);
            this.tlpMainContainer.Controls.Add(this.cbCountChildren, 2, 14);
            this.tlpMainContainer.Controls.Add(this.lblSelectionOptions, 1, 1);
            this.tlpMainContainer.Controls.Add(this.cbShowParents, 2, 8);
            this.tlpMainContainer.Controls.Add(this.lblReportOptions, 1, 5);
            this.tlpMainContainer.Controls.Add(this.cbShowChildren, 2, 7);
            this.tlpMainContainer.Controls.Add(this.lblCount, 1, 12);
            this.tlpMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainContainer.Location = new System.Drawing.Point(1, 48);
            this.tlpMainContainer.Name = "tlpMainContainer";
            this.tlpMainContainer.RowCount = 19;
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainContainer.Size = new System.Drawing.Size(303, 387);
            this.tlpMainContainer.TabIndex = 8;
            // 
            // lblSelectionOptions
            // 
            this.lblSelectionOptions.AutoSize = true;
            this.lblSelectionOptions.BackColor = System.Drawing.Color.Transparent;
            this.tlpMainContainer.SetColumnSpan(this.lblSelectionOptions, 2);
            this.lblSelectionOptions.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectionOptions.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lblSelectionOptions.Location = new System.Drawing.Point(20, 20);
            this.lblSelectionOptions.Margin = new System.Windows.Forms.Padding(0);
            this.lblSelectionOptions.Name = "lblSelectionOptions";
            this.lblSelectionOptions.Size = new System.Drawing.Size(73, 21);
            this.lblSelectionOptions.TabIndex = 0;
            this.lblSelectionOptions.Text = "Selection";
            // 
            // lblReportOptions
            // 
            this.lblReportOptions.AutoSize = true;
            this.lblReportOptions.BackColor = System.Drawing.Color.Transparent;
            this.tlpMainContainer.SetColumnSpan(this.lblReportOptions, 2);
            this.lblReportOptions.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportOptions.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lblReportOptions.Location = new System.Drawing.Point(20, 94);
            this.lblReportOptions.Margin = new System.Windows.Forms.Padding(0);
            this.lblReportOptions.Name = "lblReportOptions";
            this.lblReportOptions.Size = new System.Drawing.Size(49, 21);
            this.lblReportOptions.TabIndex = 2;
            this.lblReportOptions.Text = "Show";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.BackColor = System.Drawing.Color.Transparent;
            this.tlpMainContainer.SetColumnSpan(this.lblCount, 2);
            this.lblCount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lblCount.Location = new System.Drawing.Point(20, 240);
            this.lblCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(52, 21);
            this.lblCount.TabIndex = 7;
            this.lblCount.Text = "Count";
            // 
            // ReportOptionsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(305, 477);
            this.ControlBox = true;
            this.Controls.Add(this.tlpMainContainer);
            this.KeyPreview = true;
            this.Name = "ReportOptionsForm";
            this.ShowHelpButton = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ReportOptions";
            this.Closed += new System.EventHandler(this.ReportOptions_Closed);
            this.Load += new System.EventHandler(this.ReportOptions_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReportOptions_KeyDown);
            this.Controls.SetChildIndex(this.usrBottomBar, 0);
            this.Controls.SetChildIndex(this.tlpMainContainer, 0);
            this.usrBottomBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tlpMainContainer.ResumeLayout(false);
            this.tlpMainContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
