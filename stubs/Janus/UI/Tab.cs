// Stand-in for the Janus WinForms control suite: tab control (UITab, UITabPage) with a painted tab strip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.Tab
{
    public enum PageBorder { Default, None, Etched }

    public enum TabVisualStyle { Standard, Office2007, OneNote2007, VS2005 }

    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(UITabPage page)
        {
            Page = page;
        }

        public UITabPage Page { get; private set; }
    }

    public class TabCancelEventArgs : CancelEventArgs
    {
        public TabCancelEventArgs(UITabPage page)
        {
            Page = page;
        }

        public UITabPage Page { get; private set; }
    }

    public delegate void TabEventHandler(object sender, TabEventArgs e);

    public delegate void TabCancelEventHandler(object sender, TabCancelEventArgs e);

    public class UITabPageCollection : IEnumerable<UITabPage>
    {
        private readonly List<UITabPage> m_list = new List<UITabPage>();
        private readonly UITab m_tab;

        internal UITabPageCollection(UITab tab)
        {
            m_tab = tab;
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public UITabPage this[int index]
        {
            get { return m_list[index]; }
        }

        internal int IndexOf(UITabPage page)
        {
            return m_list.IndexOf(page);
        }

        public void AddRange(UITabPage[] pages)
        {
            foreach (UITabPage page in pages)
            {
                m_list.Add(page);
                m_tab.OnPageAdded(page);
            }
        }

        public IEnumerator<UITabPage> GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_list.GetEnumerator();
        }
    }

    public class UITabPage : Panel
    {
        public UITabPage()
        {
            PanelFormatStyle = new FormatStyle();
            TabVisible = true;
        }

        public string Key { get; set; }
        public string ToolTipText { get; set; }
        public bool TabVisible { get; set; }
        public FormatStyle PanelFormatStyle { get; private set; }

        public bool Selected
        {
            get { return Parent is UITab && ((UITab)Parent).SelectedTab == this; }
            set
            {
                if (value && Parent is UITab) ((UITab)Parent).SelectedTab = this;
            }
        }
    }

    public class UITab : Control, ISupportInitialize
    {
        private UITabPage m_selected;
        private bool m_showTabs = true;

        public UITab()
        {
            TabPages = new UITabPageCollection(this);
            PanelFormatStyle = new FormatStyle();
            TabStripFormatStyle = new FormatStyle();
            TabsStateStyles = new StateStyles();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public UITabPageCollection TabPages { get; private set; }
        public FormatStyle PanelFormatStyle { get; private set; }
        public FormatStyle TabStripFormatStyle { get; private set; }
        public StateStyles TabsStateStyles { get; private set; }
        public PageBorder PageBorder { get; set; }
        public Color FlatBorderColor { get; set; }
        public bool UseThemes { get; set; }
        public TabVisualStyle VisualStyle { get; set; }

        public event TabCancelEventHandler ChangingSelectedTab;
        public event TabEventHandler SelectedTabChanged;

        public bool ShowTabs
        {
            get { return m_showTabs; }
            set { m_showTabs = value; PerformLayout(); Invalidate(); }
        }

        public UITabPage SelectedTab
        {
            get { return m_selected; }
            set
            {
                if (value == m_selected || value == null) return;
                if (ChangingSelectedTab != null)
                {
                    TabCancelEventArgs args = new TabCancelEventArgs(value);
                    ChangingSelectedTab(this, args);
                    if (args.Cancel) return;
                }
                m_selected = value;
                ShowSelected();
                if (SelectedTabChanged != null) SelectedTabChanged(this, new TabEventArgs(value));
            }
        }

        public int SelectedIndex
        {
            get { return TabPages.IndexOf(m_selected); }
            set { SelectedTab = value >= 0 && value < TabPages.Count ? TabPages[value] : null; }
        }

        private int HeaderHeight
        {
            get { return m_showTabs ? Font.Height + 8 : 0; }
        }

        internal void OnPageAdded(UITabPage page)
        {
            Controls.Add(page);
            if (m_selected == null) m_selected = page;
            ShowSelected();
        }

        private void ShowSelected()
        {
            foreach (UITabPage page in TabPages)
            {
                page.Visible = page == m_selected;
            }
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle area = new Rectangle(0, HeaderHeight, ClientSize.Width, Math.Max(0, ClientSize.Height - HeaderHeight));
            foreach (UITabPage page in TabPages)
            {
                page.Bounds = area;
            }
        }

        private List<KeyValuePair<UITabPage, Rectangle>> HeaderRects()
        {
            List<KeyValuePair<UITabPage, Rectangle>> rects = new List<KeyValuePair<UITabPage, Rectangle>>();
            int x = 2;
            foreach (UITabPage page in TabPages)
            {
                if (!page.TabVisible) continue;
                int width = TextRenderer.MeasureText(page.Text, Font).Width + 16;
                rects.Add(new KeyValuePair<UITabPage, Rectangle>(page, new Rectangle(x, 2, width, HeaderHeight - 2)));
                x += width;
            }
            return rects;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_showTabs) return;
            Color selectedBack = TabsStateStyles.SelectedFormatStyle.BackColor.IsEmpty ? SystemColors.ControlLight : TabsStateStyles.SelectedFormatStyle.BackColor;
            foreach (KeyValuePair<UITabPage, Rectangle> pair in HeaderRects())
            {
                if (pair.Key == m_selected)
                {
                    using (Brush brush = new SolidBrush(selectedBack))
                    {
                        e.Graphics.FillRectangle(brush, pair.Value);
                    }
                }
                e.Graphics.DrawRectangle(SystemPens.ControlDark, pair.Value.X, pair.Value.Y, pair.Value.Width - 1, pair.Value.Height - 1);
                TextRenderer.DrawText(e.Graphics, pair.Key.Text, Font, pair.Value, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (KeyValuePair<UITabPage, Rectangle> pair in HeaderRects())
            {
                if (pair.Value.Contains(e.Location)) SelectedTab = pair.Key;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
