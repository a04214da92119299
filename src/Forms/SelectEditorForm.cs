using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Metro;
using SelsaRen.Common.UI;

namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// Chooses the editor that opens scripts, and the program and arguments of a user's own
    /// editor. OK writes the choice into the options it was given.
    /// </summary>
    public class SelectEditorForm : MetroForm
    {
        private readonly IEditorOptions m_options;
        private readonly Dictionary<OpenEditor.EditorType, RadioButton> m_choices = new Dictionary<OpenEditor.EditorType, RadioButton>();
        private readonly TextBox txtProgram = new TextBox();
        private readonly TextBox txtArguments = new TextBox();

        public SelectEditorForm(IEditorOptions options)
        {
            m_options = options;
            Text = "Select editor";
            ClientSize = new Size(440, 230);

            TableLayoutPanel grid = new TableLayoutPanel();
            grid.Dock = DockStyle.Top;
            grid.AutoSize = true;
            grid.Padding = new Padding(10);
            grid.ColumnCount = 3;
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            int row = 0;
            foreach (OpenEditor.EditorType type in Enum.GetValues(typeof(OpenEditor.EditorType)))
            {
                RadioButton choice = new RadioButton();
                choice.Text = OpenEditor.GetEditorName(type, string.Empty);
                choice.AutoSize = true;
                choice.Checked = type == options.CurrentEditorType;
                m_choices.Add(type, choice);
                grid.Controls.Add(choice, 0, row);
                grid.SetColumnSpan(choice, 3);
                row++;
            }
            grid.Controls.Add(new Label { Text = "Program:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            grid.Controls.Add(txtProgram, 1, row);
            Button btnBrowse = new Button();
            btnBrowse.Text = "...";
            btnBrowse.Width = 30;
            btnBrowse.Click += btnBrowse_Click;
            grid.Controls.Add(btnBrowse, 2, row);
            grid.Controls.Add(new Label { Text = "Arguments:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, row + 1);
            grid.Controls.Add(txtArguments, 1, row + 1);
            txtProgram.Dock = DockStyle.Fill;
            txtArguments.Dock = DockStyle.Fill;
            Controls.Add(grid);
            grid.BringToFront();

            AcceptButton = CleanDialogHelper.AddOkCancel(this, usrBottomBar, btnOk_Click);

            txtProgram.Text = options.OtherEditorString;
            txtArguments.Text = options.OtherEditorArguments;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            string file = DialogHelper.ShowOpenFileDialog("Select editor", "Programs (*.exe)|*.exe|All files (*.*)|*.*", txtProgram.Text, string.Empty);
            if (file != null)
                txtProgram.Text = file;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<OpenEditor.EditorType, RadioButton> choice in m_choices)
            {
                if (choice.Value.Checked)
                    m_options.CurrentEditorType = choice.Key;
            }
            m_options.OtherEditorString = txtProgram.Text.Trim();
            m_options.OtherEditorArguments = txtArguments.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
