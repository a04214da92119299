// Stand-in for the Janus WinForms control suite: edit controls (combo box, check box, group box, buttons, colour button, progress bar) on WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;
using UIBorderStyle = Janus.Windows.UI.BorderStyle;

namespace Janus.Windows.EditControls
{
    public enum ComboStyle { Combo, DropDownList }

    public enum ButtonAppearance { Regular, Flat, Style1, ThemedNormal }

    public enum FrameStyle { Default, None, NoBorder, Top }

    public enum TextAlignment { Near, Center, Far }

    public class ControlAppearance
    {
        public ButtonAppearance ButtonAppearance { get; set; }
        public Color ControlColor { get; set; }
        public Color ControlTextColor { get; set; }
        public Color HoverBaseColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public Color WindowColor { get; set; }
        public Color WindowTextColor { get; set; }
    }

    public class UIComboBoxItem
    {
        public UIComboBoxItem(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
        public Image Image { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class UIComboBase : ComboBox, ISupportInitialize
    {
        public UIComboBase()
        {
            ControlAppearance = new ControlAppearance();
            StateStyles = new StateStyles();
            SelectedItemFormatStyle = new FormatStyle();
        }

        public ControlAppearance ControlAppearance { get; private set; }
        public StateStyles StateStyles { get; private set; }
        public FormatStyle SelectedItemFormatStyle { get; private set; }
        public UIBorderStyle BorderStyle { get; set; }
        public Color FlatBorderColor { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public bool UseThemes { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }

        public ComboStyle ComboStyle
        {
            get { return DropDownStyle == ComboBoxStyle.DropDownList ? ComboStyle.DropDownList : ComboStyle.Combo; }
            set { DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public Font DropListFont { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UIComboBox : UIComboBase
    {
        // A DropDownList shows the text of an item only; setting Text selects the item with that text.
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    base.Text = value;
                    return;
                }
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Convert.ToString(Items[i]) == value)
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
            }
        }
    }

    public class UICheckBox : CheckBox
    {
        public bool ShowFocusRectangle { get; set; }
        public bool UseThemes { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public TextAlignment TextVerticalAlignment { get; set; }
    }

    public class UIGroupBox : GroupBox, ISupportInitialize
    {
        public FrameStyle FrameStyle { get; set; }
        public Janus.Windows.UI.Dock.PanelVisualStyle VisualStyle { get; set; }

        // Without a frame the children get the whole box and no frame is drawn.
        public override Rectangle DisplayRectangle
        {
            get { return FrameStyle == FrameStyle.None ? ClientRectangle : base.DisplayRectangle; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (FrameStyle != FrameStyle.None)
                base.OnPaint(e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UIButton : Button
    {
        public UIButton()
        {
            StateStyles = new StateStyles();
        }

        public StateStyles StateStyles { get; private set; }
        public Janus.Windows.UI.Appearance Appearance { get; set; }
        public Color FlatBorderColor { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public bool UseThemes { get; set; }
        public VisualStyle VisualStyle { get; set; }
    }

    public class UIColorPicker : Control
    {
        public UIColorPicker()
        {
            StateStyles = new StateStyles();
            MoreColorsButtonFormatStyle = new FormatStyle();
        }

        public Color SelectedColor { get; set; }
        public StateStyles StateStyles { get; private set; }
        public FormatStyle MoreColorsButtonFormatStyle { get; private set; }
        public UIBorderStyle BorderStyle { get; set; }
        public Color FlatBorderColor { get; set; }
        public bool ShowMoreColorsButton { get; set; }
        public bool ShowToolTips { get; set; }
        public bool UseThemes { get; set; }
        public VisualStyle VisualStyle { get; set; }
    }

    // A button that shows its colour and lets the user pick another through the colour dialog.
    public class UIColorButton : UIButton
    {
        private Color m_selectedColor = Color.Black;

        public UIColorButton()
        {
            ColorPicker = new UIColorPicker();
        }

        public UIColorPicker ColorPicker { get; private set; }
        public bool UseColorName { get; set; }

        public Color SelectedColor
        {
            get { return m_selectedColor; }
            set
            {
                if (m_selectedColor == value) return;
                m_selectedColor = value;
                ColorPicker.SelectedColor = value;
                Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = SelectedColor;
                dialog.FullOpen = true;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) SelectedColor = dialog.Color;
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Rectangle swatch = new Rectangle(4, 4, Width - 9, Height - 9);
            using (Brush brush = new SolidBrush(m_selectedColor))
            {
                pevent.Graphics.FillRectangle(brush, swatch);
            }
            pevent.Graphics.DrawRectangle(SystemPens.ControlDark, swatch);
        }
    }

    public class UIProgressBar : ProgressBar
    {
    }
}
