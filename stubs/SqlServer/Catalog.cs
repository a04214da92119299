// Stand-in for SQL Server: the catalog of each database, read from .sql scripts with ScriptDom.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    class DbObject
    {
        public int Id, ParentId;
        public string Schema, Name, Type, Definition, BaseName;
        public SchemaObjectName Parent;
        public List<SchemaObjectName> ForeignKeys = new List<SchemaObjectName>();
        public List<int> ForeignKeyIds = new List<int>();
    }

    class DbColumn
    {
        public int ObjectId, ColumnId, Seed, Increment, MaxLength, Precision, Scale;
        public string Name, TypeName;
        public bool Identity, RowGuid, Nullable = true;
    }

    class Database
    {
        public string Name;
        public int Id;
        public List<DbObject> Objects = new List<DbObject>();
        public List<DbColumn> Columns = new List<DbColumn>();
        public List<object[]> Types = new List<object[]>();       // user_type_id, schema, name, base type
        public List<object[]> Principals = new List<object[]>();  // principal_id, name, type, is_fixed_role
        public List<object[]> RoleMembers = new List<object[]>(); // role, member
        /// <summary>
        /// Only these four schemas are there from the start, while every SQL Server database also
        /// holds a schema for each fixed database role, such as db_owner.
        /// </summary>
        public List<string> Schemas = new List<string> { "dbo", "guest", "INFORMATION_SCHEMA", "sys" };
        public List<string> Scripts = new List<string>();
        Dictionary<string, DataTypeReference> m_typeBases = new Dictionary<string, DataTypeReference>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Object ids run from 1001 in the order the scripts create the objects, unlike the
        /// object_id values SQL Server hands out.
        /// </summary>
        int m_nextObjectId = 1001, m_nextPrincipalId = 5;

        public Database(string name, int id)
        {
            Name = name;
            Id = id;
            // Only public, dbo and guest exist at first, while SQL Server also has the
            // INFORMATION_SCHEMA and sys principals and the fixed database roles, such as
            // db_owner.
            Principals.Add(new object[] { 0, "public", "R", false });
            Principals.Add(new object[] { 1, "dbo", "U", false });
            Principals.Add(new object[] { 2, "guest", "S", false });
        }

        public static List<Database> Load(string folder)
        {
            List<Database> list = new List<Database>();
            string[] system = { "master", "tempdb", "model", "msdb" };
            // The four system databases get the ids SQL Server gives them, 1 to 4, but no objects,
            // unlike SQL Server, where they hold their own.
            for (int i = 0; i < system.Length; i++)
                list.Add(new Database(system[i], i + 1));
            int id = 5;
            foreach (string dir in Directory.GetDirectories(folder).OrderBy(d => Path.GetFileName(d), StringComparer.OrdinalIgnoreCase))
            {
                Database db = new Database(Path.GetFileName(dir), id++);
                foreach (string file in Directory.GetFiles(dir, "*.sql").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                    db.LoadScript(file);
                foreach (DbObject o in db.Objects.Where(x => x.Parent != null))
                {
                    DbObject parent = db.Find(o.Parent);
                    o.ParentId = parent == null ? 0 : parent.Id;
                }
                // Foreign keys to tables not found in this database are dropped without a word,
                // while SQL Server refuses to create a foreign key to a missing table.
                foreach (DbObject o in db.Objects)
                    o.ForeignKeyIds = o.ForeignKeys.Select(db.Find).Where(t => t != null).Select(t => t.Id).Distinct().ToList();
                list.Add(db);
            }
            return list;
        }

        void LoadScript(string file)
        {
            Scripts.Add(file);
            string text = File.ReadAllText(file);
            foreach (string batch in Regex.Split(text, @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                IList<ParseError> errors;
                TSqlScript script = (TSqlScript)new TSql130Parser(true).Parse(new StringReader(batch), out errors);
                if (errors.Count > 0)
                {
                    Console.Error.WriteLine("{0}: line {1}: {2} (batch skipped)", file, errors[0].Line, errors[0].Message);
                    continue;
                }
                foreach (TSqlBatch b in script.Batches)
                    foreach (TSqlStatement st in b.Statements)
                        Add(st, batch);
            }
        }

        void Add(TSqlStatement st, string text)
        {
            string def = text.Substring(st.StartOffset, st.FragmentLength);
            switch (st)
            {
                case CreateTableStatement t:
                    DbObject table = AddObject(t.SchemaObjectName, "U", null);
                    table.ForeignKeys.AddRange(t.Definition.TableConstraints.Concat(t.Definition.ColumnDefinitions.SelectMany(c => c.Constraints))
                        .OfType<ForeignKeyConstraintDefinition>().Select(fk => fk.ReferenceTableName));
                    List<string> primaryKey = t.Definition.TableConstraints.OfType<UniqueConstraintDefinition>().Where(u => u.IsPrimaryKey)
                        .SelectMany(u => u.Columns).Select(cw => cw.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
                    foreach (ColumnDefinition c in t.Definition.ColumnDefinitions)
                    {
                        DbColumn col = AddColumn(table, c.ColumnIdentifier.Value, TypeName(c.DataType));
                        SetFacets(col, c.DataType);
                        NullableConstraintDefinition nullable = c.Constraints.OfType<NullableConstraintDefinition>().FirstOrDefault();
                        // Without NULL or NOT NULL a column here is nullable unless it is
                        // identity, timestamp or rowversion, or in the primary key, while for such
                        // other columns SQL Server follows the ANSI_NULL_DFLT settings.
                        col.Nullable = nullable != null ? nullable.Nullable : c.IdentityOptions == null && col.TypeName != "timestamp" && col.TypeName != "rowversion"
                            && !c.Constraints.OfType<UniqueConstraintDefinition>().Any(u => u.IsPrimaryKey) && !primaryKey.Contains(col.Name, StringComparer.OrdinalIgnoreCase);
                        col.RowGuid = c.IsRowGuidCol;
                        if (c.IdentityOptions != null)
                        {
                            col.Identity = true;
                            col.Seed = Number(c.IdentityOptions.IdentitySeed, text);
                            col.Increment = Number(c.IdentityOptions.IdentityIncrement, text);
                        }
                    }
                    break;
                case CreateViewStatement v:
                    DbObject view = AddObject(v.SchemaObjectName, "V", v.ViewOptions.Any(o => o.OptionKind == ViewOptionKind.Encryption) ? null : def);
                    AddViewColumns(view, v);
                    break;
                case CreateProcedureStatement p:
                    AddObject(p.ProcedureReference.Name, "P", p.Options.Any(o => o.OptionKind == ProcedureOptionKind.Encryption) ? null : def);
                    break;
                case CreateFunctionStatement f:
                    string type = f.ReturnType is SelectFunctionReturnType ? "IF" : f.ReturnType is TableValuedFunctionReturnType ? "TF" : "FN";
                    AddObject(f.Name, type, f.Options.Any(o => o.OptionKind == FunctionOptionKind.Encryption) ? null : def);
                    break;
                case CreateTriggerStatement tr:
                    if (tr.TriggerObject.TriggerScope != TriggerScope.Normal)
                        break;
                    DbObject trigger = AddObject(tr.Name, "TR", tr.Options.Any(o => o.OptionKind == TriggerOptionKind.Encryption) ? null : def);
                    trigger.Parent = tr.TriggerObject.Name;
                    break;
                case CreateSynonymStatement sn:
                    AddObject(sn.Name, "SN", null).BaseName = text.Substring(sn.ForName.StartOffset, sn.ForName.FragmentLength);
                    break;
                case CreateDefaultStatement d:
                    AddObject(d.Name, "D", def);
                    break;
                case CreateRuleStatement r:
                    AddObject(r.Name, "R", def);
                    break;
                case CreateTypeUddtStatement ut:
                    Types.Add(new object[] { 257 + Types.Count, SchemaOf(ut.Name), ut.Name.BaseIdentifier.Value, TypeName(ut.DataType) });
                    m_typeBases[ut.Name.BaseIdentifier.Value] = ut.DataType;
                    break;
                case CreateUserStatement u:
                    Principals.Add(new object[] { m_nextPrincipalId++, u.Name.Value, u.Name.Value.Contains("\\") ? "U" : "S", false });
                    break;
                case CreateRoleStatement ro:
                    Principals.Add(new object[] { m_nextPrincipalId++, ro.Name.Value, "R", false });
                    break;
                case CreateApplicationRoleStatement ar:
                    Principals.Add(new object[] { m_nextPrincipalId++, ar.Name.Value, "A", false });
                    break;
                case AlterRoleStatement alr:
                    AddMemberAlterRoleAction add = alr.Action as AddMemberAlterRoleAction;
                    if (add != null)
                        RoleMembers.Add(new object[] { alr.Name.Value, add.Member.Value });
                    break;
                case ExecuteStatement ex:
                    ExecutableProcedureReference proc = ex.ExecuteSpecification.ExecutableEntity as ExecutableProcedureReference;
                    if (proc != null && proc.ProcedureReference.ProcedureReference != null
                        && string.Equals(proc.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value, "sp_addrolemember", StringComparison.OrdinalIgnoreCase)
                        && proc.Parameters.Count == 2)
                    {
                        StringLiteral role = proc.Parameters[0].ParameterValue as StringLiteral, member = proc.Parameters[1].ParameterValue as StringLiteral;
                        if (role != null && member != null)
                            RoleMembers.Add(new object[] { role.Value, member.Value });
                    }
                    break;
                case AlterTableAddTableElementStatement at:
                    DbObject altered = Find(at.SchemaObjectName);
                    // An ALTER TABLE ... ADD on a table not yet created is ignored, and only the
                    // foreign keys of the statement are kept, while SQL Server fails on the
                    // missing table and also adds the columns and other constraints.
                    if (altered != null)
                        altered.ForeignKeys.AddRange(at.Definition.TableConstraints.OfType<ForeignKeyConstraintDefinition>().Select(fk => fk.ReferenceTableName));
                    break;
                case CreateSchemaStatement s:
                    AddSchema(s.Name.Value);
                    break;
            }
        }

        DbObject AddObject(SchemaObjectName name, string type, string definition)
        {
            DbObject o = new DbObject { Id = m_nextObjectId++, Schema = SchemaOf(name), Name = name.BaseIdentifier.Value, Type = type, Definition = definition };
            AddSchema(o.Schema);
            Objects.Add(o);
            return o;
        }

        DbColumn AddColumn(DbObject o, string name, string typeName)
        {
            DbColumn c = new DbColumn { ObjectId = o.Id, ColumnId = Columns.Count(x => x.ObjectId == o.Id) + 1, Name = name, TypeName = typeName };
            Columns.Add(c);
            return c;
        }

        // View columns: the explicit column list or the select-list names; types from the tables the view reads.
        void AddViewColumns(DbObject view, CreateViewStatement v)
        {
            List<string> names = v.Columns.Select(c => c.Value).ToList();
            QuerySpecification query = v.SelectStatement.QueryExpression as QuerySpecification;
            // A view whose query is not a single SELECT, such as a UNION, gets no columns here,
            // while SQL Server lists columns for every view.
            if (query == null)
                return;
            if (names.Count == 0)
            {
                // A select item that is neither aliased nor a plain column, SELECT * included,
                // leaves the view with no columns at all, while SQL Server expands * into the
                // table's columns.
                foreach (SelectElement e in query.SelectElements)
                {
                    SelectScalarExpression se = e as SelectScalarExpression;
                    ColumnReferenceExpression cr = se == null ? null : se.Expression as ColumnReferenceExpression;
                    if (se != null && se.ColumnName != null)
                        names.Add(se.ColumnName.Value);
                    else if (cr != null && cr.MultiPartIdentifier != null)
                        names.Add(cr.MultiPartIdentifier.Identifiers.Last().Value);
                    else
                        return;
                }
            }
            TableFinder finder = new TableFinder();
            query.Accept(finder);
            List<DbObject> tables = finder.Names.Select(Find).Where(o => o != null).ToList();
            foreach (string name in names)
            {
                DbColumn source = Columns.FirstOrDefault(c => tables.Any(t => t.Id == c.ObjectId) && string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
                DbColumn col = AddColumn(view, name, source == null ? "sql_variant" : source.TypeName);
                // A column not found in the tables the view reads is typed sql_variant, while SQL
                // Server gives it the type of its expression.
                if (source == null)
                    col.MaxLength = 8016;
                else
                {
                    col.MaxLength = source.MaxLength;
                    col.Precision = source.Precision;
                    col.Scale = source.Scale;
                    col.Nullable = source.Nullable;
                }
            }
        }

        class TableFinder : TSqlFragmentVisitor
        {
            public List<SchemaObjectName> Names = new List<SchemaObjectName>();
            public override void Visit(NamedTableReference node) { Names.Add(node.SchemaObject); }
        }

        public DbObject Find(SchemaObjectName name)
        {
            if (name.DatabaseIdentifier != null && !string.Equals(name.DatabaseIdentifier.Value, Name, StringComparison.OrdinalIgnoreCase))
                return null;
            return Objects.FirstOrDefault(o => string.Equals(o.Schema, SchemaOf(name), StringComparison.OrdinalIgnoreCase)
                && string.Equals(o.Name, name.BaseIdentifier.Value, StringComparison.OrdinalIgnoreCase));
        }

        void AddSchema(string name)
        {
            if (!Schemas.Contains(name, StringComparer.OrdinalIgnoreCase))
                Schemas.Add(name);
        }

        /// <summary>
        /// Unqualified names always land in dbo, while SQL Server uses the creating user's default
        /// schema.
        /// </summary>
        static string SchemaOf(SchemaObjectName name)
        {
            return name.SchemaIdentifier == null ? "dbo" : name.SchemaIdentifier.Value;
        }

        static string TypeName(DataTypeReference type)
        {
            SqlDataTypeReference sql = type as SqlDataTypeReference;
            if (sql != null)
                return sql.SqlDataTypeOption.ToString().ToLowerInvariant();
            return type == null ? "sql_variant" : type.Name.BaseIdentifier.Value;
        }

        // max_length (bytes, -1 for max), precision and scale of a column's type, as sys.columns gives them.
        void SetFacets(DbColumn col, DataTypeReference type)
        {
            SqlDataTypeReference sql = type as SqlDataTypeReference;
            DataTypeReference baseType;
            if (sql == null)
            {
                if (type != null && m_typeBases.TryGetValue(type.Name.BaseIdentifier.Value, out baseType))
                    SetFacets(col, baseType);
                else
                    col.MaxLength = type == null ? 8016 : col.TypeName.Equals("sysname", StringComparison.OrdinalIgnoreCase) ? 256
                        : col.TypeName.Equals("hierarchyid", StringComparison.OrdinalIgnoreCase) ? 892 : -1;
                return;
            }
            int[] p = sql.Parameters.Select(l => l is MaxLiteral ? -1 : int.Parse(l.Value)).ToArray();
            switch (sql.SqlDataTypeOption)
            {
                case SqlDataTypeOption.Char: case SqlDataTypeOption.VarChar: case SqlDataTypeOption.Binary: case SqlDataTypeOption.VarBinary:
                    col.MaxLength = p.Length > 0 ? p[0] : 1;
                    break;
                case SqlDataTypeOption.NChar: case SqlDataTypeOption.NVarChar:
                    col.MaxLength = p.Length == 0 ? 2 : p[0] < 0 ? -1 : 2 * p[0];
                    break;
                case SqlDataTypeOption.Decimal: case SqlDataTypeOption.Numeric:
                    col.Precision = p.Length > 0 ? p[0] : 18;
                    col.Scale = p.Length > 1 ? p[1] : 0;
                    col.MaxLength = col.Precision < 10 ? 5 : col.Precision < 20 ? 9 : col.Precision < 29 ? 13 : 17;
                    break;
                case SqlDataTypeOption.Time: case SqlDataTypeOption.DateTime2: case SqlDataTypeOption.DateTimeOffset:
                    int first = sql.SqlDataTypeOption == SqlDataTypeOption.Time ? 0 : sql.SqlDataTypeOption == SqlDataTypeOption.DateTime2 ? 1 : 2;
                    col.Scale = p.Length > 0 ? p[0] : 7;
                    col.Precision = new[] { 8, 19, 26 }[first] + (col.Scale > 0 ? col.Scale + 1 : 0);
                    col.MaxLength = new[] { 3, 6, 8 }[first] + (col.Scale < 3 ? 0 : col.Scale < 5 ? 1 : 2);
                    break;
                case SqlDataTypeOption.Float:
                    col.TypeName = p.Length > 0 && p[0] <= 24 ? "real" : "float";
                    col.MaxLength = col.TypeName == "real" ? 4 : 8;
                    col.Precision = col.TypeName == "real" ? 24 : 53;
                    break;
                default:
                    int[] fixedSize;
                    if (s_fixedTypes.TryGetValue(sql.SqlDataTypeOption, out fixedSize))
                    {
                        col.MaxLength = fixedSize[0];
                        col.Precision = fixedSize[1];
                        col.Scale = fixedSize[2];
                    }
                    break;
            }
        }

        // max_length, precision, scale of the types that take no length.
        static readonly Dictionary<SqlDataTypeOption, int[]> s_fixedTypes = new Dictionary<SqlDataTypeOption, int[]>
        {
            { SqlDataTypeOption.BigInt, new[] { 8, 19, 0 } }, { SqlDataTypeOption.Int, new[] { 4, 10, 0 } },
            { SqlDataTypeOption.SmallInt, new[] { 2, 5, 0 } }, { SqlDataTypeOption.TinyInt, new[] { 1, 3, 0 } },
            { SqlDataTypeOption.Bit, new[] { 1, 1, 0 } }, { SqlDataTypeOption.Money, new[] { 8, 19, 4 } },
            { SqlDataTypeOption.SmallMoney, new[] { 4, 10, 4 } }, { SqlDataTypeOption.Real, new[] { 4, 24, 0 } },
            { SqlDataTypeOption.DateTime, new[] { 8, 23, 3 } }, { SqlDataTypeOption.SmallDateTime, new[] { 4, 16, 0 } },
            { SqlDataTypeOption.Date, new[] { 3, 10, 0 } }, { SqlDataTypeOption.Text, new[] { 16, 0, 0 } },
            { SqlDataTypeOption.NText, new[] { 16, 0, 0 } }, { SqlDataTypeOption.Image, new[] { 16, 0, 0 } },
            { SqlDataTypeOption.UniqueIdentifier, new[] { 16, 0, 0 } }, { SqlDataTypeOption.Timestamp, new[] { 8, 0, 0 } },
            { SqlDataTypeOption.Rowversion, new[] { 8, 0, 0 } }, { SqlDataTypeOption.Sql_Variant, new[] { 8016, 0, 0 } },
        };

        static int Number(ScalarExpression e, string text)
        {
            return e == null ? 1 : (int)decimal.Parse(Regex.Replace(text.Substring(e.StartOffset, e.FragmentLength), @"\s", ""), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
