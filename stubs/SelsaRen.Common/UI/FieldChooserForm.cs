// Stand-in for the maker's UI library: a dialog to choose the visible columns of a Janus GridEX.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using SelsaRen.Common.Metro;

namespace SelsaRen.Common.UI.Forms
{
    public class FieldChooserForm : MetroForm
    {
        private readonly CheckedListBox m_list = new CheckedListBox();
        private readonly List<GridEXColumn> m_columns = new List<GridEXColumn>();

        public FieldChooserForm()
        {
            Text = "Choose columns";
            ClientSize = new Size(260, 320);
            m_list.Dock = DockStyle.Fill;
            m_list.CheckOnClick = true;
            m_list.IntegralHeight = false;
            Controls.Add(m_list);
            m_list.BringToFront();

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Fill;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Padding = new Padding(4);
            usrBottomBar.Controls.Add(buttons);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button reset = new Button { Text = "Default" };
            reset.Click += delegate { CheckDefaults(); };
            buttons.Controls.AddRange(new Control[] { cancel, ok, reset });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        // Columns left unchecked by the Default button; all others are checked.
        public string[] DefaultUncheckedColumns { get; set; }

        public DialogResult ShowDialog(GridEX grid, IWin32Window owner)
        {
            m_columns.Clear();
            m_list.Items.Clear();
            foreach (GridEXColumn column in grid.RootTable.Columns)
            {
                if (column.ActAsSelector || !column.ShowInFieldChooser)
                    continue;
                m_columns.Add(column);
                m_list.Items.Add(string.IsNullOrEmpty(column.Caption) ? column.Key : column.Caption, column.Visible);
            }

            DialogResult result = ShowDialog(owner);
            if (result == DialogResult.OK)
            {
                for (int i = 0; i < m_columns.Count; i++)
                    m_columns[i].Visible = m_list.GetItemChecked(i);
            }
            return result;
        }

        private void CheckDefaults()
        {
            for (int i = 0; i < m_columns.Count; i++)
            {
                bool hidden = DefaultUncheckedColumns != null &&
                                  Array.IndexOf(DefaultUncheckedColumns, m_columns[i].Key) >= 0;
                m_list.SetItemChecked(i, !hidden);
            }
        }
    }
}
