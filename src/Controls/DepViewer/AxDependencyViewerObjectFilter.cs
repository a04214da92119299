/*
 * Builds and runs a checkable, groupable tree of database object types that the dependency viewer
 * uses as a filter. ControlInitialize must run once before use: it builds a root row with one
 * child per object type, hides the types that the given version number excludes, and drops the
 * hidden rows. It then binds the root to the grid, sets the button tags and applies grouping by
 * type. After that, grid events keep the root checkbox and the child rows in sync. Any property
 * change on a child row raises FilterApplied, and the three buttons regroup the rows and store the
 * choice in CleanCommon.RootOptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SelsaRen.Clean.Controls.Project;

namespace SelsaRen.Clean.Controls.DepViewer
{
    public class AxDependencyViewerObjectFilter : UserControl
    {
        /// <summary>
        /// Tag values compared in mbtGroupBy_Click; SetButtonTags writes them onto the buttons,
        /// replacing the designer tags "TYPE", "OBJECT" and "NONE", which match none of these
        /// cases.
        /// </summary>
        const string GROUP_BY_TYPE = "GROUP_BY_TYPE";
        const string GROUP_BY_CATEGORY = "GROUP_BY_CATEGORY";
        const string NO_GROUPING = "NO_GROUPING";

        List<string> m_filter = new List<string>();
        /// <summary>
        /// Root of the tree, rebuilt on each CreateTree call; its Children list holds one row per
        /// object type and is what the grid's child table shows, while the root itself is the only
        /// top-level grid row.
        /// </summary>
        DepViewerObjectFilterRow m_allObjects;

        private IContainer components;
        private TableLayoutPanel tlpMainContainer;
        /// <summary>
        /// Hierarchical grid: the root table holds the single root row and ChildTables[0] is bound
        /// to its Children list in BindData, so all grouping and sorting below works on that child
        /// table.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gexTree;
        private SelsaRen.Common.Metro.AxMetroButton mbtGroupByType;
        private SelsaRen.Common.Metro.AxMetroButton mbtGroupByObject;
        private SelsaRen.Common.Metro.AxMetroButton mbtNoGroup;

        /// <summary>
        /// Raised with empty arguments whenever a child row reports a property change; subscribers
        /// must read the rows under AllObjects to learn the current filter.
        /// </summary>
        public event FilterAppliedEventHandler FilterApplied;

        /// <summary>
        /// Null until ControlInitialize has run; after that it holds only the rows that stayed
        /// visible for the version passed in.
        /// </summary>
        public DepViewerObjectFilterRow AllObjects
        {
            get { return m_allObjects; }
            private set { m_allObjects = value; }
        }

        #region Init

        /// <summary>
        /// Only creates the designer controls; the tree, binding and grouping do not exist until
        /// ControlInitialize is called.
        /// </summary>
        public AxDependencyViewerObjectFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: UpdateVersion needs the rows CreateTree makes, and BindData drops the
        /// rows UpdateVersion hid, so the grid never sees them. GroupByType needs the child table
        /// BindData sets up, and SetButtonTags must run before any button click, or the click falls
        /// through to the default case.
        /// </summary>
        public void ControlInitialize(int dbVersion)
        {
            CreateTree();
            UpdateVersion(dbVersion);
            BindData();
            ApplyUIStyle();
            SetButtonTags();
            GroupByType();
        }

        /// <summary>
        /// Without these tags every click would hit the default branch of mbtGroupBy_Click and
        /// choose no grouping, whichever button was pressed.
        /// </summary>
        void SetButtonTags()
        {
            mbtGroupByType.Tag = GROUP_BY_TYPE;
            mbtGroupByObject.Tag = GROUP_BY_CATEGORY;
            mbtNoGroup.Tag = NO_GROUPING;
        }

        /// <summary>
        /// Removes hidden rows from the root for good rather than filtering the view. Because the
        /// list is rebuilt from visibleFilters, a row hidden here comes back only if CreateTree
        /// runs again.
        /// </summary>
        void BindData()
        {
            // only visible filters
            List<DepViewerObjectFilterRow> visibleFilters = new List<DepViewerObjectFilterRow>();
            foreach (DepViewerObjectFilterRow filter in m_allObjects.Children)
            {
                if (filter.Visible)
                {
                    visibleFilters.Add(filter);
                }
            }

            m_allObjects.Children.Clear();
            m_allObjects.Children.AddRange(visibleFilters);

            // The grid is bound to a one-element array, so its root table shows a single "All
            // objects" row, and the child table takes its records from that row's Children
            // property.
            gexTree.SetDataBinding(new DepViewerObjectFilterRow[] { m_allObjects }, string.Empty);
            gexTree.RootTable.ChildTables[0].DataMember = "Children";
        }

        /// <summary>
        /// Each ControlInitialize call replaces m_allObjects with a fresh tree, so rows and
        /// handlers from an earlier call are no longer reached through this control.
        /// </summary>
        void CreateTree()
        {
            // The root row carries an empty type code and is neither in its own Children nor
            // subscribed to PropertyChanged, so changing it raises no FilterApplied by itself.
            m_allObjects = new DepViewerObjectFilterRow("All objects", new string[] { string.Empty }, SelsaRen.Clean.Classes.Png16.ABOUT, ObjectFilterCategory.General, ObjectFilterType.Common, DepViewerObjectFilterRowObjectType.UnknownObjects);

            // Each row gets a display text, one or more type codes, an image key, a category (for
            // GroupByCategory), a Common or Other type (for GroupByType) and the ObjectType that
            // SetVisible matches on. The first block is marked Common and the second Other.
            m_allObjects.Children.AddRange(new DepViewerObjectFilterRow[] {
				#region Common objects
				new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeDataTypes                , new string[] { "UT" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_DATATYPE              , ObjectFilterCategory.Programmability , ObjectFilterType.Common , DepViewerObjectFilterRowObjectType.DataTypes),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeDefaults                 , new string[] { "D" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_DEFAULT               , ObjectFilterCategory.Programmability , ObjectFilterType.Common , DepViewerObjectFilterRowObjectType.Defaults),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeFulltextCatalogs         , new string[] { "FC" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_FULLTEXT_CATALOG               , ObjectFilterCategory.Storage , ObjectFilterType.Common , DepViewerObjectFilterRowObjectType.FulltextCatalogs),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeFunctions                , new string[] { "FN" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_FUNCTION              , ObjectFilterCategory.Programmability , ObjectFilterType.Common , DepViewerObjectFilterRowObjectType.Functions),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeProcedures               , new string[] { "P" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_PROCEDURE             , ObjectFilterCategory.Programmability , ObjectFilterType.Common , DepViewerObjectFilterRowObjectType.Procedures),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeRoles                    , new string[] { "RL", "AR"}			     ,  SelsaRen.Clean.Classes.Png16.OBJECT_ROLE                  , ObjectFilterCategory.Security , ObjectFilterType.Common , DepViewerObjectFilterRowObjectType.Roles),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeRules                    , new string[] { "R" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_RULE                  , ObjectFilterCategory.General , ObjectFilterType.Common , DepViewerObjectFilterRowObjectType.Rules),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeTables                   , new string[] { "U" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_TABLE                 , ObjectFilterCategory.General , ObjectFilterType.Common , DepViewerObjectFilterRowObjectType.Tables),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeTriggers                 , new string[] { "TR" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_TRIGGER               , ObjectFilterCategory.Programmability , ObjectFilterType.Common , DepViewerObjectFilterRowObjectType.Triggers),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeUsers                    , new string[] { "SO" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_USER                  , ObjectFilterCategory.Security , ObjectFilterType.Common , DepViewerObjectFilterRowObjectType.Users),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeViews                    , new string[] { "V" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_VIEW                  , ObjectFilterCategory.General , ObjectFilterType.Common , DepViewerObjectFilterRowObjectType.Views),
			#endregion

			#region Other objects
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeAssemblies               , new string[] { "AS" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_ASSEMBLY              , ObjectFilterCategory.Programmability , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.Assemblies),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeAsymmetricKeys           , new string[] { "AK" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_ASYMMETRIC            , ObjectFilterCategory.Security , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.AsymmetricKeys),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeCertificates             , new string[] { "CT" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_CERTIFICATE           , ObjectFilterCategory.Security , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.Certificates),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeContracts                , new string[] { "CN" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_CONTRACT              , ObjectFilterCategory.ServiceBroker , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.Contracts),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeDDLTriggers              , new string[] { "TD" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_DDL_TRIGGER           , ObjectFilterCategory.Programmability , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.DDLTriggers),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeEventNotifications       , new string[] { "EN" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_EVENT_NOTIFY          , ObjectFilterCategory.ServiceBroker , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.EventNotifications),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeExternalDataSource       , new string[] { "ED" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_EXTERNAL_DATA_SOURCE  , ObjectFilterCategory.General , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.ExternalDataSources),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeExternalFileFormats      , new string[] { "EF" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_EXTERNAL_FILE_FORMAT  , ObjectFilterCategory.General , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.ExternalFileFormats),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeFulltextStoplist         , new string[] { "FST" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_FULLTEXT_STOPLIST     , ObjectFilterCategory.Storage , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.FulltextStoplist),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeMessageType              , new string[] { "MG" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_MESSAGE_TYPE          , ObjectFilterCategory.ServiceBroker , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.MessageType),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypePartitionFunction        , new string[] { "PF" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_PARTITION_FUNCTION    , ObjectFilterCategory.Storage , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.PartitionFunction),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypePartitionScheme          , new string[] { "Q" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_PARTITION_SCHEME      , ObjectFilterCategory.Storage , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.PartitionScheme),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeQueues                   , new string[] { "SQ" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_QUEUE                 , ObjectFilterCategory.ServiceBroker , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.Queues),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeRemoteServiceBindings    , new string[] { "RB" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_REMOTE_SERVICE_BINDING , ObjectFilterCategory.ServiceBroker , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.RemoteServiceBindings),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeRoutes                   , new string[] { "RT" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_ROUTE                 , ObjectFilterCategory.ServiceBroker , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.Routes),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeSchemas                  , new string[] { "SH" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_SCHEMA                , ObjectFilterCategory.Security , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.Schemas),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeServices                 , new string[] { "SV" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_SERVICE               , ObjectFilterCategory.ServiceBroker , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.Services),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeSearchPropertyLists      , new string[] { "SPL" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_SEARCH_PROPERTY_LIST  , ObjectFilterCategory.Storage , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.SearchPropertyLists),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeSequences                , new string[] { "SE" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_SEQUENCE              , ObjectFilterCategory.Programmability , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.Sequences),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeSymmetricKeys           , new string[] { "SK" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_SYMMETRIC             , ObjectFilterCategory.Security , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.SymmetricKeys),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeSynonyms                 , new string[] { "SN" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_SYNONYM               , ObjectFilterCategory.General , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.Synonyms),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ObjectTypeXMLSchemaCollections     , new string[] { "XS" }					     ,  SelsaRen.Clean.Classes.Png16.OBJECT_XML_SCHEMA_COLLECTION , ObjectFilterCategory.Programmability , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.XMLSchemaCollections),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.ExternalReferences                 , new string[] { "OD" }					     ,  SelsaRen.Clean.Classes.Png16.DATABASE                     , ObjectFilterCategory.Other , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.ExternalReferences),
			new DepViewerObjectFilterRow(  SelsaRen.Clean.Properties.GuiStrings.UnknownObjects                     , new string[] { "AR", "CE" }			     ,  SelsaRen.Clean.Classes.Png16.QUESTION_RED                 , ObjectFilterCategory.Other , ObjectFilterType.Other , DepViewerObjectFilterRowObjectType.UnknownObjects)
			#endregion
		});

            // Only the child rows are wired up, so a check or other property change on any type
            // row reaches subscribers through OnFilterApplied.
            foreach (DepViewerObjectFilterRow obj in m_allObjects.Children)
            {
                obj.PropertyChanged += new PropertyChangedEventHandler(objFilterRow_PropertyChanged);
            }
        }

        #endregion

        /// <summary>
        /// Does nothing when there are no subscribers; the arguments carry no data.
        /// </summary>
        private void OnFilterApplied()
        {
            if (FilterApplied != null)
            {
                FilterAppliedEventArgs args = new FilterAppliedEventArgs();
                FilterApplied(this, args);
            }
        }

        /// <summary>
        /// Property names are ignored: any property change on any child row, not only Checked,
        /// raises FilterApplied.
        /// </summary>
        private void objFilterRow_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnFilterApplied();
        }

        private void gexTree_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e)
        {

        }

        /// <summary>
        /// Runs as the grid formats each row. The root row is skipped, so it keeps no image and
        /// does not recompute its own checkbox.
        /// </summary>
        private void gexTree_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            DepViewerObjectFilterRow filter = e.Row.DataRow as DepViewerObjectFilterRow;

            if (filter != null && filter != m_allObjects)
            {
                // Looks up the image by the row's image key; a missing key or failed cast is
                // swallowed, so the row is drawn without an image instead of breaking the grid's
                // formatting.
                try
                {
                    e.Row.Cells["Name"].Image = (Image)SelsaRen.Clean.Classes.Images.Instance[filter.Image];
                }
                catch // image resource not found
                { }

                // Grid row 0 is the single root row, so after each child row is formatted the root
                // checkbox shows whether every child is checked. For example, with 30 rows and one
                // unchecked, it is cleared.
                gexTree.RootTable.GridEX.GetRow(0).IsChecked = AreAllRowsChecked();
            }
        }

        /// <summary>
        /// Stops at the first unchecked row. With no children it returns true, so an empty tree
        /// shows the root as checked.
        /// </summary>
        bool AreAllRowsChecked()
        {
            bool result = true;
            foreach (DepViewerObjectFilterRow row in AllObjects.Children)
            {
                if (!row.Checked)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Commits the edited cell value to the bound row at once rather than when the row loses
        /// focus, so the row's Checked value and the resulting PropertyChanged follow the click
        /// directly.
        /// </summary>
        private void gexTree_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            gexTree.UpdateData();
        }

        /// <summary>
        /// Hides the images on all three grouping buttons so that only their text shows.
        /// </summary>
        public void ApplyUIStyle()
        {
            mbtGroupByObject.ShowImage = false;
            mbtGroupByType.ShowImage = false;
            mbtNoGroup.ShowImage = false;
        }

        /// <summary>
        /// Clears any earlier grouping before adding the new one, so only one grouping column is
        /// ever applied, then expands the groups so all rows stay in view. The stored options get
        /// "group" on the active mode and an empty string on the other two, so at most one is
        /// marked.
        /// </summary>
        private void GroupByCategory()
        {
            gexTree.RootTable.ChildTables[0].Groups.Clear();
            gexTree.RootTable.ChildTables[0].Groups.Add("CategoryFormatted");
            gexTree.ExpandRecords();

            mbtGroupByObject.IsSelected = true;
            mbtGroupByType.IsSelected = false;
            mbtNoGroup.IsSelected = false;

            CleanCommon.RootOptions.GroupByCategory = "group";
            CleanCommon.RootOptions.GroupByType = string.Empty;
            CleanCommon.RootOptions.NoGroup = string.Empty;
        }

        /// <summary>
        /// Same steps as GroupByCategory but groups on TypeFormatted, which follows the Common and
        /// Other split set in CreateTree; ControlInitialize ends with this mode.
        /// </summary>
        private void GroupByType()
        {
            gexTree.RootTable.ChildTables[0].Groups.Clear();
            gexTree.RootTable.ChildTables[0].Groups.Add("TypeFormatted");
            gexTree.ExpandRecords();

            mbtGroupByObject.IsSelected = false;
            mbtGroupByType.IsSelected = true;
            mbtNoGroup.IsSelected = false;

            CleanCommon.RootOptions.GroupByType = "group";
            CleanCommon.RootOptions.GroupByCategory = string.Empty;
            CleanCommon.RootOptions.NoGroup = string.Empty;
        }

        /// <summary>
        /// Removes the groups and sorts the child rows by Name; the sort key is added on each call,
        /// while the group list is cleared first.
        /// </summary>
        private void NoGrouping()
        {
            gexTree.RootTable.ChildTables[0].Groups.Clear();
            gexTree.ExpandRecords();
            gexTree.RootTable.ChildTables[0].SortKeys.Add("Name");

            mbtGroupByObject.IsSelected = false;
            mbtGroupByType.IsSelected = false;
            mbtNoGroup.IsSelected = true;

            CleanCommon.RootOptions.NoGroup = "group";
            CleanCommon.RootOptions.GroupByCategory = string.Empty;
            CleanCommon.RootOptions.GroupByType = string.Empty;
        }

        /// <summary>
        /// Chooses the mode from the clicked button's Tag, not from which button sent the event;
        /// any tag that matches no constant falls back to no grouping.
        /// </summary>
        private void mbtGroupBy_Click(object sender, EventArgs e)
        {
            SelsaRen.Common.Metro.AxMetroButton mbt = sender as SelsaRen.Common.Metro.AxMetroButton;

            switch (mbt.Tag.ToString())
            {
                case GROUP_BY_TYPE: GroupByType(); break;
                case GROUP_BY_CATEGORY: GroupByCategory(); break;
                case NO_GROUPING: NoGrouping(); break;
                default: NoGrouping(); break;
            }
        }

        /// <summary>
        /// Whichever row changed, the root row's new state decides the result: if the root is
        /// checked, every child is checked, otherwise every child is cleared.
        /// </summary>
        private void gexTree_RowCheckStateChanged(object sender, Janus.Windows.GridEX.RowCheckStateChangeEventArgs e)
        {
            if (gexTree.RootTable.GridEX.GetRow(0).IsChecked) CheckAll();
            else UncheckAll();
        }

        /// <summary>
        /// Sets each row's Checked value directly, so any PropertyChanged the rows raise goes to
        /// objFilterRow_PropertyChanged once per row. Refetch reloads the bound rows so the grid
        /// shows the new values, and ExpandRecords opens the groups again afterwards.
        /// </summary>
        void UncheckAll()
        {
            foreach (DepViewerObjectFilterRow row in m_allObjects.Children)
            {
                row.Checked = false;
            }
            gexTree.Refetch();
            gexTree.ExpandRecords();
        }

        /// <summary>
        /// Mirror of UncheckAll with every row set to checked; it runs the same refetch and expand
        /// steps for the same reason.
        /// </summary>
        void CheckAll()
        {
            foreach (DepViewerObjectFilterRow row in m_allObjects.Children)
            {
                row.Checked = true;
            }
            gexTree.Refetch();
            gexTree.ExpandRecords();
        }

        /// <summary>
        /// Shows or hides rows by comparing the number with fixed thresholds. Below 90 the long
        /// list is hidden and Functions shows only from 80 up. From 90 up that list shows, while
        /// Sequences and SearchPropertyLists stay hidden unless the number is above 100. Above 110,
        /// ExternalDataSources and ExternalFileFormats are also made visible. For example, 100
        /// shows everything in the list but keeps Sequences hidden, and 120 turns all of these on.
        /// Rows named nowhere here keep the Visible value they were built with.
        /// </summary>
        void UpdateVersion(int versionDb)
        {
            if (versionDb < 90)
            {
                SetVisible(DepViewerObjectFilterRowObjectType.Assemblies, false);
                SetVisible(DepViewerObjectFilterRowObjectType.Synonyms, false);
                SetVisible(DepViewerObjectFilterRowObjectType.PartitionFunction, false);
                SetVisible(DepViewerObjectFilterRowObjectType.PartitionScheme, false);
                SetVisible(DepViewerObjectFilterRowObjectType.Contracts, false);
                SetVisible(DepViewerObjectFilterRowObjectType.EventNotifications, false);
                SetVisible(DepViewerObjectFilterRowObjectType.FulltextCatalogs, false);
                SetVisible(DepViewerObjectFilterRowObjectType.MessageType, false);
                SetVisible(DepViewerObjectFilterRowObjectType.Queues, false);
                SetVisible(DepViewerObjectFilterRowObjectType.Routes, false);
                SetVisible(DepViewerObjectFilterRowObjectType.DDLTriggers, false);
                SetVisible(DepViewerObjectFilterRowObjectType.RemoteServiceBindings, false);
                SetVisible(DepViewerObjectFilterRowObjectType.Services, false);
                SetVisible(DepViewerObjectFilterRowObjectType.XMLSchemaCollections, false);
                SetVisible(DepViewerObjectFilterRowObjectType.AsymmetricKeys, false);
                SetVisible(DepViewerObjectFilterRowObjectType.SymmetricKeys, false);
                SetVisible(DepViewerObjectFilterRowObjectType.Certificates, false);
                SetVisible(DepViewerObjectFilterRowObjectType.Roles, false);
                SetVisible(DepViewerObjectFilterRowObjectType.Users, false);

                if (versionDb < 80)
                {
                    SetVisible(DepViewerObjectFilterRowObjectType.Functions, false);
                }
                else
                {
                    SetVisible(DepViewerObjectFilterRowObjectType.Functions, true);
                }
            }
            else
            {
                SetVisible(DepViewerObjectFilterRowObjectType.Assemblies, true);
                SetVisible(DepViewerObjectFilterRowObjectType.Synonyms, true);
                SetVisible(DepViewerObjectFilterRowObjectType.PartitionFunction, true);
                SetVisible(DepViewerObjectFilterRowObjectType.PartitionScheme, true);
                SetVisible(DepViewerObjectFilterRowObjectType.Contracts, true);
                SetVisible(DepViewerObjectFilterRowObjectType.EventNotifications, true);
                SetVisible(DepViewerObjectFilterRowObjectType.FulltextCatalogs, true);
                SetVisible(DepViewerObjectFilterRowObjectType.MessageType, true);
                SetVisible(DepViewerObjectFilterRowObjectType.Queues, true);
                SetVisible(DepViewerObjectFilterRowObjectType.Routes, true);
                SetVisible(DepViewerObjectFilterRowObjectType.DDLTriggers, true);
                SetVisible(DepViewerObjectFilterRowObjectType.RemoteServiceBindings, true);
                SetVisible(DepViewerObjectFilterRowObjectType.Services, true);
                SetVisible(DepViewerObjectFilterRowObjectType.XMLSchemaCollections, true);
                SetVisible(DepViewerObjectFilterRowObjectType.AsymmetricKeys, true);
                SetVisible(DepViewerObjectFilterRowObjectType.SymmetricKeys, true);
                SetVisible(DepViewerObjectFilterRowObjectType.Certificates, true);
                SetVisible(DepViewerObjectFilterRowObjectType.Roles, true);
                SetVisible(DepViewerObjectFilterRowObjectType.Users, true);
                SetVisible(DepViewerObjectFilterRowObjectType.Functions, true);
                // These two are hidden first and shown again just below only when the number
                // exceeds 100, so values from 90 to 100 leave them hidden.
                SetVisible(DepViewerObjectFilterRowObjectType.Sequences, false);
                SetVisible(DepViewerObjectFilterRowObjectType.SearchPropertyLists, false);

                if (versionDb > 100)
                {
                    SetVisible(DepViewerObjectFilterRowObjectType.Sequences, true);
                    SetVisible(DepViewerObjectFilterRowObjectType.SearchPropertyLists, true);

                    if (versionDb > 110)
                    {
                        SetVisible(DepViewerObjectFilterRowObjectType.ExternalDataSources, true);
                        SetVisible(DepViewerObjectFilterRowObjectType.ExternalFileFormats, true);
                    }
                }
            }
        }

        /// <summary>
        /// Changes only the first child whose ObjectType matches, then stops. If no child matches,
        /// nothing changes.
        /// </summary>
        void SetVisible(DepViewerObjectFilterRowObjectType objectType, bool visible)
        {
            foreach (DepViewerObjectFilterRow objRow in m_allObjects.Children)
            {
                if (objRow.ObjectType == objectType)
                {
                    objRow.Visible = visible;
                    break;
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose; the base call
        /// then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays out a three-column table: row 1 holds the three grouping buttons and row 3 holds
        /// the grid, which spans all three columns and fills the spare height. Rows 2 and 4 are
        /// fixed 3-pixel gaps and row 0 has zero height. It also wires the grid and button events
        /// used above.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gexTree_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxDependencyViewerObjectFilter));
            this.tlpMainContainer = new System.Windows.Forms.TableLayoutPanel();
            this.gexTree = new Janus.Windows.GridEX.GridEX();
            this.mbtGroupByType = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtGroupByObject = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtNoGroup = new SelsaRen.Common.Metro.AxMetroButton();
            this.tlpMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gexTree)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMainContainer
            // 
            this.tlpMainContainer.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tlpMainContainer.ColumnCount = 3;
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMainContainer.Controls.Add(this.gexTree, 0, 3);
            this.tlpMainContainer.Controls.Add(this.mbtGroupByObject, 1, 1);
            this.tlpMainContainer.Controls.Add(this.mbtNoGroup, 2, 1);
            this.tlpMainContainer.Controls.Add(this.mbtGroupByType, 0, 1);
            this.tlpMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainContainer.Location = new System.Drawing.Point(0, 0);
            this.tlpMainContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMainContainer.Name = "tlpMainContainer";
            this.tlpMainContainer.RowCount = 6;
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.Size = new System.Drawing.Size(322, 409);
            this.tlpMainContainer.TabIndex = 2;
            // 
            // gexTree
            // 
            this.gexTree.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            this.gexTree.ColumnAutoResize = true;
            this.gexTree.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.AllCellsAndHeader;
            this.gexTree.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.tlpMainContainer.SetColumnSpan(this.gexTree, 3);
            gexTree_DesignTimeLayout.LayoutString = resources.GetString("gexTree_DesignTimeLayout.LayoutString");
            this.gexTree.DesignTimeLayout = gexTree_DesignTimeLayout;
            this.gexTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexTree.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.UseSelectedFormatStyle;
            this.gexTree.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gexTree.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.gexTree.GroupByBoxVisible = false;
            this.gexTree.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.gexTree.Hierarchical = true;
            this.gexTree.Location = new System.Drawing.Point(0, 28);
            this.gexTree.Margin = new System.Windows.Forms.Padding(0);
            this.gexTree.Name = "gexTree";
            this.gexTree.OwnerDrawnAreas = Janus.Windows.GridEX.GridEXOwnerDrawnArea.GroupRows;
            this.gexTree.Size = new System.Drawing.Size(322, 378);
            this.gexTree.TabIndex = 0;
            this.gexTree.TreeLines = false;
            this.gexTree.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.gexTree.RowCheckStateChanged += new Janus.Windows.GridEX.RowCheckStateChangeEventHandler(this.gexTree_RowCheckStateChanged);
            this.gexTree.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexTree_CellValueChanged);
            this.gexTree.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexTree_FormattingRow);
            this.gexTree.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gexTree_EditingCell);
            // 
            // mbtGroupByType
            // 
            this.mbtGroupByType.AutoSize = false;
            this.mbtGroupByType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtGroupByType.BackColor = System.Drawing.Color.Transparent;
            this.mbtGroupByType.Location = new System.Drawing.Point(0, 0);
            this.mbtGroupByType.Name = "mbtGroupByType";
            this.mbtGroupByType.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.mbtGroupByType.Size = new System.Drawing.Size(110, 25);
            this.mbtGroupByType.TabIndex = 2;
            this.mbtGroupByType.Tag = "TYPE";
            this.mbtGroupByType.Text = "Group by type";
            this.mbtGroupByType.Click += new System.EventHandler(this.mbtGroupBy_Click);
            // 
            // mbtGroupByObject
            // 
            this.mbtGroupByObject.AutoSize = false;
            this.mbtGroupByObject.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtGroupByObject.BackColor = System.Drawing.Color.Transparent;
            this.mbtGroupByObject.Location = new System.Drawing.Point(110, 0);
            this.mbtGroupByObject.Name = "mbtGroupByObject";
            this.mbtGroupByObject.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.mbtGroupByObject.Size = new System.Drawing.Size(120, 25);
            this.mbtGroupByObject.TabIndex = 1;
            this.mbtGroupByObject.Tag = "OBJECT";
            this.mbtGroupByObject.Text = "Group by object";
            this.mbtGroupByObject.Click += new System.EventHandler(this.mbtGroupBy_Click);
            // 
            // mbtNoGroup
            // 
            this.mbtNoGroup.AutoSize = false;
            this.mbtNoGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtNoGroup.BackColor = System.Drawing.Color.Transparent;
            this.mbtNoGroup.Location = new System.Drawing.Point(230, 0);
            this.mbtNoGroup.Name = "mbtNoGroup";
            this.mbtNoGroup.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.mbtNoGroup.Size = new System.Drawing.Size(90, 25);
            this.mbtNoGroup.TabIndex = 3;
            this.mbtNoGroup.Tag = "NONE";
            this.mbtNoGroup.Text = "No group";
            this.mbtNoGroup.Click += new System.EventHandler(this.mbtGroupBy_Click);
            // 
            // AxDependencyViewerObjectFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMainContainer);
            this.Name = "AxDependencyViewerObjectFilter";
            this.Size = new System.Drawing.Size(322, 409);
            this.tlpMainContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gexTree)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Carries no data beyond EventArgs; it only signals that the filter rows changed.
        /// </summary>
        public class FilterAppliedEventArgs : EventArgs
        {
            public FilterAppliedEventArgs() : base() { }
        }

        /// <summary>
        /// Signature for FilterApplied; the sender is the filter control.
        /// </summary>
        public delegate void FilterAppliedEventHandler(object sender, FilterAppliedEventArgs e);
    }
}
