// Stand-in for the maker's dependency viewer data: one object of the dependency graph.
using SelsaRen.Common.Dependency;

namespace SelsaRen.Common.DependencyViewer
{
    public class SchemaItem
    {
        readonly DependencyItemCollection m_parents = new DependencyItemCollection();
        readonly DependencyItemCollection m_children = new DependencyItemCollection();
        internal SchemaItemCollection Owner;

        public SchemaItem(string server, string database, string schema, string name, ItemClass cls, string description, bool isSystem, int id)
        {
            Server = server ?? string.Empty;
            Database = database ?? string.Empty;
            Schema = schema ?? string.Empty;
            Object = name ?? string.Empty;
            ObjectType = ParserCodes.GetCode(cls);
            System = isSystem;
            Visible = true;
        }

        public string Server { get; set; }
        public string Database { get; set; }
        public string Schema { get; set; }
        public string Object { get; set; }
        public string ObjectType { get; set; }
        public bool System { get; set; }
        public bool Visible { get; set; }

        // "server.database.schema.object", the key the viewer and the callers build.
        public string Key
        {
            get { return Server + "." + Database + "." + Schema + "." + Object; }
        }

        // True while the item belongs to a collection (items removed by filtering are not shown).
        public bool Actual
        {
            get { return Owner != null; }
        }

        public DependencyItemCollection Parents
        {
            get { return m_parents; }
        }

        public DependencyItemCollection Children
        {
            get { return m_children; }
        }

        public override string ToString()
        {
            return Key;
        }
    }
}
