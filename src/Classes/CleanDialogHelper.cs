using System;
using System.Windows.Forms;
using SelsaRen.Clean.Properties;

namespace SelsaRen.Clean.Classes
{
    /// <summary>
    /// File dialogs of the program, and the OK/Cancel bar of its small dialogs.
    /// </summary>
    public static class CleanDialogHelper
    {
        /// <summary>
        /// Asks for a file to write; filterIndex counts from 0. Returns the chosen path, or an
        /// empty string when the dialog is cancelled.
        /// </summary>
        public static string ShowSaveFileDialog(string title, string filter, int filterIndex, string fileName, string initialDir)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = title;
                dialog.Filter = filter;
                dialog.FilterIndex = filterIndex + 1;
                dialog.FileName = fileName;
                dialog.InitialDirectory = initialDir;
                dialog.OverwritePrompt = true;

                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }

        /// <summary>
        /// Puts OK and Cancel at the right of a dialog's bottom bar: OK runs okClick, Cancel closes the
        /// dialog (it is the form's CancelButton). Returns the OK button.
        /// </summary>
        public static Button AddOkCancel(Form form, Control bottomBar, EventHandler okClick)
        {
            Button btnOk = new Button { Text = GuiStrings.OK };
            Button btnCancel = new Button { Text = GuiStrings.Cancel, DialogResult = DialogResult.Cancel };
            btnOk.Click += okClick;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            bottomBar.Controls.Add(buttons);
            form.CancelButton = btnCancel;
            return btnOk;
        }
    }
}
