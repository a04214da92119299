// Stand-in for the maker's scripting library: database objects read from the catalog, with their create and drop scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace SelsaRen.Common.Scripting
{
    public interface ISqlObject
    {
        string Name { get; }
        string Owner { get; }
        string Key { get; }
        int Id { get; }
        SqlObjClass ObjectClass { get; }
        bool IsSystemObject { get; }
        FormatProvider Formater { get; }
        void ScriptCreate(out string text);
        void ScriptDrop(out string text);
    }

    public interface ISqlSubObject
    {
        string ObjectClassName { get; }
    }

    public interface IObjectsCollection : IEnumerable
    {
        int Count { get; }
    }

    public class ObjectsCollection : CollectionBase, IObjectsCollection
    {
        internal void Add(SqlObject obj)
        {
            List.Add(obj);
        }
    }

    public class SqlObject : ISqlObject
    {
        internal SqlObject(Scripting owner, SqlObjClass cls, int id, string schema, string name, bool isSystem)
        {
            Scripting = owner;
            ObjectClass = cls;
            Id = id;
            Owner = schema ?? string.Empty;
            Name = name;
            IsSystemObject = isSystem;
        }

        internal Scripting Scripting { get; private set; }
        public string Name { get; private set; }
        public string Owner { get; private set; }
        public int Id { get; private set; }
        public SqlObjClass ObjectClass { get; private set; }
        public bool IsSystemObject { get; private set; }

        public string Key
        {
            get { return ObjectClass + ":" + QualifiedName; }
        }

        public string QualifiedName
        {
            get { return Owner.Length == 0 ? Quote(Name) : Quote(Owner) + "." + Quote(Name); }
        }

        public FormatProvider Formater
        {
            get { return Scripting.FormatProvider; }
        }

        public void ScriptCreate(out string text)
        {
            text = Delimit(CreateText());
        }

        public void ScriptDrop(out string text)
        {
            text = Delimit("DROP " + DropKind() + " " + QualifiedName);
        }

        internal virtual string CreateText()
        {
            return "CREATE " + DropKind() + " " + QualifiedName;
        }

        string DropKind()
        {
            switch (ObjectClass)
            {
                case SqlObjClass.Table: return "TABLE";
                case SqlObjClass.View: return "VIEW";
                case SqlObjClass.Procedure: return "PROCEDURE";
                case SqlObjClass.ScalarFunction: return "FUNCTION";
                case SqlObjClass.Trigger: return "TRIGGER";
                case SqlObjClass.UDT: return "TYPE";
                case SqlObjClass.Rule: return "RULE";
                case SqlObjClass.Default: return "DEFAULT";
                case SqlObjClass.Role: return "ROLE";
                case SqlObjClass.ApplicationRole: return "APPLICATION ROLE";
                case SqlObjClass.User: return "USER";
                case SqlObjClass.Schema: return "SCHEMA";
                case SqlObjClass.Sysnonym: return "SYNONYM";
            }
            return ObjectClass.ToString().ToUpperInvariant();
        }

        string Delimit(string text)
        {
            return Formater.Options.UseBlankDelimiter ? text + "\r\n" : text + "\r\nGO\r\n";
        }

        internal static string Quote(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        public override string ToString()
        {
            return QualifiedName;
        }
    }

    public class SqlBody
    {
        internal SqlBody(string text)
        {
            Text = text ?? string.Empty;
            IsEncrypted = text == null;
        }

        // An encrypted module has no definition text on the server; nothing decrypts it.
        public bool IsEncrypted { get; private set; }
        public string Text { get; private set; }
    }

    // Views, procedures, functions, triggers, defaults and rules: objects with a module definition.
    public class SqlCommentedObject : SqlObject
    {
        internal SqlCommentedObject(Scripting owner, SqlObjClass cls, int id, string schema, string name, string definition, int parentId)
            : base(owner, cls, id, schema, name, false)
        {
            Body = new SqlBody(definition);
            ParentId = parentId;
        }

        public SqlBody Body { get; private set; }

        // The table of a trigger (0 when none).
        internal int ParentId { get; private set; }

        internal override string CreateText()
        {
            if (Body.IsEncrypted)
                return string.Empty;
            if (Formater.Options.IgnoreANSIOptions)
                return Body.Text;
            return "SET ANSI_NULLS ON\r\nGO\r\nSET QUOTED_IDENTIFIER ON\r\nGO\r\n" + Body.Text;
        }
    }

    public class SqlColumn
    {
        internal SqlColumn(string name, string typeName, int maxLength, int precision, int scale, bool isNullable, bool isIdentity, bool isRowGuidCol, int seed, int incr)
        {
            Name = name;
            TypeName = typeName;
            MaxLength = maxLength;
            Precision = precision;
            Scale = scale;
            IsNullable = isNullable;
            IsIdentity = isIdentity;
            IsRowGuidCol = isRowGuidCol;
            IdentSeed = seed;
            IdentIncr = incr;
        }

        public string Name { get; private set; }
        internal string TypeName { get; private set; }
        // As sys.columns gives them: max_length in bytes (-1 for max), precision, scale.
        internal int MaxLength { get; private set; }
        internal int Precision { get; private set; }
        internal int Scale { get; private set; }
        internal bool IsNullable { get; private set; }
        public bool IsIdentity { get; private set; }
        public bool IsRowGuidCol { get; private set; }
        public int IdentSeed { get; private set; }
        public int IdentIncr { get; private set; }

        // The type as a column definition writes it, e.g. nvarchar(200), varchar(max), decimal(10,2).
        internal string TypeText
        {
            get
            {
                switch (TypeName)
                {
                    case "char": case "varchar": case "binary": case "varbinary":
                        return TypeName + (MaxLength < 0 ? "(max)" : "(" + MaxLength + ")");
                    case "nchar": case "nvarchar":
                        return TypeName + (MaxLength < 0 ? "(max)" : "(" + MaxLength / 2 + ")");
                    case "decimal": case "numeric":
                        return TypeName + "(" + Precision + "," + Scale + ")";
                    case "time": case "datetime2": case "datetimeoffset":
                        return TypeName + "(" + Scale + ")";
                }
                return TypeName;
            }
        }
    }

    public class ColumnsCollection : CollectionBase
    {
        internal void Add(SqlColumn column)
        {
            List.Add(column);
        }
    }

    public class SqlTable : SqlObject
    {
        readonly ColumnsCollection m_columns = new ColumnsCollection();

        // Ids of the tables this table's foreign keys reference.
        internal readonly List<int> ForeignKeys = new List<int>();

        internal SqlTable(Scripting owner, int id, string schema, string name)
            : base(owner, SqlObjClass.Table, id, schema, name, false)
        {
        }

        public ColumnsCollection Columns
        {
            get { return m_columns; }
        }

        internal override string CreateText()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("CREATE TABLE ").Append(QualifiedName).Append("(\r\n");
            int i = 0;
            foreach (SqlColumn col in m_columns)
            {
                sb.Append(i++ == 0 ? "\t" : ",\r\n\t").Append(Quote(col.Name)).Append(" ").Append(col.TypeText);
                if (col.IsIdentity)
                    sb.AppendFormat(" IDENTITY({0},{1})", col.IdentSeed, col.IdentIncr);
                if (col.IsRowGuidCol)
                    sb.Append(" ROWGUIDCOL");
                sb.Append(col.IsNullable ? " NULL" : " NOT NULL");
            }
            sb.Append("\r\n)");
            return sb.ToString();
        }
    }

    public class SqlView : SqlCommentedObject
    {
        readonly ColumnsCollection m_columns = new ColumnsCollection();

        internal SqlView(Scripting owner, int id, string schema, string name, string definition)
            : base(owner, SqlObjClass.View, id, schema, name, definition, 0)
        {
        }

        public ColumnsCollection Columns
        {
            get { return m_columns; }
        }
    }

    public class SqlSynonym : SqlObject
    {
        internal SqlSynonym(Scripting owner, int id, string schema, string name, string baseObject)
            : base(owner, SqlObjClass.Sysnonym, id, schema, name, false)
        {
            BaseObject = baseObject ?? string.Empty;
        }

        // The base object as written in CREATE SYNONYM, e.g. [Db2].[dbo].[Customers].
        internal string BaseObject { get; private set; }

        internal override string CreateText()
        {
            return "CREATE SYNONYM " + QualifiedName + " FOR " + BaseObject;
        }
    }

    public class SqlUserDefinedType : SqlObject
    {
        internal SqlUserDefinedType(Scripting owner, int id, string schema, string name, string baseType)
            : base(owner, SqlObjClass.UDT, id, schema, name, false)
        {
            m_baseType = baseType;
        }

        readonly string m_baseType;

        internal override string CreateText()
        {
            return "CREATE TYPE " + QualifiedName + " FROM " + m_baseType;
        }
    }

    public class SqlRole : SqlObject
    {
        readonly List<KeyValuePair<string, string>> m_members = new List<KeyValuePair<string, string>>();

        internal SqlRole(Scripting owner, int id, string name, bool isSystem)
            : base(owner, SqlObjClass.Role, id, string.Empty, name, isSystem)
        {
        }

        // Role name / member name pairs.
        public List<KeyValuePair<string, string>> Members
        {
            get { return m_members; }
        }
    }

    // CLR aggregates and event notifications: the catalog queries of this stand-in return none.
    public class Sql2005Aggregate : SqlObject
    {
        internal Sql2005Aggregate(Scripting owner, int id, string schema, string name)
            : base(owner, SqlObjClass.ScalarFunction, id, schema, name, false)
        {
        }
    }

    public class Sql2005EventNotification : SqlObject
    {
        internal Sql2005EventNotification(Scripting owner, int id, string name, SqlObject parent)
            : base(owner, SqlObjClass.EventNotification, id, string.Empty, name, false)
        {
            Parent = parent;
        }

        // The queue the notification sends to (null for database-level targets).
        public SqlObject Parent { get; private set; }
    }

    // Sub-objects of tables (constraints, indexes, permissions): the catalog queries of this stand-in return none.
    public class SqlConstraint : ISqlSubObject
    {
        public virtual string ObjectClassName
        {
            get { return "Constraint"; }
        }
    }

    public class SqlIndexedConstraint : SqlConstraint
    {
        public override string ObjectClassName
        {
            get { return "Index"; }
        }
    }

    public class SqlPermission : ISqlSubObject
    {
        public string ObjectClassName
        {
            get { return "Permission"; }
        }
    }
}
