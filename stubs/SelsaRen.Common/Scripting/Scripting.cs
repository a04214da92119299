// Stand-in for the maker's scripting library: loads a database's objects from the SQL Server catalog views.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace SelsaRen.Common.Scripting
{
    public interface IScripting
    {
        bool UseDecry2005 { get; set; }
        FormatProvider FormatProvider { get; }
        void Init(SqlConnection connection);
        void LoadDatabasesDescription();
        void Reload();
    }

    public class DatabaseDescription
    {
        internal DatabaseDescription(string serverName, string name, int version, string collation)
        {
            ServerName = serverName;
            Name = name;
            Version = version;
            IsCaseInsensitive = collation.IndexOf("_CI", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public string ServerName { get; private set; }
        public string Name { get; private set; }
        public int Version { get; private set; }
        public bool IsCaseInsensitive { get; private set; }
    }

    public class Scripting : IScripting
    {
        const string QObjects = "SELECT o.object_id, SCHEMA_NAME(o.schema_id) AS schema_name, o.name, o.type, o.parent_object_id, m.definition FROM sys.objects o LEFT JOIN sys.sql_modules m ON m.object_id = o.object_id WHERE o.is_ms_shipped = 0 ORDER BY o.object_id";
        const string QColumns = "SELECT c.object_id, c.name, c.column_id, TYPE_NAME(c.user_type_id) AS type_name, c.max_length, c.precision, c.scale, c.is_nullable, c.is_identity, c.is_rowguidcol, ISNULL(CAST(ic.seed_value AS int), 0) AS seed_value, ISNULL(CAST(ic.increment_value AS int), 0) AS increment_value FROM sys.columns c LEFT JOIN sys.identity_columns ic ON ic.object_id = c.object_id AND ic.column_id = c.column_id ORDER BY c.object_id, c.column_id";
        const string QTypes = "SELECT t.user_type_id, SCHEMA_NAME(t.schema_id) AS schema_name, t.name, TYPE_NAME(t.system_type_id) AS base_type FROM sys.types t WHERE t.is_user_defined = 1";
        const string QPrincipals = "SELECT p.principal_id, p.name, p.type, p.is_fixed_role FROM sys.database_principals p";
        const string QRoleMembers = "SELECT r.name AS role_name, m.name AS member_name FROM sys.database_role_members rm JOIN sys.database_principals r ON r.principal_id = rm.role_principal_id JOIN sys.database_principals m ON m.principal_id = rm.member_principal_id";
        const string QSchemas = "SELECT s.schema_id, s.name FROM sys.schemas s";
        const string QForeignKeys = "SELECT fk.parent_object_id, fk.referenced_object_id FROM sys.foreign_keys fk";
        const string QSynonyms = "SELECT sn.object_id, sn.base_object_name FROM sys.synonyms sn";
        const string QDescription = "SELECT @@SERVERNAME AS server_name, DB_NAME() AS database_name, d.compatibility_level, d.collation_name FROM sys.databases d WHERE d.name = DB_NAME()";

        static readonly string[] s_systemPrincipals = { "dbo", "guest", "public", "sys", "INFORMATION_SCHEMA" };

        readonly FormatProvider m_formatProvider = new FormatProvider();
        readonly Dictionary<SqlObjClass, ObjectsCollection> m_collections = new Dictionary<SqlObjClass, ObjectsCollection>();
        ObjectsCollection m_objects = new ObjectsCollection();
        SqlConnection m_connection;

        public bool UseDecry { get; set; }
        public bool UseDecry2005 { get; set; }

        public FormatProvider FormatProvider
        {
            get { return m_formatProvider; }
        }

        public DatabaseDescription Description { get; private set; }

        // Every loaded object of every class.
        public ObjectsCollection Objects
        {
            get { return m_objects; }
        }

        public void Init(SqlConnection connection)
        {
            m_connection = connection;
        }

        public void LoadDatabasesDescription()
        {
            Run(ReadDescription);
        }

        // Reads the description and every class whose Load option is set.
        public void Reload()
        {
            Run(delegate
            {
                ReadDescription();
                m_collections.Clear();
                ReadObjects(null);
            });
        }

        // Reads one class again, leaving the others as they are.
        public void ReloadObjectsList(SqlObjClass cls)
        {
            Run(delegate
            {
                if (Description == null)
                    ReadDescription();
                ReadObjects(cls);
            });
        }

        public IObjectsCollection GetCollectionByObjectClass(SqlObjClass cls)
        {
            ObjectsCollection coll;
            return m_collections.TryGetValue(cls, out coll) ? coll : null;
        }

        public ISqlObject GetObject(SqlObjClass cls, string schema, string name)
        {
            return GetObject(cls, schema, name, Description == null || Description.IsCaseInsensitive);
        }

        // An empty or "*" owner matches any owner.
        public ISqlObject GetObject(SqlObjClass cls, string owner, string name, bool caseInsensitive)
        {
            StringComparison cmp = caseInsensitive ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            bool anyOwner = string.IsNullOrEmpty(owner) || owner == "*";
            foreach (SqlObject obj in m_objects)
            {
                if (obj.ObjectClass == cls && string.Equals(obj.Name, name, cmp) &&
                    (anyOwner || string.Equals(obj.Owner, owner, cmp)))
                    return obj;
            }
            return null;
        }

        void Run(Action work)
        {
            if (m_connection == null)
                throw new OpenConnectionException("The scripting object has no connection.", null);
            bool wasClosed = m_connection.State != ConnectionState.Open;
            try
            {
                if (wasClosed)
                    m_connection.Open();
            }
            catch (Exception ex)
            {
                throw new OpenConnectionException(ex.Message, ex);
            }
            try
            {
                work();
            }
            catch (SqlException ex)
            {
                if (ex.Number == 229 || ex.Number == 230 || ex.Number == 297 || ex.Number == 916)
                    throw new NotEnoughRightsException(ex.Message, ex);
                throw new ReloadingErrorException(ex.Message, ex);
            }
            finally
            {
                if (wasClosed)
                    m_connection.Close();
            }
        }

        DataTable Query(string sql)
        {
            DataTable table = new DataTable();
            table.Locale = CultureInfo.InvariantCulture;
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, m_connection))
                adapter.Fill(table);
            return table;
        }

        void ReadDescription()
        {
            DataTable t = Query(QDescription);
            if (t.Rows.Count == 0)
                throw new ReloadingErrorException("Database " + m_connection.Database + " is not found.", null);
            DataRow r = t.Rows[0];
            Description = new DatabaseDescription(Str(r["server_name"]), Str(r["database_name"]),
                Convert.ToInt32(r["compatibility_level"], CultureInfo.InvariantCulture), Str(r["collation_name"]));
            if (Description.Version < (int)FormatProvider.Options.ScriptCompatibility)
                throw new IncreaseCompatibilityLevelException(string.Format(CultureInfo.InvariantCulture,
                    "The compatibility level of database {0} is {1}; at least {2} is needed.", Description.Name, Description.Version, (int)FormatProvider.Options.ScriptCompatibility));
        }

        bool Wanted(SqlObjClass cls, SqlObjClass? only)
        {
            if (only.HasValue)
                return only.Value == cls || (only.Value == SqlObjClass.DatabaseRole && cls == SqlObjClass.Role);
            ScriptingOptions o = FormatProvider.Options;
            if (cls == SqlObjClass.Assembly && !o.LoadCLRObjects)
                return false;
            if ((cls == SqlObjClass.User || cls == SqlObjClass.Schema) && o.AlwaysLoadUsersAndSchemas)
                return true;
            return o.Load[cls];
        }

        // Reads the classes that are wanted (all loaded ones, or only one) into their collections.
        void ReadObjects(SqlObjClass? only)
        {
            Dictionary<SqlObjClass, ObjectsCollection> read = new Dictionary<SqlObjClass, ObjectsCollection>();
            ScriptingOptions o = FormatProvider.Options;
            foreach (SqlObjClass cls in Enum.GetValues(typeof(SqlObjClass)))
                if (cls != SqlObjClass.DatabaseRole && Wanted(cls, only))
                    read[cls] = new ObjectsCollection();

            if (Wanted(SqlObjClass.Table, only) || Wanted(SqlObjClass.View, only) || Wanted(SqlObjClass.Procedure, only) ||
                Wanted(SqlObjClass.ScalarFunction, only) || Wanted(SqlObjClass.Trigger, only) || Wanted(SqlObjClass.Sysnonym, only) ||
                Wanted(SqlObjClass.Default, only) || Wanted(SqlObjClass.Rule, only))
            {
                Dictionary<int, string> synonyms = new Dictionary<int, string>();
                if (Wanted(SqlObjClass.Sysnonym, only))
                    foreach (DataRow r in Query(QSynonyms).Rows)
                        synonyms[Int(r["object_id"])] = Str(r["base_object_name"]);

                Dictionary<int, ColumnsCollection> columns = new Dictionary<int, ColumnsCollection>();
                Dictionary<int, SqlTable> tables = new Dictionary<int, SqlTable>();
                foreach (DataRow r in Query(QObjects).Rows)
                {
                    int id = Int(r["object_id"]);
                    string schema = Str(r["schema_name"]);
                    string name = Str(r["name"]);
                    string def = r["definition"] == DBNull.Value ? null : (string)r["definition"];
                    SqlObject obj = null;
                    switch (Str(r["type"]).Trim())
                    {
                        case "U":
                            SqlTable table = new SqlTable(this, id, schema, name);
                            columns[id] = table.Columns;
                            tables[id] = table;
                            obj = table;
                            break;
                        case "V":
                            SqlView view = new SqlView(this, id, schema, name, def);
                            columns[id] = view.Columns;
                            obj = view;
                            break;
                        case "P":
                            obj = new SqlCommentedObject(this, SqlObjClass.Procedure, id, schema, name, def, 0);
                            break;
                        case "FN":
                        case "IF":
                        case "TF":
                            obj = new SqlCommentedObject(this, SqlObjClass.ScalarFunction, id, schema, name, def, 0);
                            break;
                        case "TR":
                            obj = new SqlCommentedObject(this, SqlObjClass.Trigger, id, schema, name, def, Int(r["parent_object_id"]));
                            break;
                        case "D":
                            obj = new SqlCommentedObject(this, SqlObjClass.Default, id, schema, name, def, 0);
                            break;
                        case "R":
                            obj = new SqlCommentedObject(this, SqlObjClass.Rule, id, schema, name, def, 0);
                            break;
                        case "SN":
                            string baseObject;
                            synonyms.TryGetValue(id, out baseObject);
                            obj = new SqlSynonym(this, id, schema, name, baseObject);
                            break;
                    }
                    if (obj != null && Wanted(obj.ObjectClass, only))
                        AddTo(read, obj);
                }

                if (Wanted(SqlObjClass.Table, only))
                {
                    foreach (DataRow r in Query(QForeignKeys).Rows)
                    {
                        SqlTable table;
                        if (tables.TryGetValue(Int(r["parent_object_id"]), out table))
                            table.ForeignKeys.Add(Int(r["referenced_object_id"]));
                    }
                }

                if (Wanted(SqlObjClass.Table, only) || Wanted(SqlObjClass.View, only))
                {
                    foreach (DataRow r in Query(QColumns).Rows)
                    {
                        ColumnsCollection cols;
                        if (columns.TryGetValue(Int(r["object_id"]), out cols))
                            cols.Add(new SqlColumn(Str(r["name"]), Str(r["type_name"]), Int(r["max_length"]), Int(r["precision"]), Int(r["scale"]),
                                Convert.ToBoolean(r["is_nullable"]), Convert.ToBoolean(r["is_identity"]),
                                Convert.ToBoolean(r["is_rowguidcol"]), Int(r["seed_value"]), Int(r["increment_value"])));
                    }
                }
            }

            if (Wanted(SqlObjClass.UDT, only))
                foreach (DataRow r in Query(QTypes).Rows)
                    AddTo(read, new SqlUserDefinedType(this, Int(r["user_type_id"]), Str(r["schema_name"]), Str(r["name"]), Str(r["base_type"])));

            bool roles = Wanted(SqlObjClass.Role, only);
            bool appRoles = roles && o.LoadAppRoles || Wanted(SqlObjClass.ApplicationRole, only);
            bool fixedRoles = only == SqlObjClass.DatabaseRole || o.Load[SqlObjClass.DatabaseRole];
            if (roles || appRoles || Wanted(SqlObjClass.User, only))
            {
                Dictionary<string, SqlRole> roleByName = new Dictionary<string, SqlRole>(StringComparer.OrdinalIgnoreCase);
                foreach (DataRow r in Query(QPrincipals).Rows)
                {
                    int id = Int(r["principal_id"]);
                    string name = Str(r["name"]);
                    bool isFixed = Convert.ToBoolean(r["is_fixed_role"]);
                    bool isSystem = isFixed || Array.IndexOf(s_systemPrincipals, name) >= 0;
                    switch (Str(r["type"]).Trim())
                    {
                        case "R":
                            if (roles && (!isFixed || fixedRoles))
                            {
                                SqlRole role = new SqlRole(this, id, name, isSystem);
                                roleByName[name] = role;
                                AddTo(read, role);
                            }
                            break;
                        case "A":
                            if (appRoles)
                                AddTo(read, new SqlObject(this, SqlObjClass.ApplicationRole, id, string.Empty, name, isSystem));
                            break;
                        default:
                            if (Wanted(SqlObjClass.User, only))
                                AddTo(read, new SqlObject(this, SqlObjClass.User, id, string.Empty, name, isSystem));
                            break;
                    }
                }
                if (roleByName.Count > 0)
                {
                    foreach (DataRow r in Query(QRoleMembers).Rows)
                    {
                        SqlRole role;
                        if (roleByName.TryGetValue(Str(r["role_name"]), out role))
                            role.Members.Add(new KeyValuePair<string, string>(role.Name, Str(r["member_name"])));
                    }
                }
            }

            if (Wanted(SqlObjClass.Schema, only))
            {
                foreach (DataRow r in Query(QSchemas).Rows)
                {
                    string name = Str(r["name"]);
                    AddTo(read, new SqlObject(this, SqlObjClass.Schema, Int(r["schema_id"]), string.Empty, name,
                        Array.IndexOf(s_systemPrincipals, name) >= 0 || name.StartsWith("db_", StringComparison.OrdinalIgnoreCase)));
                }
            }

            // App roles are listed with the roles, as one role collection holds both.
            ObjectsCollection appRoleList;
            if (read.TryGetValue(SqlObjClass.ApplicationRole, out appRoleList) && o.LoadAppRoles && roles)
                foreach (SqlObject obj in appRoleList)
                    AddTo(read, obj, SqlObjClass.Role);

            if (only.HasValue)
            {
                m_collections.Remove(only.Value == SqlObjClass.DatabaseRole ? SqlObjClass.Role : only.Value);
                if (only.Value == SqlObjClass.Role || only.Value == SqlObjClass.DatabaseRole)
                    m_collections.Remove(SqlObjClass.ApplicationRole);
            }
            foreach (KeyValuePair<SqlObjClass, ObjectsCollection> pair in read)
                m_collections[pair.Key] = pair.Value;

            m_objects = new ObjectsCollection();
            foreach (KeyValuePair<SqlObjClass, ObjectsCollection> pair in m_collections)
                foreach (SqlObject obj in pair.Value)
                    if (pair.Key == obj.ObjectClass)
                        m_objects.Add(obj);
        }

        void AddTo(Dictionary<SqlObjClass, ObjectsCollection> read, SqlObject obj)
        {
            AddTo(read, obj, obj.ObjectClass);
        }

        void AddTo(Dictionary<SqlObjClass, ObjectsCollection> read, SqlObject obj, SqlObjClass cls)
        {
            if (obj.IsSystemObject && !FormatProvider.Options.LoadSystemObjects)
                return;
            ObjectsCollection coll;
            if (!read.TryGetValue(cls, out coll))
            {
                coll = new ObjectsCollection();
                read[cls] = coll;
            }
            coll.Add(obj);
        }

        static string Str(object value)
        {
            return value == DBNull.Value ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        static int Int(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }
    }
}
