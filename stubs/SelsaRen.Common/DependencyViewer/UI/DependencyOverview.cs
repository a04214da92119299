// Stand-in for the maker's dependency overview control: the viewer's drawing scaled down, with the visible part outlined.
using System;
using System.Drawing;
using System.Windows.Forms;
using Crainiate.ERM4;
using SelsaRen.Common.DependencyViewer.UI;

namespace SelsaRen.Common.DependencyViewer
{
    public class DependencyOverview : Control
    {
        readonly Timer m_timer = new Timer();
        Model m_flowchart;
        BorderStyle m_borderStyle = BorderStyle.FixedSingle;

        public DependencyOverview()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
            OutlineColor = Color.Red;
            m_timer.Interval = 2000;
            m_timer.Tick += delegate { Invalidate(); };
            m_timer.Start();
        }

        // Diagram shown; null shows nothing.
        public Model Flowchart
        {
            get { return m_flowchart; }
            set
            {
                m_flowchart = value;
                Invalidate();
            }
        }

        // Milliseconds between redraws.
        public int TimerRedraw
        {
            get { return m_timer.Interval; }
            set { m_timer.Interval = Math.Max(1, value); }
        }

        // Dragging with the left button keeps moving the view (a click always moves it).
        public bool AllowMoveOnChangeMouseMove { get; set; }

        public Color OutlineColor { get; set; }

        public BorderStyle BorderStyle
        {
            get { return m_borderStyle; }
            set
            {
                m_borderStyle = value;
                Invalidate();
            }
        }

        float GetScale()
        {
            RectangleF r = m_flowchart.Extent;
            if (r.IsEmpty)
                return 0;
            return Math.Min(1f, Math.Min(ClientSize.Width / (r.Right + Model.Border), ClientSize.Height / (r.Bottom + Model.Border)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_borderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
            float s = m_flowchart == null ? 0 : GetScale();
            if (s <= 0)
                return;
            e.Graphics.ScaleTransform(s, s);
            m_flowchart.Draw(e.Graphics);
            RectangleF v = ViewPort.GetVisible(m_flowchart);
            using (Pen pen = new Pen(OutlineColor, 2f / s))
            {
                e.Graphics.DrawRectangle(pen, v.X, v.Y, v.Width, v.Height);
            }
        }

        void MoveView(Point p)
        {
            float s = m_flowchart == null ? 0 : GetScale();
            if (s <= 0)
                return;
            ViewPort.CenterOn(m_flowchart, new PointF(p.X / s, p.Y / s));
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                MoveView(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left && AllowMoveOnChangeMouseMove)
                MoveView(e.Location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
