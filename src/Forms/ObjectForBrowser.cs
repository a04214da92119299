using SelsaRen.Clean.Classes;
using SelsaRen.Common.DependencyViewer;
using SelsaRen.Common.DependencyViewer.UI;

namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// Row of the dependency viewer's object browser: one item of the graph. Unchecking an item
    /// hides it in the viewer, checking it again shows it.
    /// </summary>
    public class ObjectForBrowser
    {
        private readonly SchemaItem m_item;
        private readonly DependencyViewer m_viewer;
        private bool m_checked = true;

        public ObjectForBrowser(SchemaItem item, DependencyViewer viewer)
        {
            m_item = item;
            m_viewer = viewer;
            Visible = true;
        }

        public bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked != value && m_item.Actual && m_viewer != null)
                {
                    if (value)
                        m_viewer.ShowObject(Key);
                    else
                        m_viewer.HideObject(Key);
                }
                m_checked = value;
            }
        }

        /// <summary>
        /// Whether the row passes the browser's filters.
        /// </summary>
        public bool Visible { get; set; }

        public string Key
        {
            get { return m_item.Key; }
        }

        public string Name
        {
            get { return m_item.Object; }
        }

        public string Owner
        {
            get { return m_item.Schema; }
        }

        public string Server
        {
            get { return m_item.Server; }
        }

        public string Database
        {
            get { return m_item.Database; }
        }

        public string Location
        {
            get { return Utilities.GetLocation(m_item.Server, m_item.Database); }
        }

        /// <summary>
        /// Display name of the object type, or the parser's type code when it has none.
        /// </summary>
        public string Type
        {
            get
            {
                try
                {
                    return SqlObjectUtil.GetObjectTypeString(
                        SqlObjectUtil.GetObjectTypeByScriptingClass(SqlObjectUtil.GetScriptingClassByParserStr(m_item.ObjectType)));
                }
                catch (System.Exception)
                {
                    return m_item.ObjectType;
                }
            }
        }

        public DependencyItemCollection Children
        {
            get { return m_item.Children; }
        }

        public DependencyItemCollection Parents
        {
            get { return m_item.Parents; }
        }
    }
}
