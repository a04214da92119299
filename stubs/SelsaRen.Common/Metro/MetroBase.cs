// Stand-in for the maker's Metro UI library: the colour scheme and the theme applied to controls and command managers.
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;

namespace SelsaRen.Common.Metro
{
    public static class MetroColorScheme
    {
        public static Color Fore
        {
            get { return Color.FromArgb(68, 68, 68); }
        }
    }

    public static class MetroBase
    {
        // Gives the labels of a control tree the scheme's text colour.
        public static void SetTheme(Control control)
        {
            if (control == null)
                return;
            if (control is Label && !(control is LinkLabel))
                control.ForeColor = MetroColorScheme.Fore;
            foreach (Control child in control.Controls)
                SetTheme(child);
        }

        public static void SetComponentStyle(UICommandManager manager)
        {
            if (manager != null)
                manager.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
        }
    }

    public static class MetroMessageBox
    {
        internal static bool IsOn { get; private set; }

        // From now on MetroMessage shows its boxes in the Metro style instead of the system box.
        public static void TurnOn()
        {
            IsOn = true;
        }
    }
}
