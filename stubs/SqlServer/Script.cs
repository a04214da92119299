// Stand-in for SQL Server: runs the batches of a drop script (USE, SET NOEXEC, BACKUP, IF, transactions, DROP, PRINT) on the catalog.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    partial class TdsSession
    {
        int m_tranCount;
        bool m_noExec;
        readonly List<DbObject> m_pendingDrops = new List<DbObject>();
        readonly HashSet<string> m_tempTables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        // Runs the batch when each of its statements is one a drop script uses; false leaves it to the query answers.
        bool RunScript(string sql, Tokens t)
        {
            IList<ParseError> errors;
            TSqlScript script = (TSqlScript)new TSql130Parser(true).Parse(new StringReader(sql), out errors);
            // A batch that fails to parse is not run as a script. It goes to the query answers,
            // where it gets the unsupported-statement error rather than SQL Server's syntax error.
            List<TSqlStatement> statements = errors.Count > 0 ? new List<TSqlStatement>() : script.Batches.SelectMany(b => b.Statements).ToList();
            if (statements.Count == 0 || !statements.All(Supported))
                return false;
            foreach (TSqlStatement st in statements)
                Run(st, t);
            return true;
        }

        static bool Supported(TSqlStatement st)
        {
            if (st is IfStatement)
                return Supported(((IfStatement)st).ThenStatement) && (((IfStatement)st).ElseStatement == null || Supported(((IfStatement)st).ElseStatement));
            if (st is BeginEndBlockStatement)
                return ((BeginEndBlockStatement)st).StatementList.Statements.All(Supported);
            NamedTableReference insertTarget = st is InsertStatement ? ((InsertStatement)st).InsertSpecification.Target as NamedTableReference : null;
            return st is UseStatement || st is PredicateSetStatement || st is BackupDatabaseStatement || st is PrintStatement
                || st is BeginTransactionStatement || st is CommitTransactionStatement || st is RollbackTransactionStatement
                || st is DropObjectsStatement || st is DropSchemaStatement
                || st is CreateTableStatement && ((CreateTableStatement)st).SchemaObjectName.BaseIdentifier.Value.StartsWith("#")
                || insertTarget != null && insertTarget.SchemaObject.BaseIdentifier.Value.StartsWith("#");
        }

        void Run(TSqlStatement st, Tokens t)
        {
            PredicateSetStatement set = st as PredicateSetStatement;
            if (set != null && (set.Options & SetOptions.NoExec) != 0)
                m_noExec = set.IsOn;
            if (m_noExec)
                return;
            // PRINT and INSERT into a temp table pass the support check but have no case here. So
            // PRINT sends no message and the insert stores nothing, unlike SQL Server.
            switch (st)
            {
                case UseStatement use:
                    Database db = m_server.Find(use.DatabaseName.Value);
                    if (db == null)
                        throw new SqlError(911, 16, "Database '" + use.DatabaseName.Value + "' does not exist. Make sure that the name is entered correctly.");
                    t.EnvChange(1, db.Name, m_db.Name);
                    m_db = db;
                    break;
                case IfStatement i:
                    if (Test(i.Predicate))
                        Run(i.ThenStatement, t);
                    else if (i.ElseStatement != null)
                        Run(i.ElseStatement, t);
                    break;
                case BeginEndBlockStatement block:
                    foreach (TSqlStatement inner in block.StatementList.Statements)
                        Run(inner, t);
                    break;
                case BeginTransactionStatement _:
                    m_tranCount++;
                    break;
                case CommitTransactionStatement _:
                    if (m_tranCount == 0)
                        throw new SqlError(3902, 16, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                    if (--m_tranCount == 0)
                        Drop(m_pendingDrops.ToArray());
                    break;
                case RollbackTransactionStatement _:
                    m_tranCount = 0;
                    m_pendingDrops.Clear();
                    break;
                case CreateTableStatement create:
                    m_tempTables.Add(create.SchemaObjectName.BaseIdentifier.Value);
                    break;
                case BackupDatabaseStatement backup:
                    Backup(backup);
                    break;
                case DropObjectsStatement drop:
                    foreach (SchemaObjectName name in drop.Objects)
                    {
                        DbObject o = m_db.Find(name);
                        if (o == null || m_pendingDrops.Contains(o))
                            throw new SqlError(3701, 11, "Cannot drop the object '" + name.BaseIdentifier.Value + "', because it does not exist or you do not have permission.");
                        // A drop inside a transaction waits for the outermost COMMIT, so the
                        // object stays in the catalog until then, whereas SQL Server removes it at
                        // once for the session. A second drop of it in the same transaction still
                        // fails.
                        if (m_tranCount > 0)
                            m_pendingDrops.Add(o);
                        else
                            Drop(o);
                    }
                    break;
                // A schema drop takes effect at once even inside a transaction, and ROLLBACK does
                // not bring it back, unlike SQL Server.
                case DropSchemaStatement schema:
                    string schemaName = schema.Schema.BaseIdentifier.Value;
                    if (m_db.Objects.Any(o => string.Equals(o.Schema, schemaName, StringComparison.OrdinalIgnoreCase)))
                        throw new SqlError(3729, 16, "Cannot drop schema '" + schemaName + "' because it is being referenced by an object.");
                    m_db.Schemas.RemoveAll(s => string.Equals(s, schemaName, StringComparison.OrdinalIgnoreCase));
                    break;
            }
        }

        // Drops the objects with their columns and the triggers on them.
        void Drop(params DbObject[] objects)
        {
            m_pendingDrops.Clear();
            foreach (DbObject o in objects)
            {
                // A table is dropped even when another table's foreign key refers to it, where SQL
                // Server refuses the drop.
                m_db.Objects.RemoveAll(x => x == o || x.ParentId == o.Id);
                m_db.Columns.RemoveAll(c => c.ObjectId == o.Id);
            }
        }

        // The backup file holds the database's scripts; a relative path is in the server's backup folder.
        void Backup(BackupDatabaseStatement backup)
        {
            Database db = m_server.Find(backup.DatabaseName.Identifier.Value);
            StringLiteral device = backup.Devices.Count == 1 ? backup.Devices[0].PhysicalDevice as StringLiteral : null;
            if (db == null || device == null)
                throw new SqlError(3013, 16, "BACKUP DATABASE is terminating abnormally.");
            string path = device.Value.Replace('\\', Path.DirectorySeparatorChar);
            if (!Path.IsPathRooted(path))
                path = Path.Combine(m_server.BackupFolder ?? string.Empty, path);
            try
            {
                // The backup file is the database's script files joined with GO, not SQL Server's
                // backup format, so RESTORE cannot read it.
                File.WriteAllText(path, string.Join("GO" + Environment.NewLine, db.Scripts.Select(File.ReadAllText)));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                throw new SqlError(3201, 16, "Cannot open backup device '" + path + "'. " + e.Message);
            }
        }

        bool Test(BooleanExpression e)
        {
            switch (e)
            {
                case BooleanParenthesisExpression p:
                    return Test(p.Expression);
                case BooleanBinaryExpression b:
                    return b.BinaryExpressionType == BooleanBinaryExpressionType.Or ? Test(b.FirstExpression) || Test(b.SecondExpression) : Test(b.FirstExpression) && Test(b.SecondExpression);
                case BooleanComparisonExpression c:
                    int x = Value(c.FirstExpression), y = Value(c.SecondExpression);
                    switch (c.ComparisonType)
                    {
                        case BooleanComparisonType.Equals: return x == y;
                        case BooleanComparisonType.GreaterThan: return x > y;
                        case BooleanComparisonType.LessThan: return x < y;
                        case BooleanComparisonType.NotEqualToBrackets:
                        case BooleanComparisonType.NotEqualToExclamation: return x != y;
                    }
                    break;
                case ExistsPredicate exists:
                    // The drop script asks whether its temp table exists: OBJECT_ID('tempdb..#name').
                    LiteralFinder finder = new LiteralFinder();
                    exists.Accept(finder);
                    string temp = finder.Values.FirstOrDefault(v => v.StartsWith("tempdb..#", StringComparison.OrdinalIgnoreCase));
                    if (temp != null)
                        return m_tempTables.Contains(temp.Substring(8));
                    break;
            }
            throw new SqlError(102, 15, "Unsupported condition in the stand-in.");
        }

        // @@ERROR is 0: an error ends the client's script, so a later batch never sees one.
        int Value(ScalarExpression e)
        {
            GlobalVariableExpression g = e as GlobalVariableExpression;
            if (g != null && string.Equals(g.Name, "@@TRANCOUNT", StringComparison.OrdinalIgnoreCase))
                return m_tranCount;
            if (g != null && string.Equals(g.Name, "@@ERROR", StringComparison.OrdinalIgnoreCase))
                return 0;
            if (e is IntegerLiteral)
                return int.Parse(((IntegerLiteral)e).Value);
            throw new SqlError(102, 15, "Unsupported expression in the stand-in.");
        }

        class LiteralFinder : TSqlFragmentVisitor
        {
            public List<string> Values = new List<string>();
            public override void Visit(StringLiteral node) { Values.Add(node.Value); }
        }
    }
}
