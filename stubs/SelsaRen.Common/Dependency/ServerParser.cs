// Stand-in for the maker's T-SQL dependency parser library: parses the modules of connected databases with ScriptDom and resolves what they reference.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SelsaRen.Common.Dependency.Analyzer;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.UI.Forms;
using ScriptingSource = SelsaRen.Common.Scripting.Scripting;

namespace SelsaRen.Common.Dependency
{
    public class ServerParser
    {
        public delegate void ParseError(Exception e);

        readonly List<ScriptingSource> m_sources = new List<ScriptingSource>();
        readonly List<ParsedObject> m_parsed = new List<ParsedObject>();

        public bool ForceTableDependOnTrigger { get; set; }
        public IProgressInfo ProgressInfo { get; set; }
        public ParseError OnParseError { get; set; }

        // Registers the databases whose objects names are resolved against; null entries are skipped.
        public void ConnectToDatabases(IScripting[] scriptings)
        {
            foreach (IScripting s in scriptings)
            {
                ScriptingSource src = s as ScriptingSource;
                if (src != null && !m_sources.Contains(src))
                    m_sources.Add(src);
            }
        }

        // Everything parsed so far, over all databases.
        public List<ParsedObject> GetAllParsedObjects()
        {
            return new List<ParsedObject>(m_parsed);
        }

        public void ParseDatabase(string db)
        {
            ScriptingSource src = Find(db);
            if (src == null)
                throw new ParsingException(string.Format(CultureInfo.CurrentCulture, "Database {0} is not connected to the parser.", db), string.Empty);

            m_parsed.RemoveAll(p => string.Equals(p.DatabaseName, src.Description.Name, StringComparison.OrdinalIgnoreCase));
            List<SqlObject> objects = new List<SqlObject>();
            foreach (SqlObject obj in src.Objects)
                objects.Add(obj);
            if (ProgressInfo != null)
            {
                ProgressInfo.SetMin(0);
                ProgressInfo.SetMax(objects.Count);
                ProgressInfo.SetTo(0);
            }

            foreach (SqlObject obj in objects)
            {
                if (ProgressInfo != null)
                {
                    if (ProgressInfo.StopNeeded)
                        return;
                    ProgressInfo.SetText(string.Format(CultureInfo.CurrentCulture, "Parsing {0}.{1}", src.Description.Name, obj.QualifiedName));
                    ProgressInfo.Inc();
                }
                ItemClass? cls = ClassOf(obj.ObjectClass);
                if (!cls.HasValue)
                    continue;
                ParsedObject po = new ParsedObject(src.Description.Name, SchemaOf(cls.Value, obj.Owner), obj.Name, cls.Value, obj.Id, obj.IsSystemObject);
                ParseObject(src, obj, po, objects);
                m_parsed.Add(po);
            }
        }

        void ParseObject(ScriptingSource src, SqlObject obj, ParsedObject po, List<SqlObject> all)
        {
            SqlCommentedObject module = obj as SqlCommentedObject;
            if (module != null && !module.Body.IsEncrypted && module.Body.Text.Length > 0)
                ParseModule(src, obj, po, module.Body.Text);

            if (module != null && module.ParentId != 0)
            {
                SqlObject table = all.Find(o => o.Id == module.ParentId);
                if (table != null)
                    AddDependency(po, src, table, DependencyType.Schema);
            }

            // An object in a user schema depends on it (a schema cannot be dropped while it holds objects).
            SqlObject schema = obj.Owner.Length == 0 ? null : all.Find(o => o.ObjectClass == SqlObjClass.Schema && !o.IsSystemObject && string.Equals(o.Name, obj.Owner, StringComparison.OrdinalIgnoreCase));
            if (schema != null)
                AddDependency(po, src, schema, DependencyType.Schema);

            SqlTable tbl = obj as SqlTable;
            if (tbl != null)
            {
                foreach (int id in tbl.ForeignKeys)
                {
                    SqlObject referenced = all.Find(o => o.Id == id && o is SqlTable);
                    if (referenced != null && referenced != obj)
                        AddDependency(po, src, referenced, DependencyType.ConstraintRelation);
                }
                foreach (SqlColumn col in tbl.Columns)
                {
                    SqlObject type = Lookup(src, string.Empty, col.TypeName, new[] { SqlObjClass.UDT }, obj.Owner);
                    if (type != null)
                        AddDependency(po, src, type, DependencyType.UserDataType);
                }
                if (ForceTableDependOnTrigger)
                    foreach (SqlObject o in all)
                        if (o is SqlCommentedObject && ((SqlCommentedObject)o).ParentId == obj.Id)
                            AddDependency(po, src, o, DependencyType.Trigger);
            }

            SqlSynonym syn = obj as SqlSynonym;
            if (syn != null)
            {
                string[] p = SplitName(syn.BaseObject);
                RawReference raw = new RawReference { Server = p[0], Database = p[1], Schema = p[2], Name = p[3], Kind = RefKind.Table, Type = DependencyType.Synonim };
                ColumnsCollection unused;
                Resolve(src, obj, raw, po, out unused);
            }
        }

        void ParseModule(ScriptingSource src, SqlObject obj, ParsedObject po, string text)
        {
            IList<Microsoft.SqlServer.TransactSql.ScriptDom.ParseError> errors;
            TSqlFragment fragment = new TSql160Parser(true).Parse(new StringReader(text), out errors);
            if (errors.Count > 0)
            {
                ParsingException ex = new ParsingException(string.Format(CultureInfo.CurrentCulture,
                    "Parsing {0}.{1} failed: {2} (line {3}, column {4})", src.Description.Name, obj.QualifiedName,
                    errors[0].Message, errors[0].Line, errors[0].Column), text);
                if (OnParseError == null)
                    throw ex;
                OnParseError(ex);
                return;
            }

            ReferenceCollector c = new ReferenceCollector();
            fragment.Accept(c);

            Dictionary<string, RawReference> aliases = new Dictionary<string, RawReference>(StringComparer.OrdinalIgnoreCase);
            foreach (RawReference r in c.References)
                if (r.Alias != null && r.Kind == RefKind.Table)
                    aliases[r.Alias] = r;

            // Each table or view reached, by the names the text can use for it (alias or base name).
            Dictionary<string, Dependency> byName = new Dictionary<string, Dependency>(StringComparer.OrdinalIgnoreCase);
            List<KeyValuePair<Dependency, ColumnsCollection>> tables = new List<KeyValuePair<Dependency, ColumnsCollection>>();
            foreach (RawReference r in c.References)
            {
                RawReference target = r;
                RawReference aliased;
                bool onePart = r.Kind == RefKind.Table && r.Database.Length == 0 && r.Schema.Length == 0;
                // A one-part name that is another reference's alias (UPDATE t ... FROM dbo.T t) stands for that table.
                if (onePart && r.Alias == null && aliases.TryGetValue(r.Name, out aliased))
                    target = new RawReference { Server = aliased.Server, Database = aliased.Database, Schema = aliased.Schema, Name = aliased.Name, Kind = RefKind.Table, Type = r.Type };
                else if (onePart && c.Ctes.Contains(r.Name))
                    continue;
                ColumnsCollection cols;
                Dependency dep = Resolve(src, obj, target, po, out cols);
                if (dep == null || cols == null)
                    continue;
                tables.Add(new KeyValuePair<Dependency, ColumnsCollection>(dep, cols));
                byName[r.Name] = dep;
                if (r.Alias != null)
                    byName[r.Alias] = dep;
            }

            foreach (ColumnReference col in c.Columns)
            {
                if (col.Qualifier != null)
                {
                    Dependency dep;
                    if (byName.TryGetValue(col.Qualifier, out dep))
                        AddColumn(dep, col.Column, ColumnDependencyType.StandardColumn);
                    continue;
                }
                foreach (KeyValuePair<Dependency, ColumnsCollection> t in tables)
                    if (HasColumn(t.Value, col.Column))
                        AddColumn(t.Key, col.Column, ColumnDependencyType.StandardColumn);
            }

            foreach (StarReference star in c.Stars)
            {
                List<string> names = star.Qualifier != null ? new List<string> { star.Qualifier } : star.Tables;
                foreach (string name in names)
                {
                    Dependency dep;
                    if (byName.TryGetValue(name, out dep))
                        AddColumn(dep, "*", ColumnDependencyType.AllColumns);
                }
            }
        }

        static bool HasColumn(ColumnsCollection cols, string name)
        {
            foreach (SqlColumn c in cols)
                if (string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        static void AddColumn(Dependency dep, string name, ColumnDependencyType type)
        {
            if (dep.Columns == null)
                dep.Columns = new ColumnDependencyList();
            if (!dep.Columns.Exists(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase)))
                dep.Columns.Add(new ColumnDependency(name, type));
        }

        Dependency Resolve(ScriptingSource src, SqlObject from, RawReference r, ParsedObject po, out ColumnsCollection columns)
        {
            columns = null;
            if (r.Name.Length == 0 || r.Name.StartsWith("#", StringComparison.Ordinal) || r.Name.StartsWith("@", StringComparison.Ordinal))
                return null;
            string schema = r.Schema.Length == 0 ? "dbo" : r.Schema;

            // Linked servers and databases that are not connected cannot be looked into: the kind is taken from the use.
            ScriptingSource target = r.Database.Length == 0 ? src : Find(r.Database);
            if (r.Server.Length > 0 || target == null)
            {
                if (r.Database.Length == 0)
                    return null;
                Dependency ext = new Dependency(r.Server, r.Database, schema, r.Name, GuessClass(r.Kind), r.Type);
                po.Dependencies.Merge(ext);
                return null;
            }

            SqlObject obj = Lookup(target, r.Schema, r.Name, ClassesFor(r.Kind), from.Owner);
            if (obj == null || obj == from)
                return null;
            Dependency dep = AddDependency(po, target, obj, r.Type);
            SqlTable t = obj as SqlTable;
            SqlView v = obj as SqlView;
            columns = t != null ? t.Columns : v != null ? v.Columns : null;
            return dep;
        }

        Dependency AddDependency(ParsedObject po, ScriptingSource src, SqlObject obj, DependencyType type)
        {
            ItemClass cls = ClassOf(obj.ObjectClass).Value;
            return po.Dependencies.Merge(new Dependency(string.Empty, src.Description.Name, SchemaOf(cls, obj.Owner), obj.Name, cls, type));
        }

        // Looks a name up among the classes given; without a schema, the referencing object's schema, then dbo, then any.
        static SqlObject Lookup(ScriptingSource src, string schema, string name, SqlObjClass[] classes, string defaultSchema)
        {
            StringComparison cmp = src.Description.IsCaseInsensitive ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            string[] schemas = schema.Length > 0 ? new[] { schema } : new[] { defaultSchema, "dbo", null };
            foreach (string s in schemas)
            {
                foreach (SqlObjClass cls in classes)
                {
                    foreach (SqlObject obj in src.Objects)
                    {
                        if (obj.ObjectClass == cls && string.Equals(obj.Name, name, cmp) &&
                            (s == null || string.Equals(obj.Owner, s, cmp)))
                            return obj;
                    }
                }
            }
            return null;
        }

        ScriptingSource Find(string db)
        {
            return m_sources.Find(s => s.Description != null && string.Equals(s.Description.Name, db, StringComparison.OrdinalIgnoreCase));
        }

        static SqlObjClass[] ClassesFor(RefKind kind)
        {
            switch (kind)
            {
                case RefKind.Procedure: return new[] { SqlObjClass.Procedure, SqlObjClass.Sysnonym };
                case RefKind.Function: return new[] { SqlObjClass.ScalarFunction, SqlObjClass.Sysnonym };
                case RefKind.Type: return new[] { SqlObjClass.UDT };
            }
            return new[] { SqlObjClass.Table, SqlObjClass.View, SqlObjClass.Sysnonym, SqlObjClass.ScalarFunction };
        }

        static ItemClass GuessClass(RefKind kind)
        {
            switch (kind)
            {
                case RefKind.Procedure: return ItemClass.Procedure;
                case RefKind.Function: return ItemClass.ScalarFunction;
                case RefKind.Type: return ItemClass.UDT;
            }
            return ItemClass.Table;
        }

        static ItemClass? ClassOf(SqlObjClass cls)
        {
            switch (cls)
            {
                case SqlObjClass.Table: return ItemClass.Table;
                case SqlObjClass.View: return ItemClass.View;
                case SqlObjClass.Procedure: return ItemClass.Procedure;
                case SqlObjClass.ScalarFunction: return ItemClass.ScalarFunction;
                case SqlObjClass.Trigger: return ItemClass.Trigger;
                case SqlObjClass.UDT: return ItemClass.UDT;
                case SqlObjClass.Rule: return ItemClass.Rule;
                case SqlObjClass.Default: return ItemClass.Default;
                case SqlObjClass.Role: return ItemClass.Role;
                case SqlObjClass.ApplicationRole: return ItemClass.ApplicationRole;
                case SqlObjClass.User: return ItemClass.User;
                case SqlObjClass.Schema: return ItemClass.Schema;
                case SqlObjClass.Sysnonym: return ItemClass.Synonym;
            }
            return null;
        }

        // Kinds that belong to no schema carry "*" (as DbInfo.GetSchemaName expects).
        static string SchemaOf(ItemClass cls, string owner)
        {
            switch (cls)
            {
                case ItemClass.Role:
                case ItemClass.ApplicationRole:
                case ItemClass.Schema:
                case ItemClass.Assembly:
                case ItemClass.AsymmetricKey:
                case ItemClass.SymmetricKey:
                case ItemClass.Certificate:
                case ItemClass.Contract:
                case ItemClass.DDLTrigger:
                case ItemClass.EventNotification:
                case ItemClass.FulltextCatalog:
                case ItemClass.MessageType:
                case ItemClass.PartitionFunction:
                case ItemClass.PartitionScheme:
                case ItemClass.RemoteServiceBinding:
                case ItemClass.Route:
                case ItemClass.Service:
                case ItemClass.ExternalDataSource:
                case ItemClass.ExternalFileFormat:
                    return "*";
            }
            return owner;
        }

        // Splits "[srv].[db].[schema].[name]" (brackets or quotes optional) into four parts, empty where missing.
        static string[] SplitName(string text)
        {
            List<string> parts = new List<string>();
            System.Text.StringBuilder cur = new System.Text.StringBuilder();
            char close = '\0';
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (close != '\0')
                {
                    if (ch == close && i + 1 < text.Length && text[i + 1] == close)
                    {
                        cur.Append(ch);
                        i++;
                    }
                    else if (ch == close)
                        close = '\0';
                    else
                        cur.Append(ch);
                }
                else if (ch == '[')
                    close = ']';
                else if (ch == '"')
                    close = '"';
                else if (ch == '.')
                {
                    parts.Add(cur.ToString());
                    cur.Length = 0;
                }
                else if (!char.IsWhiteSpace(ch))
                    cur.Append(ch);
            }
            parts.Add(cur.ToString());
            while (parts.Count < 4)
                parts.Insert(0, string.Empty);
            return parts.GetRange(parts.Count - 4, 4).ToArray();
        }
    }
}
