// Stand-in for the maker's dependency viewer control: draws the dependency graph of a SchemaItemCollection on the Crainiate diagram stand-in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Crainiate.Diagramming;
using Crainiate.ERM4;
using SelsaRen.Common.DependencyViewer.Shared;

namespace SelsaRen.Common.DependencyViewer.UI
{
    public class DependencyViewer : UserControl, IMessageFilter
    {
        public class Relation
        {
            public Relation(SchemaItem parent, SchemaItem child, SelsaRen.Common.Dependency.DependencyType type)
            {
                ParentSchemaItem = parent;
                ChildSchemaItem = child;
                DependencyType = type;
            }

            public SchemaItem ParentSchemaItem { get; private set; }
            public SchemaItem ChildSchemaItem { get; private set; }
            public SelsaRen.Common.Dependency.DependencyType DependencyType { get; private set; }
        }

        readonly Model m_model = new Model();
        readonly Dictionary<string, SchemaItem> m_shown = new Dictionary<string, SchemaItem>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> m_hidden = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly Stack<ViewState> m_back = new Stack<ViewState>();
        readonly Stack<ViewState> m_forward = new Stack<ViewState>();
        SchemaItemCollection m_items;
        ViewState m_view = new ViewState(null, DependencyDisplayType.ParentsAndDescendants);
        LayoutType m_layout = LayoutType.Circular;
        string[] m_filters = TypeCodes.Codes;
        static readonly Graphics s_measure = Graphics.FromImage(new Bitmap(1, 1));
        static readonly int s_typeCount = Enum.GetValues(typeof(ItemType)).Length;
        readonly ItemStencil[] m_stencils = new ItemStencil[s_typeCount];
        readonly Color[] m_colors = new Color[s_typeCount];
        readonly Color[] m_textColors = new Color[s_typeCount];
        int m_updating;
        bool m_dirty;

        public event EventHandler<ItemDisplayingEventArgs> ItemDisplaying;
        public event ItemSelectedDelegate ItemSelected;
        public event ItemMouseUpDelegate ItemMouseUp;
        public event ItemDoubleClickedDelegate ItemDoubleClicked;
        public event EventHandler HistoryStatusChanged;
        public event ItemSetLabelDelegate ItemSetLabel;
        public event ItemSetTooltipDelegate ItemSetTooltip;
        public event LineSetTooltipDelegate LineSetTooltip;

        public DependencyViewer()
        {
            MinZoom = 10f;
            MaxZoom = 1000f;
            m_model.Dock = DockStyle.Fill;
            Controls.Add(m_model);
            m_model.ElementSelected += delegate(object sender, ElementEventArgs e)
            {
                if (ItemSelected != null && m_shown.ContainsKey(e.Element.Key))
                    ItemSelected(this, new ItemSelectedEventArgs(m_shown[e.Element.Key]));
            };
            m_model.ElementDoubleClick += delegate(object sender, ElementEventArgs e)
            {
                if (ItemDoubleClicked != null && m_shown.ContainsKey(e.Element.Key))
                    ItemDoubleClicked(this, new ItemSelectedEventArgs(m_shown[e.Element.Key]));
            };
            m_model.ElementMouseUp += delegate(object sender, ElementEventArgs e)
            {
                if (ItemMouseUp != null && m_shown.ContainsKey(e.Element.Key))
                    ItemMouseUp(this, new ItemMouseEventArgs(m_shown[e.Element.Key], e.Button));
            };
            // A plain wheel turn scrolls the drawing and is passed on to the viewer's own MouseWheel; Ctrl+wheel: PreFilterMessage.
            m_model.MouseWheel += delegate(object sender, MouseEventArgs e)
            {
                OnMouseWheel(e);
            };
        }

        // Ctrl+wheel over the drawing zooms whichever control has the focus (the form moves it away when Ctrl goes down).
        public bool PreFilterMessage(ref Message m)
        {
            const int WM_MOUSEWHEEL = 0x020A;
            if (m.Msg != WM_MOUSEWHEEL || (ModifierKeys & Keys.Control) == 0 || !m_model.Visible
                || !m_model.RectangleToScreen(m_model.ClientRectangle).Contains(MousePosition))
                return false;
            int delta = (short)((long)m.WParam >> 16);
            Zoom = Zoom + (delta > 0 ? 10f : -10f);
            Point p = PointToClient(MousePosition);
            OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, delta));
            return true;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Application.AddMessageFilter(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.RemoveMessageFilter(this);
            base.OnHandleDestroyed(e);
        }

        public Model DependencyViewerDiagram
        {
            get { return m_model; }
        }

        public SchemaItemCollection DepCollection
        {
            get { return m_items; }
        }

        // The object type codes the viewer knows (parser codes, as the object filter uses them).
        public string[] ObjectTypes
        {
            get { return TypeCodes.Codes; }
        }

        // Object type codes that are drawn.
        public string[] Filters
        {
            get { return (string[])m_filters.Clone(); }
            set
            {
                m_filters = value ?? new string[0];
                Rebuild();
            }
        }

        public bool PrintScaleToFit { get; set; }

        // Writes the dependency types on the lines (from the next drawing on).
        public bool ShowDependencyLineText { get; set; }

        public float MinZoom { get; set; }
        public float MaxZoom { get; set; }

        public float Zoom
        {
            get { return m_model.Zoom; }
            set { m_model.Zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value)); }
        }

        public DependencyDisplayType DisplayType
        {
            get { return m_view.DisplayType; }
            set
            {
                m_view = new ViewState(m_view.Roots, value);
                Rebuild();
            }
        }

        public LayoutType LayoutType
        {
            get { return m_layout; }
            set
            {
                m_layout = value;
                Rebuild();
            }
        }

        public string[] MainObjects
        {
            get { return m_view.Roots; }
        }

        public bool HasBack
        {
            get { return m_back.Count > 0; }
        }

        public bool HasForward
        {
            get { return m_forward.Count > 0; }
        }

        // Shape, fill colour and text colour of one object kind; drawn shapes of that kind change in place.
        public void SetItemStyle(ItemType type, ItemStencil stencil, Color color, Color textColor)
        {
            m_stencils[(int)type] = stencil;
            m_colors[(int)type] = color;
            m_textColors[(int)type] = textColor;
            m_model.Suspend();
            foreach (KeyValuePair<string, SchemaItem> pair in m_shown)
            {
                if (TypeCodes.GetItemType(pair.Value.ObjectType) == (int)type)
                    Style((Shape)m_model.Shapes[pair.Key], (int)type);
            }
            m_model.Resume(true);
        }

        // Shows the whole collection.
        public void Initialize(SchemaItemCollection items)
        {
            Initialize(items, null, DisplayType);
        }

        // Shows the main objects (keys "server.database.schema.name") and what displayType adds to them.
        public void Initialize(SchemaItemCollection items, string[] mainObjects, DependencyDisplayType displayType)
        {
            m_items = items;
            m_hidden.Clear();
            m_view = new ViewState(mainObjects, displayType);
            Rebuild();
        }

        public void DisplayItem(string key, DependencyDisplayType displayType)
        {
            m_back.Push(m_view);
            m_forward.Clear();
            m_view = new ViewState(new[] { key }, displayType);
            Rebuild();
            OnHistoryStatusChanged();
        }

        public void GoBack()
        {
            if (m_back.Count == 0)
                return;
            m_forward.Push(m_view);
            m_view = m_back.Pop();
            Rebuild();
            OnHistoryStatusChanged();
        }

        public void GoForward()
        {
            if (m_forward.Count == 0)
                return;
            m_back.Push(m_view);
            m_view = m_forward.Pop();
            Rebuild();
            OnHistoryStatusChanged();
        }

        public void ClearHistory()
        {
            m_back.Clear();
            m_forward.Clear();
            OnHistoryStatusChanged();
        }

        public void BeginUpdate()
        {
            m_updating++;
        }

        public void EndUpdate()
        {
            if (m_updating > 0)
                m_updating--;
            if (m_updating == 0 && m_dirty)
                Build();
        }

        // Selects the object's shape and scrolls it into view.
        public void Find(string schema, string name, string server, string database)
        {
            SchemaItem item = m_items == null ? null : m_items[server, database, schema, name];
            Shape shape = item == null ? null : m_model.Shapes[item.Key] as Shape;
            if (shape == null || !shape.Visible)
                return;
            // The found shape stays selected if it was, so an unchanged selection is not reported again.
            foreach (Shape s in m_model.Shapes.Values)
                s.Selected = s == shape;
            ViewPort.CenterOn(m_model, new PointF(shape.Bounds.X + shape.Bounds.Width / 2, shape.Bounds.Y + shape.Bounds.Height / 2));
        }

        public void HideObject(string key)
        {
            m_hidden.Add(key);
            Shape shape = m_model.Shapes[key] as Shape;
            if (shape != null)
                shape.Visible = false;
        }

        // Draws an object hidden by HideObject again.
        public void ShowObject(string key)
        {
            if (!m_hidden.Remove(key))
                return;
            Shape shape = m_model.Shapes[key] as Shape;
            if (shape != null)
                shape.Visible = true;
            else
                Rebuild();
        }

        // Zoom at which the whole drawing fits the control.
        public void AutoFit()
        {
            RectangleF r = m_model.Extent;
            Size client = m_model.ClientSize;
            if (r.IsEmpty || client.Width <= 0 || client.Height <= 0)
                return;
            Zoom = 100f * Math.Min(client.Width / (r.Right + Model.Border), client.Height / (r.Bottom + Model.Border));
        }

        public void CopyToClipboard()
        {
            m_model.CopyToClipboard();
        }

        // Writes the drawing at 100%.
        public void SaveAsImage(string path, ImageFormat format)
        {
            using (Bitmap bmp = m_model.CreateImage(100f))
            {
                bmp.Save(path, ImageFormats.ToGdi(format));
            }
        }

        void OnHistoryStatusChanged()
        {
            if (HistoryStatusChanged != null)
                HistoryStatusChanged(this, EventArgs.Empty);
        }

        void Rebuild()
        {
            if (m_updating > 0)
                m_dirty = true;
            else
                Build();
        }

        bool IsDrawn(SchemaItem item, HashSet<string> reachable)
        {
            if (!item.Visible || m_hidden.Contains(item.Key) || (reachable != null && !reachable.Contains(item.Key)))
                return false;
            return Array.IndexOf(m_filters, TypeCodes.Canonical(item.ObjectType)) >= 0;
        }

        void Build()
        {
            m_dirty = false;
            m_model.Suspend();
            try
            {
                m_model.Shapes.Clear();
                m_model.Lines.Clear();
                m_shown.Clear();
                if (m_items == null)
                    return;

                HashSet<string> reachable = null;
                if (m_view.Roots != null && m_view.Roots.Length > 0)
                    reachable = Reachability.Collect(RootFinder.Find(m_items, m_view.Roots), m_view.DisplayType);

                List<Shape> shapes = new List<Shape>();
                Dictionary<string, int> index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                foreach (SchemaItem item in m_items)
                {
                    if (index.ContainsKey(item.Key) || !IsDrawn(item, reachable))
                        continue;
                    if (ItemDisplaying != null)
                        ItemDisplaying(this, new ItemDisplayingEventArgs(item));

                    ItemSetValueEventArgs label = new ItemSetValueEventArgs(item, item.Object);
                    if (ItemSetLabel != null)
                        ItemSetLabel(this, label);
                    ItemSetValueEventArgs tip = new ItemSetValueEventArgs(item, item.Key);
                    if (ItemSetTooltip != null)
                        ItemSetTooltip(this, tip);

                    Shape shape = new Shape();
                    shape.Label = label.Value;
                    shape.Tooltip = tip.Value;
                    Style(shape, TypeCodes.GetItemType(item.ObjectType));

                    index[item.Key] = shapes.Count;
                    shapes.Add(shape);
                    m_shown[item.Key] = item;
                    m_model.Shapes.Add(item.Key, shape);
                }

                List<int[]> edges = new List<int[]>();
                foreach (SchemaItem item in m_shown.Values)
                {
                    foreach (DependencyItem child in item.Children)
                        AddLine(item, child.SchemaItem, child.DependencyType, index, shapes, edges);
                    foreach (DependencyItem parent in item.Parents)
                        AddLine(parent.SchemaItem, item, parent.DependencyType, index, shapes, edges);
                }
                GraphLayout.Arrange(shapes, edges, m_layout);
            }
            finally
            {
                m_model.Resume(true);
            }
        }

        void AddLine(SchemaItem parent, SchemaItem child, SelsaRen.Common.Dependency.DependencyType type, Dictionary<string, int> index, List<Shape> shapes, List<int[]> edges)
        {
            string key = parent.Key + " -> " + child.Key;
            if (!index.ContainsKey(parent.Key) || !index.ContainsKey(child.Key) || index[parent.Key] == index[child.Key] || m_model.Lines.Contains(key))
                return;
            Relation relation = new Relation(m_shown[parent.Key], m_shown[child.Key], type);
            RelationSetValueEventArgs tip = new RelationSetValueEventArgs(relation, parent.Object + " -> " + child.Object);
            if (LineSetTooltip != null)
                LineSetTooltip(this, tip);

            Line line = new Line(shapes[index[parent.Key]], shapes[index[child.Key]]);
            line.Tooltip = tip.Value;
            line.Label = ShowDependencyLineText ? type.ToString() : null;
            m_model.Lines.Add(key, line);
            edges.Add(new[] { index[parent.Key], index[child.Key] });
        }

        // Stencil, colours and size (around the same centre) of the object kind's options.
        void Style(Shape shape, int type)
        {
            shape.Stencil = Stencils.ToStencil(Pick(m_stencils, type, ItemStencil.Rectangle));
            shape.BackColor = Pick(m_colors, type, Color.Gainsboro);
            shape.ForeColor = Pick(m_textColors, type, Color.Black);
            RectangleF r = shape.Bounds;
            SizeF size = Stencils.GetSize(shape.Stencil, s_measure.MeasureString(shape.Label, Font));
            shape.Bounds = new RectangleF(r.X + (r.Width - size.Width) / 2, r.Y + (r.Height - size.Height) / 2, size.Width, size.Height);
        }

        static T Pick<T>(T[] values, int type, T fallback)
        {
            return values == null || type < 0 || type >= values.Length || values[type].Equals(default(T)) ? fallback : values[type];
        }
    }
}
