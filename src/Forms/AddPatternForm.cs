/*
 * Dialog that edits one SingleFileNamePattern: the pattern text and whether it is used. The
 * constructor fills a small grid from the pattern, and a pattern with no text yet starts checked.
 * On OK the text must be non-blank; it is stored trimmed, together with the check box state, in
 * the same object the caller passed. Any other close leaves the pattern unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Metro;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// Edits a file name pattern (e.g. *.sql) of the script file search; OK writes it into the
    /// pattern it was given.
    /// </summary>
    public class AddPatternForm : MetroForm
    {
        private readonly SingleFileNamePattern m_pattern;
        private readonly TextBox txtPattern = new TextBox();
        private readonly CheckBox cbUsed = new CheckBox();

        public AddPatternForm(SingleFileNamePattern pattern)
        {
            m_pattern = pattern;
            Text = "File name pattern";
            ClientSize = new Size(340, 120);

            TableLayoutPanel grid = new TableLayoutPanel();
            grid.Dock = DockStyle.Fill;
            grid.Padding = new Padding(10);
            grid.ColumnCount = 2;
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            grid.Controls.Add(new Label { Text = "Pattern:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            grid.Controls.Add(txtPattern, 1, 0);
            cbUsed.Text = "Use this pattern";
            cbUsed.AutoSize = true;
            grid.Controls.Add(cbUsed, 1, 1);
            txtPattern.Dock = DockStyle.Fill;
            Controls.Add(grid);
            grid.BringToFront();

            // The returned button becomes the AcceptButton, so Enter runs btnOk_Click through it.
            AcceptButton = CleanDialogHelper.AddOkCancel(this, usrBottomBar, btnOk_Click);

            txtPattern.Text = pattern.Pattern;
            // A new pattern (no text yet) starts in use.
            cbUsed.Checked = pattern.Used || string.IsNullOrEmpty(pattern.Pattern);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty; the warning keeps the dialog open with nothing
            // written.
            if (txtPattern.Text.Trim().Length == 0)
            {
                MetroMessage.Warning("Enter a file name pattern, e.g. *.sql.", MessageBoxButtons.OK);
                return;
            }
            // Trimmed, so " *.sql " is stored as "*.sql".
            m_pattern.Pattern = txtPattern.Text.Trim();
            m_pattern.Used = cbUsed.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
