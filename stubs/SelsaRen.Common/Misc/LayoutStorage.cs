// Stand-in for the maker's layout store (SelsaRen.Common.Misc.LayoutStorage): window, grid and panel layouts in a settings file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;

namespace SelsaRen.Common.Misc
{
    /// <summary>
    /// Keeps named layout values in memory; Save writes them to Layout.xml in the user's application data folder
    /// (&lt;Layout&gt;&lt;Item Key="..."&gt;value&lt;/Item&gt;...&lt;/Layout&gt;), which is read at first use.
    /// </summary>
    public class LayoutStorage
    {
        private static LayoutStorage s_instance;
        private readonly Dictionary<string, string> m_values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly string m_path;

        private LayoutStorage()
        {
            m_path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProductInfo.Instance.ProductName), "Layout.xml");
            try
            {
                if (File.Exists(m_path))
                {
                    foreach (XElement item in XDocument.Load(m_path).Root.Elements("Item"))
                        m_values[(string)item.Attribute("Key")] = item.Value;
                }
            }
            catch (Exception)
            {
                // a damaged file gives the designer layouts
                m_values.Clear();
            }
        }

        public static LayoutStorage Instance
        {
            get
            {
                if (s_instance == null)
                    s_instance = new LayoutStorage();
                return s_instance;
            }
        }

        public void Save()
        {
            XElement root = new XElement("Layout");
            foreach (KeyValuePair<string, string> pair in m_values)
                root.Add(new XElement("Item", new XAttribute("Key", pair.Key), pair.Value));
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(m_path));
                new XDocument(root).Save(m_path);
            }
            catch (IOException)
            {
                // layouts are a convenience: a folder that cannot be written keeps the designer layouts
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        public string LoadUserVariable(string name)
        {
            string value;
            return m_values.TryGetValue(name, out value) ? value : null;
        }

        public void SaveUserVariable(string name, string value)
        {
            m_values[name] = value;
        }

        /// <summary>
        /// Puts the form where it was last saved, if that place is on a screen now.
        /// </summary>
        public void LoadForm(Form form)
        {
            int[] numbers = Numbers(LoadUserVariable(FormKey(form)), 5);
            if (numbers == null)
                return;
            Rectangle bounds = new Rectangle(numbers[0], numbers[1], numbers[2], numbers[3]);
            bool onScreen = false;
            foreach (Screen screen in Screen.AllScreens)
                onScreen |= screen.WorkingArea.IntersectsWith(bounds);
            if (!onScreen)
                return;

            form.StartPosition = FormStartPosition.Manual;
            if (form.FormBorderStyle == FormBorderStyle.Sizable || form.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                form.Bounds = bounds;
            else
                form.Location = bounds.Location;
            if (numbers[4] == (int)FormWindowState.Maximized)
                form.WindowState = FormWindowState.Maximized;
        }

        public void SaveForm(Form form)
        {
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            FormWindowState state = form.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
            SaveUserVariable(FormKey(form), Join(bounds.X, bounds.Y, bounds.Width, bounds.Height, (int)state));
        }

        /// <summary>
        /// Restores width and visibility of the grid's columns, by column key.
        /// </summary>
        public void LoadGridEX(GridEX grid, string name)
        {
            if (grid.RootTable == null)
                return;
            foreach (GridEXColumn column in grid.RootTable.Columns)
            {
                int[] numbers = Numbers(LoadUserVariable(name + ".Column." + column.Key), 2);
                if (numbers == null)
                    continue;
                column.Width = numbers[0];
                column.Visible = numbers[1] != 0;
            }
        }

        public void SaveGridEX(GridEX grid, string name)
        {
            if (grid.RootTable == null)
                return;
            foreach (GridEXColumn column in grid.RootTable.Columns)
                SaveUserVariable(name + ".Column." + column.Key, Join(column.Width, column.Visible ? 1 : 0));
        }

        /// <summary>
        /// Restores size and closed state of the manager's panels (and the panels of its groups), by panel name.
        /// </summary>
        public void LoadPanelManager(UIPanelManager manager, string name)
        {
            foreach (UIPanelBase panel in AllPanels(manager))
            {
                int[] numbers = Numbers(LoadUserVariable(name + ".Panel." + panel.Name), 3);
                if (numbers == null)
                    continue;
                panel.Size = new Size(numbers[1], numbers[2]);
                panel.Closed = numbers[0] != 0;
            }
        }

        public void SavePanelManager(UIPanelManager manager, string name)
        {
            foreach (UIPanelBase panel in AllPanels(manager))
                SaveUserVariable(name + ".Panel." + panel.Name, Join(panel.Closed ? 1 : 0, panel.Width, panel.Height));
        }

        private static IEnumerable<UIPanelBase> AllPanels(UIPanelManager manager)
        {
            foreach (UIPanelBase panel in manager.Panels)
            {
                if (!string.IsNullOrEmpty(panel.Name))
                    yield return panel;
                UIPanelGroup group = panel as UIPanelGroup;
                if (group == null)
                    continue;
                foreach (UIPanelBase child in group.Panels)
                {
                    if (!string.IsNullOrEmpty(child.Name))
                        yield return child;
                }
            }
        }

        private static string FormKey(Form form)
        {
            return "Form." + form.GetType().FullName;
        }

        private static string Join(params int[] numbers)
        {
            return string.Join(";", Array.ConvertAll(numbers, n => n.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The count numbers of a stored value, or null when it is missing or not such a list.
        /// </summary>
        private static int[] Numbers(string value, int count)
        {
            if (value == null)
                return null;
            string[] parts = value.Split(';');
            if (parts.Length != count)
                return null;
            int[] numbers = new int[count];
            for (int i = 0; i < count; i++)
            {
                if (!int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out numbers[i]))
                    return null;
            }
            return numbers;
        }
    }
}
