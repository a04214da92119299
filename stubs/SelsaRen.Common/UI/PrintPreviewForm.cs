// Stand-in for the maker's UI library: the print preview window of a print document (e.g. a grid's GridEXPrintDocument).
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SelsaRen.Common.UI.Forms
{
    public static class PrintPreviewForm
    {
        public static void Show(PrintDocument document, string title, IWin32Window owner)
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = document;
                dialog.Text = title;
                dialog.WindowState = FormWindowState.Maximized;
                dialog.ShowDialog(owner);
            }
        }
    }
}
