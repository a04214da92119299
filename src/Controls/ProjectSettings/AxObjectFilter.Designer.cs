namespace SelsaRen.Clean.Controls.ProjectSettings
{
    public partial class AxObjectFilter
    {
    	private System.ComponentModel.IContainer components = null;
    	System.Windows.Forms.TreeView tvFilter;
    	System.Windows.Forms.ImageList filterImageList;
    	System.Windows.Forms.Panel pnlFilterPanel;
    	System.Windows.Forms.TableLayoutPanel tlpWarning;
    	System.Windows.Forms.PictureBox pbWarning;
    	System.Windows.Forms.Label lblWarning;
    	System.Windows.Forms.TableLayoutPanel tlpMainContainer;
    	System.Windows.Forms.TableLayoutPanel tlpVertical;
    	System.Windows.Forms.TableLayoutPanel tlpPanelContainer;
    	AxBitwiseControl axBitwiseControl;
    	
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
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxObjectFilter));
        	this.tvFilter = new System.Windows.Forms.TreeView();
        	this.filterImageList = new System.Windows.Forms.ImageList(this.components);
        	this.pnlFilterPanel = new System.Windows.Forms.Panel();
        	this.tlpWarning = new System.Windows.Forms.TableLayoutPanel();
        	this.pbWarning = new System.Windows.Forms.PictureBox();
        	this.lblWarning = new System.Windows.Forms.Label();
        	this.tlpMainContainer = new System.Windows.Forms.TableLayoutPanel();
        	this.tlpVertical = new System.Windows.Forms.TableLayoutPanel();
        	this.tlpPanelContainer = new System.Windows.Forms.TableLayoutPanel();
        	this.axBitwiseControl = new SelsaRen.Clean.Controls.ProjectSettings.AxBitwiseControl();
        	this.tlpWarning.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
        	this.tlpMainContainer.SuspendLayout();
        	this.tlpVertical.SuspendLayout();
        	this.tlpPanelContainer.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// tvFilter
        	// 
        	this.tvFilter.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tvFilter.ImageIndex = 0;
        	this.tvFilter.ImageList = this.filterImageList;
        	this.tvFilter.Indent = 15;
        	this.tvFilter.Location = new System.Drawing.Point(3, 3);
        	this.tvFilter.Name = "tvFilter";
        	this.tvFilter.SelectedImageIndex = 0;
        	this.tvFilter.ShowPlusMinus = false;
        	this.tvFilter.Size = new System.Drawing.Size(170, 413);
        	this.tvFilter.TabIndex = 11;
        	this.tvFilter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFilter_AfterSelect);
        	// 
        	// filterImageList
        	// 
        	this.filterImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
        	this.filterImageList.ImageSize = new System.Drawing.Size(16, 16);
        	this.filterImageList.TransparentColor = System.Drawing.Color.Transparent;
        	// 
        	// pnlFilterPanel
        	// 
        	this.pnlFilterPanel.AutoScroll = true;
        	this.pnlFilterPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        	this.pnlFilterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.pnlFilterPanel.Location = new System.Drawing.Point(3, 3);
        	this.pnlFilterPanel.Name = "pnlFilterPanel";
        	this.pnlFilterPanel.Size = new System.Drawing.Size(490, 413);
        	this.pnlFilterPanel.TabIndex = 12;
        	// 
        	// tlpWarning
        	// 
        	this.tlpWarning.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        	this.tlpWarning.ColumnCount = 2;
        	this.tlpWarning.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        	this.tlpWarning.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        	this.tlpWarning.Controls.Add(this.pbWarning, 0, 0);
        	this.tlpWarning.Controls.Add(this.lblWarning, 1, 0);
        	this.tlpWarning.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tlpWarning.Location = new System.Drawing.Point(12, 442);
        	this.tlpWarning.Name = "tlpWarning";
        	this.tlpWarning.RowCount = 1;
        	this.tlpWarning.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tlpWarning.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
        	this.tlpWarning.Size = new System.Drawing.Size(763, 34);
        	this.tlpWarning.TabIndex = 0;
        	// 
        	// pbWarning
        	// 
        	this.pbWarning.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbWarning.ErrorImage")));
        	this.pbWarning.Image = ((System.Drawing.Image)(resources.GetObject("pbWarning.Image")));
        	this.pbWarning.Location = new System.Drawing.Point(3, 3);
        	this.pbWarning.Name = "pbWarning";
        	this.pbWarning.Size = new System.Drawing.Size(16, 16);
        	this.pbWarning.TabIndex = 1;
        	this.pbWarning.TabStop = false;
        	// 
        	// lblWarning
        	// 
        	this.lblWarning.AutoSize = true;
        	this.lblWarning.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.lblWarning.Location = new System.Drawing.Point(25, 0);
        	this.lblWarning.Name = "lblWarning";
        	this.lblWarning.Size = new System.Drawing.Size(735, 34);
        	this.lblWarning.TabIndex = 0;
        	this.lblWarning.Text = "Object filter warning";
        	this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// tlpMainContainer
        	// 
        	this.tlpMainContainer.ColumnCount = 2;
        	this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
        	this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tlpMainContainer.Controls.Add(this.tlpWarning, 1, 2);
        	this.tlpMainContainer.Controls.Add(this.tlpVertical, 1, 1);
        	this.tlpMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tlpMainContainer.Location = new System.Drawing.Point(0, 0);
        	this.tlpMainContainer.Margin = new System.Windows.Forms.Padding(0);
        	this.tlpMainContainer.Name = "tlpMainContainer";
        	this.tlpMainContainer.RowCount = 3;
        	this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        	this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
        	this.tlpMainContainer.Size = new System.Drawing.Size(778, 479);
        	this.tlpMainContainer.TabIndex = 13;
        	// 
        	// tlpVertical
        	// 
        	this.tlpVertical.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        	this.tlpVertical.ColumnCount = 2;
        	this.tlpVertical.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        	this.tlpVertical.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        	this.tlpVertical.Controls.Add(this.tlpPanelContainer, 1, 0);
        	this.tlpVertical.Controls.Add(this.tvFilter, 0, 0);
        	this.tlpVertical.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tlpVertical.Location = new System.Drawing.Point(9, 20);
        	this.tlpVertical.Margin = new System.Windows.Forms.Padding(0);
        	this.tlpVertical.Name = "tlpVertical";
        	this.tlpVertical.RowCount = 1;
        	this.tlpVertical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tlpVertical.Size = new System.Drawing.Size(769, 419);
        	this.tlpVertical.TabIndex = 1;
        	// 
        	// tlpPanelContainer
        	// 
        	this.tlpPanelContainer.ColumnCount = 2;
        	this.tlpPanelContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        	this.tlpPanelContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        	this.tlpPanelContainer.Controls.Add(this.pnlFilterPanel, 0, 0);
        	this.tlpPanelContainer.Controls.Add(this.axBitwiseControl, 1, 0);
        	this.tlpPanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tlpPanelContainer.Location = new System.Drawing.Point(176, 0);
        	this.tlpPanelContainer.Margin = new System.Windows.Forms.Padding(0);
        	this.tlpPanelContainer.Name = "tlpPanelContainer";
        	this.tlpPanelContainer.RowCount = 1;
        	this.tlpPanelContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tlpPanelContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 427F));
        	this.tlpPanelContainer.Size = new System.Drawing.Size(593, 419);
        	this.tlpPanelContainer.TabIndex = 0;
        	// 
        	// axBitwiseControl
        	// 
        	this.axBitwiseControl.BackColor = System.Drawing.Color.White;
        	this.axBitwiseControl.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.axBitwiseControl.Location = new System.Drawing.Point(496, 0);
        	this.axBitwiseControl.Margin = new System.Windows.Forms.Padding(0);
        	this.axBitwiseControl.Name = "axBitwiseControl";
        	this.axBitwiseControl.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
        	this.axBitwiseControl.Size = new System.Drawing.Size(97, 419);
        	this.axBitwiseControl.TabIndex = 13;
        	// 
        	// AxObjectFilter
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.Controls.Add(this.tlpMainContainer);
        	this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
        	this.Name = "AxObjectFilter";
        	this.ShowDefaults = true;
        	this.Size = new System.Drawing.Size(778, 510);
        	this.Controls.SetChildIndex(this.tlpMainContainer, 0);
        	this.tlpWarning.ResumeLayout(false);
        	this.tlpWarning.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
        	this.tlpMainContainer.ResumeLayout(false);
        	this.tlpVertical.ResumeLayout(false);
        	this.tlpPanelContainer.ResumeLayout(false);
        	this.ResumeLayout(false);
        }

        #endregion
    }
}
