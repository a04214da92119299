// Stand-in for the Janus WinForms control suite: GridEX tables, columns, groups, sort keys and value lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    public class GridEXTable
    {
        internal GridEX m_grid;
        internal GridEXTable m_parent;
        private string m_dataMember;
        private GridEXFilterCondition m_filter;

        public GridEXTable()
        {
            Columns = new GridEXColumnCollection(this);
            ChildTables = new GridEXTableCollection(this);
            Groups = new GridEXGroupCollection(this);
            SortKeys = new GridEXSortKeyCollection(this);
        }

        public string Key { get; set; }

        public string DataMember
        {
            get { return m_dataMember; }
            set { m_dataMember = value; Changed(); }
        }

        public InheritableBoolean ColumnHeaders { get; set; }

        public GridEX GridEX
        {
            get { return m_grid ?? (m_parent == null ? null : m_parent.GridEX); }
        }

        public GridEXColumnCollection Columns { get; private set; }
        public GridEXTableCollection ChildTables { get; private set; }
        public GridEXGroupCollection Groups { get; private set; }
        public GridEXSortKeyCollection SortKeys { get; private set; }

        public GridEXFilterCondition FilterCondition
        {
            get { return m_filter; }
            set { m_filter = value; Changed(); }
        }

        public GridEXFilterCondition FilterApplied
        {
            get { return m_filter; }
        }

        public void ApplyFilter(GridEXFilterCondition condition)
        {
            FilterCondition = condition;
        }

        public void RemoveFilter()
        {
            FilterCondition = null;
        }

        internal void Changed()
        {
            GridEX grid = GridEX;
            if (grid != null)
                grid.OnStructureChanged();
        }

        internal List<GridEXColumn> VisibleColumns()
        {
            List<GridEXColumn> list = new List<GridEXColumn>();
            foreach (GridEXColumn c in Columns)
                if (c.Visible)
                    list.Add(c);
            return list;
        }
    }

    public class GridEXTableCollection : IEnumerable<GridEXTable>
    {
        private readonly GridEXTable m_owner;
        private readonly List<GridEXTable> m_list = new List<GridEXTable>();

        internal GridEXTableCollection(GridEXTable owner) { m_owner = owner; }

        public int Count { get { return m_list.Count; } }

        public GridEXTable this[int index] { get { return m_list[index]; } }

        public GridEXTable this[string key]
        {
            get { return m_list.Find(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }

        internal void Add(GridEXTable table)
        {
            table.m_parent = m_owner;
            m_list.Add(table);
        }

        internal void Clear() { m_list.Clear(); }

        public IEnumerator<GridEXTable> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }

    public class GridEXColumn
    {
        internal GridEXTable m_table;
        private string m_key, m_dataMember, m_caption, m_headerToolTip;
        private bool m_visible = true, m_hasValueList;
        internal int m_width = 100;
        private int m_imageIndex = -1;
        private ButtonStyle m_buttonStyle;
        private FilterEditType m_filterEditType;
        internal ColumnType m_type;
        internal bool m_textEdit, m_selector;
        internal Image m_buttonImage, m_headerImage;

        internal GridEXColumn(string key)
        {
            m_key = key;
            m_dataMember = key;
            m_caption = key;
            ShowInFieldChooser = true;
            ValueList = new GridEXValueListItemCollection();
        }

        public string Key { get { return m_key; } set { m_key = value; Changed(true); } }
        public string DataMember { get { return m_dataMember; } set { m_dataMember = value; Changed(false); } }
        public string Caption { get { return m_caption; } set { m_caption = value; Changed(false); } }
        public string HeaderToolTip { get { return m_headerToolTip; } set { m_headerToolTip = value; Changed(false); } }
        public bool Visible { get { return m_visible; } set { m_visible = value; Changed(true); } }
        public int Width { get { return m_width; } set { m_width = Math.Max(5, value); Changed(false); } }
        public int ImageIndex { get { return m_imageIndex; } set { m_imageIndex = value; Changed(false); } }
        public ButtonStyle ButtonStyle { get { return m_buttonStyle; } set { m_buttonStyle = value; Changed(false); } }
        public bool ActAsSelector { get { return m_selector; } }
        // False for columns the program keeps for itself (the field chooser does not list them).
        public bool ShowInFieldChooser { get; set; }
        public bool HasValueList { get { return m_hasValueList; } set { m_hasValueList = value; Changed(true); } }
        public GridEXValueListItemCollection ValueList { get; private set; }
        public GridEXValueListItemCollection EditValueList { get; set; }
        public FilterEditType FilterEditType { get { return m_filterEditType; } set { m_filterEditType = value; Changed(true); } }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public IComparer SortComparer { get; set; }

        public int Position
        {
            get { return m_table == null ? -1 : m_table.Columns.IndexOf(this); }
        }

        public void AutoSize()
        {
            GridEX grid = m_table == null ? null : m_table.GridEX;
            if (grid != null)
                Width = grid.MeasureColumn(this);
        }

        internal bool IsCheck
        {
            get { return m_selector || m_type == ColumnType.CheckBox; }
        }

        private void Changed(bool structural)
        {
            GridEX grid = m_table == null ? null : m_table.GridEX;
            if (grid != null)
                grid.OnColumnChanged(this, structural);
        }
    }

    public class GridEXColumnCollection : IEnumerable<GridEXColumn>
    {
        private readonly GridEXTable m_owner;
        private readonly List<GridEXColumn> m_list = new List<GridEXColumn>();

        internal GridEXColumnCollection(GridEXTable owner) { m_owner = owner; }

        public int Count { get { return m_list.Count; } }

        public GridEXColumn this[int index] { get { return m_list[index]; } }

        public GridEXColumn this[string key]
        {
            get { return m_list.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }

        public bool Contains(string key)
        {
            return this[key] != null;
        }

        internal int IndexOf(GridEXColumn column) { return m_list.IndexOf(column); }

        internal void Add(GridEXColumn column)
        {
            column.m_table = m_owner;
            m_list.Add(column);
        }

        internal void Clear() { m_list.Clear(); }

        public IEnumerator<GridEXColumn> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }

    public class GridEXGroup
    {
        public GridEXGroup(GridEXColumn column)
        {
            if (column == null)
                throw new ArgumentNullException("column");
            Column = column;
        }

        public GridEXColumn Column { get; private set; }

        public string HeaderCaption
        {
            get { return Column.Caption; }
        }
    }

    public class GridEXGroupCollection : IEnumerable<GridEXGroup>
    {
        private readonly GridEXTable m_owner;
        private readonly List<GridEXGroup> m_list = new List<GridEXGroup>();

        internal GridEXGroupCollection(GridEXTable owner) { m_owner = owner; }

        public int Count { get { return m_list.Count; } }

        public GridEXGroup this[int index] { get { return m_list[index]; } }

        public GridEXGroup this[string columnKey]
        {
            get { return m_list.Find(g => string.Equals(g.Column.Key, columnKey, StringComparison.OrdinalIgnoreCase)); }
        }

        public void Add(GridEXGroup group)
        {
            m_list.Add(group);
            m_owner.Changed();
        }

        public void Add(GridEXColumn column)
        {
            Add(new GridEXGroup(column));
        }

        public void Add(string columnKey)
        {
            GridEXColumn column = m_owner.Columns[columnKey];
            if (column == null)
                throw new ArgumentException("No column with key '" + columnKey + "'.", "columnKey");
            Add(new GridEXGroup(column));
        }

        public void Clear()
        {
            m_list.Clear();
            m_owner.Changed();
        }

        public IEnumerator<GridEXGroup> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }

    public class GridEXSortKeyCollection
    {
        private readonly GridEXTable m_owner;
        internal readonly List<KeyValuePair<GridEXColumn, bool>> m_keys = new List<KeyValuePair<GridEXColumn, bool>>();

        internal GridEXSortKeyCollection(GridEXTable owner) { m_owner = owner; }

        public void Add(string columnKey)
        {
            GridEXColumn column = m_owner.Columns[columnKey];
            if (column == null)
                throw new ArgumentException("No column with key '" + columnKey + "'.", "columnKey");
            m_keys.RemoveAll(k => k.Key == column);
            m_keys.Add(new KeyValuePair<GridEXColumn, bool>(column, false));
            m_owner.Changed();
        }

        internal void SortBy(GridEXColumn column)
        {
            bool descending = m_keys.Count > 0 && m_keys[0].Key == column && !m_keys[0].Value;
            m_keys.Clear();
            m_keys.Add(new KeyValuePair<GridEXColumn, bool>(column, descending));
            m_owner.Changed();
        }
    }

    public class GridEXValueListItem
    {
        internal Image m_image;

        public GridEXValueListItem(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; private set; }
        public string Text { get; private set; }
    }

    public class GridEXValueListItemCollection : IEnumerable<GridEXValueListItem>
    {
        private readonly List<GridEXValueListItem> m_list = new List<GridEXValueListItem>();

        public void Add(GridEXValueListItem item) { m_list.Add(item); }

        public void Clear() { m_list.Clear(); }

        internal int Count { get { return m_list.Count; } }

        internal GridEXValueListItem this[int index] { get { return m_list[index]; } }

        internal GridEXValueListItem Find(object value)
        {
            foreach (GridEXValueListItem item in m_list)
                if (GridData.ValuesEqual(item.Value, value))
                    return item;
            return null;
        }

        internal GridEXValueListItem FindText(string text)
        {
            return m_list.Find(item => item.Text == text);
        }

        public IEnumerator<GridEXValueListItem> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }
}
