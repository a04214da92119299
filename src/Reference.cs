using System.Collections.Generic;
using SelsaRen.Clean.Classes;
using SelsaRen.Common.Dependency;

namespace SelsaRen.Clean
{
    /// <summary>
    /// One reference between objects, or from a script file to an object: the other object (or
    /// the file), the kind of dependency and, for parents, the columns used.
    /// </summary>
    public class Reference
    {
        private readonly SqlObject m_dbo;
        private readonly string m_owner;
        private readonly string m_name;
        private readonly string m_location;
        private readonly string m_ownerFull;
        private readonly SqlObjectType m_type;
        private readonly DependencyType m_dependencyType;
        private readonly List<CleanColumnDependency> m_columns;

        public Reference(SqlObject dbo, DependencyType dependencyType, List<CleanColumnDependency> columns)
        {
            m_dbo = dbo;
            m_dependencyType = dependencyType;
            m_columns = columns ?? new List<CleanColumnDependency>();
        }

        /// <summary>
        /// A reference that is not an object of the model, e.g. a script file (name = its path).
        /// </summary>
        public Reference(string owner, string name, string location, string ownerFull, SqlObjectType type,
            DependencyType dependencyType, List<CleanColumnDependency> columns)
        {
            m_owner = owner ?? string.Empty;
            m_name = name ?? string.Empty;
            m_location = location ?? string.Empty;
            m_ownerFull = ownerFull ?? string.Empty;
            m_type = type;
            m_dependencyType = dependencyType;
            m_columns = columns ?? new List<CleanColumnDependency>();
        }

        public SqlObject Dbo
        {
            get { return m_dbo; }
        }

        public DependencyType DependencyType
        {
            get { return m_dependencyType; }
        }

        public string DependencyTypeString
        {
            get { return SqlObjectUtil.DependencyTypeToString(m_dependencyType); }
        }

        public List<CleanColumnDependency> Columns
        {
            get { return m_columns; }
        }

        public string Name
        {
            get { return m_dbo != null ? m_dbo.Name : m_name; }
        }

        public string Owner
        {
            get { return m_dbo != null ? m_dbo.Owner : m_owner; }
        }

        public string OwnerFull
        {
            get { return m_dbo != null ? m_dbo.OwnerFull : m_ownerFull; }
        }

        public SqlObjectType ObjectType
        {
            get { return m_dbo != null ? m_dbo.SqlObjectType : m_type; }
        }

        /// <summary>
        /// "server.database" of a referenced object in another database; empty when local.
        /// </summary>
        public string Location
        {
            get
            {
                if (m_dbo == null)
                    return m_location;
                if (m_dbo.AdditionalInfoObject == null)
                    return string.Empty;
                return Utilities.GetLocation(m_dbo.AdditionalInfoObject.Server, m_dbo.AdditionalInfoObject.Database);
            }
        }

        public bool IsLocalReference
        {
            get { return Location.Length == 0; }
        }

        /// <summary>
        /// Cells: name, owner, type text, location, type number and, with withOwnerFull, the full
        /// owner.
        /// </summary>
        public object[] GetDataRow(bool withOwnerFull)
        {
            object[] row = new object[withOwnerFull ? 6 : 5];
            row[0] = Name;
            row[1] = Owner;
            row[2] = SqlObjectUtil.GetObjectTypeString(ObjectType);
            row[3] = Location;
            row[4] = (int)ObjectType;
            if (withOwnerFull)
                row[5] = OwnerFull;
            return row;
        }

        /// <summary>
        /// One row per column: name, owner, type, location, column, column usage, full owner, type
        /// number.
        /// </summary>
        public object[] GetDataRowColumnLevelWithType()
        {
            object[] rows = new object[m_columns.Count];
            for (int i = 0; i < m_columns.Count; i++)
            {
                rows[i] = new object[]
                {
                    Name, Owner, SqlObjectUtil.GetObjectTypeString(ObjectType), Location,
                    m_columns[i].Name, SqlObjectUtil.ColumnTypeString(m_columns[i].Type), OwnerFull, (int)ObjectType
                };
            }
            return rows;
        }
    }
}
