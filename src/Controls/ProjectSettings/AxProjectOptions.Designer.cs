namespace SelsaRen.Clean.Controls.ProjectSettings
{
	partial class AxProjectOptions
	{
		#region Fields

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TableLayoutPanel tlpTransactions;
		private Janus.Windows.EditControls.UICheckBox cbIgnoreTriggerReferenceToParentTable;
		private Janus.Windows.EditControls.UICheckBox cbPrintStatment;
		private Janus.Windows.EditControls.UICheckBox cbComments;
		private Janus.Windows.EditControls.UICheckBox cbScriptHeader;
		private System.Windows.Forms.BindingSource bindSource;
		private ToolTipControl tipIgnoreTriggerReference;
		private ToolTipControl tipPrintStatement;
		private ToolTipControl tipComments;
		private ToolTipControl tipScriptHeader;
		private System.Windows.Forms.TableLayoutPanel tlpIgnoreTrigger;
		private System.Windows.Forms.TableLayoutPanel tlpIncludeTransaction;
		private System.Windows.Forms.TableLayoutPanel tlpScriptElems;
		private System.Windows.Forms.TableLayoutPanel tlpPrintStatement;
		private System.Windows.Forms.TableLayoutPanel tlpComments;
		private System.Windows.Forms.TableLayoutPanel tlpScriptHeader;
		private System.Windows.Forms.Label lblDatabaseSearch;
		private System.Windows.Forms.Label lblTransactions;
		private System.Windows.Forms.Label lblScriptElems;
		private Janus.Windows.EditControls.UICheckBox cbIncludeTransactionHandling;
		private ToolTipControl tipIncludeTransactionHandling;
		private System.Windows.Forms.TableLayoutPanel tlpDatabaseSearch;

		#endregion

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
			this.tlpIgnoreTrigger = new System.Windows.Forms.TableLayoutPanel();
			this.tipIgnoreTriggerReference = new SelsaRen.Clean.Controls.ToolTipControl();
			this.cbIgnoreTriggerReferenceToParentTable = new Janus.Windows.EditControls.UICheckBox();
			this.bindSource = new System.Windows.Forms.BindingSource(this.components);
			this.lblDatabaseSearch = new System.Windows.Forms.Label();
			this.tlpTransactions = new System.Windows.Forms.TableLayoutPanel();
			this.lblTransactions = new System.Windows.Forms.Label();
			this.tlpIncludeTransaction = new System.Windows.Forms.TableLayoutPanel();
			this.cbIncludeTransactionHandling = new Janus.Windows.EditControls.UICheckBox();
			this.tipIncludeTransactionHandling = new SelsaRen.Clean.Controls.ToolTipControl();
			this.tlpScriptElems = new System.Windows.Forms.TableLayoutPanel();
			this.lblScriptElems = new System.Windows.Forms.Label();
			this.tlpPrintStatement = new System.Windows.Forms.TableLayoutPanel();
			this.cbPrintStatment = new Janus.Windows.EditControls.UICheckBox();
			this.tipPrintStatement = new SelsaRen.Clean.Controls.ToolTipControl();
			this.tlpComments = new System.Windows.Forms.TableLayoutPanel();
			this.cbComments = new Janus.Windows.EditControls.UICheckBox();
			this.tipComments = new SelsaRen.Clean.Controls.ToolTipControl();
			this.tlpScriptHeader = new System.Windows.Forms.TableLayoutPanel();
			this.cbScriptHeader = new Janus.Windows.EditControls.UICheckBox();
			this.tipScriptHeader = new SelsaRen.Clean.Controls.ToolTipControl();
			this.tlpDatabaseSearch = new System.Windows.Forms.TableLayoutPanel();
			this.tlpIgnoreTrigger.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindSource)).BeginInit();
			this.tlpTransactions.SuspendLayout();
			this.tlpIncludeTransaction.SuspendLayout();
			this.tlpScriptElems.SuspendLayout();
			this.tlpPrintStatement.SuspendLayout();
			this.tlpComments.SuspendLayout();
			this.tlpScriptHeader.SuspendLayout();
			this.tlpDatabaseSearch.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpIgnoreTrigger
			// 
			this.tlpIgnoreTrigger.AutoSize = true;
			this.tlpIgnoreTrigger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpIgnoreTrigger.ColumnCount = 3;
			this.tlpIgnoreTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpIgnoreTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tlpIgnoreTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpIgnoreTrigger.Controls.Add(this.tipIgnoreTriggerReference, 2, 0);
			this.tlpIgnoreTrigger.Controls.Add(this.cbIgnoreTriggerReferenceToParentTable, 0, 0);
			this.tlpIgnoreTrigger.Location = new System.Drawing.Point(23, 41);
			this.tlpIgnoreTrigger.Margin = new System.Windows.Forms.Padding(0);
			this.tlpIgnoreTrigger.Name = "tlpIgnoreTrigger";
			this.tlpIgnoreTrigger.RowCount = 1;
			this.tlpIgnoreTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpIgnoreTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this.tlpIgnoreTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this.tlpIgnoreTrigger.Size = new System.Drawing.Size(290, 19);
			this.tlpIgnoreTrigger.TabIndex = 3;
			// 
			// tipIgnoreTriggerReference
			// 
			this.tipIgnoreTriggerReference.BackColor = System.Drawing.Color.Transparent;
			this.tipIgnoreTriggerReference.Location = new System.Drawing.Point(274, 0);
			this.tipIgnoreTriggerReference.Margin = new System.Windows.Forms.Padding(0);
			this.tipIgnoreTriggerReference.Name = "tipIgnoreTriggerReference";
			this.tipIgnoreTriggerReference.Size = new System.Drawing.Size(16, 16);
			this.tipIgnoreTriggerReference.TabIndex = 1;
			this.tipIgnoreTriggerReference.TipBodyText = "";
			this.tipIgnoreTriggerReference.TipFooterImage = null;
			this.tipIgnoreTriggerReference.TipFooterText = "";
			this.tipIgnoreTriggerReference.TipHeaderText = "";
			this.tipIgnoreTriggerReference.TipWarnning = false;
			// 
			// cbIgnoreTriggerReferenceToParentTable
			// 
			this.cbIgnoreTriggerReferenceToParentTable.AutoSize = true;
			this.cbIgnoreTriggerReferenceToParentTable.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbIgnoreTriggerReferenceToParentTable.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbIgnoreTriggerReferenceToParentTable.Location = new System.Drawing.Point(0, 0);
			this.cbIgnoreTriggerReferenceToParentTable.Margin = new System.Windows.Forms.Padding(0);
			this.cbIgnoreTriggerReferenceToParentTable.Name = "cbIgnoreTriggerReferenceToParentTable";
			this.cbIgnoreTriggerReferenceToParentTable.Size = new System.Drawing.Size(264, 19);
			this.cbIgnoreTriggerReferenceToParentTable.TabIndex = 0;
			this.cbIgnoreTriggerReferenceToParentTable.Text = "Ignore trigger reference to parent table or view";
			this.cbIgnoreTriggerReferenceToParentTable.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
			this.cbIgnoreTriggerReferenceToParentTable.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// bindSource
			// 
			this.bindSource.DataSource = typeof(SelsaRen.Clean.Classes.ViewModel.WizardOptionsViewModel);
			// 
			// lblDatabaseSearch
			// 
			this.lblDatabaseSearch.AutoSize = true;
			this.tlpDatabaseSearch.SetColumnSpan(this.lblDatabaseSearch, 2);
			this.lblDatabaseSearch.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDatabaseSearch.Location = new System.Drawing.Point(0, 0);
			this.lblDatabaseSearch.Margin = new System.Windows.Forms.Padding(0);
			this.lblDatabaseSearch.Name = "lblDatabaseSearch";
			this.lblDatabaseSearch.Size = new System.Drawing.Size(123, 21);
			this.lblDatabaseSearch.TabIndex = 0;
			this.lblDatabaseSearch.Text = "Database search";
			// 
			// tlpTransactions
			// 
			this.tlpTransactions.AutoSize = true;
			this.tlpTransactions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.tlpTransactions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpTransactions.Controls.Add(this.lblTransactions, 0, 0);
			this.tlpTransactions.Controls.Add(this.tlpIncludeTransaction, 1, 2);
			this.tlpTransactions.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpTransactions.Location = new System.Drawing.Point(4, 225);
			this.tlpTransactions.Margin = new System.Windows.Forms.Padding(0);
			this.tlpTransactions.Name = "tlpTransactions";
			this.tlpTransactions.RowCount = 4;
			this.tlpTransactions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpTransactions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpTransactions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpTransactions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tlpTransactions.Size = new System.Drawing.Size(389, 90);
			this.tlpTransactions.TabIndex = 1;
			// 
			// lblTransactions
			// 
			this.lblTransactions.AutoSize = true;
			this.tlpTransactions.SetColumnSpan(this.lblTransactions, 2);
			this.lblTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTransactions.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTransactions.Location = new System.Drawing.Point(0, 0);
			this.lblTransactions.Margin = new System.Windows.Forms.Padding(0);
			this.lblTransactions.Name = "lblTransactions";
			this.lblTransactions.Size = new System.Drawing.Size(389, 21);
			this.lblTransactions.TabIndex = 0;
			this.lblTransactions.Text = "Transactions";
			// 
			// tlpIncludeTransaction
			// 
			this.tlpIncludeTransaction.AutoSize = true;
			this.tlpIncludeTransaction.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpIncludeTransaction.ColumnCount = 3;
			this.tlpIncludeTransaction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpIncludeTransaction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tlpIncludeTransaction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpIncludeTransaction.Controls.Add(this.cbIncludeTransactionHandling, 0, 0);
			this.tlpIncludeTransaction.Controls.Add(this.tipIncludeTransactionHandling, 2, 0);
			this.tlpIncludeTransaction.Location = new System.Drawing.Point(23, 41);
			this.tlpIncludeTransaction.Margin = new System.Windows.Forms.Padding(0);
			this.tlpIncludeTransaction.Name = "tlpIncludeTransaction";
			this.tlpIncludeTransaction.RowCount = 1;
			this.tlpIncludeTransaction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpIncludeTransaction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this.tlpIncludeTransaction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this.tlpIncludeTransaction.Size = new System.Drawing.Size(268, 19);
			this.tlpIncludeTransaction.TabIndex = 3;
			// 
			// cbIncludeTransactionHandling
			// 
			this.cbIncludeTransactionHandling.AutoSize = true;
			this.cbIncludeTransactionHandling.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbIncludeTransactionHandling.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbIncludeTransactionHandling.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbIncludeTransactionHandling.Location = new System.Drawing.Point(0, 0);
			this.cbIncludeTransactionHandling.Margin = new System.Windows.Forms.Padding(0);
			this.cbIncludeTransactionHandling.Name = "cbIncludeTransactionHandling";
			this.cbIncludeTransactionHandling.Size = new System.Drawing.Size(242, 19);
			this.cbIncludeTransactionHandling.TabIndex = 0;
			this.cbIncludeTransactionHandling.Text = "Include transaction handling in drop script";
			this.cbIncludeTransactionHandling.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
			this.cbIncludeTransactionHandling.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// tipIncludeTransactionHandling
			// 
			this.tipIncludeTransactionHandling.BackColor = System.Drawing.Color.Transparent;
			this.tipIncludeTransactionHandling.Location = new System.Drawing.Point(252, 0);
			this.tipIncludeTransactionHandling.Margin = new System.Windows.Forms.Padding(0);
			this.tipIncludeTransactionHandling.Name = "tipIncludeTransactionHandling";
			this.tipIncludeTransactionHandling.Size = new System.Drawing.Size(16, 16);
			this.tipIncludeTransactionHandling.TabIndex = 2;
			this.tipIncludeTransactionHandling.TipBodyText = "";
			this.tipIncludeTransactionHandling.TipFooterImage = null;
			this.tipIncludeTransactionHandling.TipFooterText = "";
			this.tipIncludeTransactionHandling.TipHeaderText = "";
			this.tipIncludeTransactionHandling.TipWarnning = false;
			// 
			// tlpScriptElems
			// 
			this.tlpScriptElems.AutoSize = true;
			this.tlpScriptElems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpScriptElems.ColumnCount = 2;
			this.tlpScriptElems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.tlpScriptElems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpScriptElems.Controls.Add(this.lblScriptElems, 0, 0);
			this.tlpScriptElems.Controls.Add(this.tlpPrintStatement, 1, 4);
			this.tlpScriptElems.Controls.Add(this.tlpComments, 1, 3);
			this.tlpScriptElems.Controls.Add(this.tlpScriptHeader, 1, 2);
			this.tlpScriptElems.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpScriptElems.Location = new System.Drawing.Point(4, 97);
			this.tlpScriptElems.Margin = new System.Windows.Forms.Padding(0);
			this.tlpScriptElems.Name = "tlpScriptElems";
			this.tlpScriptElems.RowCount = 6;
			this.tlpScriptElems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpScriptElems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpScriptElems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpScriptElems.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpScriptElems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpScriptElems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpScriptElems.Size = new System.Drawing.Size(389, 128);
			this.tlpScriptElems.TabIndex = 8;
			// 
			// lblScriptElems
			// 
			this.lblScriptElems.AutoSize = true;
			this.tlpScriptElems.SetColumnSpan(this.lblScriptElems, 2);
			this.lblScriptElems.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblScriptElems.Location = new System.Drawing.Point(0, 0);
			this.lblScriptElems.Margin = new System.Windows.Forms.Padding(0);
			this.lblScriptElems.Name = "lblScriptElems";
			this.lblScriptElems.Size = new System.Drawing.Size(179, 21);
			this.lblScriptElems.TabIndex = 0;
			this.lblScriptElems.Text = "Optional script elements";
			// 
			// tlpPrintStatement
			// 
			this.tlpPrintStatement.ColumnCount = 3;
			this.tlpPrintStatement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpPrintStatement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tlpPrintStatement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpPrintStatement.Controls.Add(this.cbPrintStatment, 0, 0);
			this.tlpPrintStatement.Controls.Add(this.tipPrintStatement, 2, 0);
			this.tlpPrintStatement.Location = new System.Drawing.Point(23, 85);
			this.tlpPrintStatement.Margin = new System.Windows.Forms.Padding(0);
			this.tlpPrintStatement.Name = "tlpPrintStatement";
			this.tlpPrintStatement.RowCount = 1;
			this.tlpPrintStatement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpPrintStatement.Size = new System.Drawing.Size(200, 23);
			this.tlpPrintStatement.TabIndex = 9;
			// 
			// cbPrintStatment
			// 
			this.cbPrintStatment.AutoSize = true;
			this.cbPrintStatment.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbPrintStatment.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbPrintStatment.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbPrintStatment.Location = new System.Drawing.Point(0, 0);
			this.cbPrintStatment.Margin = new System.Windows.Forms.Padding(0);
			this.cbPrintStatment.Name = "cbPrintStatment";
			this.cbPrintStatment.Size = new System.Drawing.Size(109, 19);
			this.cbPrintStatment.TabIndex = 2;
			this.cbPrintStatment.Text = "PRINT statements";
			this.cbPrintStatment.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
			this.cbPrintStatment.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// tipPrintStatement
			// 
			this.tipPrintStatement.BackColor = System.Drawing.Color.Transparent;
			this.tipPrintStatement.Location = new System.Drawing.Point(119, 0);
			this.tipPrintStatement.Margin = new System.Windows.Forms.Padding(0);
			this.tipPrintStatement.Name = "tipPrintStatement";
			this.tipPrintStatement.Size = new System.Drawing.Size(16, 16);
			this.tipPrintStatement.TabIndex = 7;
			this.tipPrintStatement.TipBodyText = "";
			this.tipPrintStatement.TipFooterImage = null;
			this.tipPrintStatement.TipFooterText = "";
			this.tipPrintStatement.TipHeaderText = "";
			this.tipPrintStatement.TipWarnning = false;
			// 
			// tlpComments
			// 
			this.tlpComments.ColumnCount = 3;
			this.tlpComments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpComments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tlpComments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpComments.Controls.Add(this.cbComments, 0, 0);
			this.tlpComments.Controls.Add(this.tipComments, 2, 0);
			this.tlpComments.Location = new System.Drawing.Point(23, 63);
			this.tlpComments.Margin = new System.Windows.Forms.Padding(0);
			this.tlpComments.Name = "tlpComments";
			this.tlpComments.RowCount = 1;
			this.tlpComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpComments.Size = new System.Drawing.Size(200, 22);
			this.tlpComments.TabIndex = 3;
			// 
			// cbComments
			// 
			this.cbComments.AutoSize = true;
			this.cbComments.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbComments.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbComments.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbComments.Location = new System.Drawing.Point(0, 0);
			this.cbComments.Margin = new System.Windows.Forms.Padding(0);
			this.cbComments.Name = "cbComments";
			this.cbComments.Size = new System.Drawing.Size(75, 19);
			this.cbComments.TabIndex = 1;
			this.cbComments.Text = "Comments";
			this.cbComments.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
			this.cbComments.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// tipComments
			// 
			this.tipComments.BackColor = System.Drawing.Color.Transparent;
			this.tipComments.Location = new System.Drawing.Point(85, 0);
			this.tipComments.Margin = new System.Windows.Forms.Padding(0);
			this.tipComments.Name = "tipComments";
			this.tipComments.Size = new System.Drawing.Size(16, 16);
			this.tipComments.TabIndex = 6;
			this.tipComments.TipBodyText = "";
			this.tipComments.TipFooterImage = null;
			this.tipComments.TipFooterText = "";
			this.tipComments.TipHeaderText = "";
			this.tipComments.TipWarnning = false;
			// 
			// tlpScriptHeader
			// 
			this.tlpScriptHeader.ColumnCount = 3;
			this.tlpScriptHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpScriptHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tlpScriptHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpScriptHeader.Controls.Add(this.cbScriptHeader, 0, 0);
			this.tlpScriptHeader.Controls.Add(this.tipScriptHeader, 2, 0);
			this.tlpScriptHeader.Location = new System.Drawing.Point(23, 41);
			this.tlpScriptHeader.Margin = new System.Windows.Forms.Padding(0);
			this.tlpScriptHeader.Name = "tlpScriptHeader";
			this.tlpScriptHeader.RowCount = 1;
			this.tlpScriptHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpScriptHeader.Size = new System.Drawing.Size(200, 22);
			this.tlpScriptHeader.TabIndex = 3;
			// 
			// cbScriptHeader
			// 
			this.cbScriptHeader.AutoSize = true;
			this.cbScriptHeader.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbScriptHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbScriptHeader.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbScriptHeader.Location = new System.Drawing.Point(0, 0);
			this.cbScriptHeader.Margin = new System.Windows.Forms.Padding(0);
			this.cbScriptHeader.Name = "cbScriptHeader";
			this.cbScriptHeader.Size = new System.Drawing.Size(89, 19);
			this.cbScriptHeader.TabIndex = 0;
			this.cbScriptHeader.Text = "Script header";
			this.cbScriptHeader.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
			this.cbScriptHeader.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// tipScriptHeader
			// 
			this.tipScriptHeader.BackColor = System.Drawing.Color.Transparent;
			this.tipScriptHeader.Location = new System.Drawing.Point(99, 0);
			this.tipScriptHeader.Margin = new System.Windows.Forms.Padding(0);
			this.tipScriptHeader.Name = "tipScriptHeader";
			this.tipScriptHeader.Size = new System.Drawing.Size(16, 16);
			this.tipScriptHeader.TabIndex = 5;
			this.tipScriptHeader.TipBodyText = "";
			this.tipScriptHeader.TipFooterImage = null;
			this.tipScriptHeader.TipFooterText = "";
			this.tipScriptHeader.TipHeaderText = "";
			this.tipScriptHeader.TipWarnning = false;
			// 
			// tlpDatabaseSearch
			// 
			this.tlpDatabaseSearch.AutoSize = true;
			this.tlpDatabaseSearch.ColumnCount = 2;
			this.tlpDatabaseSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.tlpDatabaseSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpDatabaseSearch.Controls.Add(this.tlpIgnoreTrigger, 1, 2);
			this.tlpDatabaseSearch.Controls.Add(this.lblDatabaseSearch, 0, 0);
			this.tlpDatabaseSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpDatabaseSearch.Location = new System.Drawing.Point(4, 17);
			this.tlpDatabaseSearch.Margin = new System.Windows.Forms.Padding(0);
			this.tlpDatabaseSearch.Name = "tlpDatabaseSearch";
			this.tlpDatabaseSearch.RowCount = 4;
			this.tlpDatabaseSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpDatabaseSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpDatabaseSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpDatabaseSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpDatabaseSearch.Size = new System.Drawing.Size(389, 80);
			this.tlpDatabaseSearch.TabIndex = 9;
			// 
			// AxProjectOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tlpTransactions);
			this.Controls.Add(this.tlpScriptElems);
			this.Controls.Add(this.tlpDatabaseSearch);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "AxProjectOptions";
			this.Padding = new System.Windows.Forms.Padding(4, 17, 0, 0);
			this.ShowDefaults = true;
			this.Size = new System.Drawing.Size(393, 347);
			this.Controls.SetChildIndex(this.tlpDatabaseSearch, 0);
			this.Controls.SetChildIndex(this.tlpScriptElems, 0);
			this.Controls.SetChildIndex(this.tlpTransactions, 0);
			this.tlpIgnoreTrigger.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindSource)).EndInit();
			this.tlpTransactions.ResumeLayout(false);
			this.tlpTransactions.PerformLayout();
			this.tlpIncludeTransaction.ResumeLayout(false);
			this.tlpScriptElems.ResumeLayout(false);
			this.tlpScriptElems.PerformLayout();
			this.tlpPrintStatement.ResumeLayout(false);
			this.tlpComments.ResumeLayout(false);
			this.tlpScriptHeader.ResumeLayout(false);
			this.tlpDatabaseSearch.ResumeLayout(false);
			this.tlpDatabaseSearch.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion


	}
}
