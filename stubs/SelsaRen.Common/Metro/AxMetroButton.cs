// Stand-in for the maker's Metro UI library: a flat Metro-style button with an optional image, a selected state and a separator mode.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRen.Common.Metro
{
    public class AxMetroButton : UserControl
    {
        private static readonly Color SelectedColor = Color.FromArgb(194, 213, 242);
        private static readonly Color HotColor = Color.FromArgb(225, 235, 250);
        private const int ImageSize = 16;

        private bool m_showImage = true;
        private bool m_isSelected;
        private bool m_isSeparator;
        private bool m_hot;
        private Image m_titleImage;
        private string m_toolTip;
        private ToolTip m_tip;

        public AxMetroButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Padding = new Padding(4);
            Cursor = Cursors.Hand;
        }

        public bool ShowImage
        {
            get { return m_showImage; }
            set { m_showImage = value; Relayout(); }
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            set { m_isSelected = value; Invalidate(); }
        }

        // A separator is drawn as a line and does not react to clicks.
        public bool IsSeparator
        {
            get { return m_isSeparator; }
            set
            {
                m_isSeparator = value;
                Cursor = value ? Cursors.Default : Cursors.Hand;
                Invalidate();
            }
        }

        public Image TitleImage
        {
            get { return m_titleImage; }
            set { m_titleImage = value; Relayout(); }
        }

        public string ToolTip
        {
            get { return m_toolTip; }
            set
            {
                m_toolTip = value;
                if (m_tip == null && value != null)
                    m_tip = new ToolTip();
                if (m_tip != null)
                    m_tip.SetToolTip(this, value);
            }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Relayout(); }
        }

        private bool HasImage
        {
            get { return m_showImage && m_titleImage != null; }
        }

        private void Relayout()
        {
            if (AutoSize)
                Size = GetPreferredSize(Size.Empty);
            Invalidate();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(Text ?? string.Empty, Font);
            int width = Padding.Horizontal + text.Width + (HasImage ? ImageSize + 4 : 0);
            int height = Padding.Vertical + Math.Max(text.Height, HasImage ? ImageSize : 0);
            return new Size(width, height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (m_isSeparator)
            {
                e.Graphics.DrawLine(Pens.LightGray, r.Left + 4, r.Height / 2, r.Right - 4, r.Height / 2);
                return;
            }
            if (m_isSelected || m_hot)
            {
                using (Brush b = new SolidBrush(m_isSelected ? SelectedColor : HotColor))
                    e.Graphics.FillRectangle(b, r);
            }
            int x = Padding.Left;
            if (HasImage)
            {
                e.Graphics.DrawImage(m_titleImage, x, (r.Height - ImageSize) / 2, ImageSize, ImageSize);
                x += ImageSize + 4;
            }
            Rectangle textRect = new Rectangle(x, 0, Math.Max(0, r.Width - x - Padding.Right), r.Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_hot = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_hot = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
                OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            if (!m_isSeparator)
                base.OnClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_tip != null)
                m_tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
