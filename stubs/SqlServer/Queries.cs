// Stand-in for SQL Server: the statements it answers (the catalog query contract), computed from the catalog.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    class SqlError : Exception
    {
        public int Number, Class;
        public SqlError(int number, int cls, string message) : base(message) { Number = number; Class = cls; }
    }

    // One result set: column names, types ('n' nvarchar, 'i' int, 'b' bit) and rows.
    class Result
    {
        public string[] Names;
        public char[] Types;
        public List<object[]> Rows = new List<object[]>();

        public Result(params string[] columns)
        {
            Names = columns.Select(c => c.Substring(0, c.Length - 2)).ToArray();
            Types = columns.Select(c => c[c.Length - 1]).ToArray();
        }

        public Result Add(IEnumerable<object[]> rows)
        {
            Rows.AddRange(rows);
            return this;
        }
    }

    static class Queries
    {
        /// <summary>
        /// Every database reports this compatibility level, unlike SQL Server, where each database
        /// has its own.
        /// </summary>
        public const int CompatibilityLevel = 130;
        public const string Collation = "SQL_Latin1_General_CP1_CI_AS";
        const string SysDatabases = "select name as name,ISNULL(suser_sname(sid),' ') as owner, cmptlevel from master..sysdatabases where name != ";
        const string Assemblies = "select as1.name name1,as2.name name2 from sys.assembly_references as ar inner join sys.assemblies as1 on ar.assembly_id = as1.assembly_id inner join sys.assemblies as2 on ar.referenced_assembly_id = as2.assembly_id where as1.Name = ";
        const string BackupDir = "Declare @rc int, @dir nvarchar(4000); exec @rc = master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE',N'Software\\Microsoft\\MSSQLServer\\MSSQLServer',N'BackupDirectory', @dir output, 'no_output'; Select @dir";

        /// <summary>
        /// Only these exact statement texts are answered, compared after whitespace is collapsed
        /// and with case ignored. SQL Server parses any statement, so a reworded but equivalent
        /// query fails here. Schema ids in the schemas answer come from list position (first schema
        /// is 1), so dropping a schema renumbers the ones after it, whereas SQL Server keeps a
        /// schema_id fixed.
        /// </summary>
        static readonly Dictionary<string, Func<Server, Database, Result>> s_statements = new Dictionary<string, Func<Server, Database, Result>>(StringComparer.OrdinalIgnoreCase)
        {
            { "SELECT db_name()", (s, db) => new Result(":n").Add(new[] { new object[] { db.Name } }) },
            { BackupDir, (s, db) => new Result(":n").Add(new[] { new object[] { s.BackupFolder } }) },
            { "SELECT o.object_id, SCHEMA_NAME(o.schema_id) AS schema_name, o.name, o.type, o.parent_object_id, m.definition FROM sys.objects o LEFT JOIN sys.sql_modules m ON m.object_id = o.object_id WHERE o.is_ms_shipped = 0 ORDER BY o.object_id",
                (s, db) => new Result("object_id:i", "schema_name:n", "name:n", "type:n", "parent_object_id:i", "definition:n")
                    .Add(db.Objects.Select(o => new object[] { o.Id, o.Schema, o.Name, o.Type, o.ParentId, o.Definition })) },
            { "SELECT c.object_id, c.name, c.column_id, TYPE_NAME(c.user_type_id) AS type_name, c.max_length, c.precision, c.scale, c.is_nullable, c.is_identity, c.is_rowguidcol, ISNULL(CAST(ic.seed_value AS int), 0) AS seed_value, ISNULL(CAST(ic.increment_value AS int), 0) AS increment_value FROM sys.columns c LEFT JOIN sys.identity_columns ic ON ic.object_id = c.object_id AND ic.column_id = c.column_id ORDER BY c.object_id, c.column_id",
                (s, db) => new Result("object_id:i", "name:n", "column_id:i", "type_name:n", "max_length:i", "precision:i", "scale:i", "is_nullable:b", "is_identity:b", "is_rowguidcol:b", "seed_value:i", "increment_value:i")
                    .Add(db.Columns.OrderBy(c => c.ObjectId).ThenBy(c => c.ColumnId).Select(c => new object[] { c.ObjectId, c.Name, c.ColumnId, c.TypeName, c.MaxLength, c.Precision, c.Scale, c.Nullable, c.Identity, c.RowGuid, c.Seed, c.Increment })) },
            { "SELECT t.user_type_id, SCHEMA_NAME(t.schema_id) AS schema_name, t.name, TYPE_NAME(t.system_type_id) AS base_type FROM sys.types t WHERE t.is_user_defined = 1",
                (s, db) => new Result("user_type_id:i", "schema_name:n", "name:n", "base_type:n").Add(db.Types) },
            { "SELECT p.principal_id, p.name, p.type, p.is_fixed_role FROM sys.database_principals p",
                (s, db) => new Result("principal_id:i", "name:n", "type:n", "is_fixed_role:b").Add(db.Principals) },
            { "SELECT r.name AS role_name, m.name AS member_name FROM sys.database_role_members rm JOIN sys.database_principals r ON r.principal_id = rm.role_principal_id JOIN sys.database_principals m ON m.principal_id = rm.member_principal_id",
                (s, db) => new Result("role_name:n", "member_name:n").Add(db.RoleMembers) },
            { "SELECT s.schema_id, s.name FROM sys.schemas s",
                (s, db) => new Result("schema_id:i", "name:n").Add(db.Schemas.Select((n, i) => new object[] { i + 1, n })) },
            { "SELECT fk.parent_object_id, fk.referenced_object_id FROM sys.foreign_keys fk",
                (s, db) => new Result("parent_object_id:i", "referenced_object_id:i").Add(db.Objects.SelectMany(o => o.ForeignKeyIds.Select(id => new object[] { o.Id, id }))) },
            { "SELECT sn.object_id, sn.base_object_name FROM sys.synonyms sn",
                (s, db) => new Result("object_id:i", "base_object_name:n").Add(db.Objects.Where(o => o.Type == "SN").Select(o => new object[] { o.Id, o.BaseName })) },
            { "SELECT @@SERVERNAME AS server_name, DB_NAME() AS database_name, d.compatibility_level, d.collation_name FROM sys.databases d WHERE d.name = DB_NAME()",
                (s, db) => new Result("server_name:n", "database_name:n", "compatibility_level:i", "collation_name:n")
                    .Add(new[] { new object[] { Dns.GetHostName(), db.Name, CompatibilityLevel, Collation } }) },
            { "SELECT SERVERPROPERTY('ProductVersion')", (s, db) => new Result(":n").Add(new[] { new object[] { "13.0.4001.0" } }) },
            { "SELECT d.name, d.database_id, d.compatibility_level FROM sys.databases d ORDER BY d.name",
                (s, db) => new Result("name:n", "database_id:i", "compatibility_level:i")
                    .Add(s.Databases.OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase).Select(d => new object[] { d.Name, d.Id, CompatibilityLevel })) },
            { "SELECT DATABASEPROPERTYEX(DB_NAME(), 'Collation')", (s, db) => new Result(":n").Add(new[] { new object[] { Collation } }) },
        };

        public static string Normalize(string sql)
        {
            return Regex.Replace(sql, @"\s+", " ").Trim();
        }

        public static Result Answer(Server server, Database db, string sql)
        {
            Func<Server, Database, Result> answer;
            if (s_statements.TryGetValue(sql, out answer))
                return answer(server, db);
            string literal = Literal(sql, SysDatabases);
            // Each database is listed with the server's one login as owner, where SQL Server gives
            // the name of the database's own owner.
            if (literal != null)
                return new Result("name:n", "owner:n", "cmptlevel:i").Add(server.Databases
                    .Where(d => !string.Equals(d.Name, literal, StringComparison.OrdinalIgnoreCase))
                    .Select(d => new object[] { d.Name, server.Login, CompatibilityLevel }));
            // The assembly references query always gets an empty result set, whatever assemblies
            // are named.
            if (Literal(sql, Assemblies) != null)
                return new Result("name1:n", "name2:n");
            // Any other statement fails with number 208 and this message, where SQL Server would
            // run it or report its own error for it.
            throw new SqlError(208, 16, "Invalid or unsupported statement: " + (sql.Length > 200 ? sql.Substring(0, 200) + "..." : sql));
        }

        // The value of the quoted literal that ends a statement beginning with prefix, or null.
        static string Literal(string sql, string prefix)
        {
            if (!sql.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                return null;
            Match m = Regex.Match(sql.Substring(prefix.Length), @"^'((?:[^']|'')*)'$");
            return m.Success ? m.Groups[1].Value.Replace("''", "'") : null;
        }
    }
}
