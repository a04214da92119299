// Stand-in for the Janus WinForms control suite: GridEX format and control styles.
using System.Drawing;

namespace Janus.Windows.GridEX
{
    public class GridEXFormatStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Appearance Appearance { get; set; }
    }

    public class GridEXControlStyle
    {
        public ButtonAppearance ButtonAppearance { get; set; }
        public Color ControlColor { get; set; }
        public Color ControlTextColor { get; set; }
        public Color HoverBaseColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public Color WindowColor { get; set; }
        public Color WindowTextColor { get; set; }
    }
}
