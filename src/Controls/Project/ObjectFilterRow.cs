/*
 * Holds one entry of the object filter list: an object type, its icon, display name and
 * FilterOptions, plus a category and a Common/Other grouping that are turned into display text.
 * Checked reads and writes Options.Checked, so the row keeps no check state of its own. The Childs
 * list starts empty and is filled through the Childs getter by whoever builds the list.
 */
using System.Collections.Generic;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Options;

namespace SelsaRen.Clean.Controls.Project
{
    /// <summary>
    /// One entry of the main window's object filter: an object type and its filter options. The
    /// "All objects" entry holds the types as Childs.
    /// </summary>
    public class ObjectFilterRow
    {
        /// <summary>
        /// Read-only, so the list is never replaced; callers add children to this same instance.
        /// </summary>
        private readonly List<ObjectFilterRow> m_childs = new List<ObjectFilterRow>();
        private readonly ObjectFilterCategory m_category;
        private readonly ObjectFilterType m_type;

        /// <summary>
        /// Every value is fixed here; afterwards only the Childs contents and, through Options,
        /// Checked can change.
        /// </summary>
        public ObjectFilterRow(SqlObjectType sqlObject, Png16 image, string name, FilterOptions options,
            ObjectFilterCategory category, ObjectFilterType type)
        {
            SqlObject = sqlObject;
            Image = image;
            Name = name;
            Options = options;
            m_category = category;
            m_type = type;
        }

        public List<ObjectFilterRow> Childs
        {
            get { return m_childs; }
        }

        /// <summary>
        /// Whether the type is shown; kept in the filter options.
        /// </summary>
        public bool Checked
        {
            get { return Options.Checked; }
            set { Options.Checked = value; }
        }

        public string Name { get; private set; }

        public Png16 Image { get; private set; }

        public SqlObjectType SqlObject { get; private set; }

        public FilterOptions Options { get; private set; }

        public string CategoryFormatted
        {
            get
            {
                // Any other category value, with no case of its own, shows as General.
                switch (m_category)
                {
                    case ObjectFilterCategory.Programmability:
                        return "Programmability";
                    case ObjectFilterCategory.Security:
                        return "Security";
                    case ObjectFilterCategory.ServiceBroker:
                        return "Service Broker";
                    case ObjectFilterCategory.Storage:
                        return "Storage";
                    default:
                        return "General";
                }
            }
        }

        public string TypeFormatted
        {
            // Every type other than Common reads as Other.
            get { return m_type == ObjectFilterType.Common ? "Common" : "Other"; }
        }
    }
}
