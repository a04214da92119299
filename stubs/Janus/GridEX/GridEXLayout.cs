// Stand-in for the Janus WinForms control suite: GridEX layouts (tables, columns, groups) as plain XML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Xml.Linq;
using Janus.Windows.Common.Layouts;

namespace Janus.Windows.GridEX
{
    // Layout text format of this stand-in (what the .resx files hold in "*_DesignTimeLayout.LayoutString"):
    //   <GridEXLayout>
    //     <Table Key="MainObjects" DataMember="MainObjects" ColumnHeaders="True">   root table; nested Table elements are child tables
    //       <Column Key="Name" DataMember="Name" Caption="Name" Visible="True" Width="120"
    //               ColumnType="Text|CheckBox|Image" ActAsSelector="False" EditType="NoEdit|TextBox"
    //               ButtonStyle="NoButton|Ellipsis|ButtonImage" HeaderToolTip="" ImageIndex="-1" FilterEditType="TextBox|Combo"
    //               ShowInFieldChooser="True">
    //         <Item Value="True" ValueType="System.Boolean" Text="Yes" />          value list items (HasValueList when present)
    //       </Column>
    //       <Group Column="Type" />   <SortKey Column="Name" />
    //       <Table Key="TableColumns" DataMember="Main_MainColumns"> ... </Table>
    //     </Table>
    //   </GridEXLayout>
    // Every attribute but Key may be left out (defaults: DataMember = Caption = Key, Visible, Width 100, Text, no edit
    // for text columns, check boxes editable, ValueType System.String); DataMember="" makes an unbound column whose
    // text the program sets in FormattingRow. JanusLayoutReference paths name an image
    // by position: "GridEXLayoutData.RootTable[.ChildTables.TableN].Columns.ColumnN.(ButtonImage|HeaderImage|ValueList.ItemN.Image)".
    public class GridEXLayout
    {
        public GridEXLayout()
        {
            LayoutReferences = new List<JanusLayoutReference>();
        }

        public string LayoutString { get; set; }

        public List<JanusLayoutReference> LayoutReferences { get; private set; }

        internal void ApplyTo(GridEXTable root)
        {
            root.Columns.Clear();
            root.ChildTables.Clear();
            if (string.IsNullOrEmpty(LayoutString))
                return;
            XElement table = XDocument.Parse(LayoutString).Root.Element("Table");
            if (table != null)
                ReadTable(table, root);
            foreach (JanusLayoutReference r in LayoutReferences)
                ApplyReference(root, r);
        }

        private static void ReadTable(XElement e, GridEXTable t)
        {
            t.Key = Attr(e, "Key", t.Key);
            t.DataMember = Attr(e, "DataMember", t.Key);
            t.ColumnHeaders = Enum<InheritableBoolean>(e, "ColumnHeaders", InheritableBoolean.Default);
            foreach (XElement ce in e.Elements("Column"))
            {
                GridEXColumn c = new GridEXColumn(Attr(ce, "Key", string.Empty));
                c.DataMember = Attr(ce, "DataMember", c.Key);
                c.Caption = Attr(ce, "Caption", c.Key);
                c.Visible = Attr(ce, "Visible", "True") == "True";
                c.m_width = int.Parse(Attr(ce, "Width", "100"), CultureInfo.InvariantCulture);
                c.m_type = Enum<ColumnType>(ce, "ColumnType", ColumnType.Text);
                c.m_selector = Attr(ce, "ActAsSelector", "False") == "True";
                c.ShowInFieldChooser = Attr(ce, "ShowInFieldChooser", "True") == "True";
                c.m_textEdit = Attr(ce, "EditType", "NoEdit") == "TextBox";
                c.ButtonStyle = Enum<ButtonStyle>(ce, "ButtonStyle", ButtonStyle.NoButton);
                c.HeaderToolTip = Attr(ce, "HeaderToolTip", null);
                c.ImageIndex = int.Parse(Attr(ce, "ImageIndex", "-1"), CultureInfo.InvariantCulture);
                c.FilterEditType = Enum<FilterEditType>(ce, "FilterEditType", FilterEditType.TextBox);
                foreach (XElement ie in ce.Elements("Item"))
                {
                    Type type = Type.GetType(Attr(ie, "ValueType", "System.String")) ?? typeof(string);
                    object value = TypeDescriptor.GetConverter(type).ConvertFromInvariantString(Attr(ie, "Value", string.Empty));
                    c.ValueList.Add(new GridEXValueListItem(value, Attr(ie, "Text", string.Empty)));
                    c.HasValueList = true;
                }
                t.Columns.Add(c);
            }
            foreach (XElement ge in e.Elements("Group"))
            {
                GridEXColumn c = t.Columns[Attr(ge, "Column", string.Empty)];
                if (c != null)
                    t.Groups.Add(c);
            }
            foreach (XElement se in e.Elements("SortKey"))
                t.SortKeys.Add(Attr(se, "Column", string.Empty));
            foreach (XElement te in e.Elements("Table"))
            {
                GridEXTable child = new GridEXTable();
                t.ChildTables.Add(child);
                ReadTable(te, child);
            }
        }

        private static void ApplyReference(GridEXTable root, JanusLayoutReference r)
        {
            Image image = r.Instance as Image;
            if (image == null || r.m_path == null)
                return;
            string[] parts = r.m_path.Split('.');
            GridEXTable table = root;
            GridEXColumn column = null;
            for (int i = 0; i < parts.Length; i++)
            {
                string p = parts[i];
                if (p.StartsWith("Table", StringComparison.Ordinal) && p.Length > 5 && table != null)
                    table = Index(p, 5) < table.ChildTables.Count ? table.ChildTables[Index(p, 5)] : null;
                else if (p.StartsWith("Column", StringComparison.Ordinal) && p.Length > 6 && table != null)
                    column = Index(p, 6) < table.Columns.Count ? table.Columns[Index(p, 6)] : null;
                else if (p == "ButtonImage" && column != null)
                    column.m_buttonImage = image;
                else if (p == "HeaderImage" && column != null)
                    column.m_headerImage = image;
                else if (p.StartsWith("Item", StringComparison.Ordinal) && p.Length > 4 && column != null && Index(p, 4) < column.ValueList.Count)
                    column.ValueList[Index(p, 4)].m_image = image;
            }
        }

        private static int Index(string part, int prefix)
        {
            int n;
            return int.TryParse(part.Substring(prefix), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : int.MaxValue;
        }

        private static string Attr(XElement e, string name, string def)
        {
            XAttribute a = e.Attribute(name);
            return a == null ? def : a.Value;
        }

        private static T Enum<T>(XElement e, string name, T def) where T : struct
        {
            T v;
            return System.Enum.TryParse(Attr(e, name, string.Empty), out v) ? v : def;
        }
    }
}

namespace Janus.Windows.Common.Layouts
{
    /// <summary>An object (an image) that a layout refers to by path; see GridEXLayout for the path form.</summary>
    public class JanusLayoutReference
    {
        internal readonly string m_path;

        public JanusLayoutReference(string path)
        {
            m_path = path;
        }

        public object Instance { get; set; }
    }
}
