// Stand-in for the maker's Metro UI library: the base dialog form with a bottom bar and help plumbing.
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Common.Metro
{
    public class MetroForm : Form
    {
        // Panel docked at the bottom that holds the dialog buttons or a status bar.
        protected Panel usrBottomBar;
        private bool m_resizable;

        public MetroForm()
        {
            usrBottomBar = new Panel();
            usrBottomBar.Name = "usrBottomBar";
            usrBottomBar.Dock = DockStyle.Bottom;
            usrBottomBar.Height = 41;
            usrBottomBar.BackColor = Color.FromArgb(240, 240, 240);
            usrBottomBar.Paint += (s, e) => e.Graphics.DrawLine(Pens.LightGray, 0, 0, usrBottomBar.Width, 0);
            Controls.Add(usrBottomBar);

            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Resizable = false;
        }

        public bool Resizable
        {
            get { return m_resizable; }
            set
            {
                m_resizable = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
                SizeGripStyle = value ? SizeGripStyle.Auto : SizeGripStyle.Hide;
            }
        }

        public bool ShowHelpButton
        {
            get { return HelpButton; }
            set { HelpButton = value; }
        }

        // Page opened by the help button and F1; without one the product's default help page is opened.
        public string HelpTopicLink { get; set; }

        private string HelpLink
        {
            get { return string.IsNullOrEmpty(HelpTopicLink) ? ProductHelp.DefaultHelpUrl : HelpTopicLink; }
        }

        protected virtual void ApplyUILanguage()
        {
            RightToLeft = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? RightToLeft.Yes : RightToLeft.No;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            ApplyUILanguage();
            base.OnLoad(e);
        }

        protected override void OnHelpButtonClicked(CancelEventArgs e)
        {
            base.OnHelpButtonClicked(e);
            if (!e.Cancel && !string.IsNullOrEmpty(HelpLink))
            {
                Help.ShowHelp(this, HelpLink);
                e.Cancel = true;
            }
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            base.OnHelpRequested(hevent);
            if (!hevent.Handled && !string.IsNullOrEmpty(HelpLink))
            {
                Help.ShowHelp(this, HelpLink);
                hevent.Handled = true;
            }
        }
    }
}
