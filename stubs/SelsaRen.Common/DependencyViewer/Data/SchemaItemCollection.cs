// Stand-in for the maker's dependency viewer data: the objects of one dependency graph.
using System;
using System.Collections;

namespace SelsaRen.Common.DependencyViewer
{
    public class SchemaItemCollection : CollectionBase
    {
        public SchemaItemCollection(string server, string database)
        {
            Server = server ?? string.Empty;
            Database = database ?? string.Empty;
        }

        public string Server { get; set; }
        public string Database { get; set; }

        public void Add(SchemaItem item)
        {
            List.Add(item);
        }

        public void Remove(SchemaItem item)
        {
            List.Remove(item);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((SchemaItem)value).Owner = this;
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((SchemaItem)value).Owner = null;
        }

        protected override void OnClear()
        {
            foreach (SchemaItem item in InnerList)
                item.Owner = null;
        }

        public SchemaItem this[string key]
        {
            get
            {
                foreach (SchemaItem item in InnerList)
                {
                    if (String.Compare(item.Key, key, StringComparison.OrdinalIgnoreCase) == 0)
                        return item;
                }
                return null;
            }
        }

        // Looks an object up by its four name parts; an empty schema and "*" both mean "no schema".
        public SchemaItem this[string server, string database, string schema, string name]
        {
            get
            {
                foreach (SchemaItem item in InnerList)
                {
                    if (Same(item.Server, server) && Same(item.Database, database) &&
                        Same(NoStar(item.Schema), NoStar(schema)) && Same(item.Object, name))
                        return item;
                }
                return null;
            }
        }

        static string NoStar(string schema)
        {
            return schema == "*" ? string.Empty : schema;
        }

        static bool Same(string a, string b)
        {
            return String.Compare(a ?? string.Empty, b ?? string.Empty, StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
