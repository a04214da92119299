// Stand-in for the maker's diagram and dependency libraries: item selection, stencils, image formats and scrolling for the dependency viewer.
using System;
using System.Collections.Generic;
using System.Drawing;
using Crainiate.ERM4;
using Crainiate.Diagramming;
using SelsaRen.Common.DependencyViewer;
using SelsaRen.Common.DependencyViewer.Shared;

namespace SelsaRen.Common.DependencyViewer.UI
{
    internal static class Reachability
    {
        // Keys of the roots and of the items the display type adds: children (all descendants for
        // the Descendants kinds) and, for the Parents kinds, the roots' parents.
        public static HashSet<string> Collect(List<SchemaItem> roots, DependencyDisplayType type)
        {
            HashSet<string> result = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            bool deep = type == DependencyDisplayType.Descendants || type == DependencyDisplayType.ParentsAndDescendants;
            bool parents = type == DependencyDisplayType.ParentsAndChildren || type == DependencyDisplayType.ParentsAndDescendants;
            Queue<SchemaItem> queue = new Queue<SchemaItem>();
            foreach (SchemaItem root in roots)
            {
                if (result.Add(root.Key))
                    queue.Enqueue(root);
            }
            while (queue.Count > 0)
            {
                foreach (DependencyItem child in queue.Dequeue().Children)
                {
                    if (result.Add(child.SchemaItem.Key) && deep)
                        queue.Enqueue(child.SchemaItem);
                }
            }
            if (parents)
            {
                foreach (SchemaItem root in roots)
                {
                    foreach (DependencyItem parent in root.Parents)
                        result.Add(parent.SchemaItem.Key);
                }
            }
            return result;
        }
    }
}

namespace SelsaRen.Common.DependencyViewer.UI
{
    internal static class RootFinder
    {
        // Items named by "server.database.schema.name" keys; "*" as schema matches any schema.
        public static List<SchemaItem> Find(SchemaItemCollection items, string[] keys)
        {
            List<SchemaItem> roots = new List<SchemaItem>();
            foreach (SchemaItem item in items)
            {
                string anySchema = item.Server + "." + item.Database + ".*." + item.Object;
                foreach (string key in keys)
                {
                    if (string.Equals(key, item.Key, StringComparison.OrdinalIgnoreCase) || string.Equals(key, anySchema, StringComparison.OrdinalIgnoreCase))
                    {
                        roots.Add(item);
                        break;
                    }
                }
            }
            return roots;
        }
    }
}

namespace SelsaRen.Common.DependencyViewer.UI
{
    internal static class Stencils
    {
        public static Stencil ToStencil(ItemStencil stencil)
        {
            return stencil == ItemStencil.Default ? Stencil.Rectangle : (Stencil)Enum.Parse(typeof(Stencil), stencil.ToString());
        }

        // Shape size for a label of the given size; pointed and round stencils need more room.
        public static SizeF GetSize(Stencil stencil, SizeF text)
        {
            SizeF size = new SizeF(Math.Max(90f, text.Width + 20), Math.Max(36f, text.Height + 16));
            if (stencil == Stencil.Rectangle || stencil == Stencil.RoundedRectangle || stencil == Stencil.Octagon)
                return size;
            if (stencil == Stencil.Table)
                return new SizeF(size.Width, size.Height + 10);
            if (stencil == Stencil.Circle)
                return new SizeF(size.Width, size.Width);
            return new SizeF(size.Width * 1.6f, size.Height * 1.6f);
        }
    }
}

namespace SelsaRen.Common.DependencyViewer.UI
{
    internal static class ImageFormats
    {
        public static System.Drawing.Imaging.ImageFormat ToGdi(ImageFormat format)
        {
            switch (format)
            {
                case ImageFormat.GIF: return System.Drawing.Imaging.ImageFormat.Gif;
                case ImageFormat.JPEG: return System.Drawing.Imaging.ImageFormat.Jpeg;
                case ImageFormat.PNG: return System.Drawing.Imaging.ImageFormat.Png;
            }
            return System.Drawing.Imaging.ImageFormat.Bmp;
        }
    }
}

namespace SelsaRen.Common.DependencyViewer.UI
{
    internal static class ViewPort
    {
        // Part of the drawing that the diagram control shows, in drawing units.
        public static RectangleF GetVisible(Model model)
        {
            float s = model.Zoom / 100f;
            return new RectangleF(-model.AutoScrollPosition.X / s, -model.AutoScrollPosition.Y / s, model.ClientSize.Width / s, model.ClientSize.Height / s);
        }

        // Scrolls the diagram control so that the drawing point is in the middle.
        public static void CenterOn(Model model, PointF point)
        {
            float s = model.Zoom / 100f;
            model.AutoScrollPosition = new Point(Math.Max(0, (int)(point.X * s - model.ClientSize.Width / 2)), Math.Max(0, (int)(point.Y * s - model.ClientSize.Height / 2)));
        }
    }
}
