/*
 * Lets the user choose which SQL object types a project includes and set filters per type.
 * CreateTree builds one wrapper per object type into m_treeSource, and that list is shared with
 * the selection control. CreateFilterTree then turns the checked, filter-enabled wrappers into a
 * left-hand tree. Picking a group node shows the selection control and the bitwise mask. Picking a
 * type node shows the pattern control for that type. Changes to any wrapper rebuild the tree and
 * mask. Session changes on the project replace the selection control and defer a panel refresh
 * until the control is next shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Engine;
using SelsaRen.Clean.Controls.Classes;
using SelsaRen.Clean.Properties;
using SelsaRen.Clean.Classes.ViewModel;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.UI.Forms;
using Janus.Windows.GridEX;
using SelsaRen.Common.Db;

namespace SelsaRen.Clean.Controls.ProjectSettings
{
    public partial class AxObjectFilter : AxProjectSettingsBase
    {
        /// <summary>
        /// Chooses which child controls share the right-hand panel; SetGuiMode applies it.
        /// </summary>
        private enum GuiMode
        {
            ShowFilter = 0,
            ShowObjectsPatterns = 1
        }

        /// <summary>
        /// Created in ControlInitialize and never replaced, unlike the selection control, which
        /// RecreateFilterControl swaps out.
        /// </summary>
        private AxFilterObjectPattern m_usrFilterObjectPatterns;
        private AxFilterObjectSelection m_usrFilterObjectSelection;
    	/// <summary>
    	/// Set by ProjectPropertyChanged and cleared in OnVisibleChanged, so the panel refresh
    	/// waits until the step is visible.
    	/// </summary>
    	private bool m_dataSourceChanged;
        private bool m_sessionChanged;
        /// <summary>
        /// Snapshot of the session last used to show patterns, compared only by connection string
        /// in ChangeSelection.
        /// </summary>
        private CurrentSession m_previousSession;

        /// <summary>
        /// Rebuilt on every CreateFilterTree call as the subset of m_treeSource that is both
        /// Checked and UseFilter.
        /// </summary>
        private List<SqlObjectCollectionWrapper> m_filterSource = new List<SqlObjectCollectionWrapper>();
        /// <summary>
        /// Filled once by CreateTree; calling CreateTree again would append duplicate wrappers and
        /// image keys.
        /// </summary>
        private List<SqlObjectCollectionWrapper> m_treeSource = new List<SqlObjectCollectionWrapper>();
           
        /// <summary>
        /// Constructor
        /// </summary>
        public AxObjectFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pattern edits are saved first, even when validation then fails. The step passes as soon
        /// as one checked type has a required version at or below the project's maximum
        /// compatibility level; otherwise the user is warned and the wizard stays on this step.
        /// </summary>
        public override bool CompleteStep()
        {
            // save current data source selection
            m_usrFilterObjectPatterns.CompleteStep();

            SqlVersion maxCompatibility = Model.Project.MaxCompatibilityLevel;

            foreach (SqlObjectCollectionWrapper element in m_treeSource)
            {
                // Both SqlVersion values are compared as ints, so this relies on the enum's
                // numeric order following version order; a checked type above the level does not
                // count.
                if (element.Checked &&
                    (int) SqlObjectTypeUtility.GetVersionForType(element.ObjectType, maxCompatibility) <=
                    (int) maxCompatibility)
                    return true;
            }

            MetroMessage.Warning(GuiStrings.AtLeastOneObjectTypeMustBeSelected, MessageBoxButtons.OK);

            return false;
        }

        /// <summary>
        /// Order matters here. The base call sets Model, which CreateTree reads. The selection
        /// control needs m_treeSource already filled. SetGuiMode touches both child controls, and
        /// CreateFilterTree looks up image keys added by CreateTree.
        /// </summary>
        public override void ControlInitialize(WizardViewModel model, WizardStep id)
        {
            base.ControlInitialize(model, id);
            
            CreateTree();

            m_usrFilterObjectPatterns = new AxFilterObjectPattern();
            // The pattern control fills the panel while the selection control keeps its auto size;
            // SetGuiMode shows only one of them at a time.
            m_usrFilterObjectPatterns.AutoSize = true;
            m_usrFilterObjectPatterns.Dock = DockStyle.Fill;
            pnlFilterPanel.Controls.Add(m_usrFilterObjectPatterns);

            m_usrFilterObjectSelection = new AxFilterObjectSelection();
            m_usrFilterObjectSelection.AutoSize = true;
            pnlFilterPanel.Controls.Add(m_usrFilterObjectSelection);
            m_usrFilterObjectSelection.ControlInitialize(model, m_treeSource);

            SetGuiMode(GuiMode.ShowFilter);
            // Clearing the tree's nodes leaves no selected node, so the ChangeSelection call below
            // always starts in filter mode.
            CreateFilterTree();

            ChangeSelection();

            Model.Project.PropertyChanged += ProjectPropertyChanged;
        }

        /// <summary>
        /// Any property whose name contains "Session" counts. The selection control is rebuilt at
        /// once, but the right-hand panel is only refreshed on the next visible change.
        /// </summary>
        public void ProjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Contains("Session"))
            {
				m_dataSourceChanged = true;
                m_usrFilterObjectPatterns.DataSourceChanged();
            	RecreateFilterControl();
            	CreateFilterTree();
            }
        }

		/// <summary>
		/// Raised for any property of any wrapper. The tree is rebuilt, and because that clears all
		/// nodes, the current tree selection is lost.
		/// </summary>
		public void TreeItemPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			CreateFilterTree();
			m_usrFilterObjectSelection.UpdateCheckState();
		}

        protected override void ApplyUILanguage()
        {
            lblWarning.Text = GuiStrings.FilterWarningMessage;
        }

		/// <summary>
		/// The refresh runs only when a session change is pending and the control is becoming
		/// visible; the flag is cleared first so it happens once.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			if (m_dataSourceChanged && Visible)
			{
				m_dataSourceChanged = false;
				ChangeSelection();
			}
			base.OnVisibleChanged(e);
		}

        /// <summary>
        /// A missing selection or a node with a null Tag, which covers both the Common and Other
        /// group nodes, means filter mode. A type node shows that wrapper's patterns and tells the
        /// pattern control whether the connection changed since the last time.
        /// </summary>
        private void ChangeSelection()
        {
            TreeNode selectedNode = tvFilter.SelectedNode;

            bool showFilter = (selectedNode == null || selectedNode.Tag == null);

            SetGuiMode(showFilter ? GuiMode.ShowFilter : GuiMode.ShowObjectsPatterns);

            if (!showFilter)
            {
                // First use clones the session and reports no change. Example: view Tables on
                // connection A, which reports false. Switch to B and view Tables, which reports
                // true and snapshots B. Then view Views, which reports false.
                if (m_previousSession == null)
                {
                    m_sessionChanged = false;
                    m_previousSession = new CurrentSession();
                    m_previousSession.Clone(Model.Project.Session);
                }
                else if (m_previousSession.ConnectionString != Model.Project.Session.ConnectionString)
                {
                    m_sessionChanged = true;
                    m_previousSession.Clone(Model.Project.Session);
                }
                else
                    m_sessionChanged = false;

                m_usrFilterObjectPatterns.ShowObjects(Model, selectedNode.Tag as SqlObjectCollectionWrapper,
                    m_sessionChanged);
            }
        }

        /// <summary>
        /// Shows only checked, filter-enabled types, with common types under Common and the rest
        /// under Other, then refreshes the mask.
        /// </summary>
        private void CreateFilterTree()
        {
            m_filterSource.Clear();
            foreach(SqlObjectCollectionWrapper element in m_treeSource)
            {
                if(element.Checked && element.UseFilter)
                {
                    m_filterSource.Add(element);
                }
            }
            
            // If the tree view is already disposed, the exception from clearing is swallowed and
            // the rebuild still runs.
            try
            {
                tvFilter.Nodes.Clear();
            }
            catch (ObjectDisposedException)
            {
            }

            TreeNode rootNode = new TreeNode();
            rootNode.ImageIndex = filterImageList.Images.IndexOfKey("Common");
            rootNode.SelectedImageIndex = filterImageList.Images.IndexOfKey("Common");
            rootNode.Text = "Common";
            rootNode.Tag = null;
            tvFilter.Nodes.Add(rootNode);

            // Other is created every time but attached only above level 80 or for Azure. At level
            // 80, non-common types get no node at all, so only Common appears.
            TreeNode otherNode = new TreeNode();
            otherNode.ImageIndex = filterImageList.Images.IndexOfKey("Common");
            otherNode.SelectedImageIndex = filterImageList.Images.IndexOfKey("Common");
            otherNode.Text = "Other";
            otherNode.Tag = null;
            if ((int)Model.Project.MaxCompatibilityLevel > 80 ||
                Model.Project.MaxCompatibilityLevel == SqlVersion.SqlAzure)
            {
                tvFilter.Nodes.Add(otherNode);
            }

            foreach (SqlObjectCollectionWrapper element in m_filterSource)
            {
                TreeNode curNode = CreateTreeNodeFromObject(element);

                if (SqlObjectTypeUtility.IsCommonObjectType(element.ObjectType))
                {
                    rootNode.Nodes.Add(curNode);
                }
                else
                {
                    if ((int)Model.Project.MaxCompatibilityLevel > 80 ||
                        Model.Project.MaxCompatibilityLevel == SqlVersion.SqlAzure)
                    {
                        otherNode.Nodes.Add(curNode);
                    }
                }
            }

            // The designer turns off plus/minus glyphs, so every group is expanded to keep type
            // nodes reachable.
            tvFilter.ExpandAll();
    
            // The mask is recomputed from m_treeSource, so it also reflects checked types that
            // have UseFilter off.
            UpdateBitwise();
        }

        /// <summary>
        /// Wrapper names double as image-list keys, so node icons depend on each name being unique.
        /// Each wrapper is also wired to TreeItemPropertyChanged here, so this should run once per
        /// control.
        /// </summary>
        private void CreateTree()
        {
            m_treeSource.AddRange(new[]
                {
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Datatype, Png16.OBJECT_DATATYPE, GuiStrings.ObjectTypeDataTypes),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Default, Png16.OBJECT_DEFAULT, GuiStrings.ObjectTypeDefaults),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.FullTextCatalog, Png16.OBJECT_FULLTEXT_CATALOG, GuiStrings.ObjectTypeFulltextCatalogs),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Function, Png16.OBJECT_FUNCTION, GuiStrings.ObjectTypeFunctions),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Procedure, Png16.OBJECT_PROCEDURE, GuiStrings.ObjectTypeProcedures),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Role, Png16.OBJECT_ROLE, GuiStrings.ObjectTypeRoles),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Rule, Png16.OBJECT_RULE, GuiStrings.ObjectTypeRules),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Table, Png16.OBJECT_TABLE, GuiStrings.ObjectTypeTables),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Trigger, Png16.OBJECT_TRIGGER, GuiStrings.ObjectTypeTriggers),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.User, Png16.OBJECT_USER, GuiStrings.ObjectTypeUsers),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.View, Png16.OBJECT_VIEW, GuiStrings.ObjectTypeViews),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Assembly, Png16.OBJECT_ASSEMBLY, GuiStrings.ObjectTypeAssemblies),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.AsymmetricKey, Png16.OBJECT_ASYMMETRIC, GuiStrings.ObjectTypeAsymmetricKeys),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Certificate, Png16.OBJECT_CERTIFICATE, GuiStrings.ObjectTypeCertificates),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Contract, Png16.OBJECT_CONTRACT, GuiStrings.ObjectTypeContracts),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.DdlTrigger, Png16.OBJECT_DDL_TRIGGER, GuiStrings.ObjectTypeDDLTriggers),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.EventNotification, Png16.OBJECT_EVENT_NOTIFY, GuiStrings.ObjectTypeEventNotifications),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.ExternalFileFormat, Png16.OBJECT_EXTERNAL_FILE_FORMAT, GuiStrings.ObjectTypeExternalFileFormats),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.ExternalDataSource, Png16.OBJECT_EXTERNAL_DATA_SOURCE, GuiStrings.ObjectTypeExternalDataSource),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.FullTextStopList, Png16.OBJECT_FULLTEXT_STOPLIST, GuiStrings.ObjectTypeFulltextStoplist),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.MessageType, Png16.OBJECT_MESSAGE_TYPE, GuiStrings.ObjectTypeMessageType),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.PartitionFunction, Png16.OBJECT_PARTITION_FUNCTION, GuiStrings.ObjectTypePartitionFunction),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.PartitionScheme, Png16.OBJECT_PARTITION_SCHEME, GuiStrings.ObjectTypePartitionScheme),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Queue, Png16.OBJECT_QUEUE, GuiStrings.ObjectTypeQueues),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.RemoteServiceBinding, Png16.OBJECT_REMOTE_SERVICE_BINDING, GuiStrings.ObjectTypeRemoteServiceBindings),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Route, Png16.OBJECT_ROUTE, GuiStrings.ObjectTypeRoutes),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Schema, Png16.OBJECT_SCHEMA, GuiStrings.ObjectTypeSchemas),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Service, Png16.OBJECT_SERVICE, GuiStrings.ObjectTypeServices),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Sequence, Png16.OBJECT_SEQUENCE, GuiStrings.ObjectTypeSequences),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.SearchPropertyList, Png16.OBJECT_SEARCH_PROPERTY_LIST, GuiStrings.ObjectTypeSearchPropertyLists),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.SymmetricKey, Png16.OBJECT_SYMMETRIC, GuiStrings.ObjectTypeSymmetricKeys),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.Synonym, Png16.OBJECT_SYNONYM, GuiStrings.ObjectTypeSynonyms),
                new SqlObjectCollectionWrapper(Model.Project,SqlObjectType.XmlSchemaCollection, Png16.OBJECT_XML_SCHEMA_COLLECTION, GuiStrings.ObjectTypeXMLSchemaCollections)
            });
            
            foreach (SqlObjectCollectionWrapper element in m_treeSource)
            {
                filterImageList.Images.Add(element.Name, Images.Instance[element.Image]);
            }

            // "Common" is the key that CreateFilterTree uses for both group nodes.
            filterImageList.Images.Add("Common", Images.Instance[Png16.OBJECT_FILTER]);

            m_treeSource.ForEach(delegate(SqlObjectCollectionWrapper item)
                                {
                                    item.PropertyChanged += TreeItemPropertyChanged;
                                });
        }

        /// <summary>
        /// The Tag holds the wrapper, and ChangeSelection relies on a non-null Tag to recognise a
        /// type node; IndexOfKey returns -1 when the name has no image.
        /// </summary>
        private TreeNode CreateTreeNodeFromObject(SqlObjectCollectionWrapper sqlObject)
        {
            return new TreeNode
                       {
                           ImageIndex = filterImageList.Images.IndexOfKey(sqlObject.Name),
                           SelectedImageIndex = filterImageList.Images.IndexOfKey(sqlObject.Name),
                           Text = sqlObject.Name,
                           Tag = sqlObject
                       };
        }

        /// <summary>
        /// Record rows get the wrapper's icon in the first cell and group headers get the filter
        /// icon; any other row type is left unchanged.
        /// </summary>
        private void gexFilterSelection_FormattingRow(object sender, RowLoadEventArgs e)
        {
            GridEXRow row = e.Row;

            if (row != null)
            {
                if (row.RowType == RowType.Record)
                {
                    row.Cells[0].Image = Images.Instance[(row.DataRow as SqlObjectCollectionWrapper).Image];
                }
                else if (row.RowType == RowType.GroupHeader)
                {
                    row.GroupImage = Images.Instance[Png16.FILTER];
                }
            }
        }

        /// <summary>
        /// The old selection control is removed and replaced by a fresh one bound to the same
        /// m_treeSource, so wrapper check states carry over.
        /// </summary>
        private void RecreateFilterControl()
        {
            pnlFilterPanel.Controls.Remove(m_usrFilterObjectSelection);
            m_usrFilterObjectSelection = new AxFilterObjectSelection();
            m_usrFilterObjectSelection.AutoSize = true;
            pnlFilterPanel.Controls.Add(m_usrFilterObjectSelection);
            m_usrFilterObjectSelection.ControlInitialize(Model, m_treeSource);
        }

        /// <summary>
        /// In filter mode the filter panel takes one column and the bitwise control the second. In
        /// pattern mode the panel spans both columns and the bitwise control is hidden.
        /// </summary>
        private void SetGuiMode(GuiMode mode)
        {
            if (mode == GuiMode.ShowFilter)
            {
                tlpPanelContainer.SetColumnSpan(pnlFilterPanel, 1);
                m_usrFilterObjectSelection.Visible = true;
                m_usrFilterObjectPatterns.Visible = false;
                axBitwiseControl.Visible = true;
            }
            else
            {
                tlpPanelContainer.SetColumnSpan(pnlFilterPanel, 2);
                m_usrFilterObjectPatterns.Visible = true;
                m_usrFilterObjectSelection.Visible = false;
                axBitwiseControl.Visible = false;
            }
        }
        
        #region Events

        private void tvFilter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ChangeSelection();
        }
        #endregion

        /// <summary>
        /// ORs the scripting class of every checked type supported at the current level and shows
        /// the result as a decimal string. Example: if two such types map to class values 1 and 4,
        /// the mask is 5 and the control shows "5". With nothing qualifying it shows "0".
        /// </summary>
        private void UpdateBitwise()
        {
            long filterMask = 0;
            SqlVersion ver = Model.Project.MaxCompatibilityLevel;

            foreach (SqlObjectCollectionWrapper element in m_treeSource)
            {
                if (element.Checked &&
                    (int)SqlObjectTypeUtility.GetVersionForType(element.ObjectType, ver) <= (int)ver)
                {
                    SqlObjClass oclass = SqlObjectUtil.GetScriptingClassByObjectType(element.ObjectType);
                    filterMask |= (long) oclass;
                }
            }

            axBitwiseControl.SetBitwiseText(filterMask.ToString());
        }
    }
}
