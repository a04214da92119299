// Stand-in for the Janus WinForms control suite: button bar (groups of item buttons stacked top to bottom).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarView { LargeIcons, SmallIcons }

    public enum VisualStyle { Standard, Office2007, Windows7 }

    public enum SelectionArea { Item, Group }

    public enum Alignment { Near, Center, Far }

    [Flags]
    public enum DragMode { None = 0, Group = 1, Item = 2 }

    [Flags]
    public enum ThemedArea { None = 0, Background = 1, Groups = 2, Items = 4, All = 7 }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(ButtonBarItem item)
        {
            Item = item;
        }

        public ButtonBarItem Item { get; private set; }
    }

    public delegate void ItemEventHandler(object sender, ItemEventArgs e);

    public class VisualStyleAreas
    {
        public VisualStyle BackgroundStyle { get; set; }
        public VisualStyle GroupsStyle { get; set; }
        public VisualStyle ItemsStyle { get; set; }
    }

    public class ButtonBarCollection<T> : IEnumerable<T>
    {
        private readonly List<T> m_list = new List<T>();
        private readonly Action m_changed;

        internal ButtonBarCollection(Action changed)
        {
            m_changed = changed;
        }

        public T this[int index]
        {
            get { return m_list[index]; }
        }

        public void Add(T item)
        {
            m_list.Add(item);
            m_changed();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_list.GetEnumerator();
        }
    }

    public class ButtonBarItem
    {
        public ButtonBarItem(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
        public Alignment TextAlignment { get; set; }
        public object Tag { get; set; }
    }

    public class ButtonBarGroup
    {
        internal ButtonBar Bar;

        public ButtonBarGroup(string text)
        {
            Text = text;
            Items = new ButtonBarCollection<ButtonBarItem>(() => { if (Bar != null) Bar.Rebuild(); });
        }

        public string Text { get; private set; }
        public ButtonBarView View { get; set; }
        public ButtonBarCollection<ButtonBarItem> Items { get; private set; }
    }

    public class ButtonBar : FlowLayoutPanel, ISupportInitialize
    {
        private ButtonBarItem m_selectedItem;

        public ButtonBar()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
            Groups = new ButtonBarCollection<ButtonBarGroup>(Rebuild);
            GroupsBackgroundFormatStyle = new FormatStyle();
            GroupsStateStyles = new StateStyles();
            ItemsStateStyles = new StateStyles();
            VisualStyleAreas = new VisualStyleAreas();
        }

        public ButtonBarCollection<ButtonBarGroup> Groups { get; private set; }
        public FormatStyle GroupsBackgroundFormatStyle { get; private set; }
        public StateStyles GroupsStateStyles { get; private set; }
        public StateStyles ItemsStateStyles { get; private set; }
        public VisualStyleAreas VisualStyleAreas { get; private set; }
        public bool HeaderGroupVisible { get; set; }
        public DragMode DragMode { get; set; }
        public SelectionArea SelectionArea { get; set; }
        public Size SmallImageSize { get; set; }
        public ThemedArea ThemedAreas { get; set; }
        public VisualStyle VisualStyle { get; set; }

        public event ItemEventHandler ItemClick;

        public ButtonBarItem SelectedItem
        {
            get { return m_selectedItem; }
            set { m_selectedItem = value; UpdateSelection(); }
        }

        internal void Rebuild()
        {
            Controls.Clear();
            foreach (ButtonBarGroup group in Groups)
            {
                group.Bar = this;
                if (HeaderGroupVisible)
                {
                    Label header = new Label();
                    header.Text = group.Text;
                    header.Font = new Font(Font, FontStyle.Bold);
                    header.Width = ClientSize.Width - 8;
                    Controls.Add(header);
                }
                foreach (ButtonBarItem item in group.Items)
                {
                    ButtonBarItem current = item;
                    Button button = new Button();
                    button.Text = item.Text;
                    button.Tag = item;
                    button.FlatStyle = FlatStyle.Flat;
                    button.FlatAppearance.BorderSize = 0;
                    button.Height = 40;
                    button.Width = ClientSize.Width - 8;
                    button.TextAlign = item.TextAlignment == Alignment.Near ? ContentAlignment.MiddleLeft : item.TextAlignment == Alignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
                    button.Click += delegate
                    {
                        SelectedItem = current;
                        if (ItemClick != null) ItemClick(this, new ItemEventArgs(current));
                    };
                    Controls.Add(button);
                }
            }
            UpdateSelection();
        }

        private void UpdateSelection()
        {
            Color selected = ItemsStateStyles.SelectedFormatStyle.BackColor.IsEmpty ? SystemColors.ControlLight : ItemsStateStyles.SelectedFormatStyle.BackColor;
            foreach (Control control in Controls)
            {
                if (control is Button) control.BackColor = control.Tag == m_selectedItem ? selected : BackColor;
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            foreach (Control control in Controls)
            {
                control.Width = ClientSize.Width - 8;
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
