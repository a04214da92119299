/*
 * Shows a fixed-size dialog with a bar chart comparing unreferenced objects against all analysed
 * objects for seven SQL object kinds: tables, procedures, views, functions, datatypes, rules and
 * defaults. The constructor decides which columns to show from the filter and check state in
 * CleanCommon.CurrentProject, and it takes the counts from dbInf.Project. It finds the largest
 * analysed count so that every column shares one scale, then hands each kind's count pair and
 * controls to FormatColumn. Each column is an outer panel sized to the total, holding a red panel
 * docked to its bottom and sized to the unreferenced count. Load sets the icons and restores the
 * saved layout, and closing the form saves it.
 */
using SelsaRen.Clean.Classes;
using SelsaRen.Common.Misc;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;

namespace SelsaRen.Clean.Forms
{
    public class GraphForm : Form
    {
        private GroupBox gbLegend;
        private Label lblTotalColor;
        private Label lblTotal;
        private Label lblUnreferencedColor;
        private Label lblUnreferenced;
        private GroupBox gbLabel;
        private Label lblLegendLabel;
        private Panel pnlY;
        private Panel pnlX;
        private Label lblTables;
        private Label lblProcs;
        private Label lblFunctions;
        private Label lblViews;
        private Label lblRules;
        private Label lblUdds;
        private Label lblDefaults;
        private Panel panel2;
        private Panel panel4;
        private Panel panel25;
        private Panel panel1;
        private Panel panel6;
        private Panel panel22;
        private Panel panel5;
        private Label LProcs;
        private Panel pnlProcs;
        private Label LViews;
        private Panel pnlViews;
        private Label LTables;
        private Panel pnlTables;
        private Label LDefaults;
        private Panel pnlDefaults;
        private Label LRules;
        private Panel pnlRules;
        private Label LUDDs;
        private Panel pnlUdds;
        private Label LFuncs;
        private Panel pnlFuncs;
        private Panel pnlProcsAll;
        private Panel pnlViewsAll;
        private Panel pnlTablesAll;
        private Panel pnlDefaultsAll;
        private Panel pnlRulesAll;
        private Panel pnlUddsAll;
        private Panel pnlFuncsAll;
        private PictureBox pbxTable;
        private PictureBox pbxProcedure;
        private PictureBox pbxView;
        private PictureBox pbxFunction;
        private PictureBox pbxDatatype;
        private PictureBox pbxRule;
        private PictureBox pbxDefault;
        private Container components;

        /// <summary>
        /// InitializeComponent has to run first, because every control field is null until it does
        /// and FormatColumn writes to them.
        /// </summary>
        public GraphForm(DbInfo dbInf)
        {
            InitializeComponent();

            //Check Reference analysis scripting type
            bool[] haveSelectedObjects = new bool[7];

            // Each slot stands for one kind in a fixed order: 0 Table, 1 Procedure, 2 View, 3
            // Function, 4 Datatype, 5 Rule, 6 Default. This order must match the index passed to
            // each FormatColumn call below.
            foreach (SqlObjectType type in SqlObjectUtil.DatabaseTypes)
            {
                // A kind whose filter is unchecked is never scanned, so its slot stays false and
                // its column is hidden, even if some of its objects are checked.
                if (CleanCommon.CurrentProject.FilterContainer[type].Checked)
                {
                    foreach (SqlObject obj in CleanCommon.CurrentProject.ObjectCollections[type])
                    {
                        switch (type)
                        {
                            case SqlObjectType.Table:
                                // The OR keeps a slot true once any one object of the kind is
                                // checked. An empty collection leaves the slot false.
                                haveSelectedObjects[0] = haveSelectedObjects[0] || obj.Checked;
                                break;
                            case SqlObjectType.Procedure:
                                haveSelectedObjects[1] = haveSelectedObjects[1] || obj.Checked;
                                break;
                            case SqlObjectType.View:
                                haveSelectedObjects[2] = haveSelectedObjects[2] || obj.Checked;
                                break;
                            case SqlObjectType.Function:
                                haveSelectedObjects[3] = haveSelectedObjects[3] || obj.Checked;
                                break;
                            case SqlObjectType.Datatype:
                                haveSelectedObjects[4] = haveSelectedObjects[4] || obj.Checked;
                                break;
                            case SqlObjectType.Rule:
                                haveSelectedObjects[5] = haveSelectedObjects[5] || obj.Checked;
                                break;
                            case SqlObjectType.Default:
                                haveSelectedObjects[6] = haveSelectedObjects[6] || obj.Checked;
                                break;
                        }
                    }
                }
            }

            // The counts come from dbInf.Project, while the selection flags above come from
            // CleanCommon.CurrentProject.
            SortedList<SqlObjectType, SqlObjectCollection> objectCollections = dbInf.Project.ObjectCollections;
            // Maximum count is used for right scaling of each item in graph
            int maxCount = Math.Max(
                objectCollections[SqlObjectType.Function].AnalyseCount,
                objectCollections[SqlObjectType.Procedure].AnalyseCount);
            // The running maximum covers all seven AnalyseCounts and becomes the common divisor.
            // For example, with 100 tables and at most 40 of any other kind, maxCount is 100.
            maxCount = Math.Max(
                maxCount,
                objectCollections[SqlObjectType.View].AnalyseCount);
            maxCount = Math.Max(
                maxCount,
                objectCollections[SqlObjectType.Table].AnalyseCount);
            maxCount = Math.Max(
                maxCount, 
                objectCollections[SqlObjectType.Rule].AnalyseCount);
            maxCount = Math.Max(
                maxCount,
                objectCollections[SqlObjectType.Default].AnalyseCount);
            maxCount = Math.Max(
                maxCount,
                objectCollections[SqlObjectType.Datatype].AnalyseCount);
            maxCount = Math.Max(
                maxCount,
                objectCollections[SqlObjectType.Function].AnalyseCount);

            // Process each object column
            FormatColumn(
                dbInf,
                objectCollections[SqlObjectType.Table].AnalyseCount,
                objectCollections[SqlObjectType.Table].RefdCount,
                pnlTablesAll,
                pnlTables,
                LTables,
                maxCount,
                haveSelectedObjects[0]);

            // Each call pairs a kind's counts with that kind's own outer panel, red panel and
            // count label. Swapping any of these draws one kind's numbers in another kind's
            // column.
            FormatColumn(
                dbInf, 
                objectCollections[SqlObjectType.Procedure].AnalyseCount,
                objectCollections[SqlObjectType.Procedure].RefdCount,
                pnlProcsAll,
                pnlProcs, 
                LProcs, 
                maxCount,
                haveSelectedObjects[1]);

            FormatColumn(
                dbInf,
                objectCollections[SqlObjectType.View].AnalyseCount,
                objectCollections[SqlObjectType.View].RefdCount,
                pnlViewsAll,
                pnlViews,
                LViews,
                maxCount,
                haveSelectedObjects[2]);

            FormatColumn(
                dbInf,
                objectCollections[SqlObjectType.Function].AnalyseCount,
                objectCollections[SqlObjectType.Function].RefdCount,
                pnlFuncsAll,
                pnlFuncs,
                LFuncs,
                maxCount,
                haveSelectedObjects[3]);

            FormatColumn(
                dbInf,
                objectCollections[SqlObjectType.Datatype].AnalyseCount,
                objectCollections[SqlObjectType.Datatype].RefdCount,
                pnlUddsAll,
                pnlUdds,
                LUDDs,
                maxCount,
                haveSelectedObjects[4]);

            FormatColumn(
                dbInf,
                objectCollections[SqlObjectType.Rule].AnalyseCount,
                objectCollections[SqlObjectType.Rule].RefdCount,
                pnlRulesAll,
                pnlRules,
                LRules,
                maxCount,
                haveSelectedObjects[5]);

            FormatColumn(
                dbInf,
                objectCollections[SqlObjectType.Default].AnalyseCount,
                objectCollections[SqlObjectType.Default].RefdCount,
                pnlDefaultsAll,
                pnlDefaults,
                LDefaults,
                maxCount,
                haveSelectedObjects[6]);

        }
        
        /// <summary>
        /// Turns one kind's counts into a "unreferenced/total" label and two bar heights on a
        /// 188-pixel scale, then shows or hides the column.
        /// </summary>
        private static void FormatColumn(
            DbInfo dbInf, 
            int objectsCount,
            int referencedCount, 
            Panel panelAll, 
            Panel panelColor, 
            Label labelCount,
            int maxCount, 
            bool showControl)
        {

            // The parameter is reused to hold the unreferenced count, which is the analysed total
            // minus the referenced count. With 100 analysed and 13 referenced it becomes 87.
            referencedCount = objectsCount - referencedCount;
            // Set labels
            // Now include a trailing space for numbers containing 3+ digits to make the column label
            // fit within the column width so that the column labels are always readable

            string label1 = referencedCount.ToString(CultureInfo.CurrentCulture);
            string label2 = objectsCount.ToString(CultureInfo.CurrentCulture);
            // The space is added only when the two numbers have more than five digits between
            // them. "87" and "100" give "87/100", while "870" and "1000" give "870/ 1000", so the
            // label has a place to break.
            string trailingSpace = label1.Length + label2.Length > 5 ? " " : string.Empty;
            labelCount.Text = label1 + "/" + trailingSpace + label2;

            // Set the heights of the panels in the graph
            panelAll.Dock = DockStyle.Bottom;
            if (maxCount > 0)
            {
                // The multiplication comes before the integer division, so the result keeps its
                // precision. The kind with the largest count gets the full 188 pixels. With
                // maxCount 100, 40 procedures give 188*40/100 = 75.
                panelAll.Height = 188 * objectsCount / maxCount;
                // The red panel sits inside the outer panel but is scaled against the same
                // maxCount, not against its own total. Its height therefore reads on the same axis
                // as the other bars.
                panelColor.Height = 188 * referencedCount / maxCount;
            }
            else
            {
                // A zero maximum means no kind has analysed objects. Both bars get a 1-pixel stub,
                // which also avoids dividing by zero.
                panelAll.Height = 1;
                panelColor.Height = 1;
            }

            // Hidden columns are still sized and labelled; only their visibility depends on the
            // selection.
            labelCount.Visible = showControl;
            panelAll.Visible = showControl;
            panelColor.Visible = showControl;
        }

        /// <summary>
        /// Saves this form's layout when it closes, pairing with the LoadForm call in
        /// FormGraph_Load.
        /// </summary>
        private void FormGraph_Closed(object sender, EventArgs e)
        {
            LayoutStorage.Instance.SaveForm(this);
        }

        private void FormGraph_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape or Return closes the dialog. The form has no buttons, so these keys and the
            // window frame are the only ways to dismiss it.
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                Close();
            }
        }

        /// <summary>
        /// Fills the seven axis icons from the shared image set, then restores any saved layout
        /// once the controls exist.
        /// </summary>
        private void FormGraph_Load(object sender, EventArgs e)
        {
            pbxDatatype.Image = Images.Instance[Png16.OBJECT_DATATYPE];
            pbxFunction.Image = Images.Instance[Png16.OBJECT_FUNCTION];
            pbxProcedure.Image = Images.Instance[Png16.OBJECT_PROCEDURE];
            pbxTable.Image = Images.Instance[Png16.OBJECT_TABLE];
            pbxView.Image = Images.Instance[Png16.OBJECT_VIEW];
            pbxRule.Image = Images.Instance[Png16.OBJECT_RULE];
            pbxDefault.Image = Images.Instance[Png16.OBJECT_DEFAULT];

            LayoutStorage.Instance.LoadForm(this);
        }

        /// <summary>
        /// All seven red bars share this Paint handler, which is attached in InitializeComponent.
        /// It draws a black line across the top edge of whichever panel sent the event, marking
        /// where the unreferenced part ends. The pen is disposed after each paint.
        /// </summary>
        private void pnlTables_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = (sender as System.Windows.Forms.Control).ClientRectangle;
            using (Pen pen = new Pen(Color.Black))
            {
                e.Graphics.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the chart layout. The column containers sit at x 16, 72, 128, 184, 240, 296 and
        /// 352 for tables, procedures, views, functions, UDDs, rules and defaults, matching the
        /// icons and captions below them. The "10/10" and "87/100" texts are placeholders that
        /// FormatColumn overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GraphForm));
            this.gbLegend = new GroupBox();
            this.lblUnreferenced = new Label();
            this.lblUnreferencedColor = new Label();
            this.lblTotal = new Label();
            this.lblTotalColor = new Label();
            this.gbLabel = new GroupBox();
            this.lblLegendLabel = new Label();
            this.pnlY = new Panel();
            this.pnlX = new Panel();
            this.pbxTable = new PictureBox();
            this.pbxProcedure = new PictureBox();
            this.pbxView = new PictureBox();
            this.pbxFunction = new PictureBox();
            this.pbxDatatype = new PictureBox();
            this.pbxRule = new PictureBox();
            this.pbxDefault = new PictureBox();
            this.lblTables = new Label();
            this.lblProcs = new Label();
            this.lblFunctions = new Label();
            this.lblViews = new Label();
            this.lblRules = new Label();
            this.lblUdds = new Label();
            this.lblDefaults = new Label();
            this.panel2 = new Panel();
            this.pnlProcsAll = new Panel();
            this.pnlProcs = new Panel();
            this.LProcs = new Label();
            this.panel4 = new Panel();
            this.pnlViewsAll = new Panel();
            this.pnlViews = new Panel();
            this.LViews = new Label();
            this.panel25 = new Panel();
            this.pnlTablesAll = new Panel();
            this.pnlTables = new Panel();
            this.LTables = new Label();
            this.panel1 = new Panel();
            this.pnlDefaultsAll = new Panel();
            this.pnlDefaults = new Panel();
            this.LDefaults = new Label();
            this.panel6 = new Panel();
            this.pnlRulesAll = new Panel();
            this.pnlRules = new Panel();
            this.LRules = new Label();
            this.panel22 = new Panel();
            this.pnlUddsAll = new Panel();
            this.pnlUdds = new Panel();
            this.LUDDs = new Label();
            this.panel5 = new Panel();
            this.pnlFuncsAll = new Panel();
            this.pnlFuncs = new Panel();
            this.LFuncs = new Label();
            this.gbLegend.SuspendLayout();
            this.gbLabel.SuspendLayout();
            ((ISupportInitialize)this.pbxTable).BeginInit();
            ((ISupportInitialize)this.pbxProcedure).BeginInit();
            ((ISupportInitialize)this.pbxView).BeginInit();
            ((ISupportInitialize)this.pbxFunction).BeginInit();
            ((ISupportInitialize)this.pbxDatatype).BeginInit();
            ((ISupportInitialize)this.pbxRule).BeginInit();
            ((ISupportInitialize)this.pbxDefault).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlProcsAll.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlViewsAll.SuspendLayout();
            this.panel25.SuspendLayout();
            this.pnlTablesAll.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlDefaultsAll.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlRulesAll.SuspendLayout();
            this.panel22.SuspendLayout();
            this.pnlUddsAll.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlFuncsAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLegend
            // 
            this.gbLegend.Anchor = AnchorStyles.Bottom;
            this.gbLegend.Controls.Add(this.lblUnreferenced);
            this.gbLegend.Controls.Add(this.lblUnreferencedColor);
            this.gbLegend.Controls.Add(this.lblTotal);
            this.gbLegend.Controls.Add(this.lblTotalColor);
            this.gbLegend.Location = new Point(8, 306);
            this.gbLegend.Name = "gbLegend";
            this.gbLegend.Size = new Size(192, 40);
            this.gbLegend.TabIndex = 1;
            this.gbLegend.TabStop = false;
            this.gbLegend.Text = "Legend";
            // 
            // lblUnreferenced
            // 
            this.lblUnreferenced.Location = new Point(104, 16);
            this.lblUnreferenced.Name = "lblUnreferenced";
            this.lblUnreferenced.Size = new Size(82, 16);
            this.lblUnreferenced.TabIndex = 3;
            this.lblUnreferenced.Text = "Unreferenced";
            // 
            // lblUnreferencedColor
            // 
            this.lblUnreferencedColor.BackColor = Color.Red;
            this.lblUnreferencedColor.BorderStyle = BorderStyle.FixedSingle;
            this.lblUnreferencedColor.Location = new Point(82, 16);
            this.lblUnreferencedColor.Name = "lblUnreferencedColor";
            this.lblUnreferencedColor.Size = new Size(16, 16);
            this.lblUnreferencedColor.TabIndex = 2;
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new Point(32, 16);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(56, 16);
            this.lblTotal.TabIndex = 1;
            this.lblTotal.Text = "Total";
            // 
            // lblTotalColor
            // 
            this.lblTotalColor.BackColor = SystemColors.Control;
            this.lblTotalColor.BorderStyle = BorderStyle.FixedSingle;
            this.lblTotalColor.Location = new Point(8, 16);
            this.lblTotalColor.Name = "lblTotalColor";
            this.lblTotalColor.Size = new Size(16, 16);
            this.lblTotalColor.TabIndex = 0;
            // 
            // gbLabel
            // 
            this.gbLabel.Anchor = AnchorStyles.Bottom;
            this.gbLabel.Controls.Add(this.lblLegendLabel);
            this.gbLabel.Location = new Point(204, 306);
            this.gbLabel.Name = "gbLabel";
            this.gbLabel.Size = new Size(200, 40);
            this.gbLabel.TabIndex = 2;
            this.gbLabel.TabStop = false;
            this.gbLabel.Text = "Label";
            // 
            // lblLegendLabel
            // 
            this.lblLegendLabel.Location = new Point(8, 16);
            this.lblLegendLabel.Name = "lblLegendLabel";
            this.lblLegendLabel.Size = new Size(184, 16);
            this.lblLegendLabel.TabIndex = 1;
            this.lblLegendLabel.Text = "Unreferenced / Total   (i.e. 75 / 100)";
            // 
            // pnlY
            // 
            this.pnlY.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlY.BackColor = Color.Black;
            this.pnlY.BorderStyle = BorderStyle.FixedSingle;
            this.pnlY.Location = new Point(8, 265);
            this.pnlY.Name = "pnlY";
            this.pnlY.Size = new Size(391, 1);
            this.pnlY.TabIndex = 8;
            // 
            // pnlX
            // 
            this.pnlX.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.pnlX.BackColor = Color.Black;
            this.pnlX.BorderStyle = BorderStyle.FixedSingle;
            this.pnlX.Location = new Point(8, 16);
            this.pnlX.Name = "pnlX";
            this.pnlX.Size = new Size(1, 250);
            this.pnlX.TabIndex = 14;
            // 
            // pbxTable
            // 
            this.pbxTable.Location = new Point(28, 240);
            this.pbxTable.Name = "pbxTable";
            this.pbxTable.Size = new Size(16, 16);
            this.pbxTable.TabIndex = 23;
            this.pbxTable.TabStop = false;
            // 
            // pbxProcedure
            // 
            this.pbxProcedure.Location = new Point(84, 240);
            this.pbxProcedure.Name = "pbxProcedure";
            this.pbxProcedure.Size = new Size(16, 16);
            this.pbxProcedure.TabIndex = 24;
            this.pbxProcedure.TabStop = false;
            // 
            // pbxView
            // 
            this.pbxView.Location = new Point(140, 240);
            this.pbxView.Name = "pbxView";
            this.pbxView.Size = new Size(16, 16);
            this.pbxView.TabIndex = 25;
            this.pbxView.TabStop = false;
            // 
            // pbxFunction
            // 
            this.pbxFunction.Location = new Point(196, 240);
            this.pbxFunction.Name = "pbxFunction";
            this.pbxFunction.Size = new Size(16, 16);
            this.pbxFunction.TabIndex = 26;
            this.pbxFunction.TabStop = false;
            // 
            // pbxDatatype
            // 
            this.pbxDatatype.Location = new Point(252, 240);
            this.pbxDatatype.Name = "pbxDatatype";
            this.pbxDatatype.Size = new Size(16, 16);
            this.pbxDatatype.TabIndex = 27;
            this.pbxDatatype.TabStop = false;
            // 
            // pbxRule
            // 
            this.pbxRule.Location = new Point(308, 240);
            this.pbxRule.Name = "pbxRule";
            this.pbxRule.Size = new Size(16, 16);
            this.pbxRule.TabIndex = 28;
            this.pbxRule.TabStop = false;
            // 
            // pbxDefault
            // 
            this.pbxDefault.Location = new Point(364, 240);
            this.pbxDefault.Name = "pbxDefault";
            this.pbxDefault.Size = new Size(16, 16);
            this.pbxDefault.TabIndex = 29;
            this.pbxDefault.TabStop = false;
            // 
            // lblTables
            // 
            this.lblTables.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblTables.Location = new Point(16, 274);
            this.lblTables.Name = "lblTables";
            this.lblTables.Size = new Size(40, 16);
            this.lblTables.TabIndex = 30;
            this.lblTables.Text = "Tables";
            this.lblTables.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblProcs
            // 
            this.lblProcs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblProcs.Location = new Point(60, 273);
            this.lblProcs.Name = "lblProcs";
            this.lblProcs.Size = new Size(64, 16);
            this.lblProcs.TabIndex = 31;
            this.lblProcs.Text = "Procedures";
            this.lblProcs.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFunctions
            // 
            this.lblFunctions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFunctions.Location = new Point(176, 274);
            this.lblFunctions.Name = "lblFunctions";
            this.lblFunctions.Size = new Size(56, 16);
            this.lblFunctions.TabIndex = 33;
            this.lblFunctions.Text = "Functions";
            this.lblFunctions.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblViews
            // 
            this.lblViews.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblViews.Location = new Point(128, 274);
            this.lblViews.Name = "lblViews";
            this.lblViews.Size = new Size(40, 16);
            this.lblViews.TabIndex = 32;
            this.lblViews.Text = "Views";
            this.lblViews.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblRules
            // 
            this.lblRules.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblRules.Location = new Point(296, 274);
            this.lblRules.Name = "lblRules";
            this.lblRules.Size = new Size(40, 16);
            this.lblRules.TabIndex = 35;
            this.lblRules.Text = "Rules";
            this.lblRules.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblUdds
            // 
            this.lblUdds.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblUdds.Location = new Point(240, 274);
            this.lblUdds.Name = "lblUdds";
            this.lblUdds.Size = new Size(40, 16);
            this.lblUdds.TabIndex = 34;
            this.lblUdds.Text = "UDDs";
            this.lblUdds.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDefaults
            // 
            this.lblDefaults.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblDefaults.Location = new Point(348, 274);
            this.lblDefaults.Name = "lblDefaults";
            this.lblDefaults.Size = new Size(48, 16);
            this.lblDefaults.TabIndex = 36;
            this.lblDefaults.Text = "Defaults";
            this.lblDefaults.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Controls.Add(this.pnlProcsAll);
            this.panel2.Controls.Add(this.LProcs);
            this.panel2.Location = new Point(72, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(42, 216);
            this.panel2.TabIndex = 38;
            // 
            // pnlProcsAll
            // 
            this.pnlProcsAll.BorderStyle = BorderStyle.FixedSingle;
            this.pnlProcsAll.Controls.Add(this.pnlProcs);
            this.pnlProcsAll.Dock = DockStyle.Fill;
            this.pnlProcsAll.Location = new Point(0, 26);
            this.pnlProcsAll.Name = "pnlProcsAll";
            this.pnlProcsAll.Size = new Size(42, 190);
            this.pnlProcsAll.TabIndex = 0;
            // 
            // pnlProcs
            // 
            this.pnlProcs.BackColor = Color.Red;
            this.pnlProcs.Dock = DockStyle.Bottom;
            this.pnlProcs.Font = new Font("Segoe UI", 8.25f);
            this.pnlProcs.Location = new Point(0, 148);
            this.pnlProcs.Name = "pnlProcs";
            this.pnlProcs.Size = new Size(40, 40);
            this.pnlProcs.TabIndex = 2;
            this.pnlProcs.Paint += new PaintEventHandler(this.pnlTables_Paint);
            // 
            // LProcs
            // 
            this.LProcs.BackColor = Color.Transparent;
            this.LProcs.Dock = DockStyle.Top;
            this.LProcs.Location = new Point(0, 0);
            this.LProcs.Name = "LProcs";
            this.LProcs.Size = new Size(42, 26);
            this.LProcs.TabIndex = 18;
            this.LProcs.Text = "10/10";
            this.LProcs.TextAlign = ContentAlignment.BottomCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.Transparent;
            this.panel4.Controls.Add(this.pnlViewsAll);
            this.panel4.Controls.Add(this.LViews);
            this.panel4.Location = new Point(128, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(42, 216);
            this.panel4.TabIndex = 39;
            // 
            // pnlViewsAll
            // 
            this.pnlViewsAll.BorderStyle = BorderStyle.FixedSingle;
            this.pnlViewsAll.Controls.Add(this.pnlViews);
            this.pnlViewsAll.Dock = DockStyle.Fill;
            this.pnlViewsAll.Location = new Point(0, 26);
            this.pnlViewsAll.Name = "pnlViewsAll";
            this.pnlViewsAll.Size = new Size(42, 190);
            this.pnlViewsAll.TabIndex = 0;
            // 
            // pnlViews
            // 
            this.pnlViews.BackColor = Color.Red;
            this.pnlViews.Dock = DockStyle.Bottom;
            this.pnlViews.Font = new Font("Segoe UI", 8.25f);
            this.pnlViews.Location = new Point(0, 148);
            this.pnlViews.Name = "pnlViews";
            this.pnlViews.Size = new Size(40, 40);
            this.pnlViews.TabIndex = 2;
            this.pnlViews.Paint += new PaintEventHandler(this.pnlTables_Paint);
            // 
            // LViews
            // 
            this.LViews.BackColor = Color.Transparent;
            this.LViews.Dock = DockStyle.Top;
            this.LViews.Location = new Point(0, 0);
            this.LViews.Name = "LViews";
            this.LViews.Size = new Size(42, 26);
            this.LViews.TabIndex = 18;
            this.LViews.Text = "10/10";
            this.LViews.TextAlign = ContentAlignment.BottomCenter;
            // 
            // panel25
            // 
            this.panel25.BackColor = Color.Transparent;
            this.panel25.Controls.Add(this.pnlTablesAll);
            this.panel25.Controls.Add(this.LTables);
            this.panel25.Location = new Point(16, 16);
            this.panel25.Name = "panel25";
            this.panel25.Size = new Size(42, 216);
            this.panel25.TabIndex = 40;
            // 
            // pnlTablesAll
            // 
            this.pnlTablesAll.BorderStyle = BorderStyle.FixedSingle;
            this.pnlTablesAll.Controls.Add(this.pnlTables);
            this.pnlTablesAll.Dock = DockStyle.Fill;
            this.pnlTablesAll.Location = new Point(0, 26);
            this.pnlTablesAll.Name = "pnlTablesAll";
            this.pnlTablesAll.Size = new Size(42, 190);
            this.pnlTablesAll.TabIndex = 0;
            // 
            // pnlTables
            // 
            this.pnlTables.BackColor = Color.Red;
            this.pnlTables.Dock = DockStyle.Bottom;
            this.pnlTables.Font = new Font("Segoe UI", 8.25f);
            this.pnlTables.Location = new Point(0, 148);
            this.pnlTables.Name = "pnlTables";
            this.pnlTables.Size = new Size(40, 40);
            this.pnlTables.TabIndex = 2;
            this.pnlTables.Paint += new PaintEventHandler(this.pnlTables_Paint);
            // 
            // LTables
            // 
            this.LTables.BackColor = Color.Transparent;
            this.LTables.Dock = DockStyle.Top;
            this.LTables.Location = new Point(0, 0);
            this.LTables.Name = "LTables";
            this.LTables.Size = new Size(42, 26);
            this.LTables.TabIndex = 18;
            this.LTables.Text = "87/100";
            this.LTables.TextAlign = ContentAlignment.BottomCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.pnlDefaultsAll);
            this.panel1.Controls.Add(this.LDefaults);
            this.panel1.Location = new Point(352, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(42, 216);
            this.panel1.TabIndex = 41;
            // 
            // pnlDefaultsAll
            // 
            this.pnlDefaultsAll.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDefaultsAll.Controls.Add(this.pnlDefaults);
            this.pnlDefaultsAll.Dock = DockStyle.Fill;
            this.pnlDefaultsAll.Location = new Point(0, 26);
            this.pnlDefaultsAll.Name = "pnlDefaultsAll";
            this.pnlDefaultsAll.Size = new Size(42, 190);
            this.pnlDefaultsAll.TabIndex = 0;
            // 
            // pnlDefaults
            // 
            this.pnlDefaults.BackColor = Color.Red;
            this.pnlDefaults.Dock = DockStyle.Bottom;
            this.pnlDefaults.Font = new Font("Segoe UI", 8.25f);
            this.pnlDefaults.Location = new Point(0, 148);
            this.pnlDefaults.Name = "pnlDefaults";
            this.pnlDefaults.Size = new Size(40, 40);
            this.pnlDefaults.TabIndex = 2;
            this.pnlDefaults.Paint += new PaintEventHandler(this.pnlTables_Paint);
            // 
            // LDefaults
            // 
            this.LDefaults.BackColor = Color.Transparent;
            this.LDefaults.Dock = DockStyle.Top;
            this.LDefaults.Location = new Point(0, 0);
            this.LDefaults.Name = "LDefaults";
            this.LDefaults.Size = new Size(42, 26);
            this.LDefaults.TabIndex = 18;
            this.LDefaults.Text = "10/10";
            this.LDefaults.TextAlign = ContentAlignment.BottomCenter;
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.Transparent;
            this.panel6.Controls.Add(this.pnlRulesAll);
            this.panel6.Controls.Add(this.LRules);
            this.panel6.Location = new Point(296, 16);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(42, 216);
            this.panel6.TabIndex = 42;
            // 
            // pnlRulesAll
            // 
            this.pnlRulesAll.BorderStyle = BorderStyle.FixedSingle;
            this.pnlRulesAll.Controls.Add(this.pnlRules);
            this.pnlRulesAll.Dock = DockStyle.Fill;
            this.pnlRulesAll.Location = new Point(0, 26);
            this.pnlRulesAll.Name = "pnlRulesAll";
            this.pnlRulesAll.Size = new Size(42, 190);
            this.pnlRulesAll.TabIndex = 0;
            // 
            // pnlRules
            // 
            this.pnlRules.BackColor = Color.Red;
            this.pnlRules.Dock = DockStyle.Bottom;
            this.pnlRules.Font = new Font("Segoe UI", 8.25f);
            this.pnlRules.Location = new Point(0, 148);
            this.pnlRules.Name = "pnlRules";
            this.pnlRules.Size = new Size(40, 40);
            this.pnlRules.TabIndex = 2;
            this.pnlRules.Paint += new PaintEventHandler(this.pnlTables_Paint);
            // 
            // LRules
            // 
            this.LRules.BackColor = Color.Transparent;
            this.LRules.Dock = DockStyle.Top;
            this.LRules.Location = new Point(0, 0);
            this.LRules.Name = "LRules";
            this.LRules.Size = new Size(42, 26);
            this.LRules.TabIndex = 18;
            this.LRules.Text = "10/10";
            this.LRules.TextAlign = ContentAlignment.BottomCenter;
            // 
            // panel22
            // 
            this.panel22.BackColor = Color.Transparent;
            this.panel22.Controls.Add(this.pnlUddsAll);
            this.panel22.Controls.Add(this.LUDDs);
            this.panel22.Location = new Point(240, 16);
            this.panel22.Name = "panel22";
            this.panel22.Size = new Size(42, 216);
            this.panel22.TabIndex = 43;
            // 
            // pnlUddsAll
            // 
            this.pnlUddsAll.BorderStyle = BorderStyle.FixedSingle;
            this.pnlUddsAll.Controls.Add(this.pnlUdds);
            this.pnlUddsAll.Dock = DockStyle.Fill;
            this.pnlUddsAll.Location = new Point(0, 26);
            this.pnlUddsAll.Name = "pnlUddsAll";
            this.pnlUddsAll.Size = new Size(42, 190);
            this.pnlUddsAll.TabIndex = 0;
            // 
            // pnlUdds
            // 
            this.pnlUdds.BackColor = Color.Red;
            this.pnlUdds.Dock = DockStyle.Bottom;
            this.pnlUdds.Font = new Font("Segoe UI", 8.25f);
            this.pnlUdds.Location = new Point(0, 148);
            this.pnlUdds.Name = "pnlUdds";
            this.pnlUdds.Size = new Size(40, 40);
            this.pnlUdds.TabIndex = 2;
            this.pnlUdds.Paint += new PaintEventHandler(this.pnlTables_Paint);
            // 
            // LUDDs
            // 
            this.LUDDs.BackColor = Color.Transparent;
            this.LUDDs.Dock = DockStyle.Top;
            this.LUDDs.Location = new Point(0, 0);
            this.LUDDs.Name = "LUDDs";
            this.LUDDs.Size = new Size(42, 26);
            this.LUDDs.TabIndex = 18;
            this.LUDDs.Text = "10/10";
            this.LUDDs.TextAlign = ContentAlignment.BottomCenter;
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.Transparent;
            this.panel5.Controls.Add(this.pnlFuncsAll);
            this.panel5.Controls.Add(this.LFuncs);
            this.panel5.Location = new Point(184, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(42, 216);
            this.panel5.TabIndex = 44;
            // 
            // pnlFuncsAll
            // 
            this.pnlFuncsAll.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFuncsAll.Controls.Add(this.pnlFuncs);
            this.pnlFuncsAll.Dock = DockStyle.Fill;
            this.pnlFuncsAll.Location = new Point(0, 26);
            this.pnlFuncsAll.Name = "pnlFuncsAll";
            this.pnlFuncsAll.Size = new Size(42, 190);
            this.pnlFuncsAll.TabIndex = 0;
            // 
            // pnlFuncs
            // 
            this.pnlFuncs.BackColor = Color.Red;
            this.pnlFuncs.Dock = DockStyle.Bottom;
            this.pnlFuncs.Font = new Font("Segoe UI", 8.25f);
            this.pnlFuncs.Location = new Point(0, 148);
            this.pnlFuncs.Name = "pnlFuncs";
            this.pnlFuncs.Size = new Size(40, 40);
            this.pnlFuncs.TabIndex = 2;
            this.pnlFuncs.Paint += new PaintEventHandler(this.pnlTables_Paint);
            // 
            // LFuncs
            // 
            this.LFuncs.BackColor = Color.Transparent;
            this.LFuncs.Dock = DockStyle.Top;
            this.LFuncs.Location = new Point(0, 0);
            this.LFuncs.Name = "LFuncs";
            this.LFuncs.Size = new Size(42, 26);
            this.LFuncs.TabIndex = 18;
            this.LFuncs.Text = "10/10";
            this.LFuncs.TextAlign = ContentAlignment.BottomCenter;
            // 
            // GraphForm
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.BackColor = Color.White;
            this.ClientSize = new Size(411, 354);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel22);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel25);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblDefaults);
            this.Controls.Add(this.lblRules);
            this.Controls.Add(this.lblUdds);
            this.Controls.Add(this.lblFunctions);
            this.Controls.Add(this.lblViews);
            this.Controls.Add(this.lblProcs);
            this.Controls.Add(this.lblTables);
            this.Controls.Add(this.pbxDefault);
            this.Controls.Add(this.pbxRule);
            this.Controls.Add(this.pbxDatatype);
            this.Controls.Add(this.pbxFunction);
            this.Controls.Add(this.pbxView);
            this.Controls.Add(this.pbxProcedure);
            this.Controls.Add(this.pbxTable);
            this.Controls.Add(this.pnlX);
            this.Controls.Add(this.pnlY);
            this.Controls.Add(this.gbLabel);
            this.Controls.Add(this.gbLegend);
            this.Font = new Font("Segoe UI", 8.25f);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Reference Analysis";
            this.Closed += new EventHandler(this.FormGraph_Closed);
            this.Load += new EventHandler(this.FormGraph_Load);
            this.KeyDown += new KeyEventHandler(this.FormGraph_KeyDown);
            this.gbLegend.ResumeLayout(false);
            this.gbLabel.ResumeLayout(false);
            ((ISupportInitialize)this.pbxTable).EndInit();
            ((ISupportInitialize)this.pbxProcedure).EndInit();
            ((ISupportInitialize)this.pbxView).EndInit();
            ((ISupportInitialize)this.pbxFunction).EndInit();
            ((ISupportInitialize)this.pbxDatatype).EndInit();
            ((ISupportInitialize)this.pbxRule).EndInit();
            ((ISupportInitialize)this.pbxDefault).EndInit();
            this.panel2.ResumeLayout(false);
            this.pnlProcsAll.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlViewsAll.ResumeLayout(false);
            this.panel25.ResumeLayout(false);
            this.pnlTablesAll.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlDefaultsAll.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.pnlRulesAll.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.pnlUddsAll.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pnlFuncsAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
