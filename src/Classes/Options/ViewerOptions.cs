/*
 * Holds the dependency viewer's display and printing settings, with a shape, fill colour and text
 * colour for each ItemType, and turns them into an XML fragment and back. The constructor sizes
 * the three parallel arrays from the ItemType values and fills in defaults. AsXml's getter writes
 * one element per setting plus a Shapes list; its setter parses the same fragment and changes only
 * what it finds. What the getter writes reads back through the setter, since numbers use the
 * invariant culture and enums and booleans their names.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using SelsaRen.Common.DependencyViewer;
using SelsaRen.Common.DependencyViewer.Shared;

namespace SelsaRen.Clean.Classes.Options
{
    /// <summary>
    /// Options of the dependency viewer and of dependency images: layout, display type, shapes
    /// and colours per object type, labels, zoom and printing. AsXml is the content of a
    /// DependencyViewerOptions element (the options file of the viewer and of the console's /dv).
    /// </summary>
    public class ViewerOptions
    {
        public ViewerOptions()
        {
            // The arrays are sized to the largest ItemType value plus one, so (int)type is always
            // a valid index even when the values have gaps. For example, values 0, 1 and 4 give 5
            // slots.
            int count = 0;
            foreach (int value in Enum.GetValues(typeof(ItemType)))
                count = Math.Max(count, value + 1);

            Shapes = new ItemStencil[count];
            ShapesColors = new Color[count];
            ShapesTextColors = new Color[count];
            // Every slot first gets a grey rectangle with black text, so a type not set below
            // still has a shape.
            for (int i = 0; i < count; i++)
            {
                Shapes[i] = ItemStencil.Rectangle;
                ShapesColors[i] = Color.Gainsboro;
                ShapesTextColors[i] = Color.Black;
            }
            // These calls override shape and fill only; the text colour stays black.
            SetShape(ItemType.Table, ItemStencil.Rectangle, Color.LightSteelBlue);
            SetShape(ItemType.View, ItemStencil.RoundedRectangle, Color.PaleGreen);
            SetShape(ItemType.Procedure, ItemStencil.Ellipse, Color.Khaki);
            SetShape(ItemType.Function, ItemStencil.Diamond, Color.Plum);
            SetShape(ItemType.Trigger, ItemStencil.Octagon, Color.LightSalmon);

            Layout = LayoutType.Hierarchical;
            DependencyType = DependencyDisplayType.ParentsAndChildren;
            ShowOwnerInFigure = true;
            ShowExternalReferences = true;
            ZoomLevel = 100f;
            ScalePrinting = 100f;
            FitToPagePrinting = true;
            // The image and options file paths default to the user's Documents folder.
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            SaveImagePath = Path.Combine(documents, "Dependencies.png");
            ProfilePath = Path.Combine(documents, "DependencyViewerOptions.xml");
        }

        public LayoutType Layout { get; set; }
        public DependencyDisplayType DependencyType { get; set; }
        public bool ShowOwnerInFigure { get; set; }
        public bool ShowExternalReferences { get; set; }
        public float ZoomLevel { get; set; }
        public bool FitToPagePrinting { get; set; }

        /// <summary>
        /// Print scale in percent.
        /// </summary>
        public float ScalePrinting { get; set; }

        public string SaveImagePath { get; set; }
        public string ProfilePath { get; set; }

        /// <summary>
        /// Shape, fill colour and text colour of each object type, indexed by (int)ItemType.
        /// </summary>
        public ItemStencil[] Shapes { get; private set; }
        public Color[] ShapesColors { get; private set; }
        public Color[] ShapesTextColors { get; private set; }

        public string AsXml
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                XmlWriterSettings settings = new XmlWriterSettings();
                // Fragment conformance lets several top-level elements be written without a root
                // element; the setter adds the root again when reading.
                settings.ConformanceLevel = ConformanceLevel.Fragment;
                using (XmlWriter w = XmlWriter.Create(sb, settings))
                {
                    w.WriteElementString("Layout", Layout.ToString());
                    w.WriteElementString("DependencyType", DependencyType.ToString());
                    w.WriteElementString("ShowOwnerInFigure", ShowOwnerInFigure.ToString());
                    w.WriteElementString("ShowExternalReferences", ShowExternalReferences.ToString());
                    // The invariant culture keeps the decimal point a dot, so 100.5 reads back as
                    // 100.5 under any current culture.
                    w.WriteElementString("ZoomLevel", ZoomLevel.ToString(CultureInfo.InvariantCulture));
                    w.WriteElementString("FitToPagePrinting", FitToPagePrinting.ToString());
                    w.WriteElementString("ScalePrinting", ScalePrinting.ToString(CultureInfo.InvariantCulture));
                    // A null path is written as an empty element, which reads back as an empty
                    // string, not as null.
                    w.WriteElementString("SaveImagePath", SaveImagePath ?? string.Empty);
                    w.WriteElementString("ProfilePath", ProfilePath ?? string.Empty);
                    w.WriteStartElement("Shapes");
                    // One Shape element is written per ItemType value. Its colours are in HTML
                    // form (a colour name or #RRGGBB), which ColorTranslator.FromHtml accepts on
                    // reading.
                    foreach (ItemType type in Enum.GetValues(typeof(ItemType)))
                    {
                        int i = (int)type;
                        w.WriteStartElement("Shape");
                        w.WriteAttributeString("Type", type.ToString());
                        w.WriteAttributeString("Stencil", Shapes[i].ToString());
                        w.WriteAttributeString("Color", ColorTranslator.ToHtml(ShapesColors[i]));
                        w.WriteAttributeString("TextColor", ColorTranslator.ToHtml(ShapesTextColors[i]));
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                return sb.ToString();
            }
            set
            {
                // Elements that are missing keep their current values; a bad value throws.
                XmlDocument doc = new XmlDocument();
                // The fragment is wrapped in a root element so that LoadXml accepts several
                // top-level elements.
                doc.LoadXml("<DependencyViewerOptions>" + value + "</DependencyViewerOptions>");
                XmlElement root = doc.DocumentElement;

                string s;
                // Enum.Parse here is case-sensitive and bool.Parse accepts True or False in any
                // case; both accept what ToString wrote.
                if ((s = Read(root, "Layout")) != null) Layout = (LayoutType)Enum.Parse(typeof(LayoutType), s);
                if ((s = Read(root, "DependencyType")) != null) DependencyType = (DependencyDisplayType)Enum.Parse(typeof(DependencyDisplayType), s);
                if ((s = Read(root, "ShowOwnerInFigure")) != null) ShowOwnerInFigure = bool.Parse(s);
                if ((s = Read(root, "ShowExternalReferences")) != null) ShowExternalReferences = bool.Parse(s);
                if ((s = Read(root, "ZoomLevel")) != null) ZoomLevel = float.Parse(s, CultureInfo.InvariantCulture);
                if ((s = Read(root, "FitToPagePrinting")) != null) FitToPagePrinting = bool.Parse(s);
                if ((s = Read(root, "ScalePrinting")) != null) ScalePrinting = float.Parse(s, CultureInfo.InvariantCulture);
                if ((s = Read(root, "SaveImagePath")) != null) SaveImagePath = s;
                if ((s = Read(root, "ProfilePath")) != null) ProfilePath = s;

                // Only the types listed in Shape elements change their slot. An unknown type,
                // stencil or colour text throws.
                foreach (XmlElement shape in root.SelectNodes("Shapes/Shape"))
                {
                    int i = (int)Enum.Parse(typeof(ItemType), shape.GetAttribute("Type"));
                    Shapes[i] = (ItemStencil)Enum.Parse(typeof(ItemStencil), shape.GetAttribute("Stencil"));
                    ShapesColors[i] = ColorTranslator.FromHtml(shape.GetAttribute("Color"));
                    ShapesTextColors[i] = ColorTranslator.FromHtml(shape.GetAttribute("TextColor"));
                }
            }
        }

        /// <summary>
        /// Leaves ShapesTextColors unchanged.
        /// </summary>
        private void SetShape(ItemType type, ItemStencil stencil, Color color)
        {
            Shapes[(int)type] = stencil;
            ShapesColors[(int)type] = color;
        }

        /// <summary>
        /// Returns null only when the child element is missing; an empty element gives an empty
        /// string.
        /// </summary>
        private static string Read(XmlElement root, string name)
        {
            XmlNode node = root.SelectSingleNode(name);
            return node == null ? null : node.InnerText;
        }
    }
}
