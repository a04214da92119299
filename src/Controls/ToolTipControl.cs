// Info icon of the options pages and the drop wizard: shows a tip with header, body and footer on hover.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRen.Clean.Controls
{
    public class ToolTipControl : UserControl
    {
        private readonly ToolTip m_tip = new ToolTip();
        private string m_header;
        private string m_body;
        private string m_footer;
        private bool m_warning;

        public ToolTipControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(18, 18);
            m_tip.AutoPopDelay = 20000;
        }

        public string TipHeaderText { get { return m_header; } set { m_header = value; UpdateTip(); } }
        public string TipBodyText { get { return m_body; } set { m_body = value; UpdateTip(); } }
        public string TipFooterText { get { return m_footer; } set { m_footer = value; UpdateTip(); } }

        // Image beside the footer in the maker's tip; the system tip of this stand-in shows text only.
        public Image TipFooterImage { get; set; }

        // Shows a warning icon instead of the information icon.
        public bool TipWarnning
        {
            get { return m_warning; }
            set { m_warning = value; UpdateTip(); Invalidate(); }
        }

        public void SetTip(string header, string body)
        {
            m_header = header;
            m_body = body;
            UpdateTip();
        }

        private void UpdateTip()
        {
            m_tip.ToolTipTitle = m_header ?? string.Empty;
            m_tip.ToolTipIcon = m_warning ? ToolTipIcon.Warning : ToolTipIcon.Info;
            string text = m_body ?? string.Empty;
            if (!string.IsNullOrEmpty(m_footer))
                text += "\r\n\r\n" + m_footer;
            m_tip.SetToolTip(this, text);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Icon icon = m_warning ? SystemIcons.Warning : SystemIcons.Information;
            int side = Math.Min(Math.Min(Width, Height), 16);
            e.Graphics.DrawIcon(icon, new Rectangle((Width - side) / 2, (Height - side) / 2, side, side));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
