/*
 * Shows SQL object types in a tree grid (gexTree) and the objects of the selected type in a second
 * grid (gexObjects), with their check states kept in sync with the project's wrappers. Selecting
 * or changing a tree row calls ReloadTreeSelection. That sets the panel state through SetGui and
 * calls ShowObjects, which either binds a cached list or starts a background thread. The thread
 * reports progress and its result back through Invoke and BeginInvoke, and EndRetireveDataSource
 * caches the result and binds it. Each grid row's IsChecked is mirrored into its wrapper's
 * Checked. ControlInitialize must run first, because most handlers read Model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Controls.Classes;
using SelsaRen.Clean.Forms;
using SelsaRen.Clean.Properties;

namespace SelsaRen.Clean.Controls.ProjectSettings
{
	public partial class AxObjectsTab : AxProjectSettingsBase
    {
        /// <summary>
        /// The one loader thread at a time; replaced on each RetrieveDataSource call and aborted by
        /// ReloadTreeSelection and RetrieveDataSource, but never set back to null when a load
        /// finishes.
        /// </summary>
        private System.Threading.Thread m_backgroundThread = null;

        /// <summary>
        /// Modes applied by SetGui; each case sets only some controls, so the result depends on the
        /// order of calls, e.g. ReloadTreeSelection applies ShowGrid and then EnableGrid or
        /// DisableGrid; None has no case and changes nothing.
        /// </summary>
        private enum GuiState
        {
            None,
            ShowGridOnLoad,
            ShowGrid,
            HideGridOnLimit,
            HideGrid,
            DisableGrid,
            EnableGrid,
        }

        /// <summary>
        /// Lets the loader thread run SetGui on the UI thread through BeginInvoke.
        /// </summary>
        private delegate void SetGuiDelegate(GuiState state);

        /// <summary>
        /// Used with Invoke, which waits, so the progress range is set before the loader sends its
        /// first increment.
        /// </summary>
        private delegate void InitializeProgressDelegate(int max);
        
        /// <summary>
        /// Read together with m_lastVersion by FilterTreeByVersion to decide whether the tree is
        /// rebuilt.
        /// </summary>
        private bool m_firstTime = true;
        
        /// <summary>
        /// Loaded object wrappers keyed by object type. EndRetireveDataSource fills it, ShowObjects
        /// and both filter buttons read it, and Model_PropertyChanged clears it. Because the
        /// wrappers keep their Checked values, checks made by the user survive switching between
        /// types until the cache is cleared.
        /// </summary>
        private IDictionary<SqlObjectType, List<SqlObjectWrapper>>
            m_cachedObjectsList = new Dictionary<SqlObjectType, List<SqlObjectWrapper>>();

        /// <summary>
        /// Every object-type row, built once by CreateTree; the tree is bound to a version-filtered
        /// copy, so types hidden at a low compatibility level stay here with their state.
        /// </summary>
        private readonly
            List<SqlObjectCollectionWrapper> m_treeSource = new List<SqlObjectCollectionWrapper>();

        /// <summary>
        /// Compatibility level the tree was last filtered for.
        /// </summary>
        private SqlVersion m_lastVersion = SqlVersion.Sql2000;

		/// <summary>
		/// Model is not available here; anything that needs it waits for ControlInitialize.
		/// </summary>
		public AxObjectsTab()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		    InitializeComponentEx();
		}

	    /// <summary>
	    /// Entry point that must precede use of the tab: it builds the tree from Model.Project and
	    /// subscribes to model changes.
	    /// </summary>
	    public override void ControlInitialize(SelsaRen.Clean.Classes.ViewModel.WizardViewModel model, WizardStep id)
        {
            // CreateTree reads Model.Project, so the base call, which receives the model, must
            // come first.
            base.ControlInitialize(model, id);
            CreateTree();
            // Session or IncludeSystemObjects changes from here on clear the object cache and
            // refilter the tree.
            Model.PropertyChanged += Model_PropertyChanged;

            // we have to enable/disable checkboxes from the very begining
            EnableDefaults();
        }

        /// <summary>
        /// Restores both grid layouts and the splitter position from LayoutStorage under the same
        /// keys SaveLayout writes.
        /// </summary>
        internal void LoadLayout()
        {
            string gexObjects = "AxObjectsTab.DatabaseObjects.gexObjects";
            string splitPanel = "AxObjectsTab.DatabaseObjects.SplitPanel.Distance";
            string gexTree = "AxObjectsTab.DatabaseObjects.gexTree";

            SelsaRen.Common.Misc.LayoutStorage.Instance.LoadGridEX(this.gexObjects, gexObjects);
            SelsaRen.Common.Misc.LayoutStorage.Instance.LoadGridEX(this.gexTree, gexTree);

            string distance = SelsaRen.Common.Misc.LayoutStorage.Instance.LoadUserVariable(splitPanel);
            int splitterDistance = 0;
            // A missing or non-numeric stored value fails TryParse and leaves the designer
            // distance of 285 in place.
            if (int.TryParse(distance, out splitterDistance))
            {
                this.spcMain.SplitterDistance = splitterDistance;
            }
        }

        /// <summary>
        /// Stores the splitter distance as an invariant-culture number so LoadLayout's int.TryParse
        /// reads it back, then saves both grid layouts.
        /// </summary>
        internal void SaveLayout()
        {
            string gexObjects = "AxObjectsTab.DatabaseObjects.gexObjects";
            string splitPanel = "AxObjectsTab.DatabaseObjects.SplitPanel.Distance";
            string gexTree = "AxObjectsTab.DatabaseObjects.gexTree";

            SelsaRen.Common.Misc.LayoutStorage.Instance.SaveUserVariable(
                splitPanel,
                this.spcMain.SplitterDistance.ToString(CultureInfo.InvariantCulture));
            SelsaRen.Common.Misc.LayoutStorage.Instance.SaveGridEX(this.gexObjects, gexObjects);
            SelsaRen.Common.Misc.LayoutStorage.Instance.SaveGridEX(this.gexTree, gexTree);
        }

        /// <summary>
        /// Sets grid checks only; callers follow with UpdateUnderlayingDataForObjects or
        /// UpdateUnderlayingDataForTree to copy them into the wrappers.
        /// </summary>
        private static void ChangeCheckRecords(bool check, bool onlySelected, GridEX gridEx)
        {
            if (onlySelected)
            {
                foreach (GridEXSelectedItem item in gridEx.SelectedItems)
                {
                    // Selected group rows and other non-record rows are skipped, so only data rows
                    // change.
                    if (item.RowType == RowType.Record)
                    {
                        item.GetRow().IsChecked = check;
                    }
                }
            }
            else
            {
                foreach (GridEXRow gridExRow in gridEx.GetRows())
                {
                    gridExRow.IsChecked = check;
                }
            }
        }

        /// <summary>
        /// Removes the grid filter, copies tree checks back from the wrappers, then applies the
        /// project's stored condition if there is one. With a condition, the checks are rebuilt:
        /// each wrapper saves its old Checked into FilterMatched, all are unchecked, and every row
        /// the filter leaves is checked. Example: 10 objects, 3 checked, filter leaves 4, so
        /// FilterMatched is true on the 3 and Checked on the 4. With a null condition the wrapper
        /// checks are left as they were.
        /// </summary>
        private void ApplySourceFilter(FilterOptions ops, List<SqlObjectWrapper> objects)
        {
            gexObjects.RootTable.RemoveFilter();
            RebindTree();// rebinding tree so we wont loose user selection if some filter has unchecked it.

            GridEXFilterCondition condition = ConvertToJanusCondition(ops.FilterCondition);
            if (condition != null)
            {
                // When IncludeFilter is false the condition is negated, so matching rows are
                // hidden and the others are kept and checked.
                condition.Negation = !ops.IncludeFilter;
                gexObjects.RootTable.ApplyFilter(condition);
                foreach (SqlObjectWrapper wrapper in objects)
                {
                    wrapper.FilterMatched = wrapper.Checked;// store info about matched to avoid re-iterating on Project
                    wrapper.Checked = false;// uncheck all object on current filter to avoid checking user checked objects on different filter
                }

                // Each row GetDataRows returns is checked in both its wrapper and the grid, so the
                // two agree.
                foreach (GridEXRow row in gexObjects.GetDataRows())
                {
                    SqlObjectWrapper wrapper = (SqlObjectWrapper) row.DataRow;
                    wrapper.Checked = true;
                    row.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Acts only when a tree row is current and its objects have finished loading into the
        /// cache. It passes the visible non-selector columns of gexObjects to the condition form,
        /// then reapplies the filter and shows its text.
        /// </summary>
        private void btnOpenFilter_Click(object sender, EventArgs e)
        {
            SqlObjectCollectionWrapper row = GetCurrentTreeItem();
            if (row != null)
            {
                if (m_cachedObjectsList.ContainsKey(row.ObjectType))
                {
                    // Assumes the project's InitialFilter holds an options entry for the type; the
                    // form edits this object in place.
                    FilterOptions ops = Model.Project.InitialFilter.Options.Find(c => c.ObjectType == row.ObjectType);

                    List< string> dataSource = new List<string>();
                    List<string> caption = new List<string>();
                    // dataSource collects captions and caption collects keys, in the same column
                    // order, so the two arrays line up by index.
                    foreach (GridEXColumn column in gexObjects.RootTable.Columns)
                    {
                        if (column.ActAsSelector == false && column.Visible)
                        {
                            dataSource.Add(column.Caption);
                            caption.Add(column.Key);
                        }
                    }
                    
                    FieldsFilterConditionForm form = new FieldsFilterConditionForm(dataSource.ToArray(), caption.ToArray());
                    try
                    {
                        List<string> filteredUsers = new List<string>();
                        List<string> filteredPrincipals = new List<string>();
                        
                        // The dialog result is not checked, so the filter is reapplied after the
                        // form closes in every case.
                        form.ShowDialog(ops, filteredPrincipals, filteredUsers);
                        ApplySourceFilter(ops, m_cachedObjectsList[row.ObjectType]);
                        edbFilter.Text = ops.FormatFilterCondition();
                    }
                    finally
                    {
                        if (form != null)
                            form.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the stored condition for the current type, then reapplies with none, which only
        /// removes the grid filter and resyncs the tree.
        /// </summary>
        private void btnRemoveFilter_Click(object sender, EventArgs e)
        {

            SqlObjectCollectionWrapper row = GetCurrentTreeItem();
            if (row != null)
            {
                if (m_cachedObjectsList.ContainsKey(row.ObjectType))
                {
                    FilterOptions ops = Model.Project.InitialFilter.Options.Find(c => c.ObjectType == row.ObjectType);
                    // This writes to the project's own options, so the type stays unfiltered when
                    // SetGridData later reapplies.
                    ops.FilterCondition = null;
                    ApplySourceFilter(ops, m_cachedObjectsList[row.ObjectType]);
                    edbFilter.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Builds a Janus filter tree from a FieldComparer tree, recursing into child conditions.
        /// The column is looked up by the comparer's Field key. Example: Name with a child on Owner
        /// joined by And gives a Name condition with one Owner child whose logical operator is And.
        /// A null comparer gives null, which ApplySourceFilter treats as no filter.
        /// </summary>
        private GridEXFilterCondition ConvertToJanusCondition(FieldComparer comparer)
        {
            if (comparer != null)
            {
                GridEXFilterCondition condition = new GridEXFilterCondition();
                condition.ConditionOperator = comparer.ComparisonOp;
                condition.LogicalOperator = comparer.LogicalOp;
                condition.Value1 = comparer.Value;
                condition.Column = gexObjects.RootTable.Columns[comparer.Field];
                foreach (FieldComparer comparerChild in comparer.Conditions)
                {
                    GridEXFilterCondition childCondition = ConvertToJanusCondition(comparerChild);
                    condition.AddCondition(childCondition);
                    childCondition.LogicalOperator = comparerChild.LogicalOp;
                }
                return condition;
            
            }
            return null;
        }

        /// <summary>
        /// Creates one wrapper per object type, each with the project, the type, its icon and its
        /// caption. It then moves the filter panel into the tab page and hooks each wrapper's
        /// change event. Calling it again would add duplicate rows and duplicate subscriptions.
        /// </summary>
        private void CreateTree()
        {
            m_treeSource.AddRange(new[]
            {
                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Datatype, Png16.OBJECT_DATATYPE,
                Properties.GuiStrings.ObjectTypeDataTypes),
                
                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Default, Png16.OBJECT_DEFAULT,
                Properties.GuiStrings.ObjectTypeDefaults),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.FullTextCatalog, Png16.OBJECT_FULLTEXT_CATALOG,
                Properties.GuiStrings.ObjectTypeFulltextCatalogs),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Function, Png16.OBJECT_FUNCTION,
                Properties.GuiStrings.ObjectTypeFunctions),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Procedure, Png16.OBJECT_PROCEDURE,
                Properties.GuiStrings.ObjectTypeProcedures),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Role, Png16.OBJECT_ROLE,
                Properties.GuiStrings.ObjectTypeRoles),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Rule, Png16.OBJECT_RULE,
                Properties.GuiStrings.ObjectTypeRules),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Table, Png16.OBJECT_TABLE,
                Properties.GuiStrings.ObjectTypeTables),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Trigger, Png16.OBJECT_TRIGGER,
                Properties.GuiStrings.ObjectTypeDDLTriggers),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.User, Png16.OBJECT_USER,
                Properties.GuiStrings.ObjectTypeUsers),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.View, Png16.OBJECT_VIEW,
                Properties.GuiStrings.ObjectTypeViews),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Assembly, Png16.OBJECT_ASSEMBLY,
                Properties.GuiStrings.ObjectTypeAssemblies),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.AsymmetricKey, Png16.OBJECT_ASYMMETRIC,
                Properties.GuiStrings.ObjectTypeAsymmetricKeys),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Certificate, Png16.OBJECT_CERTIFICATE,
                Properties.GuiStrings.ObjectTypeCertificates),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Contract, Png16.OBJECT_CONTRACT,
                Properties.GuiStrings.ObjectTypeContracts),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.DdlTrigger, Png16.OBJECT_DDL_TRIGGER,
                Properties.GuiStrings.ObjectTypeDDLTriggers),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.EventNotification, Png16.OBJECT_EVENT_NOTIFY,
                Properties.GuiStrings.ObjectTypeEventNotifications),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.ExternalFileFormat, Png16.OBJECT_EXTERNAL_FILE_FORMAT,
                Properties.GuiStrings.ObjectTypeExternalFileFormats),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.ExternalDataSource, Png16.OBJECT_EXTERNAL_DATA_SOURCE,
                Properties.GuiStrings.ObjectTypeExternalDataSource),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.FullTextStopList, Png16.OBJECT_FULLTEXT_STOPLIST,
                Properties.GuiStrings.ObjectTypeFulltextStoplist),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.MessageType, Png16.OBJECT_MESSAGE_TYPE,
                Properties.GuiStrings.ObjectTypeMessageType),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.PartitionFunction, Png16.OBJECT_PARTITION_FUNCTION,
                Properties.GuiStrings.ObjectTypePartitionFunction),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.PartitionScheme, Png16.OBJECT_PARTITION_SCHEME,
                Properties.GuiStrings.ObjectTypePartitionScheme),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Queue, Png16.OBJECT_QUEUE,
                Properties.GuiStrings.ObjectTypeQueues),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.RemoteServiceBinding, Png16.OBJECT_REMOTE_SERVICE_BINDING,
                Properties.GuiStrings.ObjectTypeRemoteServiceBindings),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Route, Png16.OBJECT_ROUTE,
                Properties.GuiStrings.ObjectTypeRoutes),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Schema, Png16.OBJECT_SCHEMA,
                Properties.GuiStrings.ObjectTypeSchemas),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Service, Png16.OBJECT_SERVICE,
                Properties.GuiStrings.ObjectTypeServices),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Sequence, Png16.OBJECT_SEQUENCE,
                Properties.GuiStrings.ObjectTypeSequences),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.SearchPropertyList, Png16.OBJECT_SEARCH_PROPERTY_LIST,
                Properties.GuiStrings.ObjectTypeSearchPropertyLists),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.SymmetricKey, Png16.OBJECT_SYMMETRIC,
                Properties.GuiStrings.ObjectTypeSymmetricKeys),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.Synonym, Png16.OBJECT_SYNONYM,
                Properties.GuiStrings.ObjectTypeSynonyms),

                new SqlObjectCollectionWrapper(
                Model.Project, SqlObjectType.XmlSchemaCollection, Png16.OBJECT_XML_SCHEMA_COLLECTION,
                Properties.GuiStrings.ObjectTypeXMLSchemaCollections),
            });

            // The filter panel is reparented into the tab page and filled there; the designer
            // group box is then hidden.
            spcMain.Panel2.Controls.Remove(pnlObjectFilterContainer);
            uiTabPageObjectFilter.Controls.Add(pnlObjectFilterContainer);
            uiTab.Dock = DockStyle.Fill;
            pnlObjectFilterContainer.Dock = DockStyle.Fill;
            pnlObjectFilterContainer.BackColor = System.Drawing.Color.Transparent;
            gpbObjectFilter.Visible = false;

            // Check or UseFilter changes on a wrapper reload the objects grid when that wrapper is
            // the current tree row.
            m_treeSource.ForEach(a => a.PropertyChanged += treeItem_PropertyChanged);
        }
        
        /// <summary>
        /// Runs on the UI thread through BeginInvoke. It stores the loaded list for the type under
        /// the cache lock, then binds it. The tuple's First is the tree row and Second is the
        /// wrapper list.
        /// </summary>
        private void EndRetireveDataSource(object param)
        {
            SelsaRen.Clean.Classes.Tuple<SqlObjectCollectionWrapper, List<SqlObjectWrapper>> tuple = param as SelsaRen.Clean.Classes.Tuple<SqlObjectCollectionWrapper, List<SqlObjectWrapper>>;
            lock (m_cachedObjectsList)
            {
                // Removing first lets a reload replace an existing entry, since Dictionary.Add
                // throws on a duplicate key.
                m_cachedObjectsList.Remove(tuple.First.ObjectType);
                m_cachedObjectsList.Add(tuple.First.ObjectType, tuple.Second);
            }
            SetGridData(tuple.First, tuple.Second);
        }

        /// <summary>
        /// remove objects type from the tree that are not avaibale on current compat level
        /// </summary>
        private void FilterTreeByVersion()
        {
            // Skips the rebuild when this is not the first pass and the compatibility level has
            // not changed since the last one.
            if (m_firstTime == false && m_lastVersion == Model.Project.MaxCompatibilityLevel)
            {
                m_firstTime = true;
                return;
            }
            m_lastVersion = Model.Project.MaxCompatibilityLevel;
            
            List<SqlObjectCollectionWrapper> source = new List<SqlObjectCollectionWrapper>();
            foreach (SqlObjectCollectionWrapper collectionWrapper in m_treeSource)
            {
                // A type stays only when the version that GetVersionForType reports for it is not
                // above the current level.
                if (SelsaRen.Clean.Classes.Engine.SqlObjectTypeUtility.GetVersionForType(collectionWrapper.ObjectType, m_lastVersion) <= m_lastVersion)
                {
                    source.Add(collectionWrapper);
                }
            }
            // The bound rows are the same wrapper objects as in m_treeSource, so their Checked
            // values survive; RebindTree copies them into the new grid rows.
            gexTree.SetDataBinding(source, string.Empty);
            RebindTree();
        }

        /// <summary>
        /// get the current row of tree
        /// </summary>
        private SqlObjectCollectionWrapper GetCurrentTreeItem()
        {
            // Returns null when there is no current row or when the current row is not bound to a
            // type wrapper.
            GridEXRow row = gexTree.GetRow(gexTree.Row);
            if (row == null)
            {
                return null;
            }
            return row.DataRow as SqlObjectCollectionWrapper;
        }
        /// <summary>
        /// Copies the edited row's check into its wrapper, so the cached list keeps the user's
        /// choice.
        /// </summary>
        private void gexObjects_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            GridEXRow row = gexObjects.GetRow(gexObjects.Row);
            if (row != null && row.RowType == RowType.Record)
            {
                gexObjects.Row = -3;
                SqlObjectWrapper wrapper = (SqlObjectWrapper) row.DataRow;
                gexObjects.Row = row.Position;
                (wrapper).Checked = row.IsChecked;
            }
        }

        /// <summary>
        /// The GuiChecked header toggles every row at once and no per-cell event reaches the
        /// wrappers, so all rows are copied over.
        /// </summary>
        private void gexObjects_ColumnHeaderClick(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key == "GuiChecked")
            {
                UpdateUnderlayingDataForObjects();
            }
        }

        /// <summary>
        /// Runs for each row drawn. Server and Database group rows get their icons, and each Name
        /// cell gets the icon of the type selected in the tree, since the grid holds one type at a
        /// time.
        /// </summary>
        private void gexObjects_FormattingRow(object sender, RowLoadEventArgs e)
        {
            gexObjects.RootTable.Columns[COLUMN_SERVER].ImageIndex = 9;

            if (e.Row.Group != null && e.Row.Group.Column.Key == COLUMN_SERVER)// set icon for the server grouping row
            {
                e.Row.GroupImageIndex = 9;//server icons
            }
            else if (e.Row.Group != null && e.Row.Group.Column.Key == COLUMN_DATABASE)// set icon for the database grouping row
            {
                e.Row.GroupImageIndex = 6;// Database icons
            }
            // Uses the current tree row, not the formatted row, to choose the icon.
            SqlObjectCollectionWrapper row = gexTree.GetRow().DataRow as SqlObjectCollectionWrapper;
            if (row != null)
            {
                e.Row.Cells[COLUMN_NAME].ImageIndex = (int) row.Image;
            }
        }
        /// <summary>
        /// For the selector column, copies the row's check into its wrapper. For the UseFilter
        /// column, it commits the edit to the wrapper. treeItem_PropertyChanged listens for both
        /// property names and reloads the objects grid for the current row.
        /// </summary>
        private void gexTree_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.ActAsSelector)
            {
                GridEXRow row = gexTree.GetRow(gexTree.Row);
                if (row != null && row.RowType == RowType.Record)
                {
                    // Detached while the current row is moved and restored, so those moves do not
                    // run ReloadTreeSelection.
                    gexTree.SelectionChanged -= gexTree_SelectionChanged;
                    gexTree.Row = -3;
                    SqlObjectCollectionWrapper wrapper = (SqlObjectCollectionWrapper) row.DataRow;
                    gexTree.Row = row.Position;
                    gexTree.SelectionChanged += gexTree_SelectionChanged;
                    (wrapper).Checked = row.IsChecked;
                }
            }
            else if (e.Column.Key == COLUMN_USE_FILTER)
            {
                // Commits the edited UseFilter cell into the bound wrapper without waiting for the
                // row to be left.
                gexTree.UpdateData();
            }
        }

        /// <summary>
        /// A header click on the selector column changes every tree check at once, so all of them
        /// are copied into their wrappers.
        /// </summary>
        private void gexTree_ColumnHeaderClick(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.ActAsSelector)
            {
                UpdateUnderlayingDataForTree();
            }
        }

        /// <summary>
        /// The wrapper's Image value is used directly as an index into the shared 16-pixel image
        /// list.
        /// </summary>
        private void gexTree_FormattingRow(object sender, RowLoadEventArgs e)
        {
            SqlObjectCollectionWrapper row = e.Row.DataRow as SqlObjectCollectionWrapper;
            if (row != null)
            {
                e.Row.Cells[COLUMN_OBJECT_TYPE].ImageIndex = (int)row.Image;
            }
        }

        /// <summary>
        /// Ignores selection changes that arrive while Model is null.
        /// </summary>
        private void gexTree_SelectionChanged(object sender, EventArgs e)
        {
            if (Model == null)
            {
                return;
            }

            SqlObjectCollectionWrapper row = GetCurrentTreeItem();
            if (row != null)
            {
                ReloadTreeSelection(row);
            }
        }

        /// <summary>
        /// Must run on the UI thread; the loader reaches it through Invoke.
        /// </summary>
        private void IncrementProgress()
        {
            pbrStatus.Increment(1);
        }

        /// <summary>
        /// Both grids share one image list, so the image indexes used in the FormattingRow handlers
        /// point into the same set.
        /// </summary>
        private void InitializeComponentEx()
        {
            gexTree.ImageList = SelsaRen.Clean.Classes.Images.Instance.ImageList16;
            gexObjects.ImageList = SelsaRen.Clean.Classes.Images.Instance.ImageList16;

            cmdCheckAll.Image = SelsaRen.Clean.Classes.Images.Instance[SelsaRen.Clean.Classes.Png16.CHECK_ALL];
            cmdUncheckAll.Image = SelsaRen.Clean.Classes.Images.Instance[SelsaRen.Clean.Classes.Png16.UNCHECK_ALL];
            cmdCheckSelected.Image = SelsaRen.Clean.Classes.Images.Instance[SelsaRen.Clean.Classes.Png16.CHECK_ALL];
            cmdUncheckSelected.Image = SelsaRen.Clean.Classes.Images.Instance[SelsaRen.Clean.Classes.Png16.UNCHECK_ALL];
            cmdSelectAll.Image = SelsaRen.Clean.Classes.Images.Instance[SelsaRen.Clean.Classes.Png16.SELECT_ALL];
        }

        /// <summary>
        /// Value is reset first, so a new load starts from an empty bar.
        /// </summary>
        private void InitializeProgress(int max)
        {
            pbrStatus.Value = 0;
            pbrStatus.Maximum = max;
        }

        /// <summary>
        /// Flips every data row's check and mirrors each flip into its wrapper at once.
        /// </summary>
        private void InvertObjectsSelection()
        {
            GridEXRow[] items = gexObjects.GetDataRows();
            foreach (GridEXRow row in items)
            {
                row.IsChecked = ! row.IsChecked;
                ((SqlObjectWrapper) row.DataRow).Checked = row.IsChecked;
            }
        }

        /// <summary>
        /// Flips every tree row; setting Checked on the current row's wrapper leads
        /// treeItem_PropertyChanged to reload the objects grid.
        /// </summary>
        private void InvertTreeSelection()
        {
            GridEXRow[] items = gexTree.GetDataRows();
            foreach (GridEXRow row in items)
            {
                row.IsChecked = ! row.IsChecked;
                ((SqlObjectCollectionWrapper)row.DataRow).Checked = row.IsChecked;
            }
        }

        /// <summary>
        /// Reacts to "Session" or to any property name ending in IncludeSystemObjects. In both
        /// cases the cache is emptied, the current type is reloaded and the tree is refiltered.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Session") || e.PropertyName.EndsWith("IncludeSystemObjects", StringComparison.InvariantCulture))
            {
                m_cachedObjectsList.Clear();
                SqlObjectCollectionWrapper row = GetCurrentTreeItem();
                if (row != null)
                {
                    // The cache was just cleared, so this always starts a background load for the
                    // current row.
                    ShowObjects(row, false);
                }

                #region FilterTreeByVersion();

                FilterTreeByVersion();

                #endregion
            }
        }

        /// <summary>
        /// Keeps both buttons the same height as the edit box and on the same top edge when the
        /// panel resizes.
        /// </summary>
        private void pnlObjectFilterContainer_Resize(object sender, EventArgs e)
        {
            btnOpenFilter.Height = edbFilter.Height;
            btnRemoveFilter.Height = edbFilter.Height;
            btnOpenFilter.Top = edbFilter.Top;
            btnRemoveFilter.Top = edbFilter.Top;
        }

        /// <summary>
        /// Marshals a progress step to the UI thread, but only while the control has a handle and
        /// is not disposed.
        /// </summary>
        private void Project_IncrementProgress(object sender, EventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.Invoke(new System.Threading.ThreadStart(IncrementProgress));
            }
        }

        /// <summary>
        /// if removing/adding item to the collection Rebind the tree to have correct information about selection
        /// </summary>
        private void RebindTree()
        {
            foreach (GridEXRow gridEXRow in gexTree.GetDataRows())
            {
                SqlObjectCollectionWrapper wrapper = gridEXRow.DataRow as SqlObjectCollectionWrapper;
                if ( wrapper != null )
                {
                    gridEXRow.IsChecked = wrapper.Checked;
                }
            }
        }

        /// <summary>
        /// Stops any running load and clears the grid filter. It then picks the panel state from
        /// the row. Example: Checked true and UseFilter false gives ShowGrid, then DisableGrid, so
        /// the grid is empty and disabled with the info label shown. Checked false gives HideGrid.
        /// </summary>
        private void ReloadTreeSelection(SqlObjectCollectionWrapper row)
        {
            if (m_backgroundThread != null)
            {
                // Here the thread is aborted without Join; RetrieveDataSource joins before
                // starting a new one.
                m_backgroundThread.Abort();
            }
            RemoveObjectFilter();
            if (row.Checked)
            {
                SetGui(GuiState.ShowGrid);
                if (row.UseFilter)
                {
                    SetGui(GuiState.EnableGrid);
                    SetColumnsVisibility(row.ObjectType);
                    ShowObjects(row, false);
                }
                else
                {
                    SetGui(GuiState.DisableGrid);
                }
            }
            else
            {
                SetGui(GuiState.HideGrid);
            }
        }

        /// <summary>
        /// Only the grid's filter and its text are cleared; the project's stored condition stays,
        /// so SetGridData applies it again.
        /// </summary>
        private void RemoveObjectFilter()
        {
            if (gexObjects != null)
            {
                gexObjects.RemoveFilters();
                if (edbFilter != null)
                {
                    edbFilter.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Aborts and joins any previous loader before starting a new one, so one load runs at a
        /// time. The tree row is passed as the thread parameter.
        /// </summary>
        private void RetrieveDataSource(SqlObjectCollectionWrapper row)
        {
            if (m_backgroundThread != null)
            {
                m_backgroundThread.Abort();
                m_backgroundThread.Join();
            }
            m_backgroundThread = new System.Threading.Thread(RetrieveDataSourceAsync);
            m_backgroundThread.Name = "AsyncObjectLoadingThread";
            m_backgroundThread.Start(row);
        }

        /// <summary>
        /// Runs on the background thread. It counts objects of the type, stops early above the
        /// limit, reloads the project's list for the type, and wraps each object. It then hands the
        /// type row and the wrapper list back to the UI thread through EndRetireveDataSource. A
        /// thread abort ends the load silently; any other exception is shown in the objects label.
        /// Nothing is cached in either case.
        /// </summary>
        private void RetrieveDataSourceAsync(object param)
        {
            SqlObjectCollectionWrapper row = (param as SqlObjectCollectionWrapper);
            SqlObjectType type = row.ObjectType;
            List<SqlObjectWrapper> wrapperList = new List<SqlObjectWrapper>();
            try
            {
                long totalObjects = this.Model.Project.TotalObjectsCount(type);
                // Pads the count by a tenth using integer division, e.g. 1000 becomes 1100 and 9
                // stays 9.
                totalObjects += totalObjects/10;
                // Example: 190000 objects pad to 209000, which exceeds the 200000 limit, so
                // loading stops and the limit state is shown. Without a handle the check is
                // skipped and loading continues.
                if (totalObjects > MAX_ALLOWED_OBJECTS && this.IsHandleCreated)
                {
                    this.BeginInvoke(new SetGuiDelegate(SetGui), new object[] {GuiState.HideGridOnLimit});
                    return;
                }
                // A zero count becomes 5, so the progress bar gets a positive maximum.
                if (totalObjects == 0)
                    totalObjects = 5;
                if (this.IsHandleCreated)
                {
                    this.Invoke(new InitializeProgressDelegate(InitializeProgress), new object[] {(int)totalObjects});
                }

                // The project's list for the type is reloaded before it is enumerated.
                this.Model.Project.ReloadList(this.Model.Project.ObjectCollectionsItemFilter[type]);
                int i = 0;
                foreach (SqlObject obj in this.Model.Project.ObjectCollectionsItemFilter[type])
                {
                    wrapperList.Add(new SqlObjectWrapper(obj));
                    i++;
                    // Steps once for the 1st, 11th, 21st object and so on, e.g. 1000 objects give
                    // 100 steps.
                    if ((i%10) == 1)
                    {
                        this.Invoke(new System.Threading.ThreadStart(IncrementProgress));
                    }
                }
                if (this.IsHandleCreated)
                {
                    // BeginInvoke does not wait; the tree row and wrappers reach
                    // EndRetireveDataSource packed in one tuple.
                    this.BeginInvoke(new System.Threading.ParameterizedThreadStart(EndRetireveDataSource), new object[] {
                        new SelsaRen.Clean.Classes.Tuple<SqlObjectCollectionWrapper, List<SqlObjectWrapper>>(row, wrapperList)
                    });
                }
            }
            catch (System.Threading.ThreadAbortException)
            {

            }
            catch (Exception ex)
            {
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new System.Threading.ParameterizedThreadStart(ShowLoadError), new object[] { ex.Message });
                }
            }
        }

        /// <summary>
        /// Shows the exception message in the objects label and hides the progress bar.
        /// </summary>
        private void ShowLoadError(object param)
        {
            pbrStatus.Visible = false;
            lblObjects.Visible = true;
            lblObjects.Text = param as string;
        }

        /// <summary>
        /// Adds the Database grouping only when it is missing, so repeated calls do not stack
        /// groups. It always shows the Owner column.
        /// </summary>
        private void SetColumnsVisibility(SqlObjectType objectType)
        {
            if (gexObjects.RootTable.Groups[COLUMN_DATABASE] == null)
                gexObjects.RootTable.Groups.Add(COLUMN_DATABASE);
            gexObjects.RootTable.Columns[COLUMN_OWNER].Visible = true;
            // Below level 90 the column is captioned Owner; at 90 or above it is captioned Schema,
            // e.g. 80 shows Owner.
            if (Model.MaxCompatibilityLevel < 90)
            {
                gexObjects.RootTable.Columns[COLUMN_OWNER].Caption = Properties.GuiStrings.Owner;
            }
            else
            {
                gexObjects.RootTable.Columns[COLUMN_OWNER].Caption = Properties.GuiStrings.Schema;
            }
        }

        /// <summary>
        /// Shows or hides the grid from the row's check, binds the objects and copies each
        /// wrapper's Checked into its row. It then applies the stored filter for the type and moves
        /// to the first row.
        /// </summary>
        private void SetGridData(SqlObjectCollectionWrapper row, List<SqlObjectWrapper> objects)
        {
            //show interface goes here
            if (row.Checked)
            {
                SetGui(GuiState.ShowGrid);
            }
            else
            {
                SetGui(GuiState.HideGrid);
            }
            gexObjects.SetDataBinding(objects, string.Empty);
            GridEXRow[] rows = gexObjects.GetDataRows();
            foreach (GridEXRow gridExRow in rows)
            {
                gridExRow.IsChecked = (( SqlObjectWrapper ) gridExRow.DataRow).Checked;
            }

            // Assumes the project holds filter options for this type; its text is shown before the
            // filter is applied.
            FilterOptions ops = Model.Project.InitialFilter.Options.Find(c => c.ObjectType == row.ObjectType);
            edbFilter.Text = ops.FormatFilterCondition();
            // When a condition is stored, this replaces the checks just copied with the rows the
            // filter leaves.
            ApplySourceFilter(ops, objects);
            gexObjects.MoveFirst();
        }

        /// <summary>
        /// Each case touches only its own controls, so callers combine states, e.g. ShowGrid
        /// followed by EnableGrid or DisableGrid.
        /// </summary>
        private void SetGui(GuiState state)
        {
            switch (state)
            {
                
                case GuiState.ShowGrid:
                    pnlCentral.Visible = true;

                    lblObjects.Visible = false;
                    pbrStatus.Visible = false;
                    lblObjects.Text = GuiStrings.Objects;

                    uiTab.Enabled = true;
                    gpbObjectFilter.Enabled = true;
                    break;
                // The old binding is cleared, so objects of the previous type are not shown while
                // the new list loads.
                case GuiState.ShowGridOnLoad:
                    pnlCentral.Visible = true;

                    lblObjects.Visible = true;
                    pbrStatus.Visible = true;
                    pbrStatus.Value = 0;
                    gexObjects.SetDataBinding(null, string.Empty);
                    lblObjects.Text = GuiStrings.LoadingObjects;
                    break;
                // The panel stays visible; the tab and filter box are disabled and the grid is
                // emptied.
                case GuiState.HideGrid:
                    uiTab.Enabled = false;
                    gpbObjectFilter.Enabled = false;
                    lblInfo.Enabled = false;
                    lblObjects.Text = string.Empty;
                    pbrStatus.Visible = false;
                    gexObjects.SetDataBinding(null, string.Empty);
                    break;
                // The message is built from the ObjectsLimitMessage format with the limit constant
                // filled in.
                case GuiState.HideGridOnLimit:
                    pnlCentral.Visible = false;
                    lblObjects.Text = string.Format(CultureInfo.InvariantCulture, GuiStrings.ObjectsLimitMessage, MAX_ALLOWED_OBJECTS);
                    break;
                // Locks the filter controls and empties the grid, leaving the info label in its
                // place.
                case GuiState.DisableGrid:
                    edbFilter.Enabled = false;
                    btnOpenFilter.Enabled = false;
                    btnRemoveFilter.Enabled = false;
                    pbrStatus.Visible = false;
                    gexObjects.Enabled = false;
                    gexObjects.SetDataBinding(null, string.Empty);
                    lblInfo.Visible = true;
                    break;
                case GuiState.EnableGrid:
                    edbFilter.Enabled = true;
                    btnOpenFilter.Enabled = true;
                    btnRemoveFilter.Enabled = true;
                    gexObjects.Enabled = true;
                    lblInfo.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Under the cache lock, a cached type is bound at once; otherwise the loading state is
        /// shown and a background load starts. forceRefresh drops the cached entry first, so a
        /// fresh load is always made.
        /// </summary>
        private void ShowObjects(SqlObjectCollectionWrapper objectRow, bool forceRefresh)
        {
            lock (m_cachedObjectsList)
            {
                if (forceRefresh)
                {
                    m_cachedObjectsList.Remove(objectRow.ObjectType);
                }
                if (m_cachedObjectsList.ContainsKey(objectRow.ObjectType))
                {
                    SetGridData(objectRow, m_cachedObjectsList[objectRow.ObjectType]);
                }
                else
                {
                    SetGui(GuiState.ShowGridOnLoad);
                    RetrieveDataSource(objectRow);
                }
            }
        }

        /// <summary>
        /// Only a change on the current tree row reloads the objects grid; changes to other rows,
        /// e.g. from Check All, do not.
        /// </summary>
        private void treeItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Checked" || e.PropertyName == COLUMN_USE_FILTER)
            {
                SqlObjectCollectionWrapper wrapper = ( SqlObjectCollectionWrapper ) sender;
                SqlObjectCollectionWrapper row = GetCurrentTreeItem();
                if ( row == wrapper )
                {
                    ReloadTreeSelection( wrapper );
                }
            }
        }

        /// <summary>
        /// Runs the command chosen from the objects menu by its key, then copies every row's check
        /// into its wrapper, including after Select All, which changes only the selection.
        /// </summary>
        private void uiObjectsMenu_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (e.Command.Key == "cmdSelectAll")
            {
                foreach (GridEXRow row in gexObjects.GetDataRows())
                {
                    // Rows are selected by position, one call per data row.
                    gexObjects.SelectedItems.Add(row.Position);
                }
            }
            else if (e.Command.Key == "cmdCheckSelected")
            {
                ChangeCheckRecords(true, true, gexObjects);
            }
            else if (e.Command.Key == "cmdUncheckSelected")
            {
                ChangeCheckRecords(false, true, gexObjects);
            }
            else if (e.Command.Key == "cmdCheckAll")
            {
                ChangeCheckRecords(true, false, gexObjects);
            }
            else if (e.Command.Key == "cmdUncheckAll")
            {
                ChangeCheckRecords(false, false, gexObjects);
            }
            else if (e.Command.Key == "cmdInvertSelection")
            {
                InvertObjectsSelection();
            }
            UpdateUnderlayingDataForObjects();
        }

        /// <summary>
        /// Closes the menu at once when the grid has no data rows, such as while it is unbound or
        /// loading.
        /// </summary>
        private void uiObjectsMenu_Popup(object sender, EventArgs e)
        {
            if (gexObjects == null || gexObjects.GetDataRows().Length == 0)
            {
                Janus.Windows.UI.CommandBars.UIContextMenu menu = (sender as Janus.Windows.UI.CommandBars.UIContextMenu);
                if (menu != null)
                {
                    menu.Close();
                }
            }
        }

        /// <summary>
        /// Applies the tree menu command and copies all checks into the wrappers. It then shows or
        /// hides the objects panel according to whether the current type is checked.
        /// </summary>
        private void uiTreeMenu_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (e.Command.Key == "cmdCheckAll")
            {
                ChangeCheckRecords(true, false, gexTree);
            }
            else if (e.Command.Key == "cmdUncheckAll")
            {
                ChangeCheckRecords(false, false, gexTree);
            }
            else if (e.Command.Key == "cmdInvertSelection")
            {
                InvertTreeSelection();
            }
            UpdateUnderlayingDataForTree();
            SqlObjectCollectionWrapper row = GetCurrentTreeItem();
            if (row != null && row.Checked)
            {
                SetGui(GuiState.ShowGrid);
            }
            else
            {
                SetGui(GuiState.HideGrid);
            }
        }

        /// <summary>
        /// Copies every data row's check into its bound wrapper; the cast expects every data row to
        /// be bound to an object wrapper.
        /// </summary>
        private void UpdateUnderlayingDataForObjects()
        {
            foreach (GridEXRow row in gexObjects.GetDataRows())
            {
                ((SqlObjectWrapper)row.DataRow).Checked = row.IsChecked;
            }
        }

        /// <summary>
        /// Copies every tree row's check into its type wrapper; for the current row this can
        /// trigger a reload through treeItem_PropertyChanged.
        /// </summary>
        private void UpdateUnderlayingDataForTree()
        {
            foreach (GridEXRow row in gexTree.GetDataRows())
            {
                ((SqlObjectCollectionWrapper)row.DataRow).Checked = row.IsChecked;
            }
        }
	}
}
