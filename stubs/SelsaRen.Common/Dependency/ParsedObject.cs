// Stand-in for the maker's T-SQL dependency parser library: parsed objects and what they reference.
using System;
using System.Collections.Generic;
using SelsaRen.Common.Dependency.Analyzer;

namespace SelsaRen.Common.Dependency
{
    public class ParsedObject
    {
        readonly DependencyArray m_dependencies = new DependencyArray();

        internal ParsedObject(string database, string schema, string name, ItemClass type, int id, bool isSystem)
        {
            IsSystem = isSystem;
            DatabaseName = database;
            SchemaName = schema;
            ObjectName = name;
            ObjectType = type;
            Id = id;
        }

        public string DatabaseName { get; private set; }
        public string SchemaName { get; set; }
        public string ObjectName { get; private set; }
        public ItemClass ObjectType { get; private set; }
        internal int Id { get; private set; }
        internal bool IsSystem { get; private set; }

        // What this object references ("X depends on Y": Y is in X's dependencies).
        public DependencyArray Dependencies
        {
            get { return m_dependencies; }
        }
    }

    public class DependencyArray
    {
        readonly List<Dependency> m_items = new List<Dependency>();

        public int Count
        {
            get { return m_items.Count; }
        }

        public Dependency this[int index]
        {
            get { return m_items[index]; }
        }

        // Adds the dependency, or merges its kind and columns into an equal one already held; returns the one held.
        internal Dependency Merge(Dependency dep)
        {
            foreach (Dependency d in m_items)
            {
                // A trigger's schema dependency on its table stays apart from what its body does with the table.
                if (d.ObjectType == dep.ObjectType &&
                    (d.DependencyType == DependencyType.Schema) == (dep.DependencyType == DependencyType.Schema) &&
                    string.Equals(d.ServerName, dep.ServerName, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(d.DatabaseName, dep.DatabaseName, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(d.SchemaName, dep.SchemaName, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(d.ObjectName, dep.ObjectName, StringComparison.OrdinalIgnoreCase))
                {
                    d.DependencyType |= dep.DependencyType;
                    if (dep.Columns != null)
                    {
                        if (d.Columns == null)
                            d.Columns = new ColumnDependencyList();
                        foreach (ColumnDependency c in dep.Columns)
                            if (!d.Columns.Exists(x => string.Equals(x.Name, c.Name, StringComparison.OrdinalIgnoreCase)))
                                d.Columns.Add(c);
                    }
                    return d;
                }
            }
            m_items.Add(dep);
            return dep;
        }
    }

    public class Dependency
    {
        internal Dependency(string server, string database, string schema, string name, ItemClass type, DependencyType dependencyType)
        {
            ServerName = server ?? string.Empty;
            DatabaseName = database ?? string.Empty;
            SchemaName = schema ?? string.Empty;
            ObjectName = name;
            ObjectType = type;
            DependencyType = dependencyType;
        }

        public string ServerName { get; private set; }
        public string DatabaseName { get; private set; }
        public string SchemaName { get; set; }
        public string ObjectName { get; private set; }
        public ItemClass ObjectType { get; private set; }
        public DependencyType DependencyType { get; internal set; }

        // Columns of a table or view that are referenced; null when none.
        public ColumnDependencyList Columns { get; internal set; }
    }

    public class ParsingException : Exception
    {
        public ParsingException(string message, string script) : base(message)
        {
            Script = script;
        }

        // The T-SQL text that did not parse.
        public string Script { get; private set; }
    }

    public class InvalidOperationException : System.InvalidOperationException
    {
        public InvalidOperationException(string format, params object[] args)
            : base(string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args))
        {
        }
    }
}

namespace SelsaRen.Common.Dependency.Analyzer
{
    public class ColumnDependency
    {
        internal ColumnDependency(string name, ColumnDependencyType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; private set; }
        public ColumnDependencyType Type { get; private set; }
    }

    public class ColumnDependencyList : List<ColumnDependency>
    {
    }
}
