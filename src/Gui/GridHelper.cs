#region usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SelsaRen.Common.UI;
using Janus.Windows.GridEX;

#endregion

namespace SelsaRen.Clean.Gui
{
    /// <summary>
    /// Helper class that can provide functionality to enhance grid functionality
    /// </summary>
    public class GridHelper
    {
        #region Delegates

        /// <summary>
        /// Handler signature for OnRowChecked; it receives the record row and the check value just
        /// written to both the grid and the bound object.
        /// </summary>
        public delegate void DelegateRowChecked(GridEXRow row, bool value);

        #endregion

        #region Event definitions

        /// <summary>
        /// Occurs when some row check status has been changed
        /// </summary>
        public event DelegateRowChecked OnRowChecked;

        #endregion

        #region Declarations

        /// <summary>
        /// Set in OnKeyDown and read in OnKeyUp, so a Space press that already toggled several rows
        /// is not handled a second time on key up.
        /// </summary>
        bool m_lastKeyProcessed;
        /// <summary>
        /// Keys are every root column's cell text joined together, so two records with the same
        /// text in all columns share one key.
        /// </summary>
        Hashtable m_selectedList = new Hashtable(1000);

        /// <summary>
        /// Name of a public bool property on each bound object; it is looked up by reflection for
        /// every read and write.
        /// </summary>
        private string m_checkedPropertyName;
        private GridEX m_gridControl;

        #endregion

        #region Constructor & destructor

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="gridEx"></param>
        /// <param name="checkedPropertyName"></param>
        public GridHelper(GridEX gridEx, string checkedPropertyName)
        {
            m_checkedPropertyName = checkedPropertyName;
            m_gridControl = gridEx;

            // Both handlers hold a reference back to this helper, so the grid keeps the helper
            // alive for as long as the grid is alive.
            m_gridControl.KeyDown += OnKeyDown;
            m_gridControl.KeyUp += OnKeyUp;
            m_gridControl.AlternatingColors = true;
            m_gridControl.HideSelection = HideSelection.InactiveGrid;
            m_gridControl.TabKeyBehavior = TabKeyBehavior.ControlNavigation;
        }

        /// <summary>
        /// Default destructor
        /// </summary>
        ~GridHelper()
        {
            // This runs only after the finalizer thread picks the object up, which is not a
            // deterministic point in the form's lifetime.
            m_gridControl.KeyDown -= OnKeyDown;
            m_gridControl.KeyUp -= OnKeyUp;
        }

        #endregion

        #region Public members

        /// <summary>
        /// Checks or unchecks all grid rows
        /// </summary>
        /// <param name="check">If true check all</param>
        public void CheckAll(bool check)
        {
            CheckAll(m_gridControl.GetRows(), check);
        }

        /// <summary>
        /// Checks or unchecks only selected rows
        /// </summary>
        /// <param name="check">If true check only selected</param>
        public void CheckSelected(bool check)
        {
            // Declare local variables
            GridEXRow row;

            // Queries with dependencies has many items and this can slow the process
            using (WaitingOperation wo = new WaitingOperation(m_gridControl.TopLevelControl))
            {
                // Selected records are set directly, while a selected collapsed group header
                // applies the change to all of its children.
                foreach (GridEXSelectedItem item in m_gridControl.SelectedItems)
                {
                    row = item.GetRow();

                    switch (row.RowType)
                    {
                        case RowType.Record:
                            {
                                row.IsChecked = check;
                                // The grid check box and the bound property are written together
                                // so that CheckToField and FieldToCheck find them in agreement.
                                SetDataChecked(row, check);

                                if (OnRowChecked != null)
                                    OnRowChecked(row, check);

                                break;
                            }
                            // Filter rows are not expanded if we want to check only visible rows
                        case RowType.GroupHeader:
                            {
                                // An expanded group is skipped because its visible child records
                                // are taken to be selected items themselves.
                                if (!row.Expanded)
                                    CheckAll(row.GetChildRows(), check);
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Checks/Unchecks records by using datamember written in objects Check property
        /// </summary>
        public void CheckToField()
        {
            CheckToField(m_gridControl.GetRows());
        }

        /// <summary>
        /// Checks/Unchecks records by using datamember written in objects Check property
        /// </summary>
        public void CheckToField(GridEXRow[] gexRows)
        {
            if (gexRows == null)
                throw new ArgumentNullException("gexRows");

            foreach (GridEXRow gexRow in gexRows)
            {
                // Group rows hold no data object, so the method recurses into their children until
                // it reaches records.
                if (gexRow.RowType == RowType.Record)
                    SetDataChecked(gexRow, gexRow.IsChecked);
                else
                    CheckToField(gexRow.GetChildRows());
            }
        }

        /// <summary>
        /// Copies grid data for the selected grid rows to clipboard
        /// </summary>
        public void CopySelectedRowsToClipboard()
        {
            int selectedRowCount = m_gridControl.SelectedItems.Count;

            if (selectedRowCount > 0)
            {
                // The column header line is written even for a single selected row, but nothing is
                // copied when no row is selected.
                Clipboard.SetDataObject(SelectedRowsToString());
            }
        }

        /// <summary>
        /// Checks/Unchecks grid rows by using datamember written in objects Check property
        /// </summary>
        public void FieldToCheck()
        {
            FieldToCheck(m_gridControl.GetRows());
        }

        /// <summary>
        /// Checks/Unchecks grid rows by using datamember written in objects Check property
        /// </summary>
        public void FieldToCheck(GridEXRow[] gexRows)
        {
            if (gexRows == null)
                throw new ArgumentNullException("gexRows");

            foreach (GridEXRow gexRow in gexRows)
            {
                if (gexRow.RowType == RowType.Record)
                    gexRow.IsChecked = GetDataChecked(gexRow);
                else
                    FieldToCheck(gexRow.GetChildRows());
            }
        }

        /// <summary>
        /// Gets is grid row checked
        /// </summary>
        /// <param name="gexRow">The grid row</param>
        /// <returns>True if grid row is checked, else false</returns>
        public bool GetDataChecked(GridEXRow gexRow)
        {
            // Throws when the bound object has no property with the configured name or when that
            // property is not a bool.
            object dataRow = gexRow.DataRow;
            Type rec = dataRow.GetType();
            PropertyInfo prop = rec.GetProperty(m_checkedPropertyName);

            return (bool)prop.GetValue(dataRow, null);
        }

        /// <summary>
        /// Restores previously saved selection list
        /// </summary>
        public void RestoreSelectedList()
        {
            // Reselects every record whose joined cell text matches a saved key, so duplicate
            // records all come back selected.
            if (m_selectedList.Count > 0 && m_gridControl.RowCount > 0)
            {
                m_gridControl.SelectedItems.Clear();
                GridEXRow row = null;

                // Looping over RowCount only reaches rows the grid currently exposes, so records
                // inside collapsed groups are not restored.
                for (int i = 0; i < m_gridControl.RowCount; i++)
                {
                    row = m_gridControl.GetRow(i);
                    if (row.RowType == RowType.Record)
                    {
                        string columnKey = string.Empty;
                        foreach (GridEXColumn c in m_gridControl.RootTable.Columns)
                            columnKey += row.Cells[c].Text;

                        if (m_selectedList.ContainsKey(columnKey))
                            m_gridControl.SelectedItems.Add(i);
                    }
                }
            }
        }

        /// <summary>
        /// Switches check state of current row
        /// </summary>
        /// <param name="row"></param>
        public void ReverseCheckRow(GridEXRow row)
        {
            if (row == null)
                return;

            if (row.RowType != RowType.Record)
                return;

            // The new state is read back from the grid after toggling, so the bound property and
            // the event receive the same value.
            row.IsChecked = !row.IsChecked;
            SetDataChecked(row, row.IsChecked);

            // Raise events
            if (OnRowChecked != null)
                OnRowChecked(row, row.IsChecked);
        }

        /// <summary>
        /// Saves currently selected rows so that they can be restored later
        /// </summary>
        public void SaveSelectedList()
        {
            // Clearing first means a call with nothing selected leaves an empty list, and
            // RestoreSelectedList then does nothing.
            m_selectedList.Clear();

            // List must be saved at once only
            if (m_gridControl.SelectedItems.Count > 0)
            {
                GridEXRow row;
                string value;

                foreach (GridEXSelectedItem item in m_gridControl.SelectedItems)
                {
                    row = item.GetRow();
                    if (row.RowType == RowType.Record)
                    {
                        value = string.Empty;
                        foreach (GridEXColumn col in m_gridControl.RootTable.Columns)
                        {
                            value += row.Cells[col].Text;
                        }
                        // Two selected records with identical text in every column share one key,
                        // so the indexer stores that key once.
                        m_selectedList[value] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Selects all visible rows from grid
        /// </summary>
        public void SelectAll()
        {
            // The Ctrl+A handler can call this, so it returns early when the grid does not allow
            // selection.
            if (m_gridControl.SelectionMode == Janus.Windows.GridEX.SelectionMode.None)
                return;

            try
            {
                // The finally block puts the cursor back even if GetRow or an Add call throws
                // partway through.
                m_gridControl.Cursor = Cursors.WaitCursor;

                for (int i = 0; i < m_gridControl.RowCount; i++)
                {
                    GridEXRow row = m_gridControl.GetRow(i);

                    switch (row.RowType)
                    {
                        case RowType.Record:
                            {
                                if (row.IsVisible)
                                    m_gridControl.SelectedItems.Add(i);
                                break;
                            }
                            // Filter rows are not expanded if we want to check only visible rows
                        case RowType.GroupHeader:
                            {
                                // A collapsed group is selected as a single item, and
                                // CheckSelected later expands that item to all of its child
                                // records.
                                if (!row.Expanded)
                                    m_gridControl.SelectedItems.Add(i);
                                break;
                            }
                    }
                }
            }
            finally
            {
                m_gridControl.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets data field for the check to values
        /// </summary>
        /// <param name="gexRow">The grid row to check</param>
        /// <param name="ch">Is the row checked</param>
        public void SetDataChecked(GridEXRow gexRow, bool ch)
        {
            object dataRow = gexRow.DataRow;
            Type rec = dataRow.GetType();
            PropertyInfo prop = rec.GetProperty(m_checkedPropertyName);
            // This fails just like GetDataChecked if the property is missing or the value cannot
            // be assigned to its type.
            prop.SetValue(dataRow, ch, null);
        }

        /// <summary>
        /// Sets string value list given as a collection
        /// </summary>
        /// <param name="grid">The grid to change</param>
        /// <param name="columnName">The column name to change value list</param>
        /// <param name="collection">The value list that should be set to column</param>
        static internal void SetStringValueList(GridEX grid, string columnName, List<string> collection)
        {
            // keep value list sorted
            collection.Sort();

            // get column
            GridEXColumn column = grid.RootTable.Columns[columnName];

            // set the HasValueList property to true
            column.HasValueList = true;

            // clear current list
            column.ValueList.Clear();

            // set all values
            GridEXValueListItem item = null;
            foreach (string value in collection)
            {
                item = new GridEXValueListItem(value, value);
                column.ValueList.Add(item);
            }

            // set the EditValuList property
            column.EditValueList = column.ValueList;

            // enable dropdown in filter row
            column.FilterEditType = FilterEditType.Combo;
        }

        /// <summary>
        /// Prepares the string value to be copied to clipboard
        /// </summary>
        /// <returns>Right prepared string value to be copied to clipboard</returns>
        internal string SelectedRowsToString()
        {
            // The text is tab separated, one line per row, and every field including the last one
            // ends with a tab.
            StringBuilder retVal = new StringBuilder();

            // Copy column names line
            foreach (GridEXColumn c in m_gridControl.RootTable.Columns)
            {
                // Selector (check box) columns are left out of both the header and the data lines,
                // so the columns stay aligned.
                if (c.ActAsSelector == false)
                {
                    retVal.Append(c.DataMember);
                    retVal.Append("\t");
                }
            }

            retVal.Append(Environment.NewLine);

            foreach (GridEXSelectedItem item in m_gridControl.SelectedItems)
            {
                GridEXRow row = item.GetRow();
                // Rows are walked cell by cell in the row's order, while the header follows the
                // RootTable column order.
                foreach (GridEXCell c in row.Cells)
                {
                    if (c.Column.ActAsSelector == false)
                    {
                        retVal.Append(c.Text);
                        retVal.Append("\t");
                    }
                }

                retVal.Append(Environment.NewLine);
            }

            return retVal.ToString();
        }

        #endregion

        #region Private members

        /// <summary>
        /// Checks or unchecks all rows from given input
        /// </summary>
        /// <param name="gexRows">Rows to process</param>
        /// <param name="b">True if rows should be checked, false if unchecked</param>
        private void CheckAll(GridEXRow[] gexRows, bool b)
        {
            // Raises OnRowChecked once for every record, so checking all rows in a large grid
            // fires that many events.
            foreach (GridEXRow row in gexRows)
            {
                if (row.RowType == RowType.Record)
                {
                    row.IsChecked = b;
                    SetDataChecked(row, b);

                    // Raise events
                    if (OnRowChecked != null)
                        OnRowChecked(row, b);
                }
                else
                    CheckAll(row.GetChildRows(), b);
            }
        }

        /// <summary>
        /// On grid key down event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Key event arguments</param>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Reset on every key so that a flag left from an earlier Space press cannot suppress
            // handling of a later key up.
            m_lastKeyProcessed = false;
            switch (e.KeyCode)
            {
                case Keys.A:
                    if (e.Control) // Ctrl + A
                    {
                        SelectAll();
                        e.Handled = true;
                    }
                    break;
                case Keys.C:
                    if (e.Control) // Ctrl + C
                    {
                        CopySelectedRowsToClipboard();
                        e.Handled = true;
                    }
                    break;
                case Keys.Space:
                    e.Handled = true;

                    // don't process Space key down if only one item is selected
                    m_lastKeyProcessed = m_gridControl.SelectedItems.Count > 1;

                    if (!m_lastKeyProcessed)
                        return;

                    // Rows are copied to a list first because handlers of OnRowChecked may change
                    // SelectedItems while records are toggled.
                    List<GridEXRow> rows = new List<GridEXRow>();
                    foreach (GridEXSelectedItem item in m_gridControl.SelectedItems)
                    {
                        rows.Add(item.GetRow());
                    }

                    foreach (GridEXRow row in rows)
                    {
                        if (row.RowType == RowType.Record)
                            ReverseCheckRow(row);
                    }

                    break;

                default:
                    return;
            }
        }

        /// <summary>
        /// On grid key up event handler
        /// </summary>
        /// <param name="sender">Object that fired an event</param>
        /// <param name="e">Information about key event</param>
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            // Returns before anything else when there is no current row, for example when the grid
            // is empty.
            GridEXRow currRow = m_gridControl.GetRow();  //current row

            if (currRow == null)
                return;

            if (m_lastKeyProcessed)
                return;

            switch (e.KeyCode)
            {
                case Keys.Space:
                    e.Handled = true;

                    // if row is filter row, just scroll to the next one
                    if (currRow.RowType != RowType.Record)
                    {
                        m_gridControl.MoveNext();
                        break;
                    }

                    // if none of the cells is selected, space key should affect selector column and row check status
                    if ((m_gridControl.Col == -1 || !m_gridControl.RootTable.Columns[m_gridControl.Col].ActAsSelector))
                    {
                        // if only one item is selected, record should be checked
                        if (m_gridControl.SelectedItems.Count == 1)
                        {
                            // If the toggle event removed the row, for example through a filter,
                            // the next row already moves into place; MoveNext runs only when the
                            // record count is unchanged.
                            int count = m_gridControl.RecordCount;
                            ReverseCheckRow(m_gridControl.GetRow());
                            if (count == m_gridControl.RecordCount)
                                m_gridControl.MoveNext();

                            break;
                        }
                    }

                    // if a cell is selected, just scroll to the next row
                    m_gridControl.MoveNext();

                    break;
            }
        }

        #endregion
    }
}
