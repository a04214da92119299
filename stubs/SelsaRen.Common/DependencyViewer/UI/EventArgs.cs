// Stand-in for the maker's dependency viewer control: its event arguments and delegates.
using System;
using System.Windows.Forms;

namespace SelsaRen.Common.DependencyViewer.UI
{
    public delegate void ItemSelectedDelegate(object sender, ItemSelectedEventArgs e);
    public delegate void ItemDoubleClickedDelegate(object sender, ItemSelectedEventArgs e);
    public delegate void ItemMouseUpDelegate(object sender, ItemMouseEventArgs e);
    public delegate void ItemSetLabelDelegate(object sender, ItemSetValueEventArgs e);
    public delegate void ItemSetTooltipDelegate(object sender, ItemSetValueEventArgs e);
    public delegate void LineSetTooltipDelegate(object sender, RelationSetValueEventArgs e);

    public class ItemSelectedEventArgs : EventArgs
    {
        public ItemSelectedEventArgs(SchemaItem item)
        {
            SchemaItem = item;
        }

        public SchemaItem SchemaItem { get; private set; }
    }

    public class ItemDisplayingEventArgs : ItemSelectedEventArgs
    {
        public ItemDisplayingEventArgs(SchemaItem item) : base(item)
        {
        }
    }

    public class ItemMouseEventArgs : ItemSelectedEventArgs
    {
        public ItemMouseEventArgs(SchemaItem item, MouseButtons button) : base(item)
        {
            Button = button;
        }

        public MouseButtons Button { get; private set; }
    }

    // Asks the handler for a text (label or tooltip); Value starts with the viewer's default.
    public class ItemSetValueEventArgs : ItemSelectedEventArgs
    {
        public ItemSetValueEventArgs(SchemaItem item, string value) : base(item)
        {
            Value = value;
        }

        public string Value { get; set; }
    }

    public class RelationSetValueEventArgs : EventArgs
    {
        public RelationSetValueEventArgs(DependencyViewer.Relation item, string value)
        {
            Item = item;
            Value = value;
        }

        public DependencyViewer.Relation Item { get; private set; }
        public string Value { get; set; }
    }
}
