// Stand-in for the Janus WinForms control suite: shared UI enums and format styles (stored only).
using System.Drawing;

namespace Janus.Windows.UI
{
    public enum InheritableBoolean { Default, True, False }

    public enum VisualStyle { Standard, Office2003, Office2007, Office2010 }

    public enum Office2007ColorScheme { Default, Silver, Custom }

    public enum BorderStyle { Default, None, Flat, FlatThin, FixedSingle, Solid }

    public enum Appearance { Default, Flat, FlatBorder, FlatBorderless }

    public class FormatStyle
    {
        public Color BackColor { get; set; }
        public Color BackColorGradient { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public bool FontBold { get; set; }
    }

    public class StateStyles
    {
        public StateStyles()
        {
            FormatStyle = new FormatStyle();
            DisabledFormatStyle = new FormatStyle();
            HotFormatStyle = new FormatStyle();
            PressedFormatStyle = new FormatStyle();
            SelectedFormatStyle = new FormatStyle();
        }

        public FormatStyle FormatStyle { get; private set; }
        public FormatStyle DisabledFormatStyle { get; private set; }
        public FormatStyle HotFormatStyle { get; private set; }
        public FormatStyle PressedFormatStyle { get; private set; }
        public FormatStyle SelectedFormatStyle { get; private set; }
    }
}
