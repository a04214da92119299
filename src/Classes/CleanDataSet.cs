/*
 * Builds an ADO.NET DataSet of five typed tables, creating their columns from name/type pairs in a
 * fixed order, so a row's cell positions follow that order. MainObjects is linked to
 * MainObjectsColumns, and Parents to ParentsColumns, by relations on matching key values;
 * Childrens has no relation. Parents and Childrens share one column layout, and the two
 * column-level tables share another, but each table gets its own DataColumn objects. The
 * constructor must add every table to Tables before it adds the relations.
 */
using System;
using System.Data;

namespace SelsaRen.Clean.Classes
{
    /// <summary>
    /// The data behind the analysed project's grids: the objects (MainObjects, in the cell order of
    /// SqlObject.GetDataRow, plus Location) with their used columns, and the parents (with their
    /// columns) and children of the current object (in the cell order of Reference.GetDataRow).
    /// Rows are related by object name, full owner and type number.
    /// </summary>
    public class CleanDataSet : DataSet
    {
        /// <summary>
        /// Name/type pairs for Parents and Childrens, read two at a time by AddColumns. Here
        /// TypeNum comes before OwnerFull, unlike the column-level layout, so code that fills rows
        /// by position must follow each array's own order.
        /// </summary>
        private static readonly object[] s_referenceColumns =
        {
            "Name", typeof(string), "Owner", typeof(string), "Type", typeof(string), "Location", typeof(string),
            "TypeNum", typeof(int), "OwnerFull", typeof(string)
        };

        /// <summary>
        /// Pairs shared by MainObjectsColumns and ParentsColumns. The relations key on Name,
        /// OwnerFull and TypeNum (plus Location for parents), so these names must match the ones in
        /// the parent tables.
        /// </summary>
        private static readonly object[] s_columnLevelColumns =
        {
            "Name", typeof(string), "Owner", typeof(string), "Type", typeof(string), "Location", typeof(string),
            "Column", typeof(string), "DepType", typeof(string), "OwnerFull", typeof(string), "TypeNum", typeof(int)
        };

        public CleanDataSet()
        {
            DataSetName = "CleanDataSet";
            MainObjects = new MainObjectsDataTable();
            MainObjectsColumns = new MainObjectsColumnsDataTable();
            Parents = new ReferencesDataTable("Parents");
            ParentsColumns = new ParentsColumnsDataTable();
            Childrens = new ReferencesDataTable("Childrens");
            // The tables must belong to this DataSet before Relations.Add, which rejects a
            // relation between tables that are not in it. Table names must also differ, or
            // Tables.Add throws DuplicateNameException.
            Tables.Add(MainObjects);
            Tables.Add(MainObjectsColumns);
            Tables.Add(Parents);
            Tables.Add(ParentsColumns);
            Tables.Add(Childrens);

            // createConstraints is false, so MainObjects gets no unique key and MainObjectsColumns
            // no foreign key. Duplicate objects and column rows with no matching object are both
            // accepted, and GetChildRows returns every row whose three key values match.
            Relations.Add(new DataRelation("Main_MainColumns",
                Keys(MainObjects, "Name", "OwnerFull", "TypeNum"), Keys(MainObjectsColumns, "Name", "OwnerFull", "TypeNum"), false));
            // Parents rows are matched on Location as well. A parent with the same name, owner and
            // type found in two locations therefore keeps its own column rows.
            Relations.Add(new DataRelation("Parent_ParentsColumns",
                Keys(Parents, "Name", "OwnerFull", "TypeNum", "Location"), Keys(ParentsColumns, "Name", "OwnerFull", "TypeNum", "Location"), false));
        }

        public MainObjectsDataTable MainObjects { get; private set; }
        public MainObjectsColumnsDataTable MainObjectsColumns { get; private set; }
        public ReferencesDataTable Parents { get; private set; }
        public ParentsColumnsDataTable ParentsColumns { get; private set; }
        public ReferencesDataTable Childrens { get; private set; }

        /// <summary>
        /// Looks up the columns in the order given, because a relation pairs parent and child keys
        /// by position. A name missing from the table leaves a null entry, which the DataRelation
        /// constructor rejects.
        /// </summary>
        private static DataColumn[] Keys(DataTable table, params string[] names)
        {
            DataColumn[] columns = new DataColumn[names.Length];
            for (int i = 0; i < names.Length; i++)
                columns[i] = table.Columns[names[i]];
            return columns;
        }

        /// <summary>
        /// Even indexes hold names and odd ones hold types. An array of odd length ends in a name
        /// with no type, and reading that type throws IndexOutOfRangeException.
        /// </summary>
        private static void AddColumns(DataTable table, object[] nameTypePairs)
        {
            for (int i = 0; i < nameTypePairs.Length; i += 2)
                table.Columns.Add((string)nameTypePairs[i], (Type)nameTypePairs[i + 1]);
        }

        public class MainObjectsDataTable : TypedTableBase<MainObjectsRow>
        {
            public MainObjectsDataTable()
            {
                TableName = "MainObjects";
                // Twenty columns. Each of the six string columns from "DB Refs" to "Parents" has
                // an int column with the same name plus "1".
                AddColumns(this, new object[]
                {
                    "Checked", typeof(bool), "Name", typeof(string), "Owner", typeof(string), "Type", typeof(string),
                    "UnReferenced", typeof(bool), "DB Refs", typeof(string), "File Refs", typeof(string),
                    "External Refs", typeof(string), "Total Refs", typeof(string), "Children", typeof(string),
                    "Parents", typeof(string), "TypeNum", typeof(int), "DB Refs1", typeof(int), "File Refs1", typeof(int),
                    "External Refs1", typeof(int), "Total Refs1", typeof(int), "Children1", typeof(int),
                    "Parents1", typeof(int), "OwnerFull", typeof(string), "Location", typeof(string)
                });
            }

            protected override Type GetRowType()
            {
                return typeof(MainObjectsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MainObjectsRow(builder);
            }
        }

        public class MainObjectsRow : DataRow
        {
            internal MainObjectsRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// No default value is set. On a row whose Checked cell was never filled, the cell
            /// holds DBNull and the cast throws InvalidCastException; the same holds for every
            /// typed getter in this class.
            /// </summary>
            public bool Checked
            {
                get { return (bool)this["Checked"]; }
                set { this["Checked"] = value; }
            }
        }

        public class MainObjectsColumnsDataTable : TypedTableBase<MainObjectsColumnsRow>
        {
            public MainObjectsColumnsDataTable()
            {
                TableName = "MainObjectsColumns";
                AddColumns(this, s_columnLevelColumns);
            }

            /// <summary>
            /// The cast works only because NewRowFromBuilder is overridden to build
            /// MainObjectsColumnsRow. The new row is detached and its cells stay DBNull until set,
            /// so it still has to be added to Rows.
            /// </summary>
            public MainObjectsColumnsRow NewMainObjectsColumnsRow()
            {
                return (MainObjectsColumnsRow)NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(MainObjectsColumnsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MainObjectsColumnsRow(builder);
            }
        }

        public class MainObjectsColumnsRow : DataRow
        {
            internal MainObjectsColumnsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Name
            {
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }

            public string Owner
            {
                get { return (string)this["Owner"]; }
                set { this["Owner"] = value; }
            }

            public string Type
            {
                get { return (string)this["Type"]; }
                set { this["Type"] = value; }
            }

            public string Location
            {
                get { return (string)this["Location"]; }
                set { this["Location"] = value; }
            }

            public string Column
            {
                get { return (string)this["Column"]; }
                set { this["Column"] = value; }
            }

            public string DepType
            {
                get { return (string)this["DepType"]; }
                set { this["DepType"] = value; }
            }

            public string OwnerFull
            {
                get { return (string)this["OwnerFull"]; }
                set { this["OwnerFull"] = value; }
            }

            public int TypeNum
            {
                get { return (int)this["TypeNum"]; }
                set { this["TypeNum"] = value; }
            }
        }

        /// <summary>
        /// Parents or children of the current object.
        /// </summary>
        public class ReferencesDataTable : TypedTableBase<DataRow>
        {
            /// <summary>
            /// Row creation is not overridden, so rows are plain DataRow objects read by column
            /// name or index.
            /// </summary>
            public ReferencesDataTable()
            {
                AddColumns(this, s_referenceColumns);
            }

            /// <summary>
            /// Gives each instance the name that the DataSet and its relations use; the public
            /// constructor leaves the name unset.
            /// </summary>
            internal ReferencesDataTable(string name) : this()
            {
                TableName = name;
            }
        }

        public class ParentsColumnsDataTable : TypedTableBase<ParentsColumnsRow>
        {
            public ParentsColumnsDataTable()
            {
                TableName = "ParentsColumns";
                AddColumns(this, s_columnLevelColumns);
            }

            protected override Type GetRowType()
            {
                return typeof(ParentsColumnsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ParentsColumnsRow(builder);
            }
        }

        public class ParentsColumnsRow : DataRow
        {
            internal ParentsColumnsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Column
            {
                get { return (string)this["Column"]; }
            }
        }
    }
}
