// Stand-in for the maker's UI library: modal message boxes; in console (batch) mode the text goes to the console instead.
using System;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Common.Metro;
using SelsaRen.Common.Misc;

namespace SelsaRen.Common.UI.Forms
{
    public static class MetroMessage
    {
        public static DialogResult Warning(string text, MessageBoxButtons buttons)
        {
            return Show(null, text, buttons, MessageBoxIcon.Warning);
        }

        public static DialogResult Question(string text, MessageBoxButtons buttons)
        {
            return Show(null, text, buttons, MessageBoxIcon.Question);
        }

        public static DialogResult Info(string text)
        {
            return Show(null, text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Info(IWin32Window owner, string text)
        {
            return Show(owner, text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Message(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, buttons, icon);
        }

        public static void Exception(Exception ex)
        {
            string text = ex.Message;
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                text += Environment.NewLine + inner.Message;
            Show(null, text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (ConsoleHelper.IsBatchMode)
            {
                // An unattended run never waits: the text is written and the default button answers.
                if (icon == MessageBoxIcon.Error || icon == MessageBoxIcon.Warning)
                    Console.Error.WriteLine((icon == MessageBoxIcon.Error ? "Error: " : "Warning: ") + text);
                else
                    Console.WriteLine(text);
                return DefaultResult(buttons);
            }

            string caption = ProductInfo.Instance.ProductName;
            if (!MetroMessageBox.IsOn)
                return MessageBox.Show(owner, text, caption, buttons, icon);
            using (MetroMessageForm box = new MetroMessageForm(text, caption, buttons, icon))
                return box.ShowDialog(owner);
        }

        private static DialogResult DefaultResult(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.YesNo:
                case MessageBoxButtons.YesNoCancel:
                    return DialogResult.Yes;
                case MessageBoxButtons.RetryCancel:
                    return DialogResult.Retry;
                case MessageBoxButtons.AbortRetryIgnore:
                    return DialogResult.Abort;
                default:
                    return DialogResult.OK;
            }
        }

        // The Metro-style box used after MetroMessageBox.TurnOn.
        private sealed class MetroMessageForm : MetroForm
        {
            public MetroMessageForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Text = caption;
                Font = SystemFonts.MessageBoxFont;
                StartPosition = FormStartPosition.CenterScreen;

                Icon sysIcon = GetIcon(icon);
                Label label = new Label();
                label.Text = text;
                label.ForeColor = MetroColorScheme.Fore;
                label.Location = new Point(sysIcon != null ? 64 : 16, 20);
                Controls.Add(label);
                if (sysIcon != null)
                    Controls.Add(new PictureBox { Image = sysIcon.ToBitmap(), Location = new Point(16, 16), Size = new Size(32, 32) });

                FlowLayoutPanel panel = new FlowLayoutPanel();
                panel.Dock = DockStyle.Fill;
                panel.FlowDirection = FlowDirection.RightToLeft;
                panel.Padding = new Padding(6);
                usrBottomBar.Controls.Add(panel);

                DialogResult[] results = GetResults(buttons);
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    Button button = new Button();
                    button.Text = results[i].ToString();
                    button.DialogResult = results[i];
                    panel.Controls.Add(button);
                    if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No && CancelButton == null)
                        CancelButton = button;
                    if (i == 0)
                        AcceptButton = button;
                }

                // Measured with word wrap: Mono's auto-sized label does not wrap at a maximum width.
                Size textSize = TextRenderer.MeasureText(text, label.Font, new Size(480, 0), TextFormatFlags.WordBreak);
                label.Size = textSize;
                ClientSize = new Size(Math.Max(300, label.Left + textSize.Width + 24),
                                      Math.Max(52, textSize.Height + 40) + usrBottomBar.Height);
            }

            private static Icon GetIcon(MessageBoxIcon icon)
            {
                switch (icon)
                {
                    case MessageBoxIcon.Error: return SystemIcons.Error;
                    case MessageBoxIcon.Warning: return SystemIcons.Warning;
                    case MessageBoxIcon.Question: return SystemIcons.Question;
                    case MessageBoxIcon.Information: return SystemIcons.Information;
                    default: return null;
                }
            }

            private static DialogResult[] GetResults(MessageBoxButtons buttons)
            {
                switch (buttons)
                {
                    case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                    case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                    case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                    case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                    default: return new[] { DialogResult.OK };
                }
            }
        }
    }
}
