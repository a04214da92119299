// Stand-in for the Janus WinForms control suite: the GridEX edit controls (text box with image, numeric box).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public class EditBox : TextBox
    {
        private PictureBox m_picture;
        private TextAlignment m_alignment;

        public Image Image
        {
            get { return m_picture == null ? null : m_picture.Image; }
            set
            {
                if (m_picture == null)
                {
                    m_picture = new PictureBox();
                    m_picture.Dock = DockStyle.Right;
                    m_picture.Width = 18;
                    m_picture.SizeMode = PictureBoxSizeMode.CenterImage;
                    Controls.Add(m_picture);
                }
                m_picture.Image = value;
                m_picture.Visible = value != null;
            }
        }

        public TextAlignment TextAlignment
        {
            get { return m_alignment; }
            set
            {
                m_alignment = value;
                TextAlign = value == TextAlignment.Far ? HorizontalAlignment.Right : value == TextAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }
    }

    /// <summary>A text box holding a number; Value is a float, taken from the text when the user leaves the box or presses Enter.</summary>
    public class NumericEditBox : TextBox
    {
        private float m_value;

        public NumericEditBox()
        {
            Text = m_value.ToString(CultureInfo.CurrentCulture);
        }

        public event EventHandler ValueChanged;

        public object Value
        {
            get { return m_value; }
            set
            {
                float v = value == null ? 0f : Convert.ToSingle(value, CultureInfo.CurrentCulture);
                Text = v.ToString(CultureInfo.CurrentCulture);
                if (v == m_value)
                    return;
                m_value = v;
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
                TakeText();
        }

        protected override void OnLeave(EventArgs e)
        {
            TakeText();
            base.OnLeave(e);
        }

        private void TakeText()
        {
            float v;
            if (float.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out v))
                Value = v;
            else
                Text = m_value.ToString(CultureInfo.CurrentCulture);
        }
    }
}

namespace Janus.Windows.FilterEditor
{
    /// <summary>Filter editor of the suite; the program only imports its namespace and shows none.</summary>
    public class FilterEditor : UserControl
    {
    }
}
