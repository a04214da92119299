// Stand-in for the maker's Metro UI library: a main-window form that hosts the Janus Ribbon above its content and a bottom bar.
using System.Windows.Forms;
using Janus.Windows.Ribbon;

namespace SelsaRen.Common.Metro
{
    public class MetroRibbonForm : MetroForm
    {
        public MetroRibbonForm()
        {
            ShowIcon = true;
            ShowInTaskbar = true;
        }

        public bool ShowMinimizeMaximize
        {
            get { return MaximizeBox; }
            set
            {
                MaximizeBox = value;
                MinimizeBox = value;
            }
        }

        // The ribbon always spans the top of the window.
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is Ribbon)
                e.Control.Dock = DockStyle.Top;
        }
    }
}
