// Stand-in for the Crainiate diagramming library: the diagram control, a model of shapes and lines painted with GDI+ at a zoom factor.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Crainiate.Diagramming;

namespace Crainiate.ERM4
{
    public enum SaveFormat
    {
        BMP,
        GIF,
        JPG,
        PNG
    }

    public class Model : ScrollableControl
    {
        // Blank space around the drawing, in drawing units.
        public const float Border = 20f;

        readonly Elements m_shapes;
        readonly Elements m_lines;
        readonly ToolTip m_tip = new ToolTip();
        float m_zoom = 100f;
        int m_suspended;
        Element m_tipElement;
        Element m_pressed;

        public event EventHandler<ElementEventArgs> ElementSelected;
        public event EventHandler<ElementEventArgs> ElementDoubleClick;
        public event EventHandler<ElementEventArgs> ElementMouseUp;

        public Model()
        {
            m_shapes = new Elements(this);
            m_lines = new Elements(this);
            BackColor = Color.White;
            AutoScroll = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public Elements Shapes
        {
            get { return m_shapes; }
        }

        public Elements Lines
        {
            get { return m_lines; }
        }

        // Percent; 100 draws one drawing unit as one pixel.
        public float Zoom
        {
            get { return m_zoom; }
            set
            {
                m_zoom = value;
                Changed();
            }
        }

        // Bounds of the visible shapes, in drawing units.
        public RectangleF Extent
        {
            get
            {
                RectangleF r = RectangleF.Empty;
                foreach (Shape s in m_shapes.Values)
                {
                    if (s.Visible)
                        r = r.IsEmpty ? s.Bounds : RectangleF.Union(r, s.Bounds);
                }
                return r;
            }
        }

        public Elements SelectedElements()
        {
            Elements result = new Elements(null);
            foreach (Shape s in m_shapes.Values)
            {
                if (s.Selected && s.Visible)
                    result.Add(s.Key, s);
            }
            return result;
        }

        // Copies the drawing settings; the caller adds the elements it wants in the copy.
        public object Clone()
        {
            Model m = new Model();
            m.BackColor = BackColor;
            m.Font = Font;
            m.Zoom = m_zoom;
            return m;
        }

        public void Suspend()
        {
            m_suspended++;
        }

        public void Resume(bool redraw = true)
        {
            if (m_suspended > 0)
                m_suspended--;
            if (redraw)
                Changed();
        }

        internal void Changed()
        {
            if (m_suspended > 0)
                return;
            RectangleF r = Extent;
            float s = m_zoom / 100f;
            AutoScrollMinSize = new Size((int)((r.Right + Border) * s), (int)((r.Bottom + Border) * s));
            Invalidate();
        }

        // Paints the drawing in drawing units; the caller sets the transform.
        public void Draw(Graphics g)
        {
            Renderer.Draw(g, this);
        }

        public Bitmap CreateImage(float zoom)
        {
            RectangleF r = Extent;
            float s = zoom / 100f;
            Bitmap bmp = new Bitmap(Math.Max(1, (int)Math.Ceiling((r.Width + 2 * Border) * s)), Math.Max(1, (int)Math.Ceiling((r.Height + 2 * Border) * s)));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(BackColor);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.ScaleTransform(s, s);
                g.TranslateTransform(Border - r.X, Border - r.Y);
                Draw(g);
            }
            return bmp;
        }

        public void Save(string path, SaveFormat format)
        {
            using (Bitmap bmp = CreateImage(m_zoom))
            {
                bmp.Save(path, Exporter.GetFormat(format));
            }
        }

        public void CopyToClipboard()
        {
            Clipboard.SetImage(CreateImage(m_zoom));
        }

        PointF ToDrawing(Point p)
        {
            float s = m_zoom / 100f;
            return new PointF((p.X - AutoScrollPosition.X) / s, (p.Y - AutoScrollPosition.Y) / s);
        }

        void Raise(EventHandler<ElementEventArgs> handler, Element element, MouseButtons button)
        {
            if (handler != null && element != null)
                handler(this, new ElementEventArgs(element, button));
        }

        // A shape the program selects reports its selection at once; the pressed one reports it at mouse-up.
        internal void OnSelected(Element element)
        {
            if (element != m_pressed)
                Raise(ElementSelected, element, MouseButtons.None);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float s = m_zoom / 100f;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            e.Graphics.ScaleTransform(s, s);
            Draw(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Element hit = HitTest.Find(this, ToDrawing(e.Location), false);
            if ((ModifierKeys & Keys.Control) == 0 && (hit == null || !hit.Selected))
            {
                foreach (Shape s in m_shapes.Values)
                    s.Selected = false;
            }
            m_pressed = hit;
            if (hit != null)
                hit.Selected = true;
        }

        // A click reports the element's mouse-up first, then its selection.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Raise(ElementMouseUp, HitTest.Find(this, ToDrawing(e.Location), false), e.Button);
            Element pressed = m_pressed;
            m_pressed = null;
            Raise(ElementSelected, pressed, e.Button);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Raise(ElementDoubleClick, HitTest.Find(this, ToDrawing(e.Location), false), e.Button);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Element hit = HitTest.Find(this, ToDrawing(e.Location), true);
            if (hit != m_tipElement)
            {
                m_tipElement = hit;
                m_tip.SetToolTip(this, hit == null ? null : hit.Tooltip);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
