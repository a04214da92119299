// Stand-in for the Janus WinForms control suite: ribbon (tabs, groups, commands, control-box menu, quick-access bar), built on ToolStrips.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;

namespace Janus.Windows.Ribbon
{
    public enum Office2007ColorScheme { Default, Custom }

    public enum CommandSizeStyle { Default, Small, Mini, SmallImageTextAbove }

    public enum CommandStyle { Default, Button, Text }

    public enum DropDownButtonStyle { Default, Split }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(CommandBase command)
        {
            Command = command;
        }

        public CommandBase Command { get; private set; }
    }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class SuperTipSettings
    {
        private readonly Action m_changed;
        private string m_text;
        private string m_headerText;

        internal SuperTipSettings(Action changed)
        {
            m_changed = changed;
        }

        public object ImageListProvider { get; set; }

        public string Text
        {
            get { return m_text; }
            set { m_text = value; if (m_changed != null) m_changed(); }
        }

        public string HeaderText
        {
            get { return m_headerText; }
            set { m_headerText = value; if (m_changed != null) m_changed(); }
        }
    }

    public class SuperTipComponent
    {
        public int AutoPopDelay { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color FooterForeColor { get; set; }
        public Font Font { get; set; }
        public ImageList ImageList { get; set; }
    }

    public class RibbonCollection<T> : IEnumerable<T>
    {
        private readonly List<T> m_list = new List<T>();
        internal Action Changed;

        public int Count
        {
            get { return m_list.Count; }
        }

        public T this[int index]
        {
            get { return m_list[index]; }
        }

        public void Add(T item)
        {
            m_list.Add(item);
            if (Changed != null) Changed();
        }

        public void AddRange(T[] items)
        {
            m_list.AddRange(items);
            if (Changed != null) Changed();
        }

        public void Remove(T item)
        {
            m_list.Remove(item);
            if (Changed != null) Changed();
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

    public abstract class CommandBase : Component
    {
        private string m_text;
        private Image m_image;
        private bool m_visible = true;
        private bool m_enabled = true;
        private bool m_checked;
        internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();

        protected CommandBase()
        {
            SuperTipSettings = new SuperTipSettings(Refresh);
            Commands = new RibbonCollection<CommandBase>();
        }

        public string Key { get; set; }
        public string Name { get; set; }
        public Image LargeImage { get; set; }
        public Shortcut Shortcut { get; set; }
        public CommandSizeStyle SizeStyle { get; set; }
        public CommandStyle Style { get; set; }
        public SuperTipSettings SuperTipSettings { get; private set; }
        internal RibbonCollection<CommandBase> Commands { get; private set; }

        public event CommandEventHandler Click;

        public string Text
        {
            get { return m_text; }
            set { m_text = value; Refresh(); }
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; Refresh(); }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; Refresh(); }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; Refresh(); }
        }

        public bool Checked
        {
            get { return m_checked; }
            set { m_checked = value; Refresh(); }
        }

        internal void PerformClick(Ribbon ribbon)
        {
            if (!m_enabled || !m_visible) return;
            CommandEventArgs args = new CommandEventArgs(this);
            if (Click != null) Click(this, args);
            if (ribbon != null) ribbon.OnCommandClick(args);
        }

        internal virtual ToolStripItem CreateItem(Ribbon ribbon, bool inMenu)
        {
            ToolStripItem item;
            if (inMenu)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                foreach (CommandBase child in Commands)
                {
                    menuItem.DropDownItems.Add(child.CreateItem(ribbon, true));
                }
                item = menuItem;
                if (Commands.Count == 0) item.Click += delegate { PerformClick(ribbon); };
            }
            else if (Commands.Count > 0)
            {
                ToolStripDropDownItem dropDown;
                if (this is DropDownCommand && ((DropDownCommand)this).DropDownStyle == DropDownButtonStyle.Split)
                {
                    ToolStripSplitButton split = new ToolStripSplitButton();
                    split.ButtonClick += delegate { PerformClick(ribbon); };
                    dropDown = split;
                }
                else
                {
                    dropDown = new ToolStripDropDownButton();
                }
                foreach (CommandBase child in Commands)
                {
                    dropDown.DropDownItems.Add(child.CreateItem(ribbon, true));
                }
                item = dropDown;
            }
            else
            {
                item = new ToolStripButton();
                item.Click += delegate { PerformClick(ribbon); };
            }
            if (!inMenu)
            {
                item.ImageScaling = ToolStripItemImageScaling.None;
                item.TextImageRelation = SizeStyle == CommandSizeStyle.Small ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText;
            }
            DropDownCommand dd = this as DropDownCommand;
            if (dd != null && dd.ForegroundStyle.FontBold) item.Font = new Font(item.Font, FontStyle.Bold);
            item.Tag = this;
            Items.Add(item);
            ApplyState(item);
            return item;
        }

        internal void Refresh()
        {
            foreach (ToolStripItem item in Items)
            {
                ApplyState(item);
            }
        }

        protected virtual void ApplyState(ToolStripItem item)
        {
            item.Available = m_visible;
            item.Enabled = m_enabled;
            item.Text = m_text;
            string tip = SuperTipSettings.Text ?? m_text;
            item.ToolTipText = string.IsNullOrEmpty(SuperTipSettings.HeaderText) ? tip : SuperTipSettings.HeaderText + "\n" + tip;
            bool inToolbar = !(item is ToolStripMenuItem);
            bool quickAccess = item.Name == Ribbon.QuickAccessItem;
            bool large = inToolbar && !quickAccess && SizeStyle == CommandSizeStyle.Default;
            item.Image = large && LargeImage != null ? LargeImage : m_image;
            if (Style == CommandStyle.Text) item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            else if (inToolbar && (quickAccess || SizeStyle == CommandSizeStyle.Mini) && item.Image != null) item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            else item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            if (item is ToolStripButton) ((ToolStripButton)item).Checked = m_checked;
            if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Checked = m_checked;
        }
    }

    public class ButtonCommand : CommandBase
    {
    }

    public class DropDownCommand : CommandBase
    {
        public DropDownCommand()
        {
            ForegroundStyle = new Janus.Windows.UI.FormatStyle();
        }

        public DropDownCommand(string key, string text) : this()
        {
            Key = key;
            Text = text;
        }

        public new RibbonCollection<CommandBase> Commands
        {
            get { return base.Commands; }
        }

        public CommandSizeStyle CommandsSizeStyle { get; set; }
        public DropDownButtonStyle DropDownStyle { get; set; }
        public bool AllowAddToQuickAccessBar { get; set; }
        public int MaxDropDownItems { get; set; }
        public Janus.Windows.UI.FormatStyle ForegroundStyle { get; private set; }
    }

    public class SeparatorCommand : CommandBase
    {
        internal override ToolStripItem CreateItem(Ribbon ribbon, bool inMenu)
        {
            ToolStripSeparator separator = new ToolStripSeparator();
            separator.Tag = this;
            Items.Add(separator);
            ApplyState(separator);
            return separator;
        }

        protected override void ApplyState(ToolStripItem item)
        {
            item.Available = Visible;
        }
    }

    public class ComboBoxCommand : CommandBase
    {
        public ComboBoxCommand()
        {
            ComboBox = new UIComboBox();
        }

        public UIComboBox ComboBox { get; private set; }

        public int ControlWidth
        {
            get { return ComboBox.Width; }
            set { ComboBox.Width = value; }
        }

        internal override ToolStripItem CreateItem(Ribbon ribbon, bool inMenu)
        {
            ToolStripControlHost host = new ToolStripControlHost(ComboBox);
            host.AutoSize = false;
            host.Width = ComboBox.Width;
            host.Tag = this;
            Items.Add(host);
            ApplyState(host);
            return host;
        }

        protected override void ApplyState(ToolStripItem item)
        {
            item.Available = Visible;
            item.Enabled = Enabled;
            item.ToolTipText = SuperTipSettings.Text ?? Text;
        }
    }

    public class RibbonGroup : Component
    {
        private bool m_visible = true;
        private bool m_enabled = true;
        internal Control Panel;

        public RibbonGroup()
        {
            Commands = new RibbonCollection<CommandBase>();
            SuperTipSettings = new SuperTipSettings(null);
            DialogButtonSuperTipSettings = new SuperTipSettings(null);
        }

        public RibbonCollection<CommandBase> Commands { get; private set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool AllowAddToQuickAccessBar { get; set; }
        public SuperTipSettings SuperTipSettings { get; private set; }
        public SuperTipSettings DialogButtonSuperTipSettings { get; private set; }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; if (Panel != null) Panel.Visible = value; }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; if (Panel != null) Panel.Enabled = value; }
        }
    }

    public class RibbonTab : Component
    {
        private bool m_visible = true;
        internal ToolStripButton Button;
        internal Ribbon Ribbon;

        public RibbonTab()
        {
            Groups = new RibbonCollection<RibbonGroup>();
        }

        public RibbonCollection<RibbonGroup> Groups { get; private set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                if (Button != null) Button.Available = value;
                if (Ribbon != null) Ribbon.EnsureVisibleTab();
            }
        }
    }

    public class ControlBoxMenu
    {
        internal ControlBoxMenu()
        {
            LeftCommands = new RibbonCollection<CommandBase>();
            RightCommands = new RibbonCollection<CommandBase>();
            BottomCommands = new RibbonCollection<CommandBase>();
            SuperTipSettings = new SuperTipSettings(null);
        }

        public RibbonCollection<CommandBase> LeftCommands { get; private set; }
        public RibbonCollection<CommandBase> RightCommands { get; private set; }
        public RibbonCollection<CommandBase> BottomCommands { get; private set; }
        public SuperTipSettings SuperTipSettings { get; private set; }
    }

    // Group body: the group's commands on a tool strip with the group's caption below.
    internal class RibbonGroupPanel : Panel
    {
        private readonly ToolStrip m_strip;
        private readonly Label m_caption;

        public RibbonGroupPanel(RibbonGroup group, Ribbon ribbon)
        {
            m_strip = new ToolStrip();
            m_strip.GripStyle = ToolStripGripStyle.Hidden;
            m_strip.Dock = System.Windows.Forms.DockStyle.None;
            m_strip.AutoSize = true;
            m_strip.RenderMode = ToolStripRenderMode.System;
            m_strip.CanOverflow = false;
            foreach (CommandBase command in group.Commands)
            {
                m_strip.Items.Add(command.CreateItem(ribbon, false));
            }
            m_caption = new Label();
            m_caption.Text = group.Text;
            m_caption.AutoSize = false;
            m_caption.TextAlign = ContentAlignment.MiddleCenter;
            m_caption.ForeColor = SystemColors.GrayText;
            Controls.Add(m_strip);
            Controls.Add(m_caption);
            m_strip.Layout += delegate { PerformLayout(); };
            Margin = new Padding(0, 0, 4, 0);
            Visible = group.Visible;
            Enabled = group.Enabled;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            Size strip = m_strip.PreferredSize;
            int captionHeight = m_caption.Font.Height + 4;
            int width = Math.Max(strip.Width, TextRenderer.MeasureText(m_caption.Text ?? "", m_caption.Font).Width + 8);
            m_strip.SetBounds(0, 0, width, Math.Max(0, Height - captionHeight));
            m_caption.SetBounds(0, Height - captionHeight, width, captionHeight);
            if (Width != width) Width = width;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 2, Width - 1, Height - 2);
        }
    }

    public class Ribbon : Control, ISupportInitialize
    {
        internal const string QuickAccessItem = "QuickAccess";
        private readonly ToolStrip m_header = new ToolStrip();
        private readonly FlowLayoutPanel m_body = new FlowLayoutPanel();
        private readonly ToolStripDropDownButton m_controlBoxButton = new ToolStripDropDownButton("File");
        private RibbonTab m_selectedTab;
        private bool m_initializing;
        private bool m_built;
        private Form m_form;
        private int m_tabStripHeight = -1;

        public Ribbon()
        {
            Tabs = new RibbonCollection<RibbonTab>();
            ControlBoxMenu = new ControlBoxMenu();
            QuickAccessCommands = new RibbonCollection<CommandBase>();
            QuickAccessCustomizeList = new RibbonCollection<CommandBase>();
            SuperTipComponent = new SuperTipComponent();
            Tabs.Changed = Rebuild;
            QuickAccessCommands.Changed = Rebuild;
            ControlBoxMenu.LeftCommands.Changed = BuildControlBoxMenu;
            ControlBoxMenu.RightCommands.Changed = BuildControlBoxMenu;
            ControlBoxMenu.BottomCommands.Changed = BuildControlBoxMenu;
            m_header.GripStyle = ToolStripGripStyle.Hidden;
            m_header.RenderMode = ToolStripRenderMode.System;
            m_header.Dock = System.Windows.Forms.DockStyle.Top;
            m_body.Dock = System.Windows.Forms.DockStyle.Fill;
            m_body.WrapContents = false;
            // Groups that do not fit are reached by scrolling.
            m_body.AutoScroll = true;
            m_body.Padding = new Padding(2);
            m_body.Layout += delegate
            {
                int width = m_body.Padding.Horizontal;
                foreach (Control panel in m_body.Controls)
                {
                    width += panel.Width + panel.Margin.Horizontal;
                }
                int height = m_body.Height - m_body.Padding.Vertical - (width > m_body.Width ? SystemInformation.HorizontalScrollBarHeight : 0);
                foreach (Control panel in m_body.Controls)
                {
                    if (panel.Height != height) panel.Height = height;
                }
            };
            Controls.Add(m_body);
            Controls.Add(m_header);
            Dock = System.Windows.Forms.DockStyle.Top;
        }

        public RibbonCollection<RibbonTab> Tabs { get; private set; }
        public ControlBoxMenu ControlBoxMenu { get; private set; }
        public RibbonCollection<CommandBase> QuickAccessCommands { get; private set; }
        public RibbonCollection<CommandBase> QuickAccessCustomizeList { get; private set; }
        public SuperTipComponent SuperTipComponent { get; private set; }
        public bool EnableGlassEffect { get; set; }
        public int FirstTabOffset { get; set; }
        public Color ForeColorDark { get; set; }
        public Color ForeColorLight { get; set; }
        public bool HandlesTitleBar { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
        public bool ShowCaptionBar { get; set; }
        public bool ShowControlBoxButton { get; set; }
        public bool ShowCustomizeButton { get; set; }
        public bool ShowQuickCustomizeMenu { get; set; }

        // 0 hides the tab strip.
        public int TabStripHeight
        {
            get { return m_tabStripHeight; }
            set { m_tabStripHeight = value; m_header.Visible = value != 0; }
        }

        public event CommandEventHandler CommandClick;

        internal void OnCommandClick(CommandEventArgs e)
        {
            if (CommandClick != null) CommandClick(this, e);
        }

        public void BeginInit()
        {
            m_initializing = true;
        }

        public void EndInit()
        {
            m_initializing = false;
            Rebuild();
        }

        private void Rebuild()
        {
            if (m_initializing) return;
            m_built = true;
            Release(m_header.Items);
            m_header.Items.Clear();
            // The control-box menu is reached through a "File" button on the tab strip.
            m_header.Items.Add(m_controlBoxButton);
            BuildControlBoxMenu();
            foreach (CommandBase command in QuickAccessCommands)
            {
                ToolStripItem item = command.CreateItem(this, false);
                item.Name = QuickAccessItem;
                command.Refresh();
                m_header.Items.Add(item);
            }
            m_header.Items.Add(new ToolStripSeparator());
            foreach (RibbonTab tab in Tabs)
            {
                RibbonTab current = tab;
                tab.Ribbon = this;
                tab.Button = new ToolStripButton(tab.Text);
                tab.Button.Available = tab.Visible;
                tab.Button.Click += delegate { SelectTab(current); };
                m_header.Items.Add(tab.Button);
            }
            m_selectedTab = null;
            EnsureVisibleTab();
        }

        private void BuildControlBoxMenu()
        {
            if (!m_built) return;
            Release(m_controlBoxButton.DropDownItems);
            m_controlBoxButton.DropDownItems.Clear();
            AddMenuItems(ControlBoxMenu.LeftCommands);
            AddMenuItems(ControlBoxMenu.RightCommands);
            AddMenuItems(ControlBoxMenu.BottomCommands);
            m_controlBoxButton.Available = m_controlBoxButton.DropDownItems.Count > 0;
        }

        private void AddMenuItems(RibbonCollection<CommandBase> commands)
        {
            if (commands.Count == 0) return;
            if (m_controlBoxButton.DropDownItems.Count > 0) m_controlBoxButton.DropDownItems.Add(new ToolStripSeparator());
            foreach (CommandBase command in commands)
            {
                m_controlBoxButton.DropDownItems.Add(command.CreateItem(this, true));
            }
        }

        private static void Release(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                CommandBase command = item.Tag as CommandBase;
                if (command != null) command.Items.Remove(item);
                if (item is ToolStripDropDownItem) Release(((ToolStripDropDownItem)item).DropDownItems);
            }
        }

        internal void EnsureVisibleTab()
        {
            if (m_selectedTab != null && m_selectedTab.Visible) return;
            foreach (RibbonTab tab in Tabs)
            {
                if (tab.Visible)
                {
                    SelectTab(tab);
                    return;
                }
            }
        }

        private void SelectTab(RibbonTab tab)
        {
            if (tab == m_selectedTab) return;
            m_selectedTab = tab;
            foreach (RibbonTab other in Tabs)
            {
                if (other.Button != null) other.Button.Checked = other == tab;
            }
            m_body.SuspendLayout();
            foreach (Control old in m_body.Controls)
            {
                foreach (Control strip in old.Controls)
                {
                    if (strip is ToolStrip) Release(((ToolStrip)strip).Items);
                }
            }
            m_body.Controls.Clear();
            foreach (RibbonGroup group in tab.Groups)
            {
                RibbonGroupPanel panel = new RibbonGroupPanel(group, this);
                panel.Height = m_body.ClientSize.Height - m_body.Padding.Vertical;
                group.Panel = panel;
                m_body.Controls.Add(panel);
            }
            m_body.ResumeLayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Form form = FindForm();
            if (form == null || form == m_form) return;
            if (m_form != null) m_form.KeyDown -= Form_KeyDown;
            m_form = form;
            form.KeyPreview = true;
            form.KeyDown += Form_KeyDown;
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || e.KeyData == Keys.None) return;
            CommandBase command = null;
            foreach (RibbonTab tab in Tabs)
            {
                if (!tab.Visible) continue;
                foreach (RibbonGroup group in tab.Groups)
                {
                    if (group.Visible && group.Enabled) command = command ?? FindShortcut(group.Commands, e.KeyData);
                }
            }
            command = command ?? FindShortcut(ControlBoxMenu.LeftCommands, e.KeyData)
                ?? FindShortcut(ControlBoxMenu.RightCommands, e.KeyData)
                ?? FindShortcut(ControlBoxMenu.BottomCommands, e.KeyData);
            if (command == null) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            command.PerformClick(this);
        }

        // Hidden or disabled commands (and the commands under them) do not answer their shortcuts.
        private static CommandBase FindShortcut(RibbonCollection<CommandBase> commands, Keys keys)
        {
            foreach (CommandBase command in commands)
            {
                if (!command.Visible || !command.Enabled) continue;
                if (command.Shortcut != Shortcut.None && (Keys)command.Shortcut == keys) return command;
                CommandBase child = FindShortcut(command.Commands, keys);
                if (child != null) return child;
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_form != null) m_form.KeyDown -= Form_KeyDown;
            base.Dispose(disposing);
        }
    }
}
