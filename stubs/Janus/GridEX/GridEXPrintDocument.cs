// Stand-in for the Janus WinForms control suite: printing a GridEX (headers, group rows and records, page by page).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace Janus.Windows.GridEX
{
    public class GridEXPrintDocument : PrintDocument
    {
        private int m_next;

        public GridEX GridEX { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            m_next = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            GridEX grid = GridEX;
            if (grid == null)
            {
                e.HasMorePages = false;
                return;
            }
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            List<GridEXColumn> cols = grid.RootTable.VisibleColumns();
            int total = 0;
            foreach (GridEXColumn c in cols)
                total += c.Width;
            float scale = total > m.Width ? m.Width / (float)total : 1f;
            using (Font font = new Font(grid.Font.FontFamily, grid.Font.Size))
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                float lineHeight = font.GetHeight(g) + 4;
                float y = m.Top;
                float x = m.Left;
                foreach (GridEXColumn c in cols)
                {
                    g.DrawString(c.Caption ?? string.Empty, bold, Brushes.Black, new RectangleF(x, y, c.Width * scale, lineHeight));
                    x += c.Width * scale;
                }
                y += lineHeight;
                g.DrawLine(Pens.Black, m.Left, y - 2, m.Right, y - 2);
                List<GridEXRow> rows = grid.m_exposed;
                while (m_next < rows.Count && y + lineHeight <= m.Bottom)
                {
                    GridEXRow row = rows[m_next++];
                    float indent = row.m_level * 12;
                    if (row.RowType == RowType.GroupHeader)
                    {
                        g.DrawString(row.GroupCaption, bold, Brushes.Black, new RectangleF(m.Left + indent, y, m.Width - indent, lineHeight));
                    }
                    else
                    {
                        List<GridEXColumn> rowCols = row.m_table.VisibleColumns();
                        x = m.Left + indent;
                        for (int i = 0; i < rowCols.Count && i < cols.Count; i++)
                        {
                            float w = cols[i].Width * scale - (i == 0 ? indent : 0);
                            GridEXColumn c = rowCols[i];
                            string text = c.IsCheck ? (Convert.ToBoolean(c.ActAsSelector ? row.IsChecked : (row.Cells[c].Value is bool && (bool)row.Cells[c].Value)) ? "[x]" : "[ ]") : row.Cells[c].Text;
                            if (w > 0)
                                g.DrawString(text, font, Brushes.Black, new RectangleF(x, y, w, lineHeight));
                            x += Math.Max(0, w);
                        }
                    }
                    y += lineHeight;
                }
            }
            e.HasMorePages = m_next < grid.m_exposed.Count;
        }
    }
}
