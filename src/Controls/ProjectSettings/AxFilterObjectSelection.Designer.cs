namespace SelsaRen.Clean.Controls.ProjectSettings
{
	partial class AxFilterObjectSelection
	{
		private System.ComponentModel.IContainer components;
		private Janus.Windows.EditControls.UIGroupBox gbxOtherFilter;
		private Janus.Windows.EditControls.UIGroupBox gbxCommonFilter;
		private Janus.Windows.EditControls.UIGroupBox gbxOther;
		private Janus.Windows.EditControls.UIGroupBox gbxCommon;
		private System.Windows.Forms.TableLayoutPanel tlpMain;

		private void InitializeComponent()
		{
			this.gbxOtherFilter = new Janus.Windows.EditControls.UIGroupBox();
			this.gbxCommonFilter = new Janus.Windows.EditControls.UIGroupBox();
			this.gbxOther = new Janus.Windows.EditControls.UIGroupBox();
			this.gbxCommon = new Janus.Windows.EditControls.UIGroupBox();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.gbxOtherFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxCommonFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxOther)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxCommon)).BeginInit();
			this.tlpMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxOtherFilter
			// 
			this.gbxOtherFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxOtherFilter.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxOtherFilter.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.gbxOtherFilter.Location = new System.Drawing.Point(291, 3);
			this.gbxOtherFilter.Name = "gbxOtherFilter";
			this.gbxOtherFilter.Size = new System.Drawing.Size(70, 20);
			this.gbxOtherFilter.TabIndex = 10;
			this.gbxOtherFilter.Text = "Use filter";
			// 
			// gbxCommonFilter
			// 
			this.gbxCommonFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxCommonFilter.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxCommonFilter.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.gbxCommonFilter.Location = new System.Drawing.Point(109, 3);
			this.gbxCommonFilter.Name = "gbxCommonFilter";
			this.gbxCommonFilter.Size = new System.Drawing.Size(70, 20);
			this.gbxCommonFilter.TabIndex = 9;
			this.gbxCommonFilter.Text = "Use filter";
			// 
			// gbxOther
			// 
			this.tlpMain.SetColumnSpan(this.gbxOther, 2);
			this.gbxOther.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxOther.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxOther.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.gbxOther.Location = new System.Drawing.Point(185, 3);
			this.gbxOther.Name = "gbxOther";
			this.gbxOther.Size = new System.Drawing.Size(100, 20);
			this.gbxOther.TabIndex = 8;
			this.gbxOther.Text = "Other types";
			// 
			// gbxCommon
			// 
			this.tlpMain.SetColumnSpan(this.gbxCommon, 2);
			this.gbxCommon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxCommon.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxCommon.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.gbxCommon.Location = new System.Drawing.Point(3, 3);
			this.gbxCommon.Name = "gbxCommon";
			this.gbxCommon.Size = new System.Drawing.Size(100, 20);
			this.gbxCommon.TabIndex = 7;
			this.gbxCommon.Text = "Common types";
			// 
			// tlpMain
			// 
			this.tlpMain.AutoSize = true;
			this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpMain.ColumnCount = 6;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.Controls.Add(this.gbxCommon, 0, 0);
			this.tlpMain.Controls.Add(this.gbxOtherFilter, 5, 0);
			this.tlpMain.Controls.Add(this.gbxCommonFilter, 2, 0);
			this.tlpMain.Controls.Add(this.gbxOther, 3, 0);
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 2;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.Size = new System.Drawing.Size(364, 26);
			this.tlpMain.TabIndex = 12;
			// 
			// AxFilterObjectSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tlpMain);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "AxFilterObjectSelection";
			this.Size = new System.Drawing.Size(367, 323);
			this.VisibleChanged += new System.EventHandler(this.AxFilterObjectSelection_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.gbxOtherFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxCommonFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxOther)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxCommon)).EndInit();
			this.tlpMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
