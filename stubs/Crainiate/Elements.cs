// Stand-in for the Crainiate diagramming library: diagram elements (shapes with a stencil, colours and label; lines between shapes).
using System.Collections;
using System.Drawing;
using Crainiate.Diagramming;

namespace Crainiate.ERM4
{
    public abstract class Element
    {
        bool m_visible = true;
        bool m_selected;
        internal Model Model;

        public string Key { get; internal set; }
        public string Label { get; set; }
        public string Tooltip { get; set; }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                Redraw();
            }
        }

        public bool Selected
        {
            get { return m_selected; }
            set
            {
                bool selecting = value && !m_selected;
                m_selected = value;
                Redraw();
                if (selecting && Model != null)
                    Model.OnSelected(this);
            }
        }

        public object Clone()
        {
            Element e = (Element)MemberwiseClone();
            e.Model = null;
            return e;
        }

        void Redraw()
        {
            if (Model != null)
                Model.Invalidate();
        }
    }

    public class Shape : Element
    {
        public Shape()
        {
            BackColor = Color.White;
            ForeColor = Color.Black;
        }

        public RectangleF Bounds { get; set; }
        public Stencil Stencil { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class Line : Element
    {
        public Line(Shape start, Shape end)
        {
            Start = new Origin(start);
            End = new Origin(end);
        }

        public Origin Start { get; private set; }
        public Origin End { get; private set; }
    }

    // Elements by key.
    public class Elements : DictionaryBase
    {
        readonly Model m_owner;

        internal Elements(Model owner)
        {
            m_owner = owner;
        }

        public Element this[string key]
        {
            get { return (Element)Dictionary[key]; }
        }

        public ICollection Values
        {
            get { return Dictionary.Values; }
        }

        public bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }

        public void Add(string key, Element element)
        {
            Dictionary.Add(key, element);
            if (m_owner != null)
            {
                element.Key = key;
                element.Model = m_owner;
                m_owner.Changed();
            }
        }
    }
}
