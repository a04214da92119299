/*
 * Dialog that edits one SingleComment: its start marker, its end marker and whether it spans
 * lines. The constructor builds a two-column grid of labels and text boxes and copies the
 * comment's current values into it. Only btnOk_Click writes back, and only after its check passes;
 * it stores the trimmed markers in the very object the caller passed and sets DialogResult to OK.
 * Closing the dialog any other way leaves the comment as it was.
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
    /// Edits the markers of a comment that the script file search skips; OK writes them into the
    /// comment it was given.
    /// </summary>
    public class AddCommentForm : MetroForm
    {
        /// <summary>
        /// The caller's object; OK changes it in place rather than returning a new comment.
        /// </summary>
        private readonly SingleComment m_comment;
        private readonly TextBox txtStart = new TextBox();
        private readonly TextBox txtEnd = new TextBox();
        private readonly CheckBox cbMultiline = new CheckBox();

        public AddCommentForm(SingleComment comment)
        {
            m_comment = comment;
            Text = "Comment";
            ClientSize = new Size(340, 150);

            TableLayoutPanel grid = new TableLayoutPanel();
            grid.Dock = DockStyle.Fill;
            grid.Padding = new Padding(10);
            grid.ColumnCount = 2;
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            grid.Controls.Add(new Label { Text = "Comment start:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            grid.Controls.Add(txtStart, 1, 0);
            grid.Controls.Add(new Label { Text = "Comment end:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            grid.Controls.Add(txtEnd, 1, 1);
            cbMultiline.Text = "Multiline comment";
            cbMultiline.AutoSize = true;
            grid.Controls.Add(cbMultiline, 1, 2);
            txtStart.Dock = DockStyle.Fill;
            txtEnd.Dock = DockStyle.Fill;
            Controls.Add(grid);
            // Controls at the front of the z-order are docked last, so the Fill-docked grid gets
            // the space the bottom bar leaves free.
            grid.BringToFront();

            // btnOk_Click is passed as the OK handler, and the returned button becomes the
            // AcceptButton, so Enter acts as that button.
            AcceptButton = CleanDialogHelper.AddOkCancel(this, usrBottomBar, btnOk_Click);

            txtStart.Text = comment.StartComment;
            txtEnd.Text = comment.EndComment;
            cbMultiline.Checked = comment.MultilineComment;
            // The handler is attached after Checked is set, so it did not run for the initial
            // value; the next line sets the starting Enabled state itself.
            cbMultiline.CheckedChanged += delegate { txtEnd.Enabled = cbMultiline.Checked; };
            txtEnd.Enabled = cbMultiline.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A single-line comment ends at the line break, so only a multiline one needs an end marker.
            if (txtStart.Text.Trim().Length == 0 || (cbMultiline.Checked && txtEnd.Text.Trim().Length == 0))
            {
                MetroMessage.Warning("Enter the comment markers.", MessageBoxButtons.OK);
                return;
            }
            // Markers are stored trimmed, so " -- " is saved as "--".
            m_comment.StartComment = txtStart.Text.Trim();
            // For a single-line comment the end is stored empty, even if an end marker was typed
            // before the box was unchecked.
            m_comment.EndComment = cbMultiline.Checked ? txtEnd.Text.Trim() : string.Empty;
            m_comment.MultilineComment = cbMultiline.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
