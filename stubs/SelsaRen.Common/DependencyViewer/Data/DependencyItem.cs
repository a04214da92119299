// Stand-in for the maker's dependency viewer data: one edge of the dependency graph and a list of them.
using System.Collections;
using SelsaRen.Common.Dependency;

namespace SelsaRen.Common.DependencyViewer
{
    public class DependencyItem
    {
        public DependencyItem(SchemaItem item, DependencyType type)
        {
            SchemaItem = item;
            DependencyType = type;
        }

        public SchemaItem SchemaItem { get; private set; }
        public DependencyType DependencyType { get; private set; }
    }

    public class DependencyItemCollection : CollectionBase
    {
        public void Add(DependencyItem item)
        {
            List.Add(item);
        }
    }
}
