// Stand-in for the maker's licence dialogs (SelsaRen.Activation.UI): About and Activation windows as plain WinForms forms.
using System;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Activation.UI
{
    /// <summary>
    /// Whether the licence dialogs show their messages as Metro message boxes (else as plain ones).
    /// </summary>
    public static class ActivationMetroMessageBox
    {
        private static bool s_on;

        public static void TurnOn()
        {
            s_on = true;
        }

        internal static void Show(IWin32Window owner, string text)
        {
            if (s_on)
                MetroMessage.Info(owner, text);
            else
                MessageBox.Show(owner, text, ProductInfo.Instance.ProductName);
        }
    }

    public static class AboutForm
    {
        public static void Show(IWin32Window owner, ActivationManager manager, Icon icon)
        {
            string text = manager.ProductName + Environment.NewLine
                + "Version " + ProductInfo.Instance.FormatVersion + Environment.NewLine + Environment.NewLine
                + "Licence: " + ActivationForm.StateText(manager.State);
            using (Form form = ActivationForm.CreateForm("About " + manager.ProductName, icon, text))
            {
                Button ok = ActivationForm.AddButton(form, "OK", 0);
                ok.DialogResult = DialogResult.OK;
                form.AcceptButton = ok;
                form.ShowDialog(owner);
            }
        }
    }

    public static class ActivationForm
    {
        public static void Show(ActivationManager manager, Icon icon)
        {
            using (Form form = CreateForm("Activate " + manager.ProductName, icon, "Licence state: " + StateText(manager.State)))
            {
                Label keyLabel = new Label { Text = "Activation key:", AutoSize = true, Location = new Point(12, 78) };
                TextBox key = new TextBox { Location = new Point(12, 98), Width = 356 };
                form.Controls.Add(keyLabel);
                form.Controls.Add(key);

                Button close = AddButton(form, "Close", 0);
                close.DialogResult = DialogResult.Cancel;
                form.CancelButton = close;
                Button activate = AddButton(form, "Activate", 1);
                activate.Click += delegate
                {
                    string message;
                    manager.Activate(key.Text, out message);
                    ActivationMetroMessageBox.Show(form, message);
                };
                form.AcceptButton = activate;
                form.ShowDialog();
            }
        }

        internal static string StateText(ActivationState state)
        {
            switch (state)
            {
                case ActivationState.Activated:
                    return "Activated";
                case ActivationState.Trial:
                    return "Trial";
                default:
                    return "Not activated";
            }
        }

        internal static Form CreateForm(string caption, Icon icon, string text)
        {
            Form form = new Form
            {
                Text = caption,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterParent,
                ClientSize = new Size(380, 170)
            };
            if (icon != null)
                form.Icon = icon;
            else
                form.ShowIcon = false;
            form.Controls.Add(new Label { Text = text, Location = new Point(12, 12), Size = new Size(356, 60) });
            return form;
        }

        /// <summary>
        /// A button in the bottom row, counted from the right.
        /// </summary>
        internal static Button AddButton(Form form, string text, int fromRight)
        {
            Button button = new Button { Text = text, Size = new Size(80, 26) };
            button.Location = new Point(form.ClientSize.Width - 12 - (fromRight + 1) * 86 + 6, form.ClientSize.Height - 38);
            form.Controls.Add(button);
            return button;
        }
    }
}
