// Stand-in for the Janus WinForms control suite: command manager, commands, context menus and rebars, built on ContextMenuStrip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.CommandBars
{
    public enum CommandType { Command, Separator, CheckBoxCommand, RadioCommand }

    public enum CommandStyle { Default, Image, Text, TextImage }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(UICommand command)
        {
            Command = command;
        }

        public UICommand Command { get; private set; }
    }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class UICommandCollection : IEnumerable<UICommand>
    {
        private readonly List<UICommand> m_list = new List<UICommand>();
        private readonly object m_owner;

        internal UICommandCollection(object owner)
        {
            m_owner = owner;
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public UICommand this[int index]
        {
            get { return m_list[index]; }
        }

        public UICommand this[string key]
        {
            get { return m_list.Find(c => c.Key == key); }
        }

        public void Add(UICommand command)
        {
            command.Owner = m_owner;
            m_list.Add(command);
        }

        public void AddRange(UICommand[] commands)
        {
            foreach (UICommand command in commands)
            {
                Add(command);
            }
        }

        public IEnumerator<UICommand> GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_list.GetEnumerator();
        }
    }

    public class UICommand : Component
    {
        private string m_text;
        private Image m_image;
        private string m_toolTipText;
        private InheritableBoolean m_checked;
        private InheritableBoolean m_visible;
        private InheritableBoolean m_enabled;
        internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();

        public UICommand(string key)
        {
            Key = key;
            Commands = new UICommandCollection(this);
            ImageIndex = -1;
        }

        public string Key { get; set; }
        public string Name { get; set; }
        public CommandType CommandType { get; set; }
        public CommandStyle CommandStyle { get; set; }
        public UICommandCollection Commands { get; private set; }
        public int ImageIndex { get; set; }
        public string ImageKey { get; set; }
        public InheritableBoolean DefaultItem { get; set; }
        internal object Owner { get; set; }

        public string Text
        {
            get { return m_text != null || Master == null ? m_text : Master.Text; }
            set { m_text = value; Refresh(); }
        }

        public Image Image
        {
            get { return m_image != null || Master == null ? m_image : Master.Image; }
            set { m_image = value; Refresh(); }
        }

        public string ToolTipText
        {
            get { return m_toolTipText != null || Master == null ? m_toolTipText : Master.ToolTipText; }
            set { m_toolTipText = value; Refresh(); }
        }

        public InheritableBoolean Checked
        {
            get { return m_checked; }
            set { m_checked = value; Refresh(); }
        }

        public InheritableBoolean Visible
        {
            get { return m_visible; }
            set { m_visible = value; Refresh(); }
        }

        public bool IsChecked
        {
            get { return Resolve(m_checked, c => c.IsChecked, false); }
            set
            {
                InheritableBoolean state = value ? InheritableBoolean.True : InheritableBoolean.False;
                Checked = state;
                if (Manager != null)
                {
                    foreach (UICommand command in Manager.AllCommands())
                    {
                        if (command != this && command.Key == Key)
                        {
                            command.Checked = state;
                        }
                    }
                }
            }
        }

        public bool IsVisible
        {
            get { return Resolve(m_visible, c => c.IsVisible, true); }
            set { Visible = value ? InheritableBoolean.True : InheritableBoolean.False; }
        }

        public bool IsEnabled
        {
            get { return Resolve(m_enabled, c => c.IsEnabled, true); }
            set { m_enabled = value ? InheritableBoolean.True : InheritableBoolean.False; Refresh(); }
        }

        internal UICommandManager Manager
        {
            get
            {
                if (Owner is UICommandManager) return (UICommandManager)Owner;
                if (Owner is UIContextMenu) return ((UIContextMenu)Owner).CommandManager;
                if (Owner is UICommand) return ((UICommand)Owner).Manager;
                return null;
            }
        }

        // The command of the same key in the manager's Commands; instances in menus take unset values from it.
        internal UICommand Master
        {
            get
            {
                UICommandManager manager = Manager;
                if (manager == null) return null;
                UICommand master = manager.Commands[Key];
                return master == this ? null : master;
            }
        }

        private bool Resolve(InheritableBoolean own, Func<UICommand, bool> inherited, bool fallback)
        {
            if (own != InheritableBoolean.Default) return own == InheritableBoolean.True;
            UICommand master = Master;
            return master != null ? inherited(master) : fallback;
        }

        // Type, style and image of an instance in a menu come from the manager's command of the same key unless set here.
        private CommandType EffectiveType
        {
            get { return CommandType != CommandType.Command || Master == null ? CommandType : Master.CommandType; }
        }

        private Image ResolveImage(ImageList images)
        {
            if (Image != null || images == null) return Image;
            if (ImageIndex >= 0 && ImageIndex < images.Images.Count) return images.Images[ImageIndex];
            if (!string.IsNullOrEmpty(ImageKey) && images.Images.ContainsKey(ImageKey)) return images.Images[ImageKey];
            return Master != null ? Master.ResolveImage(images) : null;
        }

        internal ToolStripItem CreateItem(ImageList images, UIContextMenu menu)
        {
            if (EffectiveType == CommandType.Separator)
            {
                ToolStripSeparator separator = new ToolStripSeparator();
                separator.Tag = this;
                Items.Add(separator);
                ApplyState(separator);
                return separator;
            }
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Tag = this;
            CommandStyle style = CommandStyle != CommandStyle.Default || Master == null ? CommandStyle : Master.CommandStyle;
            if (style != CommandStyle.Text) item.Image = ResolveImage(images);
            if (DefaultItem == InheritableBoolean.True) item.Font = new Font(item.Font, FontStyle.Bold);
            UICommandCollection children = Commands.Count > 0 || Master == null ? Commands : Master.Commands;
            foreach (UICommand child in children)
            {
                item.DropDownItems.Add(child.CreateItem(images, menu));
            }
            if (children.Count == 0)
            {
                item.Click += delegate { OnItemClick(menu); };
            }
            Items.Add(item);
            ApplyState(item);
            return item;
        }

        private void OnItemClick(UIContextMenu menu)
        {
            if (!IsEnabled) return;
            if (EffectiveType == CommandType.CheckBoxCommand)
            {
                IsChecked = !IsChecked;
            }
            else if (EffectiveType == CommandType.RadioCommand)
            {
                IsChecked = true;
                IEnumerable<UICommand> siblings = Owner is UIContextMenu ? ((UIContextMenu)Owner).Commands : Owner is UICommand ? ((UICommand)Owner).Commands : null;
                if (siblings != null)
                {
                    foreach (UICommand sibling in siblings)
                    {
                        if (sibling.EffectiveType == CommandType.RadioCommand && sibling.Key != Key) sibling.IsChecked = false;
                    }
                }
            }
            if (menu != null && menu.RaiseCommandClick(this)) return;
            if (Manager != null) Manager.RaiseCommandClick(this);
        }

        private void Refresh()
        {
            foreach (ToolStripItem item in Items)
            {
                ApplyState(item);
            }
            // Instances in menus take their unset values from this command.
            if (Manager != null && Master == null)
            {
                foreach (UICommand command in Manager.AllCommands())
                {
                    if (command != this && command.Key == Key) command.Refresh();
                }
            }
        }

        private void ApplyState(ToolStripItem item)
        {
            item.Available = IsVisible;
            item.Enabled = IsEnabled;
            if (item is ToolStripMenuItem)
            {
                item.Text = Text;
                item.ToolTipText = ToolTipText;
                ((ToolStripMenuItem)item).Checked = IsChecked;
            }
        }
    }

    public class UICommandManager : Component, ISupportInitialize
    {
        public UICommandManager(IContainer container)
        {
            if (container != null) container.Add(this);
            Commands = new UICommandCollection(this);
            ContextMenus = new UIContextMenuCollection(this);
        }

        public UICommandCollection Commands { get; private set; }
        public UIContextMenuCollection ContextMenus { get; private set; }
        public UIRebar TopRebar { get; set; }
        public UIRebar BottomRebar { get; set; }
        public UIRebar LeftRebar { get; set; }
        public UIRebar RightRebar { get; set; }
        public Control ContainerControl { get; set; }
        public Guid Id { get; set; }
        public ImageList ImageList { get; set; }
        public string BuiltInTextsData { get; set; }
        public InheritableBoolean AllowClose { get; set; }
        public InheritableBoolean AllowCustomize { get; set; }
        public InheritableBoolean ShowAddRemoveButton { get; set; }
        public InheritableBoolean ShowCustomizeButton { get; set; }
        public bool LockCommandBars { get; set; }
        public bool ShowQuickCustomizeMenu { get; set; }
        public bool ShowShadowUnderMenus { get; set; }
        public bool ShowToolTipOnMenus { get; set; }
        public VisualStyle VisualStyle { get; set; }

        public event CommandEventHandler CommandClick;

        public void SetContextMenu(Control control, UIContextMenu menu)
        {
            menu.CommandManager = this;
            control.ContextMenuStrip = menu.Strip;
        }

        internal void RaiseCommandClick(UICommand command)
        {
            if (CommandClick != null) CommandClick(this, new CommandEventArgs(command));
        }

        internal List<UICommand> AllCommands()
        {
            List<UICommand> all = new List<UICommand>();
            Collect(Commands, all);
            foreach (UIContextMenu menu in ContextMenus)
            {
                Collect(menu.Commands, all);
            }
            return all;
        }

        private static void Collect(UICommandCollection commands, List<UICommand> all)
        {
            foreach (UICommand command in commands)
            {
                all.Add(command);
                Collect(command.Commands, all);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UIContextMenuCollection : IEnumerable<UIContextMenu>
    {
        private readonly List<UIContextMenu> m_list = new List<UIContextMenu>();
        private readonly UICommandManager m_manager;

        internal UIContextMenuCollection(UICommandManager manager)
        {
            m_manager = manager;
        }

        public void AddRange(UIContextMenu[] menus)
        {
            foreach (UIContextMenu menu in menus)
            {
                menu.CommandManager = m_manager;
                m_list.Add(menu);
            }
        }

        public IEnumerator<UIContextMenu> GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_list.GetEnumerator();
        }
    }

    public class UIContextMenu : Component, ISupportInitialize
    {
        internal readonly ContextMenuStrip Strip = new ContextMenuStrip();
        private bool m_closeRequested;

        public UIContextMenu()
        {
            Commands = new UICommandCollection(this);
            Strip.Opening += Strip_Opening;
        }

        public UICommandManager CommandManager { get; set; }
        public UICommandCollection Commands { get; private set; }
        public string Key { get; set; }
        public InheritableBoolean UseThemes { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }

        public event CommandEventHandler CommandClick;
        public event EventHandler Popup;

        public void Show()
        {
            Strip.Show(Cursor.Position);
        }

        public void Close()
        {
            m_closeRequested = true;
            Strip.Close();
        }

        internal bool RaiseCommandClick(UICommand command)
        {
            if (CommandClick == null) return false;
            CommandClick(this, new CommandEventArgs(command));
            return true;
        }

        private void Strip_Opening(object sender, CancelEventArgs e)
        {
            m_closeRequested = false;
            if (Popup != null) Popup(this, EventArgs.Empty);
            Build();
            e.Cancel = m_closeRequested;
        }

        private void Build()
        {
            foreach (ToolStripItem old in Strip.Items)
            {
                Release(old);
            }
            Strip.Items.Clear();
            ImageList images = CommandManager != null ? CommandManager.ImageList : null;
            foreach (UICommand command in Commands)
            {
                Strip.Items.Add(command.CreateItem(images, this));
            }
        }

        private static void Release(ToolStripItem item)
        {
            UICommand command = item.Tag as UICommand;
            if (command != null) command.Items.Remove(item);
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem == null) return;
            foreach (ToolStripItem child in menuItem.DropDownItems)
            {
                Release(child);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Strip.Dispose();
            base.Dispose(disposing);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Build();
        }
    }

    public class UIRebar : Panel, ISupportInitialize
    {
        public UICommandManager CommandManager { get; set; }
        public VisualStyle VisualStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UICommandBar : ToolStrip, ISupportInitialize
    {
        public UICommandManager CommandManager { get; set; }
        public string Key { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
