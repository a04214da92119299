// Stand-in for the maker's dependency viewer data: builds the dependency graph from parsed objects.
using System.Collections.Generic;
using SelsaRen.Common.Dependency;

namespace SelsaRen.Common.DependencyViewer
{
    public static class SqlLoader
    {
        public static SchemaItemCollection LoadDependencies(string server, string database, string connectionString, ServerParser parser, bool includeExternal)
        {
            return LoadDependencies(server, database, connectionString, parser.GetAllParsedObjects(), includeExternal);
        }

        // One item per parsed object and per object referenced; "X references Y" makes Y a parent of X and X a child of Y.
        // Items of other databases or servers are kept only when includeExternal is set.
        public static SchemaItemCollection LoadDependencies(string server, string database, string connectionString, List<ParsedObject> objects, bool includeExternal)
        {
            SchemaItemCollection coll = new SchemaItemCollection(server, database);
            if (objects == null)
                return coll;

            Dictionary<ParsedObject, SchemaItem> items = new Dictionary<ParsedObject, SchemaItem>();
            foreach (ParsedObject po in objects)
            {
                if (!includeExternal && !Local(coll, server, po.DatabaseName))
                    continue;
                items[po] = new SchemaItem(server, po.DatabaseName, po.SchemaName, po.ObjectName, po.ObjectType, string.Empty, po.IsSystem, po.Id);
                coll.Add(items[po]);
            }

            foreach (ParsedObject po in objects)
            {
                SchemaItem item;
                if (!items.TryGetValue(po, out item))
                    continue;
                for (int i = 0; i < po.Dependencies.Count; i++)
                {
                    var dep = po.Dependencies[i];
                    string depServer = dep.ServerName.Length == 0 ? server : dep.ServerName;
                    string depDatabase = dep.DatabaseName.Length == 0 ? po.DatabaseName : dep.DatabaseName;
                    if (!includeExternal && !Local(coll, depServer, depDatabase))
                        continue;
                    SchemaItem parent = coll[depServer, depDatabase, dep.SchemaName, dep.ObjectName];
                    if (parent == null)
                    {
                        parent = new SchemaItem(depServer, depDatabase, dep.SchemaName, dep.ObjectName, dep.ObjectType, "Other Database Object", false, 0);
                        coll.Add(parent);
                    }
                    if (parent == item)
                        continue;
                    item.Parents.Add(new DependencyItem(parent, dep.DependencyType));
                    parent.Children.Add(new DependencyItem(item, dep.DependencyType));
                }
            }
            return coll;
        }

        static bool Local(SchemaItemCollection coll, string server, string database)
        {
            return string.Equals(server, coll.Server, System.StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(database, coll.Database, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
