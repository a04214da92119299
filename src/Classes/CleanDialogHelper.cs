using System.Windows.Forms;

namespace SelsaRen.Clean.Classes
{
    /// <summary>
    /// File dialogs of the program.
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
    }
}
