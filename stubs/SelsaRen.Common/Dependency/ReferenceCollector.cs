// Stand-in for the maker's T-SQL dependency parser library: collects the names a module's T-SQL refers to (ScriptDom visitor).
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SelsaRen.Common.Dependency
{
    enum RefKind { Table, Procedure, Function, Type }

    class RawReference
    {
        public string Server, Database, Schema, Name;
        public RefKind Kind;
        public DependencyType Type;
        public string Alias;
    }

    class ColumnReference
    {
        public string Qualifier, Column;
    }

    // A SELECT * (Qualifier null: all tables of the FROM clause) or SELECT q.*.
    class StarReference
    {
        public string Qualifier;
        public List<string> Tables = new List<string>();
    }

    class ReferenceCollector : TSqlFragmentVisitor
    {
        public readonly List<RawReference> References = new List<RawReference>();
        public readonly List<ColumnReference> Columns = new List<ColumnReference>();
        public readonly List<StarReference> Stars = new List<StarReference>();
        public readonly HashSet<string> Ctes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<TableReference, DependencyType> m_targets = new Dictionary<TableReference, DependencyType>();

        static string Value(Identifier id)
        {
            return id == null ? string.Empty : id.Value;
        }

        void Add(SchemaObjectName name, RefKind kind, DependencyType type, Identifier alias)
        {
            if (name == null || name.BaseIdentifier == null)
                return;
            References.Add(new RawReference
            {
                Server = Value(name.ServerIdentifier),
                Database = Value(name.DatabaseIdentifier),
                Schema = Value(name.SchemaIdentifier),
                Name = Value(name.BaseIdentifier),
                Kind = kind,
                Type = type,
                Alias = alias == null ? null : alias.Value
            });
        }

        void Target(TableReference target, DependencyType type)
        {
            if (target != null)
                m_targets[target] = type;
        }

        public override void Visit(InsertSpecification node) { Target(node.Target, DependencyType.Insert); }
        public override void Visit(UpdateSpecification node) { Target(node.Target, DependencyType.Update); }
        public override void Visit(DeleteSpecification node) { Target(node.Target, DependencyType.Delete); }
        public override void Visit(MergeSpecification node) { Target(node.Target, DependencyType.Insert | DependencyType.Update | DependencyType.Delete); }

        public override void Visit(NamedTableReference node)
        {
            DependencyType type;
            if (!m_targets.TryGetValue(node, out type))
                type = DependencyType.Select;
            Add(node.SchemaObject, RefKind.Table, type, node.Alias);
        }

        public override void Visit(SchemaObjectFunctionTableReference node)
        {
            Add(node.SchemaObject, RefKind.Function, DependencyType.Select, node.Alias);
        }

        public override void Visit(ExecutableProcedureReference node)
        {
            if (node.ProcedureReference != null && node.ProcedureReference.ProcedureReference != null)
                Add(node.ProcedureReference.ProcedureReference.Name, RefKind.Procedure, DependencyType.Execute, null);
        }

        // Calls of user functions always carry a schema (dbo.fn(...)); built-in functions have no call target.
        public override void Visit(FunctionCall node)
        {
            MultiPartIdentifierCallTarget target = node.CallTarget as MultiPartIdentifierCallTarget;
            if (target == null || node.FunctionName == null)
                return;
            IList<Identifier> ids = target.MultiPartIdentifier.Identifiers;
            int n = ids.Count;
            References.Add(new RawReference
            {
                Server = n >= 3 ? ids[n - 3].Value : string.Empty,
                Database = n >= 2 ? ids[n - 2].Value : string.Empty,
                Schema = ids[n - 1].Value,
                Name = node.FunctionName.Value,
                Kind = RefKind.Function,
                Type = DependencyType.Execute
            });
        }

        public override void Visit(UserDataTypeReference node)
        {
            Add(node.Name, RefKind.Type, DependencyType.UserDataType, null);
        }

        public override void Visit(CommonTableExpression node)
        {
            if (node.ExpressionName != null)
                Ctes.Add(node.ExpressionName.Value);
        }

        public override void Visit(ColumnReferenceExpression node)
        {
            if (node.ColumnType != ColumnType.Regular || node.MultiPartIdentifier == null)
                return;
            IList<Identifier> ids = node.MultiPartIdentifier.Identifiers;
            int n = ids.Count;
            Columns.Add(new ColumnReference { Column = ids[n - 1].Value, Qualifier = n >= 2 ? ids[n - 2].Value : null });
        }

        public override void Visit(QuerySpecification node)
        {
            foreach (SelectElement element in node.SelectElements)
            {
                SelectStarExpression star = element as SelectStarExpression;
                if (star == null)
                    continue;
                StarReference s = new StarReference();
                if (star.Qualifier != null && star.Qualifier.Identifiers.Count > 0)
                    s.Qualifier = star.Qualifier.Identifiers[star.Qualifier.Identifiers.Count - 1].Value;
                else if (node.FromClause != null)
                    foreach (TableReference t in node.FromClause.TableReferences)
                        TablesOf(t, s.Tables);
                Stars.Add(s);
            }
        }

        // Alias (or name) of every table of a FROM clause.
        static void TablesOf(TableReference t, List<string> names)
        {
            NamedTableReference named = t as NamedTableReference;
            if (named != null)
            {
                names.Add(named.Alias != null ? named.Alias.Value : Value(named.SchemaObject.BaseIdentifier));
                return;
            }
            JoinTableReference join = t as JoinTableReference;
            if (join != null)
            {
                TablesOf(join.FirstTableReference, names);
                TablesOf(join.SecondTableReference, names);
                return;
            }
            JoinParenthesisTableReference paren = t as JoinParenthesisTableReference;
            if (paren != null)
                TablesOf(paren.Join, names);
        }
    }
}
