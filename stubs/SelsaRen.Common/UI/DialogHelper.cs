// Stand-in for the maker's UI library: the common file dialogs.
using System.Windows.Forms;

namespace SelsaRen.Common.UI
{
    public static class DialogHelper
    {
        // Returns the chosen file, or null when the user cancels.
        public static string ShowOpenFileDialog(string title, string filter, string fileName, string initialDirectory)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = title;
                dialog.Filter = filter;
                dialog.FileName = fileName;
                dialog.InitialDirectory = initialDirectory;
                dialog.CheckFileExists = true;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
