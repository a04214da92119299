// Stand-in for the maker's diagram library: the four layouts of the dependency viewer.
using System;
using System.Collections.Generic;
using System.Drawing;
using Crainiate.ERM4;
using SelsaRen.Common.DependencyViewer.Shared;

namespace SelsaRen.Diagram.Classes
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

        // Evenly on a circle whose neighbours are a shape width plus a gap apart.
        static void Circle(PointF[] c, float w)
        {
            int n = c.Length;
            double r = n < 2 ? 0 : (w + Gap) / (2 * Math.Sin(Math.PI / n));
            for (int i = 0; i < n; i++)
            {
                double a = 2 * Math.PI * i / n - Math.PI / 2;
                c[i] = new PointF((float)(r * Math.Cos(a)), (float)(r * Math.Sin(a)));
            }
        }

        // Force-directed (Fruchterman-Reingold): all shapes repel, joined shapes attract.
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

        // Rows by depth (longest path from the shapes without parents); each row is ordered by
        // the mean position of its parents and centred.
        static void Layers(PointF[] c, List<Shape> shapes, List<int[]> edges, float h)
        {
            int n = c.Length;
            int[] level = new int[n];
            for (int pass = 0; pass < n; pass++)
            {
                bool changed = false;
                foreach (int[] e in edges)
                {
                    if (level[e[1]] < level[e[0]] + 1 && level[e[0]] + 1 < n)
                    {
                        level[e[1]] = level[e[0]] + 1;
                        changed = true;
                    }
                }
                if (!changed)
                    break;
            }

            int depth = 0;
            foreach (int l in level)
                depth = Math.Max(depth, l);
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

                float width = -Gap;
                foreach (int i in row)
                    width += shapes[i].Bounds.Width + Gap;
                float x = -width / 2;
                foreach (int i in row)
                {
                    c[i] = new PointF(x + shapes[i].Bounds.Width / 2, l * (h + 2 * Gap));
                    x += shapes[i].Bounds.Width + Gap;
                }
            }
        }
    }
}
