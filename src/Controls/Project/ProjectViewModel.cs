/*
 * Builds and keeps the data shown by the project view. FillMainObjects copies each object of a
 * ticked type that passes both the all-objects condition and its type's own condition into
 * MainObjects and MainObjectsColumns, and records in m_mainRows which SqlObject each main row came
 * from. Selecting a row or an object goes through SetCurrentObject, which refills the Parents,
 * ParentsColumns and Childrens tables, builds new dependency trees and raises the caption and tree
 * notifications. Filter changes refill the grid at once, or once at the end when batched by
 * SuspendWiring and ResumeWiring; filters can also be saved to and loaded from XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ConditionOperator = Janus.Windows.GridEX.ConditionOperator;
using LogicalOperator = Janus.Data.LogicalOperator;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Common.UI;

namespace SelsaRen.Clean.Controls.Project
{
    /// <summary>
    /// The model behind the analysed project's view: the grid data of the objects that pass the
    /// object filter, the parents, children and dependency trees of the current object, and the
    /// script windows.
    /// </summary>
    public class ProjectViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Caps the recursion of AddTreeNodes: depth starts at 0 on the group node, so object nodes
        /// appear on at most 20 levels below it.
        /// </summary>
        private const int MAX_TREE_DEPTH = 20;
        /// <summary>
        /// Root element name that SaveObjectFilter writes and OpenObjectFilter requires.
        /// </summary>
        private const string FILTER_ROOT_XML = "ObjectFilter";

        /// <summary>
        /// Rebuilt together with the MainObjects table by FillMainObjects, so rows from an earlier
        /// fill no longer resolve through it.
        /// </summary>
        private readonly Dictionary<DataRow, SqlObject> m_mainRows = new Dictionary<DataRow, SqlObject>();
        private DataRow m_mainCurrentRow;
        private SqlObject m_currentObject;
        private CleanDataSet.MainObjectsColumnsRow m_currentColumnRow;
        /// <summary>
        /// Nesting count of SuspendWiring calls; while above zero, filter changes only set
        /// m_refreshPending.
        /// </summary>
        private int m_suspendCount;
        private bool m_refreshPending;

        public ProjectViewModel(CleanProject project)
        {
            Project = project;
            CleandDataset = new CleanDataSet();
            // The group nodes exist before any selection, so the tree properties are never null.
            ChildrenDependencies = NewGroupNode("Child", Png16.CHILDREN);
            ParentDepndencies = NewGroupNode("Parent", Png16.PARENTS);
            FillMainObjects();

            // Ticking a type or editing a condition in the object filter refills the grid.
            Project.FilterContainer.AllObjectsFilter.PropertyChanged += filter_PropertyChanged;
            foreach (FilterOptions options in Project.FilterContainer.Options)
                options.PropertyChanged += filter_PropertyChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        // The panel captions are bound to these properties; Mono's data binding follows only the
        // <Property>Changed events, and subscribes to them by name (no line here does).
        public event EventHandler ChildrenPanelCaptionChanged;
        public event EventHandler ParentPanelCaptionChanged;
        public event EventHandler DependenciesPanelCaptionChanged;

        #region Properties

        public CleanProject Project { get; private set; }

        public CleanDataSet CleandDataset { get; private set; }

        /// <summary>
        /// The selected row of the main grid (an object or one of its columns).
        /// </summary>
        public DataRow MainCurrentRow
        {
            get { return m_mainCurrentRow; }
            set
            {
                // Assigning the same row again does nothing, so the references and trees are not
                // rebuilt.
                if (value == m_mainCurrentRow)
                    return;
                m_mainCurrentRow = value;
                // A null row, or one outside the analysed database, gives a null current object,
                // which empties the reference tables and trees.
                SetCurrentObject(GetSqlObject(value));
                OnPropertyChanged("MainCurrentRow");
            }
        }

        /// <summary>
        /// The current object; setting an object selects its row when the grid shows it.
        /// </summary>
        public SqlObject MainCurrentSqlObject
        {
            get { return m_currentObject; }
            set
            {
                // Null is ignored here, and so is an object whose row the filter hides, so an
                // object set this way always has a grid row.
                if (value == null || value == m_currentObject)
                    return;
                DataRow row = FindMainRow(value);
                if (row == null)
                    return;
                m_mainCurrentRow = row;
                SetCurrentObject(value);
                OnPropertyChanged("MainCurrentSqlObject");
            }
        }

        public CleanDataSet.MainObjectsColumnsRow CurrentColumnRow
        {
            get { return m_currentColumnRow; }
            set
            {
                m_currentColumnRow = value;
                OnPropertyChanged("CurrentColumnRow");
            }
        }

        /// <summary>
        /// Objects that use the current object, and further down the objects that use those.
        /// </summary>
        public TreeNode ChildrenDependencies { get; private set; }

        /// <summary>
        /// Objects the current object uses, and further up the objects those use.
        /// </summary>
        public TreeNode ParentDepndencies { get; private set; }

        public string ChildrenPanelCaption
        {
            // The count is of the rows FillReferences last added, after duplicates were dropped.
            get { return Caption("Children", CleandDataset.Childrens.Rows.Count); }
        }

        public string ParentPanelCaption
        {
            get { return Caption("Parents", CleandDataset.Parents.Rows.Count); }
        }

        public string DependenciesPanelCaption
        {
            get { return m_currentObject == null ? "Dependencies" : "Dependencies of " + m_currentObject.DotedString(); }
        }

        /// <summary>
        /// "server.database" of the analysed database, as the Location cell of its objects shows it.
        /// </summary>
        private string LocalLocation
        {
            get { return Project.DatabaseInfo.RealServerName + "." + Project.DatabaseInfo.DatabaseName; }
        }

        #endregion

        #region Objects of the grids

        /// <summary>
        /// The object of a row of any of the grids, when it is in the analysed database; else null.
        /// </summary>
        public SqlObject GetSqlObject(DataRow row)
        {
            if (row == null)
                return null;
            SqlObject obj;
            // Main grid rows resolve straight from the map, without a lookup.
            if (m_mainRows.TryGetValue(row, out obj))
                return obj;
            // Rows of a table without a TypeNum column cannot name an object.
            if (!row.Table.Columns.Contains("TypeNum"))
                return null;
            // An empty Location counts as the analysed database; any other value that differs from
            // LocalLocation means another database, which GetSqlObjectExternalDatabase handles
            // instead.
            string location = Cell(row, "Location");
            if (location.Length > 0 && location != LocalLocation)
                return null;
            // An empty location is passed, as for objects of the analysed database.
            return Project.DatabaseInfo.GetSqlObject((SqlObjectType)Convert.ToInt32(row["TypeNum"], CultureInfo.InvariantCulture),
                Cell(row, "OwnerFull"), Cell(row, "Name"), string.Empty);
        }

        /// <summary>
        /// The object of a parents or children row that lives in another database.
        /// </summary>
        public SqlObject GetSqlObjectExternalDatabase(DataRow row)
        {
            if (row == null || !row.Table.Columns.Contains("TypeNum"))
                return null;
            // The row's own Location is passed, so the lookup targets the database it names.
            return Project.DatabaseInfo.GetSqlObject((SqlObjectType)Convert.ToInt32(row["TypeNum"], CultureInfo.InvariantCulture),
                Cell(row, "OwnerFull"), Cell(row, "Name"), Cell(row, "Location"));
        }

        public bool IsRowEqual(DataRow row, SqlObject obj)
        {
            // A null object never counts as equal, even for a row that resolves to null.
            return obj != null && GetSqlObject(row) == obj;
        }

        /// <summary>
        /// Copies the check boxes of the main grid to the objects.
        /// </summary>
        public void UpdateSqlObjects()
        {
            // The cast holds because FillMainObjects puts only MainObjects rows into the map.
            foreach (KeyValuePair<DataRow, SqlObject> pair in m_mainRows)
                pair.Value.Checked = ((CleanDataSet.MainObjectsRow)pair.Key).Checked;
        }

        /// <summary>
        /// The checked objects among those the grid shows, in grid data order.
        /// </summary>
        public List<SqlObject> GetCheckedSqlObjects()
        {
            List<SqlObject> list = new List<SqlObject>();
            foreach (CleanDataSet.MainObjectsRow row in CleandDataset.MainObjects)
            {
                // Indexing the map relies on every MainObjects row having an entry, which
                // FillMainObjects adds together with the row.
                if (row.Checked)
                    list.Add(m_mainRows[row]);
            }
            return list;
        }

        /// <summary>
        /// Linear scan comparing with ==; its cost grows with the number of shown objects.
        /// </summary>
        private DataRow FindMainRow(SqlObject obj)
        {
            foreach (KeyValuePair<DataRow, SqlObject> pair in m_mainRows)
            {
                if (pair.Value == obj)
                    return pair.Key;
            }
            return null;
        }

        private void FillMainObjects()
        {
            CleanDataSet.MainObjectsDataTable main = CleandDataset.MainObjects;
            CleanDataSet.MainObjectsColumnsDataTable columns = CleandDataset.MainObjectsColumns;
            FilterOptions allObjects = Project.FilterContainer.AllObjectsFilter;
            string local = LocalLocation;

            // Load mode turns off notifications, index upkeep and constraint checks until
            // EndLoadData, for the bulk refill.
            main.BeginLoadData();
            columns.BeginLoadData();
            columns.Clear();
            main.Clear();
            m_mainRows.Clear();
            foreach (KeyValuePair<SqlObjectType, SqlObjectCollection> pair in Project.ObjectCollections)
            {
                // A type with no options entry, or an unticked one, adds no rows whatever its
                // condition.
                FilterOptions typeFilter = Project.FilterContainer[pair.Key];
                if (typeFilter == null || !typeFilter.Checked)
                    continue;
                foreach (SqlObject obj in pair.Value)
                {
                    // Both conditions must pass: first the all-objects one, which applies to every
                    // type, then the type's own.
                    if (!Passes(obj, allObjects) || !Passes(obj, typeFilter))
                        continue;
                    DataRow row = main.Rows.Add(obj.GetDataRow());
                    // Each main row gets LocalLocation, which GetSqlObject then treats as the
                    // analysed database.
                    row["Location"] = local;
                    m_mainRows.Add(row, obj);
                    // Column rows go through Localize, so an empty Location among them also
                    // becomes the local one.
                    foreach (CleanDataSet.MainObjectsColumnsRow column in obj.GetDataRowColumnLevel())
                        columns.Rows.Add(Localize(column.ItemArray, local));
                }
            }
            columns.EndLoadData();
            main.EndLoadData();
        }

        private void RefreshMainObjects()
        {
            // Check marks are copied from the old rows to their objects before the table is
            // cleared, so ticks made in the grid are not lost with those rows.
            UpdateSqlObjects();
            FillMainObjects();
            // The old rows are gone, so the selection is dropped and the reference tables and
            // trees are emptied.
            m_mainCurrentRow = null;
            SetCurrentObject(null);
        }

        #endregion

        #region Current object

        private void SetCurrentObject(SqlObject obj)
        {
            m_currentObject = obj;
            // References are filled before the captions are raised, so the counts in the panel
            // captions are current.
            FillReferences(obj);

            // New root nodes are created each time instead of clearing the old ones, so a view
            // holding the previous tree keeps it until it reads the property again.
            ChildrenDependencies = NewGroupNode("Child", Png16.CHILDREN);
            ParentDepndencies = NewGroupNode("Parent", Png16.PARENTS);
            if (obj != null)
            {
                // Each tree gets its own visited set seeded with the current object, so that
                // object never appears under itself and any other object appears at most once per
                // tree.
                AddTreeNodes(ChildrenDependencies, obj, false, new HashSet<SqlObject> { obj }, 0);
                AddTreeNodes(ParentDepndencies, obj, true, new HashSet<SqlObject> { obj }, 0);
            }

            // Both notification styles are raised: PropertyChanged by name, then the per-property
            // Changed events.
            OnPropertyChanged("ChildrenPanelCaption");
            OnPropertyChanged("ParentPanelCaption");
            OnPropertyChanged("DependenciesPanelCaption");
            if (ChildrenPanelCaptionChanged != null)
                ChildrenPanelCaptionChanged(this, EventArgs.Empty);
            if (ParentPanelCaptionChanged != null)
                ParentPanelCaptionChanged(this, EventArgs.Empty);
            if (DependenciesPanelCaptionChanged != null)
                DependenciesPanelCaptionChanged(this, EventArgs.Empty);
            OnPropertyChanged("ChildrenDependencies");
            // The dependencies panel rebuilds its tree on this name.
            OnPropertyChanged("ParentDependencies");
        }

        /// <summary>
        /// Parents are the objects the current object references (with the columns it uses),
        /// children the objects and script files that reference it.
        /// </summary>
        private void FillReferences(SqlObject obj)
        {
            CleanDataSet ds = CleandDataset;
            // Cleared even when obj is null, so selecting nothing empties the panels.
            ds.ParentsColumns.Clear();
            ds.Parents.Clear();
            ds.Childrens.Clear();
            if (obj == null)
                return;

            string local = LocalLocation;
            // Keys of the localized cells, so the same reference listed twice yields one row; the
            // set is cleared and reused for the children.
            HashSet<string> added = new HashSet<string>();
            foreach (Reference reference in obj.RefsTo.DbRefs)
            {
                object[] cells = Localize(reference.GetDataRow(true), local);
                // A duplicate parent adds neither its row nor its column rows, so columns are
                // listed once per distinct parent row.
                if (!added.Add(RowKey(cells)))
                    continue;
                ds.Parents.Rows.Add(cells);
                foreach (object[] column in reference.GetDataRowColumnLevelWithType())
                    ds.ParentsColumns.Rows.Add(Localize(column, local));
            }

            added.Clear();
            // Database references come first, then script files, and both share one duplicate
            // check.
            List<Reference> children = new List<Reference>();
            foreach (Reference reference in obj.RefsFrom.DbRefs)
                children.Add(reference);
            foreach (Reference reference in obj.RefsFrom.Files)
                children.Add(reference);
            foreach (Reference reference in children)
            {
                object[] cells = Localize(reference.GetDataRow(true), local);
                if (added.Add(RowKey(cells)))
                    ds.Childrens.Rows.Add(cells);
            }
        }

        /// <summary>
        /// Recursive builder for both trees: parents picks RefsTo, otherwise RefsFrom. The added
        /// set is shared across the whole recursion, so whichever path reaches an object first
        /// claims it.
        /// </summary>
        private static void AddTreeNodes(TreeNode parent, SqlObject obj, bool parents, HashSet<SqlObject> added, int depth)
        {
            if (depth == MAX_TREE_DEPTH)
                return;

            // The direct references come first, so an object is shown at its nearest level.
            References references = parents ? obj.RefsTo : obj.RefsFrom;
            List<TreeNode> nodes = new List<TreeNode>();
            foreach (Reference reference in references.DbRefs)
            {
                SqlObject dbo = reference.Dbo;
                // References without a resolved object (Dbo null) are left out, as are objects
                // already in this tree.
                if (dbo == null || !added.Add(dbo))
                    continue;
                // Objects in another database get their location as a prefix.
                string text = reference.Location.Length > 0 ? reference.Location + "." + dbo.DotedString() : dbo.DotedString();
                TreeNode node = NewNode(text, Images.Instance.IndexOf(SqlObjectUtil.GetObjectTypeImage(dbo.SqlObjectType)));
                // The Tag holds the object, which the recursion below reads back.
                node.Tag = dbo;
                parent.Nodes.Add(node);
                nodes.Add(node);
            }
            foreach (TreeNode node in nodes)
                AddTreeNodes(node, (SqlObject)node.Tag, parents, added, depth + 1);

            // Script files appear only in the children tree, as leaf nodes after this level's
            // object nodes and their subtrees; past the depth cap they are not added either.
            if (!parents)
            {
                foreach (Reference reference in references.Files)
                    parent.Nodes.Add(NewNode(reference.Name, (int)Png16.TEXT_FILE));
            }
        }

        private static TreeNode NewGroupNode(string text, Png16 image)
        {
            return NewNode(text, (int)image);
        }

        private static TreeNode NewNode(string text, int imageIndex)
        {
            // The selected image uses the same index, so the icon does not change when the node is
            // selected.
            TreeNode node = new TreeNode(text);
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;
            return node;
        }

        private string Caption(string panel, int count)
        {
            // With no current object the caption is only the panel name, without a count.
            if (m_currentObject == null)
                return panel;
            return string.Format(CultureInfo.CurrentCulture, "{0} of {1} ({2})", panel, m_currentObject.DotedString(), count);
        }

        /// <summary>
        /// Objects of the analysed database get its "server.database" as Location (script files
        /// keep theirs empty).
        /// </summary>
        private static object[] Localize(object[] cells, string local)
        {
            // Arrays of six cells hold the type number at index 4, longer arrays at index 7;
            // Location is at index 3 in both. The array is changed in place and returned.
            int typeNum = Convert.ToInt32(cells[cells.Length == 6 ? 4 : 7], CultureInfo.InvariantCulture);
            // A null, empty or non-string Location is replaced, except on File rows.
            if (string.IsNullOrEmpty(cells[3] as string) && typeNum != (int)SqlObjectType.File)
                cells[3] = local;
            return cells;
        }

        private static string RowKey(object[] cells)
        {
            // Every cell as invariant text, joined with a control character, so rows that differ
            // in any cell get different keys; for example cells "a","b" and "ab","" do not
            // collide.
            return string.Join("\u0001", Array.ConvertAll(cells, c => Convert.ToString(c, CultureInfo.InvariantCulture)));
        }

        private static string Cell(DataRow row, string column)
        {
            // DBNull and null both come out as an empty string.
            return Convert.ToString(row[column], CultureInfo.InvariantCulture);
        }

        #endregion

        #region Script windows

        /// <summary>
        /// Shows the create script of a row's object; false when there is none to show.
        /// </summary>
        public bool ShowDdl(DataRow row, bool isParent)
        {
            return ShowDdl(GetSqlObject(row), isParent);
        }

        /// <summary>
        /// Shows the create script of an object, the uses of the current object marked (not in a
        /// parent's script, which the current object uses instead). False for an object without a
        /// script, such as the built-in users dbo and guest.
        /// </summary>
        public bool ShowDdl(SqlObject obj, bool isParent)
        {
            if (obj == null)
                return false;
            if (obj.SqlObjectType == SqlObjectType.User && (obj.Name == "dbo" || obj.Name == "guest"))
                return false;
            string text = obj.Text;
            if (string.IsNullOrEmpty(text))
                return false;

            // No marks for a parent's script, when nothing is selected, or for the current
            // object's own script.
            string[] marked = isParent || m_currentObject == null || obj == m_currentObject
                ? new string[0] : new[] { m_currentObject.Name };
            // The caption is the object's type text followed by its dotted name.
            ShowText(text, string.Empty, OpenEditor.EditorType.Internal, true, obj.ObjectTypeString + " " + obj.DotedString(), marked);
            return true;
        }

        /// <summary>
        /// Shows a script file of a children row (Name holds its path), the current object's name
        /// marked.
        /// </summary>
        public void ShowFile(DataRow row)
        {
            string path = Cell(row, "Name");
            string[] marked = m_currentObject == null ? new string[0] : new[] { m_currentObject.Name };
            // A path that does not exist opens an empty script instead of failing.
            ShowText(ReadFile(path), path, OpenEditor.EditorType.ScriptFile, true, path, marked);
        }

        /// <summary>
        /// Shows the script at path with every occurrence of the given names marked.
        /// </summary>
        public void ShowScriptShowerWithHighlight(string path, string[] objects, OpenEditor.EditorType editorType, bool readOnly, string caption)
        {
            ShowText(ReadFile(path), path, editorType, readOnly, caption, objects);
        }

        private void ShowText(string text, string path, OpenEditor.EditorType editorType, bool readOnly, string caption, string[] marked)
        {
            // Line ends as the script window shows them, so the marks fall on the names.
            text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            List<Point> marks = new List<Point>();
            foreach (string name in marked)
            {
                if (string.IsNullOrEmpty(name))
                    continue;
                // Case-insensitive, current-culture search for every occurrence, not only whole
                // words, so a name inside a longer identifier is marked too.
                int index = text.IndexOf(name, StringComparison.CurrentCultureIgnoreCase);
                while (index >= 0)
                {
                    // X is the start offset in the normalized text, Y the length of the match.
                    marks.Add(new Point(index, name.Length));
                    // The search resumes after the match, so overlapping occurrences are not
                    // marked twice.
                    index = text.IndexOf(name, index + name.Length, StringComparison.CurrentCultureIgnoreCase);
                }
            }
            // Marks of several names end up in one list ordered by start offset.
            marks.Sort((a, b) => a.X.CompareTo(b.X));

            // The text is handed over through this static property, so it must be set before the
            // editor opens.
            OpenEditor.ScriptText = text;
            OpenEditor.OpenApexEditor(Project.DatabaseInfo, path, readOnly, caption, editorType, false, false, marks.ToArray(), true);
        }

        private static string ReadFile(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        #endregion

        #region Object filter

        /// <summary>
        /// Stops refilling the grid on each filter change until ResumeWiring.
        /// </summary>
        public void SuspendWiring()
        {
            m_suspendCount++;
        }

        /// <summary>
        /// Refills the grid once if the filter changed while suspended.
        /// </summary>
        public void ResumeWiring()
        {
            // Extra ResumeWiring calls never push the count below zero.
            if (m_suspendCount > 0)
                m_suspendCount--;
            // Only the outermost resume refreshes, and only once, however many changes came in.
            if (m_suspendCount == 0 && m_refreshPending)
            {
                m_refreshPending = false;
                RefreshMainObjects();
            }
        }

        /// <summary>
        /// Saves the object filter (each type's check and condition) as XML.
        /// </summary>
        public void SaveObjectFilter(string file)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(FILTER_ROOT_XML);
            doc.AppendChild(root);
            // The all-objects filter goes first; OpenObjectFilter maps the type Unknown back to
            // it.
            WriteFilter(root, Project.FilterContainer.AllObjectsFilter);
            foreach (FilterOptions options in Project.FilterContainer.Options)
                WriteFilter(root, options);
            doc.Save(file);
        }

        /// <summary>
        /// Takes the object filter from a file written by SaveObjectFilter.
        /// </summary>
        public void OpenObjectFilter(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // The root is checked before any filter is touched, so a wrong file changes nothing.
            if (doc.DocumentElement == null || doc.DocumentElement.Name != FILTER_ROOT_XML)
                throw new FormatException(string.Format(CultureInfo.CurrentCulture, "'{0}' is not an object filter file.", file));

            // Changes are batched: each NotifyUpdate only marks a refresh as pending, and the
            // finally block refills the grid once, even when a later entry throws, keeping the
            // filters already applied.
            SuspendWiring();
            try
            {
                foreach (XmlElement element in doc.DocumentElement.SelectNodes("Filter"))
                {
                    // Enum.Parse throws on a type name it does not know, which stops the load
                    // there.
                    SqlObjectType type = (SqlObjectType)Enum.Parse(typeof(SqlObjectType), element.GetAttribute("Type"));
                    FilterOptions options = type == SqlObjectType.Unknown
                        ? Project.FilterContainer.AllObjectsFilter : Project.FilterContainer[type];
                    // Types the project has no options for are skipped.
                    if (options == null)
                        continue;
                    // Any value but exactly "False", including a missing attribute, counts as
                    // true.
                    options.Checked = element.GetAttribute("Checked") != bool.FalseString;
                    options.IncludeFilter = element.GetAttribute("IncludeFilter") != bool.FalseString;
                    XmlElement condition = element["Condition"];
                    // A missing Condition element clears the condition.
                    options.FilterCondition = condition == null ? null : ReadCondition(condition);
                    options.NotifyUpdate();
                }
            }
            finally
            {
                ResumeWiring();
            }
        }

        private void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // While suspended, a change only records that a refresh is owed.
            if (m_suspendCount > 0)
            {
                m_refreshPending = true;
                return;
            }
            RefreshMainObjects();
        }

        private static void WriteFilter(XmlElement parent, FilterOptions options)
        {
            XmlElement element = parent.OwnerDocument.CreateElement("Filter");
            parent.AppendChild(element);
            element.SetAttribute("Type", options.ObjectType.ToString());
            // bool.ToString writes "True" or "False", which OpenObjectFilter compares with
            // bool.FalseString.
            element.SetAttribute("Checked", options.Checked.ToString());
            element.SetAttribute("IncludeFilter", options.IncludeFilter.ToString());
            if (options.FilterCondition != null)
                WriteCondition(element, options.FilterCondition);
        }

        private static void WriteCondition(XmlElement parent, FieldComparer comparer)
        {
            XmlElement element = parent.OwnerDocument.CreateElement("Condition");
            parent.AppendChild(element);
            // A null field is written as empty text and read back as null.
            element.SetAttribute("Field", comparer.Field ?? string.Empty);
            element.SetAttribute("Operator", comparer.ComparisonOp.ToString());
            element.SetAttribute("Logical", comparer.LogicalOp.ToString());
            // The value is stored as invariant text and read back as a string, not as its original
            // type.
            element.SetAttribute("Value", Convert.ToString(comparer.Value, CultureInfo.InvariantCulture));
            foreach (FieldComparer child in comparer.Conditions)
                WriteCondition(element, child);
        }

        private static FieldComparer ReadCondition(XmlElement element)
        {
            FieldComparer comparer = new FieldComparer();
            string field = element.GetAttribute("Field");
            comparer.Field = field.Length == 0 ? null : field;
            comparer.ComparisonOp = (ConditionOperator)Enum.Parse(typeof(ConditionOperator), element.GetAttribute("Operator"));
            comparer.LogicalOp = (LogicalOperator)Enum.Parse(typeof(LogicalOperator), element.GetAttribute("Logical"));
            comparer.Value = element.GetAttribute("Value");
            // Nested conditions are child Condition elements, read recursively in document order.
            foreach (XmlElement child in element.SelectNodes("Condition"))
                comparer.Conditions.Add(ReadCondition(child));
            return comparer;
        }

        /// <summary>
        /// Whether the object passes a filter's condition: kept when it matches an include
        /// condition or does not match an exclude condition.
        /// </summary>
        private static bool Passes(SqlObject obj, FilterOptions options)
        {
            // For example, with IncludeFilter false and a matching condition the object is
            // dropped; with no condition every object passes.
            return options.FilterCondition == null || Matches(obj, options.FilterCondition) == options.IncludeFilter;
        }

        private static bool Matches(SqlObject obj, FieldComparer comparer)
        {
            // Stays null until something has been evaluated, so the first value is taken as it is,
            // whatever its LogicalOp.
            bool? result = null;
            if (!string.IsNullOrEmpty(comparer.Field))
            {
                // The filter offers the fields Name and Schema.
                string text = string.Equals(comparer.Field, "Name", StringComparison.OrdinalIgnoreCase) ? obj.Name : obj.OwnerFull;
                // Any field other than Name is compared against OwnerFull; the value is compared
                // as current-culture text.
                result = Test(text ?? string.Empty, comparer.ComparisonOp, Convert.ToString(comparer.Value, CultureInfo.CurrentCulture));
            }
            foreach (FieldComparer child in comparer.Conditions)
            {
                bool value = Matches(obj, child);
                // Children combine left to right with no precedence: A, then Or B, then And C
                // gives (A or B) and C.
                if (result == null)
                    result = value;
                else if (child.LogicalOp == LogicalOperator.Or)
                    result = result.Value || value;
                else
                    result = result.Value && value;
            }
            // A comparer with no field and no children matches every object.
            return result ?? true;
        }

        private static bool Test(string text, ConditionOperator op, string value)
        {
            // The text operators are handled first; the ordering operators need the compare result
            // below.
            switch (op)
            {
                case ConditionOperator.Equal:
                    return string.Compare(text, value, StringComparison.CurrentCultureIgnoreCase) == 0;
                case ConditionOperator.NotEqual:
                    return string.Compare(text, value, StringComparison.CurrentCultureIgnoreCase) != 0;
                case ConditionOperator.Contains:
                    return text.IndexOf(value, StringComparison.CurrentCultureIgnoreCase) >= 0;
                case ConditionOperator.NotContains:
                    return text.IndexOf(value, StringComparison.CurrentCultureIgnoreCase) < 0;
                case ConditionOperator.BeginsWith:
                    return text.StartsWith(value, StringComparison.CurrentCultureIgnoreCase);
                case ConditionOperator.EndsWith:
                    return text.EndsWith(value, StringComparison.CurrentCultureIgnoreCase);
            }
            // Culture-aware and case-insensitive; any operator not listed is treated as less than
            // or equal.
            int compare = string.Compare(text, value, StringComparison.CurrentCultureIgnoreCase);
            switch (op)
            {
                case ConditionOperator.GreaterThan:
                    return compare > 0;
                case ConditionOperator.GreaterThanOrEqualTo:
                    return compare >= 0;
                case ConditionOperator.LessThan:
                    return compare < 0;
                default:
                    return compare <= 0;
            }
        }

        #endregion

        private void OnPropertyChanged(string propertyName)
        {
            // Raised only when a handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
