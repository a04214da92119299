// Stand-in for the maker's UI library: helpers for a Janus GridEX (value lists of columns).
using Janus.Windows.GridEX;

namespace SelsaRen.Common.UI
{
    public class GridHelper
    {
        private readonly GridEX m_grid;

        public GridHelper(GridEX grid)
        {
            m_grid = grid;
        }

        // Gives the column a value list (shown as a drop-down in the filter row and the editor).
        public void SetColumnValueList(string columnKey, ValueItem[] items)
        {
            GridEXColumn column = m_grid.RootTable.Columns[columnKey];
            if (column == null)
                return;
            column.HasValueList = true;
            column.ValueList.Clear();
            foreach (ValueItem item in items)
                column.ValueList.Add(new GridEXValueListItem(item.Value, item.Text));
            column.EditValueList = column.ValueList;
            column.FilterEditType = FilterEditType.Combo;
        }

        public class ValueItem
        {
            public ValueItem(object value, string text)
            {
                Value = value;
                Text = text;
            }

            public object Value { get; private set; }
            public string Text { get; private set; }
        }
    }
}
