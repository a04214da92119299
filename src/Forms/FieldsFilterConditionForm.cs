/*
 * Edits the FieldComparer tree of a FilterOptions as a flat grid of rows. Captions and keys are
 * parallel arrays: the grid shows captions, the condition stores keys, and the two are matched by
 * position through Array.IndexOf. ShowDialog loads rows by walking the tree depth-first. OK builds
 * a new two-level tree from the grid: the first valid row becomes the root and every later one
 * becomes a child. It writes that tree and the include flag back into the same FilterOptions. The
 * two value lists offer autocomplete in the value column for the first two fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Janus.Data;
using Janus.Windows.GridEX;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Metro;

namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// Edits the condition of an object filter: rows of "field, operator, value", each after the
    /// first joined by AND or OR, and whether the matching objects are kept or left out.
    /// </summary>
    public class FieldsFilterConditionForm : MetroForm
    {
        /// <summary>
        /// m_captions and m_keys must have the same length and order, since a caption's index
        /// selects its key.
        /// </summary>
        private readonly string[] m_captions;
        private readonly string[] m_keys;
        private readonly DataGridView gridConditions = new DataGridView();
        private readonly RadioButton rbInclude = new RadioButton();
        private readonly RadioButton rbExclude = new RadioButton();
        private FilterOptions m_options;
        /// <summary>
        /// Indexed by field position; only the first two fields have lists.
        /// </summary>
        private List<string>[] m_valueLists;

        /// <param name="captions">Names of the fields shown to the user.</param>
        /// <param name="keys">The field keys stored in the condition, in the same order.</param>
        public FieldsFilterConditionForm(string[] captions, string[] keys)
        {
            m_captions = captions;
            m_keys = keys;
            Text = "Filter condition";
            ClientSize = new Size(560, 320);
            Resizable = true;

            DataGridViewComboBoxColumn logic = new DataGridViewComboBoxColumn { HeaderText = "And/Or", Width = 70 };
            // The combo cells hold enum names as strings, and OK turns them back with Enum.Parse,
            // so a cell's value must be one of these names.
            logic.Items.AddRange(Enum.GetNames(typeof(LogicalOperator)));
            DataGridViewComboBoxColumn field = new DataGridViewComboBoxColumn { HeaderText = "Field", Width = 120 };
            field.Items.AddRange(captions);
            DataGridViewComboBoxColumn op = new DataGridViewComboBoxColumn { HeaderText = "Operator", Width = 130 };
            op.Items.AddRange(Enum.GetNames(typeof(ConditionOperator)));
            DataGridViewTextBoxColumn value = new DataGridViewTextBoxColumn { HeaderText = "Value", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            gridConditions.Columns.AddRange(new DataGridViewColumn[] { logic, field, op, value });
            gridConditions.Dock = DockStyle.Fill;
            gridConditions.RowHeadersWidth = 24;
            // Fills a new row with defaults when the user starts it.
            gridConditions.DefaultValuesNeeded += gridConditions_DefaultValuesNeeded;
            gridConditions.EditingControlShowing += gridConditions_EditingControlShowing;

            rbInclude.Text = "Keep the objects that match";
            rbExclude.Text = "Leave out the objects that match";
            rbInclude.AutoSize = true;
            rbExclude.AutoSize = true;
            FlowLayoutPanel mode = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6) };
            mode.Controls.Add(rbInclude);
            mode.Controls.Add(rbExclude);

            Panel content = new Panel { Dock = DockStyle.Fill, Padding = new Padding(10) };
            content.Controls.Add(gridConditions);
            content.Controls.Add(mode);
            Controls.Add(content);
            content.BringToFront();

            // The returned button is not made the AcceptButton, so this form does not map Enter to
            // OK.
            CleanDialogHelper.AddOkCancel(this, usrBottomBar, btnOk_Click);
        }

        /// <summary>
        /// Shows the condition of the options and, on OK, writes the edited one back.
        /// </summary>
        /// <param name="firstValues">Values offered while typing a value of the first field.</param>
        /// <param name="secondValues">Values offered for the second field.</param>
        public DialogResult ShowDialog(FilterOptions options, List<string> firstValues, List<string> secondValues)
        {
            m_options = options;
            m_valueLists = new List<string>[] { firstValues, secondValues };
            // Both buttons are set explicitly, so exactly one is checked.
            rbInclude.Checked = options.IncludeFilter;
            rbExclude.Checked = !options.IncludeFilter;
            // Clearing first keeps rows from an earlier call off the grid when the form is shown
            // again.
            gridConditions.Rows.Clear();
            if (options.FilterCondition != null)
                AddRows(options.FilterCondition);
            return ShowDialog();
        }

        private void AddRows(FieldComparer comparer)
        {
            // A comparer without a field adds no row of its own, but its children are still
            // visited.
            if (!string.IsNullOrEmpty(comparer.Field))
            {
                // A key missing from m_keys leaves the field cell null; OK then skips that row, so
                // the condition is dropped.
                int index = Array.IndexOf(m_keys, comparer.Field);
                gridConditions.Rows.Add(comparer.LogicalOp.ToString(), index < 0 ? null : m_captions[index],
                    comparer.ComparisonOp.ToString(), Convert.ToString(comparer.Value));
            }
            // The recursion flattens nesting, and OK rebuilds only one level. Example: A with
            // child B, which has child C, becomes the rows A, B, C and then A with children B and
            // C.
            foreach (FieldComparer child in comparer.Conditions)
                AddRows(child);
        }

        private void gridConditions_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // New rows start as And, the first caption (null when there are none) and Equal.
            e.Row.Cells[0].Value = LogicalOperator.And.ToString();
            e.Row.Cells[1].Value = m_captions.Length > 0 ? m_captions[0] : null;
            e.Row.Cells[2].Value = ConditionOperator.Equal.ToString();
        }

        private void gridConditions_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text editors get autocomplete; combo editors are left alone.
            TextBox box = e.Control as TextBox;
            if (box == null)
                return;
            // Autocomplete is turned off first because the grid can reuse one editing TextBox for
            // several cells, and old suggestions would otherwise stay on it.
            box.AutoCompleteMode = AutoCompleteMode.None;
            int field = Array.IndexOf(m_captions, Convert.ToString(gridConditions.CurrentRow.Cells[1].Value));
            // Suggestions appear only in the value column, and only for a field whose index has a
            // non-null list. Example: a row set to the second caption uses secondValues.
            if (gridConditions.CurrentCell.ColumnIndex == 3 && field >= 0 && field < m_valueLists.Length && m_valueLists[field] != null)
            {
                box.AutoCompleteCustomSource = new AutoCompleteStringCollection();
                box.AutoCompleteCustomSource.AddRange(m_valueLists[field].ToArray());
                box.AutoCompleteSource = AutoCompleteSource.CustomSource;
                box.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so its value is read below.
            gridConditions.EndEdit();
            FieldComparer root = null;
            foreach (DataGridViewRow row in gridConditions.Rows)
            {
                int field = Array.IndexOf(m_captions, Convert.ToString(row.Cells[1].Value));
                // The new-row placeholder and any row whose field cell matches no caption are
                // skipped.
                if (row.IsNewRow || field < 0)
                    continue;
                FieldComparer comparer = new FieldComparer();
                comparer.Field = m_keys[field];
                comparer.ComparisonOp = (ConditionOperator)Enum.Parse(typeof(ConditionOperator), Convert.ToString(row.Cells[2].Value));
                comparer.LogicalOp = (LogicalOperator)Enum.Parse(typeof(LogicalOperator), Convert.ToString(row.Cells[0].Value));
                comparer.Value = Convert.ToString(row.Cells[3].Value);
                // The first row is the condition itself; the others join it by their AND/OR.
                if (root == null)
                    root = comparer;
                else
                    root.Conditions.Add(comparer);
            }
            // With no valid rows the root stays null, which clears the condition; ShowDialog shows
            // a null condition as an empty grid.
            m_options.FilterCondition = root;
            m_options.IncludeFilter = rbInclude.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
