// Stand-in for the Janus WinForms control suite: GridEX rows, cells and selected items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    public class GridEXRow
    {
        internal readonly GridEX m_grid;
        internal readonly GridEXTable m_table;
        internal GridEXRow m_parent;
        internal object m_item;
        internal object m_key;
        internal GridEXGroup m_group;
        internal object m_groupValue;
        internal List<GridEXRow> m_children;
        internal int m_level;
        internal int m_pos = -1;
        internal int m_gen = -1;
        internal bool m_formatted;
        internal bool m_selected;
        internal GridEXFormatStyle m_rowStyle;
        internal Image m_groupImage;
        internal int m_groupImageIndex = -1;
        private GridEXCellCollection m_cells;

        internal GridEXRow(GridEX grid, GridEXTable table, RowType type)
        {
            m_grid = grid;
            m_table = table;
            RowType = type;
        }

        public RowType RowType { get; private set; }

        public object DataRow
        {
            get { return RowType == RowType.Record ? m_item : null; }
        }

        public int Position
        {
            get { return m_gen == m_grid.m_gen ? m_pos : -1; }
        }

        public GridEXRow Parent
        {
            get { return m_parent; }
        }

        public GridEXCellCollection Cells
        {
            get
            {
                if (m_cells == null || m_cells.Count != m_table.Columns.Count)
                    m_cells = new GridEXCellCollection(this);
                return m_cells;
            }
        }

        public bool IsChecked
        {
            get { return m_grid.GetChecked(this); }
            set { m_grid.SetChecked(this, value, false); }
        }

        public bool Expanded
        {
            get { return m_grid.IsExpanded(this); }
            set { m_grid.SetExpanded(this, value); }
        }

        public bool IsVisible
        {
            get { return Position >= 0; }
        }

        public int Children
        {
            get { return m_grid.ChildRowsOf(this).Count; }
        }

        public GridEXRow[] GetChildRows()
        {
            return m_grid.ChildRowsOf(this).ToArray();
        }

        public GridEXGroup Group
        {
            get { return m_group; }
        }

        public object GroupValue
        {
            get { return m_groupValue; }
        }

        public string GroupCaption
        {
            get
            {
                if (m_group == null)
                    return string.Empty;
                string text = GridEX.FormatValue(m_group.Column, m_groupValue);
                string caption = m_group.HeaderCaption;
                return string.IsNullOrEmpty(caption) ? text : caption + ": " + text;
            }
        }

        public Image GroupImage
        {
            get { return m_groupImage; }
            set { m_groupImage = value; m_grid.InvalidateRow(this); }
        }

        public int GroupImageIndex
        {
            get { return m_groupImageIndex; }
            set { m_groupImageIndex = value; m_grid.InvalidateRow(this); }
        }

        public GridEXFormatStyle RowStyle
        {
            get { return m_rowStyle; }
            set { m_rowStyle = value; m_grid.InvalidateRow(this); }
        }

        /// <summary>First record under a group row (the row itself for a record).</summary>
        internal GridEXRow FirstRecord()
        {
            GridEXRow r = this;
            while (r != null && r.RowType == RowType.GroupHeader)
                r = r.m_children != null && r.m_children.Count > 0 ? r.m_children[0] : null;
            return r;
        }

        internal void ResetFormat()
        {
            m_rowStyle = null;
            m_groupImage = null;
            m_groupImageIndex = -1;
            if (m_cells != null)
                foreach (GridEXCell c in m_cells)
                    c.ResetFormat();
        }
    }

    public class GridEXCellCollection : IEnumerable<GridEXCell>
    {
        private readonly GridEXRow m_row;
        private readonly GridEXCell[] m_cells;

        internal GridEXCellCollection(GridEXRow row)
        {
            m_row = row;
            m_cells = new GridEXCell[row.m_table.Columns.Count];
            for (int i = 0; i < m_cells.Length; i++)
                m_cells[i] = new GridEXCell(row, row.m_table.Columns[i]);
        }

        public int Count { get { return m_cells.Length; } }

        public GridEXCell this[int index] { get { return m_cells[index]; } }

        public GridEXCell this[string columnKey]
        {
            get
            {
                GridEXColumn column = m_row.m_table.Columns[columnKey];
                if (column == null)
                    throw new ArgumentException("No column with key '" + columnKey + "'.", "columnKey");
                return this[column];
            }
        }

        public GridEXCell this[GridEXColumn column]
        {
            get
            {
                int i = m_row.m_table.Columns.IndexOf(column);
                if (i < 0)
                    throw new ArgumentException("The column is not in this row's table.", "column");
                return m_cells[i];
            }
        }

        public IEnumerator<GridEXCell> GetEnumerator() { return ((IEnumerable<GridEXCell>)m_cells).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_cells.GetEnumerator(); }
    }

    public class GridEXCell
    {
        internal readonly GridEXRow m_row;
        private readonly GridEXColumn m_column;
        internal object m_value;
        internal string m_text;
        internal Image m_image;
        internal int m_imageIndex = -1;
        internal GridEXFormatStyle m_style;

        internal GridEXCell(GridEXRow row, GridEXColumn column)
        {
            m_row = row;
            m_column = column;
        }

        public GridEXColumn Column
        {
            get { return m_column; }
        }

        public object Value
        {
            get { return m_row.m_grid.GetCellValue(this); }
            set { m_row.m_grid.SetCellValue(this, value); }
        }

        public string Text
        {
            get { return m_text ?? GridEX.FormatValue(m_column, Value); }
            set { m_text = value; m_row.m_grid.InvalidateRow(m_row); }
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; m_row.m_grid.InvalidateRow(m_row); }
        }

        public int ImageIndex
        {
            get { return m_imageIndex; }
            set { m_imageIndex = value; m_row.m_grid.InvalidateRow(m_row); }
        }

        public GridEXFormatStyle FormatStyle
        {
            get { return m_style; }
            set { m_style = value; m_row.m_grid.InvalidateRow(m_row); }
        }

        internal void ResetFormat()
        {
            m_text = null;
            m_image = null;
            m_imageIndex = -1;
            m_style = null;
        }
    }

    public class GridEXSelectedItem
    {
        private readonly GridEXRow m_row;

        internal GridEXSelectedItem(GridEXRow row) { m_row = row; }

        public GridEXRow GetRow() { return m_row; }

        public RowType RowType { get { return m_row.RowType; } }
    }

    public class GridEXSelectedItemCollection : IEnumerable<GridEXSelectedItem>
    {
        private readonly GridEX m_grid;

        internal GridEXSelectedItemCollection(GridEX grid) { m_grid = grid; }

        public int Count { get { return m_grid.m_selection.Count; } }

        public GridEXSelectedItem this[int index]
        {
            get { return new GridEXSelectedItem(m_grid.m_selection[index]); }
        }

        public void Clear()
        {
            m_grid.ClearSelection();
        }

        public void Add(int position)
        {
            m_grid.SelectPosition(position);
        }

        public IEnumerator<GridEXSelectedItem> GetEnumerator()
        {
            foreach (GridEXRow row in m_grid.m_selection.ToArray())
                yield return new GridEXSelectedItem(row);
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
