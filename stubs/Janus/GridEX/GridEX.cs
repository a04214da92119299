// Stand-in for the Janus WinForms control suite: the GridEX grid, built on a DataGridView in virtual mode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    /// <summary>
    /// Shows the records of RootTable (filtered, sorted, grouped; child-table records under their parent record when
    /// Hierarchical) as one list of visible rows ("positions"). Group rows and expand glyphs are drawn by the grid;
    /// check states, expansion and selection are kept by the grid, not the data.
    /// </summary>
    public class GridEX : Control, ISupportInitialize
    {
        public const int InvalidRowPosition = -3;
        private const int Indent = 16;

        private enum Pick { Single, Toggle, Range }

        private struct Geo
        {
            public Rectangle Glyph, Check, ImageRect, Text, Button;
            public Image Image;
        }

        private readonly GridView m_view;
        private readonly Label m_groupByBox;
        private readonly Panel m_filterPanel;
        private readonly GridEXTable m_root;
        private object m_source;
        private string m_member;
        private IBindingList m_bound;
        private List<GridEXRow> m_top = new List<GridEXRow>();
        internal List<GridEXRow> m_exposed = new List<GridEXRow>();
        private List<GridEXRow> m_records = new List<GridEXRow>();
        internal int m_gen;
        private readonly HashSet<object> m_checked = new HashSet<object>();
        private readonly Dictionary<object, bool> m_expanded = new Dictionary<object, bool>();
        private GridEXRow m_current, m_anchor;
        internal readonly List<GridEXRow> m_selection = new List<GridEXRow>();
        private GridEXRow m_filterRow;
        private GridEXCell m_pendingCell;
        private object m_pendingValue;
        internal int m_suppress;
        private int m_init, m_quiet;
        private bool m_dirty, m_building, m_rebuildAgain, m_exposing, m_reexpose, m_rebuildPosted, m_listDirty;
        private GridEXLayout m_layout;
        private bool m_hierarchical, m_groupByBoxVisible = true, m_columnAutoResize, m_alternatingColors;
        private BorderStyle m_borderStyle = BorderStyle.Flat;
        private FilterMode m_filterMode;
        private InheritableBoolean m_columnHeaders;
        private SelectionMode m_selectionMode = SelectionMode.SinglePosition;
        private ImageList m_imageList;

        public GridEX()
        {
            m_root = new GridEXTable();
            m_root.m_grid = this;
            SelectedItems = new GridEXSelectedItemCollection(this);
            AlternatingRowFormatStyle = new GridEXFormatStyle();
            CardCaptionFormatStyle = new GridEXFormatStyle();
            CardColumnHeaderFormatStyle = new GridEXFormatStyle();
            FilterRowFormatStyle = new GridEXFormatStyle();
            FocusCellFormatStyle = new GridEXFormatStyle();
            GroupByBoxFormatStyle = new GridEXFormatStyle();
            GroupByBoxInfoFormatStyle = new GridEXFormatStyle();
            HeaderFormatStyle = new GridEXFormatStyle();
            LinkFormatStyle = new GridEXFormatStyle();
            NewRowFormatStyle = new GridEXFormatStyle();
            PreviewRowFormatStyle = new GridEXFormatStyle();
            RowFormatStyle = new GridEXFormatStyle();
            RowHeaderFormatStyle = new GridEXFormatStyle();
            RowWithErrorsFormatStyle = new GridEXFormatStyle();
            SelectedFormatStyle = new GridEXFormatStyle();
            SelectedInactiveFormatStyle = new GridEXFormatStyle();
            TableHeaderFormatStyle = new GridEXFormatStyle();
            TotalRowFormatStyle = new GridEXFormatStyle();
            ControlStyle = new GridEXControlStyle();
            EditorsControlStyle = new GridEXControlStyle();

            m_view = new GridView(this);
            m_view.Dock = DockStyle.Fill;
            m_view.VirtualMode = true;
            m_view.AllowUserToAddRows = false;
            m_view.AllowUserToDeleteRows = false;
            m_view.AllowUserToResizeRows = false;
            m_view.AllowUserToOrderColumns = false;
            m_view.AutoGenerateColumns = false;
            m_view.RowHeadersVisible = false;
            m_view.MultiSelect = false;
            m_view.EditMode = DataGridViewEditMode.EditProgrammatically;
            m_view.StandardTab = true;
            m_view.BackgroundColor = SystemColors.Window;
            m_view.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_view.RowTemplate.Height = Math.Max(18, Font.Height + 5);
            m_view.CellValueNeeded += ViewCellValueNeeded;
            m_view.CellValuePushed += ViewCellValuePushed;
            m_view.CellBeginEdit += ViewCellBeginEdit;
            m_view.CellPainting += ViewCellPainting;
            m_view.RowPrePaint += ViewRowPrePaint;
            m_view.Paint += ViewPaint;
            m_view.CellDoubleClick += ViewCellDoubleClick;
            m_view.ColumnHeaderMouseClick += ViewColumnHeaderMouseClick;
            m_view.CurrentCellChanged += ViewCurrentCellChanged;
            m_view.ColumnWidthChanged += delegate(object s, DataGridViewColumnEventArgs e) { ViewColumnWidthChanged(e); };
            m_view.Scroll += delegate { LayoutFilterPanel(); };
            m_view.SizeChanged += delegate { LayoutFilterPanel(); };
            m_view.GotFocus += delegate { m_view.Invalidate(); };
            m_view.LostFocus += delegate { m_view.Invalidate(); };
            m_view.KeyDown += ViewKeyDown;
            m_view.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
            m_view.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };
            m_view.Click += delegate(object s, EventArgs e) { OnClick(e); };
            m_view.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
            m_view.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(Translate(e)); };
            m_view.MouseUp += delegate(object s, MouseEventArgs e) { OnMouseUp(Translate(e)); };
            m_view.MouseMove += delegate(object s, MouseEventArgs e) { OnMouseMove(Translate(e)); };
            m_view.MouseClick += delegate(object s, MouseEventArgs e) { OnMouseClick(Translate(e)); };
            m_view.MouseDoubleClick += delegate(object s, MouseEventArgs e) { OnMouseDoubleClick(Translate(e)); };
            m_view.MouseEnter += delegate(object s, EventArgs e) { OnMouseEnter(e); };
            m_view.MouseLeave += delegate(object s, EventArgs e) { OnMouseLeave(e); };

            // The filter row is built as a strip of separate text, combo and check boxes docked
            // above the view and lined up with its columns, not as a row drawn inside the grid as
            // in the Janus control.
            m_filterPanel = new Panel();
            m_filterPanel.Dock = DockStyle.Top;
            m_filterPanel.Height = Font.Height + 10;
            m_filterPanel.Visible = false;

            // The group-by box here is only a label that lists the root table's groups as text; in
            // the Janus control the user drags column headers into this box to group by them,
            // which this label does not support.
            m_groupByBox = new Label();
            m_groupByBox.Dock = DockStyle.Top;
            m_groupByBox.Height = Font.Height + 12;
            m_groupByBox.TextAlign = ContentAlignment.MiddleLeft;
            m_groupByBox.BackColor = SystemColors.ControlDark;
            m_groupByBox.ForeColor = SystemColors.ControlLightLight;

            Controls.Add(m_view);
            Controls.Add(m_filterPanel);
            Controls.Add(m_groupByBox);
            UpdateGroupByBox();
            Size = new Size(200, 150);
        }

        #region Events

        public event RowActionEventHandler RowDoubleClick;
        public event ColumnActionEventHandler CellValueChanged;
        public event ColumnActionEventHandler ColumnButtonClick;
        public event ColumnActionEventHandler ColumnHeaderClick;
        public event ColumnActionEventHandler ClearFilterButtonClick;
        public event RowLoadEventHandler FormattingRow;
        public event RowLoadEventHandler LoadingRow;
        public event RowCheckStateChangeEventHandler RowCheckStateChanged;
        public event DrawGridAreaEventHandler DrawGridArea;
        public event EditingCellEventHandler EditingCell;
        public event CurrentCellChangingEventHandler CurrentCellChanging;
        public event EventHandler RowCountChanged;
        public event EventHandler SelectionChanged;
        public event CancelEventHandler ApplyingFilter;
        public event EventHandler<ErrorEventArgs> Error;

        #endregion

        #region Design-time properties

        public bool AlternatingColors
        {
            get { return m_alternatingColors; }
            set { m_alternatingColors = value; m_view.Invalidate(); }
        }

        public new BorderStyle BorderStyle
        {
            get { return m_borderStyle; }
            set
            {
                m_borderStyle = value;
                m_view.BorderStyle = value == BorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public bool ColumnAutoResize
        {
            get { return m_columnAutoResize; }
            set { m_columnAutoResize = value; SyncColumns(); }
        }

        public InheritableBoolean ColumnHeaders
        {
            get { return m_columnHeaders; }
            set { m_columnHeaders = value; SyncColumns(); }
        }

        public bool GroupByBoxVisible
        {
            get { return m_groupByBoxVisible; }
            set { m_groupByBoxVisible = value; m_groupByBox.Visible = value; }
        }

        public bool Hierarchical
        {
            get { return m_hierarchical; }
            set { m_hierarchical = value; Rebuild(false); }
        }

        public FilterMode FilterMode
        {
            get { return m_filterMode; }
            set { m_filterMode = value; SyncFilterPanel(); Rebuild(false); }
        }

        public SelectionMode SelectionMode
        {
            get { return m_selectionMode; }
            set
            {
                m_selectionMode = value;
                if (value == SelectionMode.None)
                    ClearSelection();
            }
        }

        public ImageList ImageList
        {
            get { return m_imageList; }
            set { m_imageList = value; m_view.Invalidate(); }
        }

        public GridEXLayout DesignTimeLayout
        {
            get { return m_layout; }
            set
            {
                m_layout = value;
                if (value != null)
                    ApplyLayout(value);
            }
        }

        public GridEXOwnerDrawnArea OwnerDrawnAreas { get; set; }
        public InheritableBoolean AllowEdit { get; set; }
        public GridLines GridLines { get; set; }
        public Color GridLineColor { get; set; }
        public HideSelection HideSelection { get; set; }
        /// <summary>
        /// From here through VisualStyle, each property only stores its value, and nothing in this
        /// stub reads it back, whereas the Janus control uses these settings for its look (visual
        /// styles, tree lines, card view) and for its keyboard and update behaviour.
        /// </summary>
        public bool AllowCardSizing { get; set; }
        public bool AllowColumnDrag { get; set; }
        public bool CardBorders { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public EnterKeyBehavior EnterKeyBehavior { get; set; }
        public Color FlatBorderColor { get; set; }
        public FocusCellDisplayMode FocusCellDisplayMode { get; set; }
        public FocusStyle FocusStyle { get; set; }
        public GridLineStyle GridLineStyle { get; set; }
        public GroupRowVisualStyle GroupRowVisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public RowCheckStateBehavior RowCheckStateBehavior { get; set; }
        public TabKeyBehavior TabKeyBehavior { get; set; }
        public ThemedArea ThemedAreas { get; set; }
        public bool TreeLines { get; set; }
        public UpdateMode UpdateMode { get; set; }
        public VisualStyle VisualStyle { get; set; }

        /// <summary>
        /// Of these styles the stub reads only BackColor and ForeColor, and only from
        /// RowFormatStyle, AlternatingRowFormatStyle, HeaderFormatStyle (when the columns are
        /// rebuilt), SelectedFormatStyle and SelectedInactiveFormatStyle; the other styles are
        /// created and kept but have no effect, unlike in the Janus control.
        /// </summary>
        public GridEXFormatStyle AlternatingRowFormatStyle { get; private set; }
        public GridEXFormatStyle CardCaptionFormatStyle { get; private set; }
        public GridEXFormatStyle CardColumnHeaderFormatStyle { get; private set; }
        public GridEXFormatStyle FilterRowFormatStyle { get; private set; }
        public GridEXFormatStyle FocusCellFormatStyle { get; private set; }
        public GridEXFormatStyle GroupByBoxFormatStyle { get; private set; }
        public GridEXFormatStyle GroupByBoxInfoFormatStyle { get; private set; }
        public GridEXFormatStyle HeaderFormatStyle { get; private set; }
        public GridEXFormatStyle LinkFormatStyle { get; private set; }
        public GridEXFormatStyle NewRowFormatStyle { get; private set; }
        public GridEXFormatStyle PreviewRowFormatStyle { get; private set; }
        public GridEXFormatStyle RowFormatStyle { get; private set; }
        public GridEXFormatStyle RowHeaderFormatStyle { get; private set; }
        public GridEXFormatStyle RowWithErrorsFormatStyle { get; private set; }
        public GridEXFormatStyle SelectedFormatStyle { get; private set; }
        public GridEXFormatStyle SelectedInactiveFormatStyle { get; private set; }
        public GridEXFormatStyle TableHeaderFormatStyle { get; private set; }
        public GridEXFormatStyle TotalRowFormatStyle { get; private set; }
        public GridEXControlStyle ControlStyle { get; private set; }
        public GridEXControlStyle EditorsControlStyle { get; private set; }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return base.ContextMenuStrip; }
            set { base.ContextMenuStrip = value; m_view.ContextMenuStrip = value; }
        }

        public override bool Focused
        {
            get { return ContainsFocus; }
        }

        #endregion

        #region Binding, rows and positions

        public GridEXTable RootTable
        {
            get { return m_root; }
        }

        public object DataSource
        {
            get { return m_source; }
            set { SetDataBinding(value, m_member); }
        }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            m_source = dataSource;
            m_member = dataMember;
            if (!string.IsNullOrEmpty(dataMember))
            {
                m_quiet++;
                m_root.DataMember = dataMember;
                m_quiet--;
            }
            Rebuild(true);
        }

        /// <summary>Reads the data again; check marks and expanded states start afresh.</summary>
        public void Refetch()
        {
            Rebuild(true);
        }

        /// <summary>Writes a cell change still pending into the bound data.</summary>
        public void UpdateData()
        {
            CommitPending();
        }

        /// <summary>Raises FormattingRow again for the visible rows and repaints.</summary>
        public override void Refresh()
        {
            WalkBuilt(m_top, delegate(GridEXRow r) { r.m_formatted = false; });
            ExposeAndSync();
            base.Refresh();
        }

        public int RowCount
        {
            get { return m_exposed.Count; }
        }

        public int RecordCount
        {
            get { return m_records.Count; }
        }

        public GridEXRow[] GetRows()
        {
            return m_top.ToArray();
        }

        public GridEXRow[] GetDataRows()
        {
            return m_records.ToArray();
        }

        public GridEXRow[] GetCheckedRows()
        {
            return m_records.FindAll(r => m_checked.Contains(r.m_key)).ToArray();
        }

        public GridEXRow GetRow()
        {
            return m_current;
        }

        public GridEXRow GetRow(int position)
        {
            return position >= 0 && position < m_exposed.Count ? m_exposed[position] : null;
        }

        public GridEXRow CurrentRow
        {
            get { return m_current; }
        }

        public GridEXRow FilterRow
        {
            get
            {
                if (m_filterMode != FilterMode.Automatic)
                    return null;
                if (m_filterRow == null)
                    m_filterRow = new GridEXRow(this, m_root, RowType.FilterRow);
                return m_filterRow;
            }
        }

        public int Row
        {
            get { return m_current == null ? -1 : m_current.Position; }
            set
            {
                GridEXRow row = GetRow(value);
                ChangeCurrent(row, Pick.Single, true);
                if (row != null)
                    EnsureVisible(row.Position);
            }
        }

        public int Col
        {
            get
            {
                DataGridViewCell cell = m_view.CurrentCell;
                GridEXColumn col = cell == null ? null : m_view.Columns[cell.ColumnIndex].Tag as GridEXColumn;
                return col == null ? -1 : m_root.Columns.IndexOf(col);
            }
        }

        public int FirstRow
        {
            get { return m_view.FirstDisplayedScrollingRowIndex; }
            set
            {
                if (value >= 0 && value < m_view.RowCount)
                    m_view.FirstDisplayedScrollingRowIndex = value;
            }
        }

        public GridEXSelectedItemCollection SelectedItems { get; private set; }

        public void MoveFirst()
        {
            if (m_exposed.Count > 0)
                Row = 0;
        }

        public void MoveNext()
        {
            if (Row + 1 < m_exposed.Count)
                Row = Row + 1;
        }

        /// <summary>Makes current the next record (from startRow, in direction) whose cell meets the condition.</summary>
        public bool Find(GridEXColumn column, ConditionOperator conditionOperator, object value, int startRow, int direction)
        {
            List<GridEXRow> all = new List<GridEXRow>();
            WalkAll(m_top, delegate(GridEXRow r) { if (r.RowType == RowType.Record && r.m_table == column.m_table) all.Add(r); });
            int step = direction < 0 ? -1 : 1;
            GridEXRow start = GetRow(startRow);
            int i = start == null ? (step > 0 ? 0 : all.Count - 1) : all.IndexOf(start) + step;
            for (; i >= 0 && i < all.Count; i += step)
            {
                if (GridEXFilterCondition.Test(all[i], column, conditionOperator, value))
                {
                    for (GridEXRow p = all[i].m_parent; p != null; p = p.m_parent)
                        m_expanded[p.m_key] = true;
                    ExposeAndSync();
                    Row = all[i].Position;
                    return true;
                }
            }
            return false;
        }

        public void ExpandGroups()
        {
            SetAllExpanded(RowType.GroupHeader, true);
        }

        public void CollapseGroups()
        {
            SetAllExpanded(RowType.GroupHeader, false);
        }

        public void ExpandRecords()
        {
            SetAllExpanded(RowType.Record, true);
        }

        /// <summary>Clears the filter row and the root table's filter condition.</summary>
        public void RemoveFilters()
        {
            if (m_filterRow != null)
            {
                foreach (GridEXCell c in m_filterRow.Cells)
                    c.m_value = null;
                SyncFilterPanel();
            }
            m_quiet++;
            m_root.RemoveFilter();
            m_quiet--;
            Rebuild(false);
        }

        public GridEXFormatStyle GetRowFormatStyle(GridEXRow row)
        {
            GridEXFormatStyle s = new GridEXFormatStyle();
            GridEXFormatStyle rs = row.m_rowStyle;
            s.BackColor = First(rs == null ? Color.Empty : rs.BackColor, RowFormatStyle.BackColor, SystemColors.Window);
            s.ForeColor = First(rs == null ? Color.Empty : rs.ForeColor, RowFormatStyle.ForeColor, ForeColor);
            return s;
        }

        /// <summary>
        /// Only four results come back here: column header, group row, cell or nothing; the other
        /// grid areas the Janus control can report are never returned by this stub.
        /// </summary>
        public GridArea HitTest()
        {
            Point p = m_view.PointToClient(Cursor.Position);
            DataGridView.HitTestInfo h = m_view.HitTest(p.X, p.Y);
            if (h.Type == DataGridViewHitTestType.ColumnHeader)
                return GridArea.ColumnHeader;
            if (h.Type == DataGridViewHitTestType.Cell && h.RowIndex >= 0 && h.RowIndex < m_exposed.Count)
                return m_exposed[h.RowIndex].RowType == RowType.GroupHeader ? GridArea.GroupRow : GridArea.Cell;
            return GridArea.Nothing;
        }

        public GridEXColumn ColumnFromPoint()
        {
            Point p = m_view.PointToClient(Cursor.Position);
            DataGridView.HitTestInfo h = m_view.HitTest(p.X, p.Y);
            return h.ColumnIndex >= 0 ? m_view.Columns[h.ColumnIndex].Tag as GridEXColumn : null;
        }

        public void BeginInit()
        {
            m_init++;
        }

        public void EndInit()
        {
            if (--m_init > 0)
                return;
            SyncColumns();
            Rebuild(false);
        }

        #endregion

        #region Internal row services

        internal static string FormatValue(GridEXColumn column, object value)
        {
            if (column.HasValueList)
            {
                GridEXValueListItem item = column.ValueList.Find(value);
                if (item != null)
                    return item.Text ?? string.Empty;
            }
            return GridData.Format(value);
        }

        internal object GetCellValue(GridEXCell cell)
        {
            GridEXRow row = cell.m_row;
            GridEXColumn col = cell.Column;
            if (row.RowType == RowType.FilterRow)
                return cell.m_value;
            if (row.RowType == RowType.GroupHeader)
            {
                GridEXRow rec = row.FirstRecord();
                return rec == null ? null : rec.Cells[col].Value;
            }
            if (col.ActAsSelector)
                return GetChecked(row);
            if (string.IsNullOrEmpty(col.DataMember))
                return cell.m_value;
            return GridData.GetValue(row.m_item, col.DataMember);
        }

        internal void SetCellValue(GridEXCell cell, object value)
        {
            GridEXRow row = cell.m_row;
            if (row.RowType == RowType.FilterRow)
                cell.m_value = value;
            else if (row.RowType != RowType.Record)
                return;
            else if (cell.Column.ActAsSelector)
                SetChecked(row, IsTrue(value), false);
            else if (string.IsNullOrEmpty(cell.Column.DataMember))
                cell.m_value = value;
            else
                GridData.SetValue(row.m_item, cell.Column.DataMember, value);
            m_view.Invalidate();
        }

        internal bool GetChecked(GridEXRow row)
        {
            if (row.RowType == RowType.GroupHeader)
            {
                List<GridEXRow> recs = RecordsUnder(row);
                return recs.Count > 0 && recs.TrueForAll(r => m_checked.Contains(r.m_key));
            }
            return row.RowType == RowType.Record && row.m_key != null && m_checked.Contains(row.m_key);
        }

        internal void SetChecked(GridEXRow row, bool value, bool byUser)
        {
            if (!byUser && m_pendingCell != null && m_pendingCell.Column.ActAsSelector && m_pendingCell.m_row.m_key == row.m_key)
                m_pendingCell = null;
            List<GridEXRow> recs = row.RowType == RowType.GroupHeader ? RecordsUnder(row) : new List<GridEXRow> { row };
            foreach (GridEXRow r in recs)
            {
                if (r.RowType != RowType.Record || r.m_key == null)
                    continue;
                if (value)
                    m_checked.Add(r.m_key);
                else
                    m_checked.Remove(r.m_key);
            }
            m_view.Invalidate();
            if (byUser && RowCheckStateChanged != null)
                RowCheckStateChanged(this, new RowCheckStateChangeEventArgs(row));
        }

        internal bool IsExpanded(GridEXRow row)
        {
            bool v;
            if (row.m_key != null && m_expanded.TryGetValue(row.m_key, out v))
                return v;
            return row.RowType == RowType.GroupHeader;
        }

        internal void SetExpanded(GridEXRow row, bool value)
        {
            if (row.m_key == null || row.RowType == RowType.FilterRow || IsExpanded(row) == value)
                return;
            m_expanded[row.m_key] = value;
            if (m_exposing)
            {
                if (row.m_gen == m_gen)
                    m_reexpose = true;
                return;
            }
            if (!m_building)
                ExposeAndSync();
        }

        internal List<GridEXRow> ChildRowsOf(GridEXRow row)
        {
            if (row.RowType == RowType.GroupHeader)
                return row.m_children;
            if (row.RowType != RowType.Record || !m_hierarchical || row.m_table.ChildTables.Count == 0)
                return new List<GridEXRow>();
            if (row.m_children == null)
            {
                List<GridEXRow> list = new List<GridEXRow>();
                row.m_children = list;
                foreach (GridEXTable t in row.m_table.ChildTables)
                {
                    IEnumerable items = GridData.GetValue(row.m_item, t.DataMember) as IEnumerable;
                    if (items == null || items is string)
                        continue;
                    if (t.Columns.Count == 0)
                    {
                        m_quiet++;
                        try { GridData.RetrieveStructure(t, items, false); }
                        finally { m_quiet--; }
                    }
                    list.AddRange(BuildLevel(t, items, row, row.m_level + 1));
                }
            }
            return row.m_children;
        }

        internal void InvalidateRow(GridEXRow row)
        {
            if (!m_exposing)
                m_view.Invalidate();
        }

        internal void OnStructureChanged()
        {
            if (m_quiet == 0)
                Rebuild(false);
        }

        internal void OnColumnChanged(GridEXColumn column, bool structural)
        {
            if (m_quiet > 0 || m_init > 0)
                return;
            if (column.m_table == m_root && structural)
            {
                SyncColumns();
                return;
            }
            foreach (DataGridViewColumn dc in m_view.Columns)
            {
                if (dc.Tag == column)
                {
                    m_suppress++;
                    try { ApplyColumn(dc, column); }
                    finally { m_suppress--; }
                }
            }
            m_view.Invalidate();
        }

        internal int MeasureColumn(GridEXColumn col)
        {
            int w = 20;
            if (col.AutoSizeMode == ColumnAutoSizeMode.AllCellsAndHeader)
                w = TextRenderer.MeasureText(col.Caption ?? string.Empty, Font).Width + 24;
            int view = col.m_table == m_root ? m_root.VisibleColumns().IndexOf(col) : -1;
            foreach (GridEXRow r in m_exposed)
            {
                // Child rows draw their own columns in the parent's columns, so they widen them too.
                GridEXColumn c = r.m_table == col.m_table ? col : view < 0 ? null : ColumnAt(r, view);
                if (r.RowType != RowType.Record || c == null)
                    continue;
                GridEXCell cell = r.Cells[c];
                // A check box is centred in its cell, so it is measured in a cell of no width.
                Geo geo = Layout(r, c, new Rectangle(0, 0, c.IsCheck ? 0 : 10000, m_view.RowTemplate.Height));
                int x = c.IsCheck ? geo.Check.Right : geo.Text.X + TextRenderer.MeasureText(cell.Text, Font).Width;
                w = Math.Max(w, x + 6 + (geo.Button.IsEmpty ? 0 : geo.Button.Width));
            }
            return w;
        }

        internal void ClearSelection()
        {
            foreach (GridEXRow r in m_selection)
                r.m_selected = false;
            m_selection.Clear();
            m_view.Invalidate();
        }

        internal void SelectPosition(int position)
        {
            GridEXRow row = GetRow(position);
            if (row == null || m_selectionMode == SelectionMode.None)
                return;
            if (m_selectionMode != SelectionMode.MultipleSelection)
                ClearSelection();
            AddSelection(row);
            m_view.Invalidate();
        }

        #endregion

        #region Building the rows

        private void Rebuild(bool reset)
        {
            if (reset)
            {
                m_checked.Clear();
                m_expanded.Clear();
            }
            if (m_init > 0 || m_quiet > 0)
            {
                m_dirty = true;
                return;
            }
            if (m_building)
            {
                m_rebuildAgain = true;
                return;
            }
            m_building = true;
            GridEXRow old = m_current;
            int oldPos = old == null ? -1 : old.Position;
            try
            {
                m_dirty = false;
                m_listDirty = false;
                m_pendingCell = null;
                IEnumerable items = GridData.ResolveList(m_source, m_member);
                Hook(items as IBindingList);
                if (m_root.Columns.Count == 0 && m_source != null)
                {
                    m_quiet++;
                    try { GridData.RetrieveStructure(m_root, items, true); }
                    finally { m_quiet--; }
                    SyncColumns();
                }
                m_top = BuildLevel(m_root, items, null, 0);
                m_records = new List<GridEXRow>();
                CollectRecords(m_top, m_records);
                foreach (GridEXRow r in m_selection)
                    r.m_selected = false;
                m_selection.Clear();
                m_current = null;
                Expose();
                m_current = m_exposed.Count == 0 ? null : m_exposed[Math.Max(0, Math.Min(oldPos, m_exposed.Count - 1))];
                if (m_current != null && m_selectionMode != SelectionMode.None)
                    AddSelection(m_current);
                m_anchor = m_current;
                m_suppress++;
                try { SyncCurrentCell(); }
                finally { m_suppress--; }
                UpdateGroupByBox();
                UpdateSortGlyphs();
            }
            finally
            {
                m_building = false;
            }
            if (m_rebuildAgain)
            {
                m_rebuildAgain = false;
                Rebuild(false);
                return;
            }
            object oldKey = old == null ? null : old.m_key;
            object newKey = m_current == null ? null : m_current.m_key;
            if (!Equals(oldKey, newKey))
                RaiseSelectionChanged();
        }

        private List<GridEXRow> BuildLevel(GridEXTable table, IEnumerable items, GridEXRow parent, int level)
        {
            List<GridEXRow> recs = new List<GridEXRow>();
            foreach (object item in items)
            {
                GridEXRow r = new GridEXRow(this, table, RowType.Record);
                r.m_item = item;
                r.m_key = GridData.KeyOf(item);
                r.m_parent = parent;
                r.m_level = level;
                if (Passes(r))
                    recs.Add(r);
            }
            if (LoadingRow != null)
                foreach (GridEXRow r in recs)
                    LoadingRow(this, new RowLoadEventArgs(r));
            SortRows(table, recs);
            return GroupRows(table, recs, 0, parent, level, parent == null ? null : parent.m_key, string.Empty);
        }

        private bool Passes(GridEXRow r)
        {
            if (r.m_table.FilterCondition != null && !r.m_table.FilterCondition.Evaluate(r))
                return false;
            if (r.m_table != m_root || m_filterRow == null || m_filterMode != FilterMode.Automatic)
                return true;
            foreach (GridEXCell f in m_filterRow.Cells)
            {
                if (GridData.IsEmpty(f.m_value))
                    continue;
                GridEXCell cell = r.Cells[f.Column];
                if (f.Column.IsCheck || (f.Column.HasValueList && f.Column.FilterEditType == FilterEditType.Combo && f.Column.ValueList.Find(f.m_value) != null))
                {
                    if (!GridData.ValuesEqual(cell.Value, f.m_value))
                        return false;
                    continue;
                }
                string text = cell.Text, pattern = GridData.Format(f.m_value);
                if (text.IndexOf(pattern, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    continue;
                bool match;
                try { match = Regex.IsMatch(text, pattern, RegexOptions.IgnoreCase); }
                catch (ArgumentException) { match = false; }
                if (!match)
                    return false;
            }
            return true;
        }

        private void SortRows(GridEXTable table, List<GridEXRow> recs)
        {
            List<KeyValuePair<GridEXColumn, bool>> keys = table.SortKeys.m_keys;
            if (keys.Count == 0 || recs.Count < 2)
                return;
            foreach (KeyValuePair<GridEXColumn, bool> k in keys)
                if (k.Key.SortComparer != null)
                    foreach (GridEXRow r in recs)
                        if (!r.m_formatted)
                            FormatRow(r);
            Dictionary<GridEXRow, int> order = new Dictionary<GridEXRow, int>();
            for (int i = 0; i < recs.Count; i++)
                order[recs[i]] = i;
            recs.Sort(delegate(GridEXRow a, GridEXRow b)
            {
                foreach (KeyValuePair<GridEXColumn, bool> k in keys)
                {
                    GridEXColumn c = k.Key;
                    int v = c.SortComparer != null
                        ? c.SortComparer.Compare(a.Cells[c].Text, b.Cells[c].Text)
                        : GridData.Compare(a.Cells[c].Value, b.Cells[c].Value);
                    if (v != 0)
                        return k.Value ? -v : v;
                }
                return order[a].CompareTo(order[b]);
            });
        }

        private List<GridEXRow> GroupRows(GridEXTable table, List<GridEXRow> recs, int gi, GridEXRow parent, int level, object parentKey, string path)
        {
            if (gi >= table.Groups.Count)
            {
                foreach (GridEXRow r in recs)
                {
                    r.m_parent = parent;
                    r.m_level = level;
                }
                return recs;
            }
            GridEXGroup g = table.Groups[gi];
            List<GridEXRow> groups = new List<GridEXRow>();
            List<List<GridEXRow>> members = new List<List<GridEXRow>>();
            foreach (GridEXRow r in recs)
            {
                object v = r.Cells[g.Column].Value;
                int i = groups.FindIndex(x => GridData.ValuesEqual(x.m_groupValue, v));
                if (i < 0)
                {
                    GridEXRow gr = new GridEXRow(this, table, RowType.GroupHeader);
                    gr.m_group = g;
                    gr.m_groupValue = v;
                    groups.Add(gr);
                    members.Add(new List<GridEXRow>());
                    i = groups.Count - 1;
                }
                members[i].Add(r);
            }
            for (int i = 0; i < groups.Count; i++)
            {
                GridEXRow gr = groups[i];
                string p = path + "\u0001" + GridData.Format(gr.m_groupValue);
                gr.m_parent = parent;
                gr.m_level = level;
                gr.m_key = Tuple.Create(table, parentKey, p);
                gr.m_children = GroupRows(table, members[i], gi + 1, gr, level + 1, parentKey, p);
            }
            groups.Sort((a, b) => GridData.Compare(a.m_groupValue, b.m_groupValue));
            return groups;
        }

        private void CollectRecords(List<GridEXRow> rows, List<GridEXRow> into)
        {
            foreach (GridEXRow r in rows)
            {
                if (r.RowType == RowType.Record)
                    into.Add(r);
                else if (r.m_children != null)
                    CollectRecords(r.m_children, into);
            }
        }

        private List<GridEXRow> RecordsUnder(GridEXRow group)
        {
            List<GridEXRow> list = new List<GridEXRow>();
            CollectRecords(group.m_children ?? new List<GridEXRow>(), list);
            return list;
        }

        private void WalkAll(List<GridEXRow> rows, Action<GridEXRow> action)
        {
            foreach (GridEXRow r in rows)
            {
                action(r);
                WalkAll(ChildRowsOf(r), action);
            }
        }

        private void WalkBuilt(List<GridEXRow> rows, Action<GridEXRow> action)
        {
            foreach (GridEXRow r in rows)
            {
                action(r);
                if (r.m_children != null)
                    WalkBuilt(r.m_children, action);
            }
        }

        private void SetAllExpanded(RowType type, bool value)
        {
            WalkAll(m_top, delegate(GridEXRow r)
            {
                if (r.RowType == type && r.m_key != null)
                    m_expanded[r.m_key] = value;
            });
            ExposeAndSync();
        }

        private void FormatRow(GridEXRow r)
        {
            r.m_formatted = true;
            r.ResetFormat();
            if (FormattingRow != null)
                FormattingRow(this, new RowLoadEventArgs(r));
        }

        /// <summary>Lists the visible rows: each row, then (when expanded) its children; FormattingRow runs for each row not yet formatted.</summary>
        private void Expose()
        {
            int before = m_exposed.Count;
            for (int pass = 0; pass < 3; pass++)
            {
                m_gen++;
                m_exposed = new List<GridEXRow>();
                m_exposing = true;
                m_reexpose = false;
                try
                {
                    foreach (GridEXRow r in m_top)
                        ExposeRow(r);
                }
                finally
                {
                    m_exposing = false;
                }
                if (!m_reexpose)
                    break;
            }
            m_selection.RemoveAll(delegate(GridEXRow r)
            {
                if (r.Position >= 0)
                    return false;
                r.m_selected = false;
                return true;
            });
            while (m_current != null && m_current.Position < 0)
                m_current = m_current.m_parent;
            SyncRows();
            if (before != m_exposed.Count && RowCountChanged != null)
                RowCountChanged(this, EventArgs.Empty);
        }

        private void ExposeRow(GridEXRow r)
        {
            r.m_pos = m_exposed.Count;
            r.m_gen = m_gen;
            m_exposed.Add(r);
            if (!r.m_formatted)
                FormatRow(r);
            if (IsExpanded(r))
                foreach (GridEXRow c in ChildRowsOf(r))
                    ExposeRow(c);
        }

        private void ExposeAndSync()
        {
            if (m_building || m_init > 0)
                return;
            m_building = true;
            try { Expose(); }
            finally { m_building = false; }
            if (m_rebuildAgain)
            {
                m_rebuildAgain = false;
                Rebuild(false);
            }
        }

        private void Hook(IBindingList list)
        {
            if (m_bound == list)
                return;
            if (m_bound != null)
                m_bound.ListChanged -= BoundListChanged;
            m_bound = list;
            if (m_bound != null)
                m_bound.ListChanged += BoundListChanged;
        }

        private void BoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                m_view.Invalidate();
                return;
            }
            if (!IsHandleCreated)
            {
                m_listDirty = true;
                return;
            }
            if (m_rebuildPosted)
                return;
            m_rebuildPosted = true;
            BeginInvoke((MethodInvoker)delegate
            {
                m_rebuildPosted = false;
                Rebuild(false);
            });
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (m_listDirty)
                Rebuild(false);
        }

        private void ApplyLayout(GridEXLayout layout)
        {
            m_quiet++;
            try { layout.ApplyTo(m_root); }
            finally { m_quiet--; }
            SyncColumns();
            Rebuild(false);
        }

        #endregion

        #region Current row, selection, edits

        private void ChangeCurrent(GridEXRow row, Pick pick, bool syncView)
        {
            CommitPending();
            bool changed = row != m_current;
            if (changed && row != null && CurrentCellChanging != null)
                CurrentCellChanging(this, new CurrentCellChangingEventArgs(row));
            m_current = row;
            bool selChanged = changed;
            if (m_selectionMode != SelectionMode.MultipleSelection)
                pick = Pick.Single;
            if (row == null || m_selectionMode == SelectionMode.None)
            {
                selChanged |= m_selection.Count > 0;
                ClearSelection();
            }
            else if (pick == Pick.Toggle)
            {
                if (row.m_selected)
                {
                    row.m_selected = false;
                    m_selection.Remove(row);
                }
                else
                    AddSelection(row);
                m_anchor = row;
                selChanged = true;
            }
            else if (pick == Pick.Range && m_anchor != null && m_anchor.Position >= 0)
            {
                ClearSelection();
                int a = Math.Min(m_anchor.Position, row.Position), b = Math.Max(m_anchor.Position, row.Position);
                for (int i = a; i <= b; i++)
                    AddSelection(m_exposed[i]);
                selChanged = true;
            }
            else
            {
                if (m_selection.Count != 1 || m_selection[0] != row)
                {
                    ClearSelection();
                    AddSelection(row);
                    selChanged = true;
                }
                m_anchor = row;
            }
            if (syncView)
            {
                m_suppress++;
                try { SyncCurrentCell(); }
                finally { m_suppress--; }
            }
            m_view.Invalidate();
            if (selChanged)
                RaiseSelectionChanged();
        }

        private void AddSelection(GridEXRow row)
        {
            if (row.m_selected)
                return;
            row.m_selected = true;
            m_selection.Add(row);
        }

        private void RaiseSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        private void EnsureVisible(int position)
        {
            if (!m_view.IsHandleCreated || position < 0 || position >= m_view.RowCount)
                return;
            int first = m_view.FirstDisplayedScrollingRowIndex;
            int count = m_view.DisplayedRowCount(false);
            if (count > 0 && (first < 0 || position < first || position >= first + count))
                m_view.FirstDisplayedScrollingRowIndex = position;
        }

        /// <summary>A change the user made to a cell: CellValueChanged sees it before it is written (UpdateData or leaving the row writes it).</summary>
        private void UserChange(GridEXCell cell, object value)
        {
            // The pending value is written as soon as CellValueChanged returns, whatever
            // UpdateMode holds, so it only lasts for the handler; the Janus control can keep an
            // edit pending until the row is left or UpdateData is called.
            m_pendingCell = cell;
            m_pendingValue = value;
            if (CellValueChanged != null)
                CellValueChanged(this, new ColumnActionEventArgs(cell.Column));
            CommitPending();
        }

        private void CommitPending()
        {
            GridEXCell cell = m_pendingCell;
            if (cell == null)
                return;
            m_pendingCell = null;
            if (cell.Column.ActAsSelector)
            {
                SetChecked(cell.m_row, IsTrue(m_pendingValue), true);
                return;
            }
            try
            {
                SetCellValue(cell, m_pendingValue);
            }
            catch (Exception ex)
            {
                ErrorEventArgs a = new ErrorEventArgs(ex.Message);
                if (Error != null)
                    Error(this, a);
                if (a.DisplayErrorMessage)
                    MessageBox.Show(this, a.ErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cell.m_row.Position >= 0)
                FormatRow(cell.m_row);
            m_view.Invalidate();
        }

        private static bool IsTrue(object value)
        {
            return value is bool && (bool)value;
        }

        private void UserToggle(GridEXRow row, GridEXColumn col)
        {
            if (!col.ActAsSelector && AllowEdit == InheritableBoolean.False)
                return;
            EditingCellEventArgs a = new EditingCellEventArgs(col);
            if (EditingCell != null)
                EditingCell(this, a);
            if (a.Cancel)
                return;
            GridEXCell cell = row.Cells[col];
            UserChange(cell, !(col.ActAsSelector ? GetChecked(row) : IsTrue(cell.Value)));
        }

        private void HeaderClick(GridEXColumn col)
        {
            CommitPending();
            if (col.ActAsSelector)
            {
                bool all = m_records.Count > 0 && m_records.TrueForAll(r => m_checked.Contains(r.m_key));
                foreach (GridEXRow r in m_records)
                {
                    if (all)
                        m_checked.Remove(r.m_key);
                    else
                        m_checked.Add(r.m_key);
                }
                m_view.Invalidate();
                if (ColumnHeaderClick != null)
                    ColumnHeaderClick(this, new ColumnActionEventArgs(col));
                return;
            }
            if (ColumnHeaderClick != null)
                ColumnHeaderClick(this, new ColumnActionEventArgs(col));
            if (col.m_table == m_root && m_root.Columns.IndexOf(col) >= 0)
                m_root.SortKeys.SortBy(col);
        }

        #endregion

        #region Filter row and group-by box

        private void SyncFilterPanel()
        {
            bool show = m_filterMode == FilterMode.Automatic;
            m_filterPanel.Visible = show;
            Control[] old = new Control[m_filterPanel.Controls.Count];
            m_filterPanel.Controls.CopyTo(old, 0);
            m_filterPanel.Controls.Clear();
            foreach (Control c in old)
                c.Dispose();
            if (!show)
                return;
            GridEXRow filterRow = FilterRow;
            Button clear = new Button();
            clear.Text = "x";
            clear.Dock = DockStyle.Right;
            clear.Width = 22;
            clear.FlatStyle = FlatStyle.Flat;
            clear.Click += delegate { ClearFilterRow(); };
            m_filterPanel.Controls.Add(clear);
            for (int i = 0; i < m_view.ColumnCount; i++)
            {
                GridEXColumn col = (GridEXColumn)m_view.Columns[i].Tag;
                GridEXCell cell = filterRow.Cells[col];
                Control c;
                if (col.IsCheck)
                {
                    CheckBox cb = new CheckBox();
                    cb.ThreeState = true;
                    cb.CheckState = cell.m_value == null ? CheckState.Indeterminate : (IsTrue(cell.m_value) ? CheckState.Checked : CheckState.Unchecked);
                    cb.CheckStateChanged += delegate
                    {
                        cell.m_value = cb.CheckState == CheckState.Indeterminate ? null : (object)(cb.CheckState == CheckState.Checked);
                        ApplyFilterRow();
                    };
                    c = cb;
                }
                else if (col.HasValueList && col.FilterEditType == FilterEditType.Combo)
                {
                    // A picked item filters by its value; typed text filters as a pattern on Enter or on leaving the box.
                    ComboBox cb = new ComboBox();
                    FillFilterCombo(cb, col, cell.m_value);
                    cb.DropDown += delegate { string typed = cb.Text; FillFilterCombo(cb, col, cell.m_value); cb.Text = typed; };
                    cb.SelectionChangeCommitted += delegate
                    {
                        cell.m_value = cb.SelectedIndex <= 0 || cb.SelectedIndex > col.ValueList.Count ? null : col.ValueList[cb.SelectedIndex - 1].Value;
                        ApplyFilterRow();
                    };
                    EventHandler commit = delegate
                    {
                        GridEXValueListItem item = col.ValueList.Find(cell.m_value);
                        if (item != null && item.Text == cb.Text)
                            return;
                        item = col.ValueList.FindText(cb.Text);
                        object v = cb.Text.Length == 0 ? null : item != null ? item.Value : cb.Text;
                        if (!Equals(v, cell.m_value))
                        {
                            cell.m_value = v;
                            ApplyFilterRow();
                        }
                    };
                    CommitOnEnterOrLeave(cb, commit);
                    c = cb;
                }
                else
                {
                    TextBox tb = new TextBox();
                    tb.Text = GridData.Format(cell.m_value);
                    EventHandler commit = delegate
                    {
                        object v = tb.Text.Length == 0 ? null : tb.Text;
                        if (!Equals(v, cell.m_value))
                        {
                            cell.m_value = v;
                            ApplyFilterRow();
                        }
                    };
                    CommitOnEnterOrLeave(tb, commit);
                    c = tb;
                }
                c.Tag = i;
                m_filterPanel.Controls.Add(c);
            }
            LayoutFilterPanel();
        }

        private static void FillFilterCombo(ComboBox cb, GridEXColumn col, object value)
        {
            cb.Items.Clear();
            cb.Items.Add(string.Empty);
            int selected = 0;
            for (int i = 0; i < col.ValueList.Count; i++)
            {
                cb.Items.Add(col.ValueList[i].Text ?? string.Empty);
                if (value != null && GridData.ValuesEqual(col.ValueList[i].Value, value))
                    selected = i + 1;
            }
            cb.SelectedIndex = selected;
            if (selected == 0 && value != null)
                cb.Text = GridData.Format(value);
        }

        // A typed filter value is taken on Enter and on leaving the box.
        private static void CommitOnEnterOrLeave(Control box, EventHandler commit)
        {
            box.Leave += commit;
            box.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    commit(s, e);
                    e.Handled = true;
                }
            };
        }

        private void LayoutFilterPanel()
        {
            if (!m_filterPanel.Visible)
                return;
            foreach (Control c in m_filterPanel.Controls)
            {
                if (!(c.Tag is int) || (int)c.Tag >= m_view.ColumnCount)
                    continue;
                Rectangle r = m_view.GetColumnDisplayRectangle((int)c.Tag, false);
                c.Visible = r.Width > 0;
                c.SetBounds(m_view.Left + r.X, 1, r.Width, m_filterPanel.Height - 2);
            }
        }

        private void ApplyFilterRow()
        {
            CancelEventArgs a = new CancelEventArgs();
            if (ApplyingFilter != null)
                ApplyingFilter(this, a);
            if (a.Cancel)
                return;
            // An applied filter always reports a selection change, also when the current row stays.
            object key = m_current == null ? null : m_current.m_key;
            Rebuild(false);
            if (Equals(key, m_current == null ? null : m_current.m_key))
                RaiseSelectionChanged();
        }

        private void ClearFilterRow()
        {
            foreach (GridEXCell c in FilterRow.Cells)
                c.m_value = null;
            SyncFilterPanel();
            ApplyFilterRow();
            if (ClearFilterButtonClick != null)
                ClearFilterButtonClick(this, new ColumnActionEventArgs(null));
        }

        private void UpdateGroupByBox()
        {
            List<string> names = new List<string>();
            foreach (GridEXGroup g in m_root.Groups)
                names.Add(g.HeaderCaption);
            m_groupByBox.Text = names.Count == 0 ? "  No grouping" : "  Grouped by: " + string.Join(", ", names.ToArray());
        }

        #endregion

        #region The DataGridView

        private void SyncColumns()
        {
            if (m_init > 0)
                return;
            m_suppress++;
            try
            {
                if (m_view.IsCurrentCellInEditMode)
                    m_view.CancelEdit();
                m_view.Columns.Clear();
                foreach (GridEXColumn c in m_root.VisibleColumns())
                {
                    DataGridViewTextBoxColumn dc = new DataGridViewTextBoxColumn();
                    dc.Tag = c;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    ApplyColumn(dc, c);
                    m_view.Columns.Add(dc);
                }
                m_view.AutoSizeColumnsMode = m_columnAutoResize ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                m_view.ColumnHeadersVisible = m_columnHeaders != InheritableBoolean.False && m_root.ColumnHeaders != InheritableBoolean.False;
                if (!HeaderFormatStyle.BackColor.IsEmpty || !HeaderFormatStyle.ForeColor.IsEmpty)
                {
                    m_view.EnableHeadersVisualStyles = false;
                    m_view.ColumnHeadersDefaultCellStyle.BackColor = First(HeaderFormatStyle.BackColor, SystemColors.Control);
                    m_view.ColumnHeadersDefaultCellStyle.ForeColor = First(HeaderFormatStyle.ForeColor, SystemColors.ControlText);
                }
                if (m_view.ColumnCount > 0)
                    m_view.RowCount = m_exposed.Count;
                UpdateSortGlyphs();
                SyncCurrentCell();
            }
            finally
            {
                m_suppress--;
            }
            SyncFilterPanel();
            UpdateGroupByBox();
        }

        private void ApplyColumn(DataGridViewColumn dc, GridEXColumn c)
        {
            dc.HeaderText = c.Caption ?? string.Empty;
            dc.ToolTipText = c.HeaderToolTip ?? string.Empty;
            dc.Width = Math.Max(5, c.Width);
            dc.FillWeight = Math.Max(1, c.Width);
        }

        private void UpdateSortGlyphs()
        {
            List<KeyValuePair<GridEXColumn, bool>> keys = m_root.SortKeys.m_keys;
            foreach (DataGridViewColumn dc in m_view.Columns)
            {
                SortOrder order = SortOrder.None;
                if (keys.Count > 0 && keys[0].Key == dc.Tag)
                    order = keys[0].Value ? SortOrder.Descending : SortOrder.Ascending;
                dc.HeaderCell.SortGlyphDirection = order;
            }
        }

        private void SyncRows()
        {
            m_suppress++;
            try
            {
                if (m_view.IsCurrentCellInEditMode)
                    m_view.CancelEdit();
                if (m_view.ColumnCount > 0 && m_view.RowCount != m_exposed.Count)
                {
                    m_view.RowCount = m_exposed.Count;
                    m_view.FixScroll();
                }
                SyncCurrentCell();
                m_view.Invalidate();
            }
            finally
            {
                m_suppress--;
            }
        }

        private void SyncCurrentCell()
        {
            try
            {
                int pos = m_current == null ? -1 : m_current.Position;
                if (pos < 0 || pos >= m_view.RowCount || m_view.ColumnCount == 0)
                {
                    if (m_view.CurrentCell != null)
                        m_view.CurrentCell = null;
                    return;
                }
                DataGridViewCell cur = m_view.CurrentCell;
                if (cur == null || cur.RowIndex != pos)
                    m_view.CurrentCell = m_view[cur == null ? 0 : cur.ColumnIndex, pos];
            }
            catch (InvalidOperationException)
            {
                // The view is inside its own current-cell change; it keeps its cell and paints ours.
            }
        }

        private GridEXColumn ColumnAt(GridEXRow row, int viewColumn)
        {
            if (viewColumn < 0 || viewColumn >= m_view.ColumnCount)
                return null;
            if (row.m_table == m_root)
                return m_view.Columns[viewColumn].Tag as GridEXColumn;
            // A child table's first column that is not a check box stands under the parent's.
            List<GridEXColumn> cols = row.m_table.VisibleColumns();
            int i = viewColumn - TreeColumn(m_root) + TreeColumn(row.m_table);
            return i >= 0 && i < cols.Count ? cols[i] : null;
        }

        private Image ListImage(int index)
        {
            return m_imageList != null && index >= 0 && index < m_imageList.Images.Count ? m_imageList.Images[index] : null;
        }

        private Image ImageOf(GridEXCell cell)
        {
            Image img = cell.m_image ?? ListImage(cell.m_imageIndex) ?? ListImage(cell.Column.ImageIndex);
            if (img == null && cell.Column.HasValueList)
            {
                GridEXValueListItem item = cell.Column.ValueList.Find(cell.Value);
                img = item == null ? null : item.m_image;
            }
            if (img == null && cell.Column.m_type == ColumnType.Image)
                img = cell.Value as Image;
            return img;
        }

        private Geo Layout(GridEXRow row, GridEXColumn col, Rectangle b)
        {
            Geo geo = new Geo();
            int x = b.X + 2;
            if (col == row.m_table.VisibleColumns()[TreeColumn(row.m_table)])
            {
                x += row.m_level * Indent;
                if (m_hierarchical && row.m_table.ChildTables.Count > 0)
                {
                    if (ChildRowsOf(row).Count > 0)
                        geo.Glyph = new Rectangle(x + 2, b.Y + (b.Height - 9) / 2, 9, 9);
                    x += Indent;
                }
            }
            int right = b.Right - 2;
            if (col.ButtonStyle == ButtonStyle.ButtonImage || (col.ButtonStyle == ButtonStyle.Ellipsis && row == m_current))
            {
                geo.Button = new Rectangle(b.Right - 19, b.Y + 1, 18, Math.Max(1, b.Height - 3));
                right = geo.Button.X - 1;
            }
            if (col.IsCheck)
            {
                int cx = Math.Max(x, b.X + (b.Width - 13) / 2);
                geo.Check = new Rectangle(cx, b.Y + (b.Height - 13) / 2, 13, 13);
                x = cx + 16;
            }
            geo.Image = ImageOf(row.Cells[col]);
            if (geo.Image != null)
            {
                geo.ImageRect = new Rectangle(x, b.Y + (b.Height - 16) / 2, 16, 16);
                x += 18;
            }
            geo.Text = new Rectangle(x, b.Y, Math.Max(0, right - x), b.Height);
            return geo;
        }

        /// <summary>The column that shows a record's level and expand glyph: the first one that is not a check box.</summary>
        private static int TreeColumn(GridEXTable table)
        {
            List<GridEXColumn> cols = table.VisibleColumns();
            int i = cols.FindIndex(c => !c.IsCheck);
            return i < 0 ? 0 : i;
        }

        private static Rectangle GroupGlyph(GridEXRow row, Rectangle rowBounds)
        {
            return new Rectangle(2 + row.m_level * Indent + 2, rowBounds.Y + (rowBounds.Height - 9) / 2, 9, 9);
        }

        private static Color First(params Color[] colors)
        {
            foreach (Color c in colors)
                if (!c.IsEmpty)
                    return c;
            return Color.Empty;
        }

        private void RowColors(GridEXRow row, GridEXCell cell, out Color back, out Color fore)
        {
            GridEXFormatStyle s = GetRowFormatStyle(row);
            back = s.BackColor;
            fore = s.ForeColor;
            if (row.RowType == RowType.GroupHeader)
            {
                back = SystemColors.ControlLight;
                fore = SystemColors.ControlText;
            }
            else if (m_alternatingColors && row.m_pos % 2 == 1 && (row.m_rowStyle == null || row.m_rowStyle.BackColor.IsEmpty))
                back = First(AlternatingRowFormatStyle.BackColor, Color.FromArgb(242, 245, 250));
            if (cell != null && cell.m_style != null)
            {
                back = First(cell.m_style.BackColor, back);
                fore = First(cell.m_style.ForeColor, fore);
            }
            if (!row.m_selected)
                return;
            if (ContainsFocus || HideSelection == HideSelection.Highlight)
            {
                back = First(SelectedFormatStyle.BackColor, SystemColors.Highlight);
                fore = First(SelectedFormatStyle.ForeColor, SystemColors.HighlightText);
            }
            else
            {
                back = First(SelectedInactiveFormatStyle.BackColor, SystemColors.ControlLight);
                fore = First(SelectedInactiveFormatStyle.ForeColor, SystemColors.ControlText);
            }
        }

        private void DrawGlyph(Graphics g, Rectangle r, bool expanded)
        {
            g.FillRectangle(SystemBrushes.Window, r);
            g.DrawRectangle(SystemPens.ControlDark, r);
            int cy = r.Y + r.Height / 2, cx = r.X + r.Width / 2;
            g.DrawLine(SystemPens.ControlText, r.X + 2, cy, r.Right - 2, cy);
            if (!expanded)
                g.DrawLine(SystemPens.ControlText, cx, r.Y + 2, cx, r.Bottom - 2);
        }

        private void DrawLines(Graphics g, Rectangle b)
        {
            if (GridLines == GridLines.None)
                return;
            using (Pen p = new Pen(First(GridLineColor, SystemColors.ControlLight)))
            {
                g.DrawLine(p, b.Left, b.Bottom - 1, b.Right - 1, b.Bottom - 1);
                g.DrawLine(p, b.Right - 1, b.Top, b.Right - 1, b.Bottom - 1);
            }
        }

        private void ViewRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= m_exposed.Count || m_exposed[e.RowIndex].RowType != RowType.GroupHeader)
                return;
            GridEXRow row = m_exposed[e.RowIndex];
            Rectangle b = new Rectangle(0, e.RowBounds.Y, m_view.ClientSize.Width, e.RowBounds.Height);
            Color back, fore;
            RowColors(row, null, out back, out fore);
            using (SolidBrush br = new SolidBrush(back))
                e.Graphics.FillRectangle(br, b);
            Rectangle glyph = GroupGlyph(row, b);
            DrawGlyph(e.Graphics, glyph, row.Expanded);
            int x = glyph.Right + 6;
            Image img = row.m_groupImage ?? ListImage(row.m_groupImageIndex);
            if (img != null)
            {
                e.Graphics.DrawImage(img, new Rectangle(x, b.Y + (b.Height - 16) / 2, 16, 16));
                x += 18;
            }
            Rectangle text = new Rectangle(x, b.Y, Math.Max(0, b.Right - x), b.Height);
            DrawGridAreaEventArgs a = new DrawGridAreaEventArgs(OwnerDrawnArea.GroupsArea, row, e.Graphics, Font, text);
            // DrawGridArea is raised only for group rows in this stub; other owner-drawn areas
            // that the Janus control supports, such as cells, never raise it here.
            if ((OwnerDrawnAreas & GridEXOwnerDrawnArea.GroupRows) != 0 && DrawGridArea != null)
                DrawGridArea(this, a);
            if (!a.Handled)
                TextRenderer.DrawText(e.Graphics, row.GroupCaption, Font, text, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            using (Pen p = new Pen(SystemColors.ControlDark))
                e.Graphics.DrawLine(p, b.Left, b.Bottom - 1, b.Right, b.Bottom - 1);
            e.Handled = true;
        }

        private void ViewCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= m_exposed.Count || e.ColumnIndex < 0)
                return;
            e.Handled = true;
            GridEXRow row = m_exposed[e.RowIndex];
            if (row.RowType == RowType.GroupHeader)
                return;
            Rectangle b = e.CellBounds;
            GridEXColumn col = ColumnAt(row, e.ColumnIndex);
            GridEXCell cell = col == null ? null : row.Cells[col];
            Color back, fore;
            RowColors(row, cell, out back, out fore);
            using (SolidBrush br = new SolidBrush(back))
                e.Graphics.FillRectangle(br, b);
            if (cell != null)
            {
                Geo geo = Layout(row, col, b);
                if (!geo.Glyph.IsEmpty)
                    DrawGlyph(e.Graphics, geo.Glyph, row.Expanded);
                if (!geo.Check.IsEmpty)
                {
                    bool on = col.ActAsSelector ? GetChecked(row) : IsTrue(cell.Value);
                    ControlPaint.DrawCheckBox(e.Graphics, geo.Check, (on ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                }
                if (geo.Image != null)
                    e.Graphics.DrawImage(geo.Image, geo.ImageRect);
                if (!col.IsCheck)
                    TextRenderer.DrawText(e.Graphics, cell.Text, Font, geo.Text, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                if (!geo.Button.IsEmpty)
                {
                    ControlPaint.DrawButton(e.Graphics, geo.Button, ButtonState.Normal);
                    if (col.m_buttonImage != null)
                        e.Graphics.DrawImage(col.m_buttonImage, new Rectangle(geo.Button.X + (geo.Button.Width - 16) / 2, geo.Button.Y + (geo.Button.Height - 16) / 2, 16, 16));
                    else
                        TextRenderer.DrawText(e.Graphics, "...", Font, geo.Button, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
            DrawLines(e.Graphics, b);
        }

        /// <summary>Places the filter row boxes under their columns and draws over the headers what the view cannot: the selector check box and header images.</summary>
        private void ViewPaint(object sender, PaintEventArgs e)
        {
            LayoutFilterPanel();
            if (!m_view.ColumnHeadersVisible)
                return;
            for (int i = 0; i < m_view.ColumnCount; i++)
            {
                GridEXColumn col = m_view.Columns[i].Tag as GridEXColumn;
                if (col == null || (!col.ActAsSelector && col.m_headerImage == null))
                    continue;
                Rectangle r = m_view.GetCellDisplayRectangle(i, -1, true);
                if (r.Width < 16)
                    continue;
                if (col.ActAsSelector)
                {
                    bool all = m_records.Count > 0 && m_records.TrueForAll(x => m_checked.Contains(x.m_key));
                    ControlPaint.DrawCheckBox(e.Graphics, new Rectangle(r.X + 4, r.Y + (r.Height - 13) / 2, 13, 13), (all ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                }
                else
                    e.Graphics.DrawImage(col.m_headerImage, new Rectangle(r.X + 3, r.Y + (r.Height - 16) / 2, 16, 16));
            }
        }

        private void ViewCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            GridEXRow row = GetRow(e.RowIndex);
            GridEXColumn col = row == null ? null : ColumnAt(row, e.ColumnIndex);
            if (row != null && row.RowType == RowType.GroupHeader)
                e.Value = row.GroupCaption;
            else if (col != null && row.RowType == RowType.Record)
                e.Value = row.Cells[col].Text;
        }

        private void ViewCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            GridEXRow row = GetRow(e.RowIndex);
            GridEXColumn col = row == null ? null : ColumnAt(row, e.ColumnIndex);
            if (col != null && row.RowType == RowType.Record)
                UserChange(row.Cells[col], e.Value);
        }

        private void ViewCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridEXRow row = GetRow(e.RowIndex);
            GridEXColumn col = row == null ? null : ColumnAt(row, e.ColumnIndex);
            if (col == null || row.RowType != RowType.Record || !col.m_textEdit || col.IsCheck || AllowEdit == InheritableBoolean.False)
            {
                e.Cancel = true;
                return;
            }
            EditingCellEventArgs a = new EditingCellEventArgs(col);
            if (EditingCell != null)
                EditingCell(this, a);
            e.Cancel = a.Cancel;
        }

        /// <summary>Mouse press on a cell: expand glyphs, selection and current row, check boxes, column buttons.</summary>
        private bool ViewMouseDown(DataGridViewCellMouseEventArgs e)
        {
            GridEXRow row = GetRow(e.RowIndex);
            if (row == null || e.ColumnIndex < 0)
                return false;
            Rectangle b = m_view.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            Point p = new Point(b.X + e.X, b.Y + e.Y);
            if (row.RowType == RowType.GroupHeader)
            {
                Rectangle glyph = GroupGlyph(row, b);
                glyph.Inflate(4, 4);
                if (e.Button == MouseButtons.Left && glyph.Contains(p))
                {
                    row.Expanded = !row.Expanded;
                    return true;
                }
            }
            GridEXColumn col = ColumnAt(row, e.ColumnIndex);
            Geo geo = col == null || row.RowType != RowType.Record ? new Geo() : Layout(row, col, b);
            Rectangle g2 = geo.Glyph;
            g2.Inflate(4, 4);
            if (e.Button == MouseButtons.Left && !geo.Glyph.IsEmpty && g2.Contains(p))
            {
                row.Expanded = !row.Expanded;
                return true;
            }
            bool wasCurrent = row == m_current;
            if (e.Button == MouseButtons.Right && row.m_selected)
                ChangeCurrentKeepSelection(row);
            else if ((ModifierKeys & Keys.Control) != 0 && e.Button == MouseButtons.Left)
                ChangeCurrent(row, Pick.Toggle, false);
            else if ((ModifierKeys & Keys.Shift) != 0 && e.Button == MouseButtons.Left)
                ChangeCurrent(row, Pick.Range, false);
            else
                ChangeCurrent(row, Pick.Single, false);
            if (e.Button != MouseButtons.Left || col == null || row.RowType != RowType.Record || row.Position < 0)
                return false;
            if (!geo.Check.IsEmpty && geo.Check.Contains(p))
                UserToggle(row, col);
            else if (!geo.Button.IsEmpty && geo.Button.Contains(p))
            {
                if (ColumnButtonClick != null)
                    ColumnButtonClick(this, new ColumnActionEventArgs(col));
            }
            else if (wasCurrent && col.m_textEdit)
            {
                int r = e.RowIndex, c = e.ColumnIndex;
                BeginInvoke((MethodInvoker)delegate
                {
                    if (r < m_view.RowCount && c < m_view.ColumnCount && m_view.CurrentCell != null && m_view.CurrentCell.RowIndex == r && m_view.CurrentCell.ColumnIndex == c)
                        m_view.BeginEdit(true);
                });
            }
            return false;
        }

        private void ChangeCurrentKeepSelection(GridEXRow row)
        {
            CommitPending();
            if (row == m_current)
                return;
            if (CurrentCellChanging != null)
                CurrentCellChanging(this, new CurrentCellChangingEventArgs(row));
            m_current = row;
            m_view.Invalidate();
            RaiseSelectionChanged();
        }

        private void ViewCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GridEXRow row = GetRow(e.RowIndex);
            if (row == null)
                return;
            if (row.RowType == RowType.GroupHeader)
                row.Expanded = !row.Expanded;
            if (RowDoubleClick != null)
                RowDoubleClick(this, new RowActionEventArgs(row));
        }

        private void ViewColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || e.ColumnIndex >= m_view.ColumnCount)
                return;
            GridEXColumn col = m_view.Columns[e.ColumnIndex].Tag as GridEXColumn;
            if (col != null)
                HeaderClick(col);
        }

        private void ViewCurrentCellChanged(object sender, EventArgs e)
        {
            if (m_suppress > 0 || !IsHandleCreated)
                return;
            bool shift = (ModifierKeys & Keys.Shift) != 0;
            BeginInvoke((MethodInvoker)delegate
            {
                DataGridViewCell cell = m_view.CurrentCell;
                GridEXRow row = cell == null ? null : GetRow(cell.RowIndex);
                if (row != null && row != m_current)
                    ChangeCurrent(row, shift ? Pick.Range : Pick.Single, false);
            });
        }

        private void ViewColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            GridEXColumn col = e.Column.Tag as GridEXColumn;
            if (m_suppress == 0 && col != null)
                col.m_width = e.Column.Width;
            LayoutFilterPanel();
        }

        private void ViewKeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.F2 && m_view.CurrentCell != null)
                m_view.BeginEdit(true);
        }

        private MouseEventArgs Translate(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + m_view.Left, e.Y + m_view.Top, e.Delta);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            m_view.RowTemplate.Height = Math.Max(18, Font.Height + 5);
            m_filterPanel.Height = Font.Height + 10;
            m_groupByBox.Height = Font.Height + 12;
            if (m_view.ColumnCount > 0 && m_init == 0)
            {
                m_suppress++;
                try
                {
                    m_view.RowCount = 0;
                    m_view.RowCount = m_exposed.Count;
                    SyncCurrentCell();
                }
                finally { m_suppress--; }
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            m_view.BackgroundColor = BackColor;
        }

        /// <summary>The inner view; a mouse press goes to the grid first, and the view only moves its own cell if the rows stayed as they were.</summary>
        private sealed class GridView : DataGridView
        {
            private readonly GridEX m_owner;

            public GridView(GridEX owner)
            {
                m_owner = owner;
                DoubleBuffered = true;
            }

            /// <summary>Mono's view keeps the old pixel offset when its rows come to fit; this puts the hidden scroll bar back to the top.</summary>
            internal void FixScroll()
            {
                if (!VerticalScrollBar.Visible && VerticalScrollBar.Value != 0)
                    VerticalScrollBar.Value = 0;
            }

            protected override void OnLayout(LayoutEventArgs e)
            {
                base.OnLayout(e);
                FixScroll();
            }

            protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
            {
                int gen = m_owner.m_gen;
                bool done = m_owner.ViewMouseDown(e);
                if (done || gen != m_owner.m_gen || e.RowIndex >= RowCount || e.ColumnIndex >= ColumnCount)
                    return;
                m_owner.m_suppress++;
                try { base.OnCellMouseDown(e); }
                finally { m_owner.m_suppress--; }
            }
        }

        #endregion
    }
}
