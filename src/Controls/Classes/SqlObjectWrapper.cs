using SelsaRen.Clean.Classes;

namespace SelsaRen.Clean.Controls.Classes
{
    /// <summary>
    /// Grid row of the object filter lists: one filter entry of the project and its check state.
    /// </summary>
    public class SqlObjectWrapper
    {
        private readonly SqlObject m_object;

        public SqlObjectWrapper(SqlObject sqlObject)
        {
            m_object = sqlObject;
        }

        public bool Checked
        {
            get { return m_object.Checked; }
            set { m_object.Checked = value; }
        }

        /// <summary>
        /// The grid's check-box column.
        /// </summary>
        public bool GuiChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        /// <summary>
        /// Whether the object passed the filter last applied to the list.
        /// </summary>
        public bool FilterMatched { get; set; }

        public string Name
        {
            get { return m_object.Name; }
        }

        public string Owner
        {
            get { return m_object.Owner; }
        }

        public string Server
        {
            get { return m_object.Project != null ? m_object.Project.Session.ServerName : string.Empty; }
        }

        public string Database
        {
            get { return m_object.Project != null ? m_object.Project.Session.DatabaseName : string.Empty; }
        }
    }
}
