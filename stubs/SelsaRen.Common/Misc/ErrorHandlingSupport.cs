// Stand-in for the maker's error report (SelsaRen.Common.Misc.ErrorHandlingSupport): logs the report and shows or prints it.
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using SelsaRen.Common.Cli;
using SelsaRen.Common.Logging;

namespace SelsaRen.Common.Misc
{
    public static class ErrorHandlingSupport
    {
        /// <summary>
        /// Builds the report of the exception (program, system, exception chain, the given options text), writes it
        /// to the log and, with show, prints it (console mode) or shows it in a window. Returns the report.
        /// </summary>
        public static string DisplayException(Exception exception, bool show, string appOptions, IWin32Window owner = null)
        {
            StringBuilder report = new StringBuilder();
            report.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} error report, {2:yyyy-MM-dd HH:mm:ss}", ProductInfo.Instance.ProductName, ProductInfo.Instance.FormatVersion, DateTime.Now));
            report.AppendLine("System: " + Environment.OSVersion + ", runtime " + Environment.Version);
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                report.AppendLine();
                report.AppendLine(e.GetType().FullName + ": " + e.Message);
                report.AppendLine(e.StackTrace);
            }
            if (!string.IsNullOrEmpty(appOptions))
            {
                report.AppendLine();
                report.AppendLine("Options:");
                report.AppendLine(appOptions);
            }

            string text = report.ToString();
            Logger.Error(text);
            if (show)
            {
                if (ComConsole.Initialized)
                    Console.Error.WriteLine(text);
                else
                    ShowReport(owner, exception.Message, text);
            }
            return text;
        }

        private static void ShowReport(IWin32Window owner, string message, string text)
        {
            using (Form form = new Form())
            {
                form.Text = ProductInfo.Instance.ProductName + " - Error";
                form.ClientSize = new Size(560, 360);
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowInTaskbar = false;
                form.MinimizeBox = false;

                Label label = new Label { Text = message, Location = new Point(8, 8), Size = new Size(544, 32), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
                TextBox details = new TextBox { Text = text, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Location = new Point(8, 44), Size = new Size(544, 270), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(80, 26), Location = new Point(472, 324), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
                form.Controls.Add(label);
                form.Controls.Add(details);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                form.ActiveControl = ok;
                form.ShowDialog(owner);
            }
        }
    }
}
