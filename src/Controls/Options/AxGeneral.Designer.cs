using SelsaRen.Common.Metro;

namespace SelsaRen.Clean.Controls.Options
{
    partial class AxGeneral
    {
        private System.ComponentModel.IContainer components;
        internal Janus.Windows.GridEX.EditControls.EditBox edtIntermediary;
        private Janus.Windows.EditControls.UICheckBox cbHighlight;
        private Janus.Windows.EditControls.UICheckBox cbShowBlankCell;
        private ToolTipControl tipShowBlank;
        private ToolTipControl tipHighlight;
        private System.Windows.Forms.Label lblAuthor;
        private Janus.Windows.GridEX.EditControls.EditBox txtAuthor;
        private ToolTipControl tipScriptHeader;
        private System.Windows.Forms.TableLayoutPanel tlpBlankCellContainer;
        private System.Windows.Forms.TableLayoutPanel tlpHighlightContainer;
        private System.Windows.Forms.TableLayoutPanel tlpAuthor;
        private System.Windows.Forms.Label lblUserInterface;
        private System.Windows.Forms.Label lblScriptHeader;
        private System.Windows.Forms.TableLayoutPanel tlpMainContainer;
        private System.Windows.Forms.TableLayoutPanel tlpLegal;
        private Janus.Windows.GridEX.EditControls.EditBox txtLegal;
        private System.Windows.Forms.Label lblLegal;
        private System.Windows.Forms.TableLayoutPanel tlpScriptHeader;
        private System.Windows.Forms.BindingSource m_mainBindingSource = new System.Windows.Forms.BindingSource();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlpBlankCellContainer = new System.Windows.Forms.TableLayoutPanel();
            this.cbShowBlankCell = new Janus.Windows.EditControls.UICheckBox();
            this.tlpHighlightContainer = new System.Windows.Forms.TableLayoutPanel();
            this.cbHighlight = new Janus.Windows.EditControls.UICheckBox();
            this.lblUserInterface = new System.Windows.Forms.Label();
            this.lblScriptHeader = new System.Windows.Forms.Label();
            this.edtIntermediary = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tlpAuthor = new System.Windows.Forms.TableLayoutPanel();
            this.txtAuthor = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.tlpMainContainer = new System.Windows.Forms.TableLayoutPanel();
            this.tlpLegal = new System.Windows.Forms.TableLayoutPanel();
            this.txtLegal = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lblLegal = new System.Windows.Forms.Label();
            this.tlpScriptHeader = new System.Windows.Forms.TableLayoutPanel();
            this.tipShowBlank = new ToolTipControl();
            this.tipHighlight = new ToolTipControl();
            this.tipScriptHeader = new ToolTipControl();
            this.tlpBlankCellContainer.SuspendLayout();
            this.tlpHighlightContainer.SuspendLayout();
            this.tlpAuthor.SuspendLayout();
            this.tlpMainContainer.SuspendLayout();
            this.tlpLegal.SuspendLayout();
            this.tlpScriptHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBlankCellContainer
            // 
            this.tlpBlankCellContainer.AutoSize = true;
            this.tlpBlankCellContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpBlankCellContainer.ColumnCount = 3;
            this.tlpBlankCellContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBlankCellContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpBlankCellContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 322F));
            this.tlpBlankCellContainer.Controls.Add(this.cbShowBlankCell, 0, 0);
            this.tlpBlankCellContainer.Controls.Add(this.tipShowBlank, 1, 0);
            this.tlpBlankCellContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBlankCellContainer.Location = new System.Drawing.Point(17, 59);
            this.tlpBlankCellContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBlankCellContainer.Name = "tlpBlankCellContainer";
            this.tlpBlankCellContainer.RowCount = 1;
            this.tlpBlankCellContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBlankCellContainer.Size = new System.Drawing.Size(674, 21);
            this.tlpBlankCellContainer.TabIndex = 4;
            // 
            // cbShowBlankCell
            // 
            this.cbShowBlankCell.AutoSize = true;
            this.cbShowBlankCell.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbShowBlankCell.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbShowBlankCell.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbShowBlankCell.Location = new System.Drawing.Point(3, 2);
            this.cbShowBlankCell.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.cbShowBlankCell.Name = "cbShowBlankCell";
            this.cbShowBlankCell.Size = new System.Drawing.Size(309, 19);
            this.cbShowBlankCell.TabIndex = 11;
            this.cbShowBlankCell.Text = "Show blank cell instead of '0' if no references are found";
            this.cbShowBlankCell.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            // 
            // tlpHighlightContainer
            // 
            this.tlpHighlightContainer.AutoSize = true;
            this.tlpHighlightContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpHighlightContainer.ColumnCount = 3;
            this.tlpHighlightContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpHighlightContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpHighlightContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpHighlightContainer.Controls.Add(this.cbHighlight, 0, 0);
            this.tlpHighlightContainer.Controls.Add(this.tipHighlight, 1, 0);
            this.tlpHighlightContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHighlightContainer.Location = new System.Drawing.Point(17, 36);
            this.tlpHighlightContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tlpHighlightContainer.Name = "tlpHighlightContainer";
            this.tlpHighlightContainer.RowCount = 1;
            this.tlpHighlightContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHighlightContainer.Size = new System.Drawing.Size(674, 21);
            this.tlpHighlightContainer.TabIndex = 4;
            // 
            // cbHighlight
            // 
            this.cbHighlight.AutoSize = true;
            this.cbHighlight.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbHighlight.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbHighlight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbHighlight.Location = new System.Drawing.Point(3, 2);
            this.cbHighlight.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.cbHighlight.Name = "cbHighlight";
            this.cbHighlight.Size = new System.Drawing.Size(204, 19);
            this.cbHighlight.TabIndex = 10;
            this.cbHighlight.Text = "Highlight references in script editor";
            this.cbHighlight.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            // 
            // lblUserInterface
            // 
            this.lblUserInterface.AutoSize = true;
            this.tlpMainContainer.SetColumnSpan(this.lblUserInterface, 2);
            this.lblUserInterface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUserInterface.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserInterface.Location = new System.Drawing.Point(0, 0);
            this.lblUserInterface.Margin = new System.Windows.Forms.Padding(0);
            this.lblUserInterface.Name = "lblUserInterface";
            this.lblUserInterface.Size = new System.Drawing.Size(691, 21);
            this.lblUserInterface.TabIndex = 0;
            this.lblUserInterface.Text = "User interface";
            // 
            // lblScriptHeader
            // 
            this.lblScriptHeader.AutoSize = true;
            this.lblScriptHeader.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScriptHeader.Location = new System.Drawing.Point(0, 0);
            this.lblScriptHeader.Margin = new System.Windows.Forms.Padding(0);
            this.lblScriptHeader.Name = "lblScriptHeader";
            this.lblScriptHeader.Size = new System.Drawing.Size(102, 21);
            this.lblScriptHeader.TabIndex = 0;
            this.lblScriptHeader.Text = "Script header";
            // 
            // edtIntermediary
            // 
            this.edtIntermediary.Location = new System.Drawing.Point(184, 48);
            this.edtIntermediary.Name = "edtIntermediary";
            this.edtIntermediary.Size = new System.Drawing.Size(296, 20);
            this.edtIntermediary.TabIndex = 2;
            this.edtIntermediary.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // tlpAuthor
            // 
            this.tlpAuthor.AutoSize = true;
            this.tlpAuthor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpAuthor.ColumnCount = 2;
            this.tlpAuthor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpAuthor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAuthor.Controls.Add(this.txtAuthor, 1, 0);
            this.tlpAuthor.Controls.Add(this.lblAuthor, 0, 0);
            this.tlpAuthor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAuthor.Location = new System.Drawing.Point(17, 140);
            this.tlpAuthor.Margin = new System.Windows.Forms.Padding(0);
            this.tlpAuthor.Name = "tlpAuthor";
            this.tlpAuthor.RowCount = 1;
            this.tlpAuthor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAuthor.Size = new System.Drawing.Size(674, 20);
            this.tlpAuthor.TabIndex = 4;
            // 
            // txtAuthor
            // 
            this.txtAuthor.Location = new System.Drawing.Point(50, 0);
            this.txtAuthor.Margin = new System.Windows.Forms.Padding(0);
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(610, 20);
            this.txtAuthor.TabIndex = 0;
            // 
            // lblAuthor
            // 
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAuthor.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAuthor.Location = new System.Drawing.Point(0, 0);
            this.lblAuthor.Margin = new System.Windows.Forms.Padding(0);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(50, 20);
            this.lblAuthor.TabIndex = 1;
            this.lblAuthor.Text = "Author:";
            this.lblAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpMainContainer
            // 
            this.tlpMainContainer.ColumnCount = 2;
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMainContainer.Controls.Add(this.tlpLegal, 1, 10);
            this.tlpMainContainer.Controls.Add(this.tlpAuthor, 1, 8);
            this.tlpMainContainer.Controls.Add(this.tlpBlankCellContainer, 1, 4);
            this.tlpMainContainer.Controls.Add(this.lblUserInterface, 0, 0);
            this.tlpMainContainer.Controls.Add(this.tlpHighlightContainer, 1, 2);
            this.tlpMainContainer.Controls.Add(this.tlpScriptHeader, 0, 6);
            this.tlpMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainContainer.Location = new System.Drawing.Point(0, 0);
            this.tlpMainContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMainContainer.Name = "tlpMainContainer";
            this.tlpMainContainer.RowCount = 12;
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.Size = new System.Drawing.Size(691, 305);
            this.tlpMainContainer.TabIndex = 4;
            // 
            // tlpLegal
            // 
            this.tlpLegal.AutoSize = true;
            this.tlpLegal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpLegal.ColumnCount = 2;
            this.tlpLegal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpLegal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLegal.Controls.Add(this.txtLegal, 1, 0);
            this.tlpLegal.Controls.Add(this.lblLegal, 0, 0);
            this.tlpLegal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLegal.Location = new System.Drawing.Point(17, 170);
            this.tlpLegal.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLegal.Name = "tlpLegal";
            this.tlpLegal.RowCount = 1;
            this.tlpLegal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLegal.Size = new System.Drawing.Size(674, 72);
            this.tlpLegal.TabIndex = 4;
            // 
            // txtLegal
            // 
            this.txtLegal.Location = new System.Drawing.Point(50, 0);
            this.txtLegal.Margin = new System.Windows.Forms.Padding(0);
            this.txtLegal.Multiline = true;
            this.txtLegal.Name = "txtLegal";
            this.txtLegal.Size = new System.Drawing.Size(610, 72);
            this.txtLegal.TabIndex = 3;
            // 
            // lblLegal
            // 
            this.lblLegal.AutoSize = true;
            this.lblLegal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLegal.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLegal.Location = new System.Drawing.Point(0, 0);
            this.lblLegal.Margin = new System.Windows.Forms.Padding(0);
            this.lblLegal.Name = "lblLegal";
            this.lblLegal.Size = new System.Drawing.Size(50, 72);
            this.lblLegal.TabIndex = 2;
            this.lblLegal.Text = "Legal:";
            // 
            // tlpScriptHeader
            // 
            this.tlpScriptHeader.AutoSize = true;
            this.tlpScriptHeader.ColumnCount = 3;
            this.tlpMainContainer.SetColumnSpan(this.tlpScriptHeader, 2);
            this.tlpScriptHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpScriptHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpScriptHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpScriptHeader.Controls.Add(this.tipScriptHeader, 2, 0);
            this.tlpScriptHeader.Controls.Add(this.lblScriptHeader, 0, 0);
            this.tlpScriptHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpScriptHeader.Location = new System.Drawing.Point(0, 100);
            this.tlpScriptHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tlpScriptHeader.Name = "tlpScriptHeader";
            this.tlpScriptHeader.RowCount = 1;
            this.tlpScriptHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpScriptHeader.Size = new System.Drawing.Size(691, 25);
            this.tlpScriptHeader.TabIndex = 5;
            // 
            // tipShowBlank
            // 
            this.tipShowBlank.BackColor = System.Drawing.Color.Transparent;
            this.tipShowBlank.Location = new System.Drawing.Point(312, 0);
            this.tipShowBlank.Margin = new System.Windows.Forms.Padding(0);
            this.tipShowBlank.Name = "tipShowBlank";
            this.tipShowBlank.Padding = new System.Windows.Forms.Padding(5, 1, 0, 0);
            this.tipShowBlank.Size = new System.Drawing.Size(19, 19);
            this.tipShowBlank.TabIndex = 1;
            this.tipShowBlank.TabStop = false;
            this.tipShowBlank.TipBodyText = "Blue by default. This option specifies which color scheme will be used for forms and controls coloring.";
            this.tipShowBlank.TipFooterImage = null;
            this.tipShowBlank.TipFooterText = "";
            this.tipShowBlank.TipHeaderText = "Color scheme";
            this.tipShowBlank.TipWarnning = false;
            // 
            // tipHighlight
            // 
            this.tipHighlight.BackColor = System.Drawing.Color.Transparent;
            this.tipHighlight.Location = new System.Drawing.Point(207, 0);
            this.tipHighlight.Margin = new System.Windows.Forms.Padding(0);
            this.tipHighlight.Name = "tipHighlight";
            this.tipHighlight.Padding = new System.Windows.Forms.Padding(5, 1, 0, 0);
            this.tipHighlight.Size = new System.Drawing.Size(19, 19);
            this.tipHighlight.TabIndex = 1;
            this.tipHighlight.TabStop = false;
            this.tipHighlight.TipBodyText = "Blue by default. This option specifies which color scheme will be used for forms and controls coloring.";
            this.tipHighlight.TipFooterImage = null;
            this.tipHighlight.TipFooterText = "";
            this.tipHighlight.TipHeaderText = "Color scheme";
            this.tipHighlight.TipWarnning = false;
            // 
            // tipScriptHeader
            // 
            this.tipScriptHeader.BackColor = System.Drawing.Color.Transparent;
            this.tipScriptHeader.Location = new System.Drawing.Point(112, 6);
            this.tipScriptHeader.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.tipScriptHeader.Name = "tipScriptHeader";
            this.tipScriptHeader.Size = new System.Drawing.Size(19, 19);
            this.tipScriptHeader.TabIndex = 1;
            this.tipScriptHeader.TabStop = false;
            this.tipScriptHeader.TipBodyText = "";
            this.tipScriptHeader.TipFooterImage = null;
            this.tipScriptHeader.TipFooterText = "";
            this.tipScriptHeader.TipHeaderText = "";
            this.tipScriptHeader.TipWarnning = false;
            // 
            // AxGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMainContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AxGeneral";
            this.Size = new System.Drawing.Size(691, 305);
            this.tlpBlankCellContainer.ResumeLayout(false);
            this.tlpHighlightContainer.ResumeLayout(false);
            this.tlpAuthor.ResumeLayout(false);
            this.tlpAuthor.PerformLayout();
            this.tlpMainContainer.ResumeLayout(false);
            this.tlpMainContainer.PerformLayout();
            this.tlpLegal.ResumeLayout(false);
            this.tlpLegal.PerformLayout();
            this.tlpScriptHeader.ResumeLayout(false);
            this.tlpScriptHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
