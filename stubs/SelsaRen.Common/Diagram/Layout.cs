// Stand-in for the maker's diagram library: the four layouts of the dependency viewer.
using System;
using System.Collections.Generic;
using System.Drawing;
using Crainiate.ERM4;
using SelsaRen.Common.DependencyViewer.Shared;

namespace SelsaRen.Common.DependencyViewer.UI
{
    internal static class GraphLayout
    {
        const float Gap = 40f;

        // Places the shapes; edges are index pairs (parent, child) into shapes.
        public static void Arrange(List<Shape> shapes, List<int[]> edges, LayoutType type)
        {
            int n = shapes.Count;
            if (n == 0)
                return;
            float w = 0, h = 0;
            foreach (Shape s in shapes)
            {
                w = Math.Max(w, s.Bounds.Width);
                h = Math.Max(h, s.Bounds.Height);
            }
            PointF[] c = new PointF[n];
            switch (type)
            {
                case LayoutType.Circular:
                    Circle(c, w);
                    break;
                case LayoutType.Flow:
                    Circle(c, w);
                    Force(c, edges, w + Gap);
                    break;
                case LayoutType.Hierarchical:
                    Layers(c, shapes, edges, h);
                    break;
                default:
                    int cols = (int)Math.Ceiling(Math.Sqrt(n));
                    for (int i = 0; i < n; i++)
                        c[i] = new PointF((i % cols) * (w + Gap), (i / cols) * (h + Gap));
                    break;
            }

            float left = float.MaxValue, top = float.MaxValue;
            for (int i = 0; i < n; i++)
            {
                left = Math.Min(left, c[i].X - shapes[i].Bounds.Width / 2);
                top = Math.Min(top, c[i].Y - shapes[i].Bounds.Height / 2);
            }
            for (int i = 0; i < n; i++)
            {
                SizeF size = shapes[i].Bounds.Size;
                shapes[i].Bounds = new RectangleF(c[i].X - size.Width / 2 - left + Model.Border, c[i].Y - size.Height / 2 - top + Model.Border, size.Width, size.Height);
            }
        }

        // Evenly on a circle whose neighbours are a shape width plus a gap apart; when that circle
        // would be large, on concentric circles, each as full as its size allows.
        static void Circle(PointF[] c, float w)
        {
            int n = c.Length, placed = 0;
            float step = w + Gap;
            double r = n < 2 ? 0 : Math.Min(step / (2 * Math.Sin(Math.PI / n)), 2 * step);
            while (placed < n)
            {
                int count = r == 0 ? 1 : Math.Min(n - placed, (int)(2 * Math.PI * r / step));
                for (int i = 0; i < count; i++)
                {
                    double a = 2 * Math.PI * i / count - Math.PI / 2;
                    c[placed + i] = new PointF((float)(r * Math.Cos(a)), (float)(r * Math.Sin(a)));
                }
                placed += count;
                r += step;
            }
        }

        // Force-directed (Fruchterman-Reingold): all shapes repel, joined shapes attract, a weak pull
        // to the middle keeps loose shapes near.
        static void Force(PointF[] c, List<int[]> edges, float k)
        {
            int n = c.Length;
            float t = k * 2;
            for (int iter = 0; iter < 200; iter++)
            {
                PointF[] d = new PointF[n];
                for (int i = 0; i < n; i++)
                {
                    for (int j = i + 1; j < n; j++)
                    {
                        float dx = c[i].X - c[j].X, dy = c[i].Y - c[j].Y;
                        float dist = Math.Max(0.01f, (float)Math.Sqrt(dx * dx + dy * dy));
                        float f = k * k / dist / dist;
                        d[i].X += dx * f; d[i].Y += dy * f;
                        d[j].X -= dx * f; d[j].Y -= dy * f;
                    }
                }
                foreach (int[] e in edges)
                {
                    float dx = c[e[0]].X - c[e[1]].X, dy = c[e[0]].Y - c[e[1]].Y;
                    float f = (float)Math.Sqrt(dx * dx + dy * dy) / k;
                    d[e[0]].X -= dx * f; d[e[0]].Y -= dy * f;
                    d[e[1]].X += dx * f; d[e[1]].Y += dy * f;
                }
                for (int i = 0; i < n; i++)
                {
                    float g = (float)Math.Sqrt(c[i].X * c[i].X + c[i].Y * c[i].Y) / k * 0.1f;
                    d[i].X -= c[i].X * g; d[i].Y -= c[i].Y * g;
                    float len = (float)Math.Sqrt(d[i].X * d[i].X + d[i].Y * d[i].Y);
                    if (len > 0)
                    {
                        float step = Math.Min(len, t) / len;
                        c[i] = new PointF(c[i].X + d[i].X * step, c[i].Y + d[i].Y * step);
                    }
                }
                t = Math.Max(1f, t * 0.97f);
            }
        }

        // Rows by depth (steps from the shapes without parents; a cycle without such a shape starts
        // at its first shape); each row is ordered by the mean position of its parents, centred and
        // wrapped when it is long.
        static void Layers(PointF[] c, List<Shape> shapes, List<int[]> edges, float h)
        {
            int n = c.Length;
            int[] level = new int[n];
            bool[] hasParent = new bool[n];
            List<int>[] children = new List<int>[n];
            for (int i = 0; i < n; i++)
            {
                level[i] = -1;
                children[i] = new List<int>();
            }
            foreach (int[] e in edges)
            {
                children[e[0]].Add(e[1]);
                hasParent[e[1]] = true;
            }
            Queue<int> queue = new Queue<int>();
            for (int i = 0; i < n; i++)
            {
                if (!hasParent[i])
                {
                    level[i] = 0;
                    queue.Enqueue(i);
                }
            }
            int depth = 0;
            for (int start = 0; start < n; start++)
            {
                if (level[start] < 0)
                {
                    level[start] = 0;
                    queue.Enqueue(start);
                }
                while (queue.Count > 0)
                {
                    int i = queue.Dequeue();
                    depth = Math.Max(depth, level[i]);
                    foreach (int child in children[i])
                    {
                        if (level[child] < 0)
                        {
                            level[child] = level[i] + 1;
                            queue.Enqueue(child);
                        }
                    }
                }
            }

            int perRow = Math.Max(8, 2 * (int)Math.Ceiling(Math.Sqrt(n)));
            float y = 0;
            for (int l = 0; l <= depth; l++)
            {
                List<int> row = new List<int>();
                Dictionary<int, float> order = new Dictionary<int, float>();
                for (int i = 0; i < n; i++)
                {
                    if (level[i] != l)
                        continue;
                    float sum = 0;
                    int count = 0;
                    foreach (int[] e in edges)
                    {
                        if (e[1] == i && level[e[0]] < l)
                        {
                            sum += c[e[0]].X;
                            count++;
                        }
                    }
                    order[i] = count == 0 ? float.MaxValue : sum / count;
                    row.Add(i);
                }
                row.Sort((a, b) => order[a] != order[b] ? order[a].CompareTo(order[b]) : a.CompareTo(b));

                for (int first = 0; first < row.Count; first += perRow)
                {
                    List<int> part = row.GetRange(first, Math.Min(perRow, row.Count - first));
                    float width = -Gap;
                    foreach (int i in part)
                        width += shapes[i].Bounds.Width + Gap;
                    float x = -width / 2;
                    foreach (int i in part)
                    {
                        c[i] = new PointF(x + shapes[i].Bounds.Width / 2, y);
                        x += shapes[i].Bounds.Width + Gap;
                    }
                    y += h + Gap;
                }
                y += Gap;
            }
        }
    }
}
