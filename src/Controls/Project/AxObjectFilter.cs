/*
 * Shows a checkable tree of SQL object types in a Janus GridEX. The user picks which object types
 * the project's object filter includes and edits per-type name/schema conditions.
 * InitializeComponentEx builds a single static root row, CreateTree hangs one child row per object
 * type under it, and BindData drops the types the project's maximum compatibility level cannot
 * hold before binding. Grid events keep types whose collection is not analysed grey, unchecked and
 * not editable. They also keep the root checkbox in step with FilterContainer.Options and run
 * check-all or uncheck-all when that checkbox is toggled. The grouping mode is saved as marker
 * strings in CleanCommon.RootOptions, and the next initialisation reads them back. The control
 * also tracks the dock style and width of the panel that hosts it, so it can undo a Fill docking.
 */
using System;
using System.Collections.Generic;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Engine;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Properties;
using SelsaRen.Clean.Forms;
using SelsaRen.Common.Metro;
using SelsaRen.Common.UI.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using System.Windows.Forms;

namespace SelsaRen.Clean.Controls.Project
{
    /// <summary>
    /// Filter pane visualisation and events handling.
    /// </summary>
    public class AxObjectFilter : AxBaseProjectControl
    {
        /// <summary>
        /// Root "All objects" row; its Childs list holds one row per object type. Because the field
        /// is static, every instance of this control shares it, and each CreateTree call replaces
        /// it.
        /// </summary>
        private static ObjectFilterRow m_allObjects;
        /// <summary>
        /// Last dock style of the host panel other than Fill, recorded by parentPanel_DockChanged
        /// and restored by CheckPanelDockStyle.
        /// </summary>
        private PanelDockStyle m_previousPanelDockStyle;
        /// <summary>
        /// Host panel width captured while it was docked, used to restore a side-docked panel after
        /// a Fill docking.
        /// </summary>
        private int m_previousPanelWidth;

        /// <summary>
        /// Constructor
        /// </summary>
        public AxObjectFilter()
        {
            // Builds only the designer controls; the tree and data binding wait for
            // ControlInitialize.
            InitializeComponent();
        }

        /// <summary>
        /// Start call to page
        /// </summary>
        /// <param name="model"></param>
        public override void ControlInitialize(ProjectViewModel model)
        {
            // The base call comes first; the steps after it read Model and Model.Project while
            // building and binding the tree.
            base.ControlInitialize(model);
            // Builds the tree, binds it and applies the saved grouping before the captions and
            // styles are set.
            InitializeComponentEx();
            ApplyUILanguage();
            ApplyUIStyle();
        }

        /// <summary>
        /// Warns when the given object type is not checked in the filter.
        /// </summary>
        /// <param name="objType"></param>
        public void IsObjectTypeChecked(string objType)
        {
            // Scans only the children of the root row; a warning box appears for each unchecked
            // row whose type name matches objType, and nothing happens when no row matches.
            foreach (ObjectFilterRow row in m_allObjects.Childs)
            {
                if ((row.Checked == false) && (row.SqlObject.ToString() == objType))
                    System.Windows.Forms.MessageBox.Show(GuiStrings.WarningObjectNotPresentInMainGrid, GuiStrings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region Private Functions

        /// <summary>
        /// Styles the command manager and sets the localised caption of the no-grouping button.
        /// </summary>
        private void ApplyUILanguage()
        {
            MetroBase.SetComponentStyle(this.uiCommandManager);
            mbtNoGroup.Text = GuiStrings.ObjectFilterNoGroupingCaption;
        }

        /// <summary>
        /// Filters the children of the root row in place and then binds the grid, so it must run
        /// after CreateTree has filled m_allObjects.
        /// </summary>
        private void BindData()
        {
            //bind data 
            List<ObjectFilterRow> rowsToBind = new List<ObjectFilterRow>();
            // Project's highest compatibility level; each type's required version is compared
            // against it.
            SqlVersion maxVersion = Model.Project.MaxCompatibilityLevel;
            foreach (ObjectFilterRow row in m_allObjects.Childs)
            {
                // A row stays only when the version its type needs is no higher than the project's
                // maximum; a type that needs a later server than the maximum is dropped from the
                // tree.
                if (SqlObjectTypeUtility.GetVersionForType(row.SqlObject, maxVersion) <= maxVersion) //check if object type compatibility requirement is satisfied
                {
                    rowsToBind.Add(row);
                }
            }

            // Clearing and refilling the same Childs list keeps the root row object that the
            // handlers compare by reference.
            m_allObjects.Childs.Clear();
            m_allObjects.Childs.AddRange(rowsToBind);

            // Binding a one-element array gives the root table exactly one record, the "All
            // objects" row, which is why the handlers reach it as GetRow(0).
            gexTree.SetDataBinding(new[] { m_allObjects }, String.Empty);
            // The child table reads the root row's Childs property, so the type rows show nested
            // under the root.
            gexTree.RootTable.ChildTables[0].DataMember = "Childs";
        }

        /// <summary>
        /// Sets every type row to checked, then refetches and re-expands the grid so the new check
        /// states show.
        /// </summary>
        private void CheckAll()
        {
            // The row updates run between SuspendWiring and this call's matching ResumeWiring at
            // the end.
            Model.SuspendWiring();

            foreach (var row in m_allObjects.Childs)
            {
                row.Checked = true;
            }

            // Refetch collapses the tree, so ExpandRecords is needed to show the child rows again.
            gexTree.Refetch();
            gexTree.ExpandRecords();

            Model.ResumeWiring();
        }

        /// <summary>
        /// Recreates the static root row and its children from the project's FilterContainer, so
        /// each row is tied to that container's options for its type.
        /// </summary>
        private void CreateTree()
        {
            // SqlObjectType.Unknown marks the root row; the handlers test for Unknown to treat it
            // differently from a real type row.
            m_allObjects = new ObjectFilterRow(SqlObjectType.Unknown, Png16.ABOUT, "All objects", Model.Project.FilterContainer.AllObjectsFilter, ObjectFilterCategory.General, ObjectFilterType.Common);
            // Each child pairs an object type with its icon, localised caption, FilterContainer
            // options, a category and a Common or Other type value; BindData later removes the
            // types the project version cannot hold.
            m_allObjects.Childs.AddRange(new[]
                {
                    new ObjectFilterRow(SqlObjectType.Datatype, Png16.OBJECT_DATATYPE, GuiStrings.ObjectTypeDataTypes, Model.Project.FilterContainer[SqlObjectType.Datatype], ObjectFilterCategory.Programmability, ObjectFilterType.Common),
                    new ObjectFilterRow(SqlObjectType.Default, Png16.OBJECT_DEFAULT, GuiStrings.ObjectTypeDefaults, Model.Project.FilterContainer[SqlObjectType.Default], ObjectFilterCategory.Programmability, ObjectFilterType.Common),
                    new ObjectFilterRow(SqlObjectType.FullTextCatalog, Png16.OBJECT_FULLTEXT_CATALOG, GuiStrings.ObjectTypeFulltextCatalogs, Model.Project.FilterContainer[SqlObjectType.FullTextCatalog], ObjectFilterCategory.Storage, ObjectFilterType.Common),
                    new ObjectFilterRow(SqlObjectType.Function, Png16.OBJECT_FUNCTION, GuiStrings.ObjectTypeFunctions, Model.Project.FilterContainer[SqlObjectType.Function], ObjectFilterCategory.Programmability, ObjectFilterType.Common),
                    new ObjectFilterRow(SqlObjectType.Procedure, Png16.OBJECT_PROCEDURE, GuiStrings.ObjectTypeProcedures, Model.Project.FilterContainer[SqlObjectType.Procedure], ObjectFilterCategory.Programmability, ObjectFilterType.Common),
                    new ObjectFilterRow(SqlObjectType.Role, Png16.OBJECT_ROLE, GuiStrings.ObjectTypeRoles, Model.Project.FilterContainer[SqlObjectType.Role], ObjectFilterCategory.Security, ObjectFilterType.Common),
                    new ObjectFilterRow(SqlObjectType.Rule, Png16.OBJECT_RULE, GuiStrings.ObjectTypeRules, Model.Project.FilterContainer[SqlObjectType.Rule], ObjectFilterCategory.General, ObjectFilterType.Common),
                    new ObjectFilterRow(SqlObjectType.Table, Png16.OBJECT_TABLE, GuiStrings.ObjectTypeTables, Model.Project.FilterContainer[SqlObjectType.Table], ObjectFilterCategory.General, ObjectFilterType.Common),
                    new ObjectFilterRow(SqlObjectType.Trigger, Png16.OBJECT_TRIGGER, GuiStrings.ObjectTypeTriggers, Model.Project.FilterContainer[SqlObjectType.Trigger], ObjectFilterCategory.Programmability, ObjectFilterType.Common),
                    new ObjectFilterRow(SqlObjectType.User, Png16.OBJECT_USER, GuiStrings.ObjectTypeUsers, Model.Project.FilterContainer[SqlObjectType.User], ObjectFilterCategory.Security, ObjectFilterType.Common),
                    new ObjectFilterRow(SqlObjectType.View, Png16.OBJECT_VIEW, GuiStrings.ObjectTypeViews, Model.Project.FilterContainer[SqlObjectType.View], ObjectFilterCategory.General, ObjectFilterType.Common), 

                    new ObjectFilterRow(SqlObjectType.Assembly, Png16.OBJECT_ASSEMBLY, GuiStrings.ObjectTypeAssemblies, Model.Project.FilterContainer[SqlObjectType.Assembly], ObjectFilterCategory.Programmability,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.AsymmetricKey, Png16.OBJECT_ASYMMETRIC, GuiStrings.ObjectTypeAsymmetricKeys, Model.Project.FilterContainer[SqlObjectType.AsymmetricKey], ObjectFilterCategory.Security,ObjectFilterType.Other), 
                    new ObjectFilterRow(SqlObjectType.Certificate, Png16.OBJECT_CERTIFICATE, GuiStrings.ObjectTypeCertificates, Model.Project.FilterContainer[SqlObjectType.Certificate], ObjectFilterCategory.Security, ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.Contract, Png16.OBJECT_CONTRACT, GuiStrings.ObjectTypeContracts, Model.Project.FilterContainer[SqlObjectType.Contract], ObjectFilterCategory.ServiceBroker, ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.DdlTrigger, Png16.OBJECT_DDL_TRIGGER, GuiStrings.ObjectTypeDDLTriggers, Model.Project.FilterContainer[SqlObjectType.DdlTrigger], ObjectFilterCategory.Programmability, ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.EventNotification, Png16.OBJECT_EVENT_NOTIFY, GuiStrings.ObjectTypeEventNotifications, Model.Project.FilterContainer[SqlObjectType.EventNotification], ObjectFilterCategory.ServiceBroker,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.ExternalFileFormat, Png16.OBJECT_EXTERNAL_FILE_FORMAT, GuiStrings.ObjectTypeExternalFileFormats, Model.Project.FilterContainer[SqlObjectType.ExternalFileFormat], ObjectFilterCategory.General,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.ExternalDataSource, Png16.OBJECT_EXTERNAL_DATA_SOURCE, GuiStrings.ObjectTypeExternalDataSource, Model.Project.FilterContainer[SqlObjectType.ExternalDataSource], ObjectFilterCategory.General,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.FullTextStopList, Png16.OBJECT_FULLTEXT_STOPLIST, GuiStrings.ObjectTypeFulltextStoplist, Model.Project.FilterContainer[SqlObjectType.FullTextStopList], ObjectFilterCategory.Storage,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.MessageType, Png16.OBJECT_MESSAGE_TYPE, GuiStrings.ObjectTypeMessageType, Model.Project.FilterContainer[SqlObjectType.MessageType], ObjectFilterCategory.ServiceBroker,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.PartitionFunction, Png16.OBJECT_PARTITION_FUNCTION, GuiStrings.ObjectTypePartitionFunction, Model.Project.FilterContainer[SqlObjectType.PartitionFunction], ObjectFilterCategory.Storage,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.PartitionScheme, Png16.OBJECT_PARTITION_SCHEME, GuiStrings.ObjectTypePartitionScheme, Model.Project.FilterContainer[SqlObjectType.PartitionScheme], ObjectFilterCategory.Storage, ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.Queue, Png16.OBJECT_QUEUE, GuiStrings.ObjectTypeQueues, Model.Project.FilterContainer[SqlObjectType.Queue], ObjectFilterCategory.ServiceBroker,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.RemoteServiceBinding, Png16.OBJECT_REMOTE_SERVICE_BINDING, GuiStrings.ObjectTypeRemoteServiceBindings, Model.Project.FilterContainer[SqlObjectType.RemoteServiceBinding], ObjectFilterCategory.ServiceBroker,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.Route, Png16.OBJECT_ROUTE, GuiStrings.ObjectTypeRoutes, Model.Project.FilterContainer[SqlObjectType.Route], ObjectFilterCategory.ServiceBroker,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.Schema, Png16.OBJECT_SCHEMA, GuiStrings.ObjectTypeSchemas, Model.Project.FilterContainer[SqlObjectType.Schema], ObjectFilterCategory.Security,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.Service, Png16.OBJECT_SERVICE, GuiStrings.ObjectTypeServices, Model.Project.FilterContainer[SqlObjectType.Service], ObjectFilterCategory.ServiceBroker,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.SearchPropertyList, Png16.OBJECT_SEARCH_PROPERTY_LIST, GuiStrings.ObjectTypeSearchPropertyLists, Model.Project.FilterContainer[SqlObjectType.SearchPropertyList], ObjectFilterCategory.Storage, ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.Sequence, Png16.OBJECT_SEQUENCE, GuiStrings.ObjectTypeSequences, Model.Project.FilterContainer[SqlObjectType.Sequence], ObjectFilterCategory.Programmability,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.SymmetricKey, Png16.OBJECT_SYMMETRIC, GuiStrings.ObjectTypeSymmetricKeys, Model.Project.FilterContainer[SqlObjectType.SymmetricKey], ObjectFilterCategory.Security,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.Synonym, Png16.OBJECT_SYNONYM, GuiStrings.ObjectTypeSynonyms, Model.Project.FilterContainer[SqlObjectType.Synonym], ObjectFilterCategory.General,ObjectFilterType.Other),
                    new ObjectFilterRow(SqlObjectType.XmlSchemaCollection, Png16.OBJECT_XML_SCHEMA_COLLECTION, GuiStrings.ObjectTypeXMLSchemaCollections, Model.Project.FilterContainer[SqlObjectType.XmlSchemaCollection], ObjectFilterCategory.Programmability, ObjectFilterType.Other),
                });
        }

        /// <summary>
        /// Runs after a cell value changes, such as the checkbox.
        /// </summary>
        private void gexTree_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            // Commits the edited value to the bound ObjectFilterRow at once instead of waiting
            // until the current row is left.
            gexTree.UpdateData();
        }

        /// <summary>
        /// Handles the ellipsis button in the Name column by opening the name/schema condition
        /// dialog for the current row.
        /// </summary>
        private void gexTree_ColumnButtonClick(object sender, ColumnActionEventArgs e)
        {
            // The current grid row's bound object; group rows and other non-filter rows fail the
            // cast and are ignored.
            ObjectFilterRow filterRow = gexTree.GetRow().DataRow as ObjectFilterRow;
            if (filterRow != null)
            {
                // The dialog offers conditions on the Name and Schema fields only.
                String[] availableFields = new[] { "Name", "Schema" };
                List<String> objectNamesList = new List<String>();
                List<String> schemaNamesList = new List<String>();

                // A type row offers the names and schemas of its own collection; the root row
                // (Unknown) gathers them from every collection in the project.
                if (filterRow.SqlObject != SqlObjectType.Unknown)
                {
                    foreach (SqlObject o in Model.Project.ObjectCollections[filterRow.Options.ObjectType])
                    {
                        objectNamesList.Add(o.Name);
                        // Names and schemas are added in pairs, so both lists stay the same length
                        // and index-aligned, with duplicates kept.
                        schemaNamesList.Add(o.OwnerFull);
                    }
                }
                else
                {
                    foreach (SqlObjectType type in Model.Project.ObjectCollections.Keys)
                    {
                        foreach (SqlObject o in Model.Project.ObjectCollections[type])
                        {
                            objectNamesList.Add(o.Name);
                            schemaNamesList.Add(o.OwnerFull);
                        }
                    }
                }

                // The using block disposes the dialog when it closes, whatever the result.
                using (FieldsFilterConditionForm conditionDialog = new FieldsFilterConditionForm(availableFields, availableFields))
                {
                    // The row's options are only reported as updated when the dialog is confirmed
                    // with OK; cancelling leaves them unannounced.
                    if (conditionDialog.ShowDialog(filterRow.Options, objectNamesList, schemaNamesList) == DialogResult.OK)
                        filterRow.Options.NotifyUpdate();
                }

                // Refetch rebuilds rows and collapses the tree, so the current row index is saved
                // first and restored after the tree and groups are re-expanded.
                int currentRow = gexTree.Row;
                gexTree.Refetch();
                gexTree.ExpandRecords();
                gexTree.ExpandGroups();
                gexTree.Row = currentRow;
            }
        }

        /// <summary>
        /// Runs before the current cell moves. It sets the Name column button for the row being
        /// entered and keeps the root checkbox current.
        /// </summary>
        private void gexTree_CurrentCellChanging(object sender, CurrentCellChangingEventArgs e)
        {
            ObjectFilterRow row = e.Row.DataRow as ObjectFilterRow;
            if (row != null)
            {
                if (row.SqlObject != SqlObjectType.Unknown)
                {
                    // The ButtonStyle is set on the shared column, not the cell. The ellipsis
                    // therefore follows the row that was entered last: it is hidden for types
                    // whose collection is not analysed.
                    if (Model.Project.ObjectCollections[row.SqlObject].Analyze == false)
                    {
                        e.Row.Cells["Name"].Column.ButtonStyle = ButtonStyle.NoButton;
                    }
                    else
                    {
                        e.Row.Cells["Name"].Column.ButtonStyle = ButtonStyle.Ellipsis;
                    }
                }

                // The root row is matched by reference and kept expanded whenever it becomes
                // current.
                if (ReferenceEquals(row, m_allObjects))
                    e.Row.Expanded = true;

                // The root checkbox shows checked only when every option in FilterContainer is
                // checked.
                gexTree.RootTable.GridEX.GetRow(0).IsChecked =
                    AreAllRowsChecked();
            }
        }

        /// <summary>
        /// Draws group captions in the groups area with TextRenderer; a caption that equals "All
        /// Objects" exactly is left to the grid's default drawing.
        /// </summary>
        private void gexTree_DrawGridArea(object sender, DrawGridAreaEventArgs e)
        {
            if (e.GridArea == OwnerDrawnArea.GroupsArea && e.Row.GroupCaption != "All Objects")
            {
                // The grid's format style for the group row supplies the text colour, so the
                // owner-drawn caption keeps the themed colour.
                var groupRowStyle = gexTree.GetRowFormatStyle(e.Row);

                // Using System.Windows.Forms.TextRenderer to draw text so
                // that ClearType smoothing can be used when drawing the text.

                TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
                TextRenderer.DrawText(e.Graphics, e.Row.GroupCaption, e.Font, e.Bounds,
                                      groupRowStyle.ForeColor, flags);
                // Marking the event handled stops the grid from drawing the caption a second time
                // over this text.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cancels edits on rows whose type collection is not analysed, so those rows cannot be
        /// checked or changed.
        /// </summary>
        private void gexTree_EditingCell(object sender, EditingCellEventArgs e)
        {
            // Reads the grid's current row rather than the event arguments to find the row being
            // edited.
            GridEXRow selectedRow = gexTree.GetRow();
            var row = selectedRow.DataRow as ObjectFilterRow;
            //cancel editing if row.ObjType.Analysis = false           
            if (row != null && row.SqlObject != SqlObjectType.Unknown
                && Model.Project.ObjectCollections[row.SqlObject].Analyze == false)
            {
                e.Cancel = true;
            }

            // Runs whether or not the edit was cancelled, so the root checkbox shows the state
            // before this edit.
            gexTree.RootTable.GridEX.GetRow(0).IsChecked =
                AreAllRowsChecked();

        }

        /// <summary>
        /// Formats each row as it loads, so its work repeats for every row on each refetch.
        /// </summary>
        private void gexTree_FormattingRow(object sender, RowLoadEventArgs e)
        {
            var row = e.Row.DataRow as ObjectFilterRow;

            // Runs on every formatted row, so a host panel set to Fill is returned to its earlier
            // docking the next time the grid formats a row.
            CheckPanelDockStyle();

            if (row != null)
            {
                // The root row keeps the default style and icon; only type rows are greyed or
                // given an image.
                if (!ReferenceEquals(row, m_allObjects))
                {
                    // A type whose collection is not analysed is shown in grey and forced to
                    // unchecked, so it cannot stay selected in the filter.
                    if (row.SqlObject != SqlObjectType.Unknown && Model.Project.ObjectCollections[row.SqlObject].Analyze == false)
                    {
                        try
                        {
                            // A new row style is created, and cell 1 gets its own format style
                            // with a grey fore colour.
                            e.Row.RowStyle = new GridEXFormatStyle();
                            //change the text color
                            e.Row.Cells[1].FormatStyle = new GridEXFormatStyle();
                            e.Row.Cells[1].FormatStyle.ForeColor = System.Drawing.Color.Gray;

                            //disable the row
                            row.Checked = false;
                        }
                        catch
                        {
                        }
                    }

                    // Refreshes the root checkbox after this row may have been unchecked above.
                    gexTree.RootTable.GridEX.GetRow(0).IsChecked = AreAllRowsChecked();
                    // The Name cell's icon comes from the object type rather than from the image
                    // stored on the row.
                    e.Row.Cells["Name"].Image = SqlObjectUtil.GetObjectTypeImage(row.SqlObject);
                }
            }
        }

        /// <summary>
        /// Undoes a Fill docking of the host panel by restoring the dock style recorded before it.
        /// </summary>
        private void CheckPanelDockStyle()
        {
            // The host UIPanel sits four parent levels above the grid, the same path
            // InitializeComponentEx uses.
            var parent = (UIPanel)gexTree.Parent.Parent.Parent.Parent;

            if (parent.DockStyle == PanelDockStyle.Fill)
            {
                // For a previous Top or Bottom docking the current height is halved (for example
                // 600 becomes 300); for any other docking the saved docked width is restored.
                if (m_previousPanelDockStyle == PanelDockStyle.Bottom || m_previousPanelDockStyle == PanelDockStyle.Top)
                {
                    parent.Height = parent.Height / 2;
                }
                else
                    parent.Width = m_previousPanelWidth;

                // Setting the dock style raises DockChanged again; Fill is not recorded there, so
                // the saved previous style stays the same.
                parent.DockStyle = m_previousPanelDockStyle;
            }
        }

        /// <summary>
        /// Empty handler for the RowCountChanged event wired in InitializeComponent.
        /// </summary>
        private void gexTree_RowCountChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Groups the type rows by their CategoryFormatted value and marks the "Group by object"
        /// button as the only selected grouping button.
        /// </summary>
        private void GroupByCategory()
        {
            // Groups are applied to the child table, the one that holds the type rows, not to the
            // root table.
            this.gexTree.RootTable.ChildTables[0].Groups.Clear();
            this.gexTree.RootTable.ChildTables[0].Groups.Add("CategoryFormatted");
            // Re-expands the tree after regrouping so the type rows stay visible.
            gexTree.ExpandRecords();
            this.mbtGroupByObject.IsSelected =  true;
            this.mbtGroupByType.IsSelected = false;
            this.mbtNoGroup.IsSelected = false;
        }

        /// <summary>
        /// Groups the type rows by TypeFormatted and marks only the "Group by type" button as
        /// selected.
        /// </summary>
        private void GroupByType()
        {
            this.gexTree.RootTable.ChildTables[0].Groups.Clear();
            this.gexTree.RootTable.ChildTables[0].Groups.Add("TypeFormatted");
            gexTree.ExpandRecords();
            this.mbtGroupByObject.IsSelected = false;
            this.mbtGroupByType.IsSelected = true;
            this.mbtNoGroup.IsSelected = false;
        }

        /// <summary>
        /// Order matters here: the root row must exist (CreateTree) before BindData filters and
        /// binds it, and grouping can only be applied once the child table is bound.
        /// </summary>
        private void InitializeComponentEx()
        {
            // Type icons come from the shared 16-pixel image list, the list used for the icons set
            // in gexTree_FormattingRow.
            gexTree.ImageList = Images.Instance.ImageList16;
            gexTree.EditingCell += (gexTree_EditingCell);
            gexTree.CurrentCellChanging += gexTree_CurrentCellChanging;

            // Listens to the host panel's docking so CheckPanelDockStyle has a previous style and
            // width to restore.
            var panel = (UIPanel)gexTree.Parent.Parent.Parent.Parent; //UIPanelInnerContainer -> UIPanel
            panel.DockChanged += parentPanel_DockChanged;

            CreateTree();
            BindData();

            // The first non-empty marker among GroupByType, GroupByCategory and NoGroup picks the
            // mode; if all are empty the tree is grouped by type.
            if (!string.IsNullOrEmpty(CleanCommon.RootOptions.GroupByType))
            {
                GroupByType();
            }
            else if (!string.IsNullOrEmpty(CleanCommon.RootOptions.GroupByCategory))
            {
                GroupByCategory();
            }
            else if (!string.IsNullOrEmpty(CleanCommon.RootOptions.NoGroup))
            {
                NoGrouping();
            }
            else GroupByType();

            // Reloads the rows so the chosen grouping and the check states are shown.
            gexTree.Refetch();
        }

        /// <summary>
        /// Records the host panel's layout whenever its docking changes.
        /// </summary>
        private void parentPanel_DockChanged(object sender, EventArgs e)
        {
            // Fill is never stored, so the saved style is always one to return to.
            if (((UIPanel)sender).DockStyle != PanelDockStyle.Fill)
            {
                m_previousPanelDockStyle = ((UIPanel)sender).DockStyle;
            }

            // The width is stored only while the panel is docked.
            if (((UIPanel)sender).DockState == PanelDockState.Docked)
            {
                m_previousPanelWidth = ((UIPanel)sender).Width;
            }
        }

        /// <summary>
        /// Removes all grouping from the child table and sorts the type rows by Name.
        /// </summary>
        private void NoGrouping()
        {
            this.gexTree.RootTable.ChildTables[0].Groups.Clear();
            gexTree.ExpandRecords();
            // A new Name sort key is added to the child table's SortKeys on each call.
            this.gexTree.RootTable.ChildTables[0].SortKeys.Add("Name");
            this.mbtGroupByObject.IsSelected = false;
            this.mbtGroupByType.IsSelected = false;
            this.mbtNoGroup.IsSelected = true;
        }

        /// <summary>
        /// Asks for an .axof file and loads it into the model's object filter; any error while
        /// loading is shown in a message instead of being thrown.
        /// </summary>
        private void OpenFilter()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The filter text limits the dialog to .axof files.
                dlg.Filter = "SelsaRen object filter (*.axof) | *.axof";
                dlg.InitialDirectory = CleanCommon.RootOptions.DefaultOutputDir;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        Model.OpenObjectFilter(dlg.FileName);
                        // Repaints the grid after loading.
                        gexTree.Refresh();
                    }
                    catch (Exception ex)
                    {
                        MetroMessage.Exception(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the current object filter to an .axof file, but only when at least one filter
        /// option is checked.
        /// </summary>
        private void SaveFilter()
        {
            bool isSomethingChecked = IsSomethingChecked();
            if (!isSomethingChecked)
            {
                // With nothing checked, the user is told the filter cannot be saved and no file
                // dialog opens.
                MetroMessage.Info(GuiStrings.FilterCannotBeSaved + Environment.NewLine +
                                  GuiStrings.AtLeastOneFilterTypeMustBeSelected);
                return;
            }

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "SelsaRen object filter (*.axof) | *.axof";
                // Suggested file name; the dialog's filter supplies the .axof extension.
                dlg.FileName = "Object filter";
                dlg.InitialDirectory = CleanCommon.RootOptions.DefaultOutputDir;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Errors while writing are shown through MetroMessage.Exception rather
                        // than being thrown.
                        Model.SaveObjectFilter(dlg.FileName);
                        gexTree.Refresh();
                    }
                    catch (Exception ex)
                    {
                        MetroMessage.Exception(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the context menu commands. Several command objects share one Key, for example
        /// cmdSave, cmdSave3 and cmdSave4 all use "cmdSave", so matching on Key runs the same
        /// action whichever copy was clicked.
        /// </summary>
        private void uiCommandBarTop_CommandClick(object sender, CommandEventArgs e)
        {
            if (e.Command.Key == cmdSave.Key)
            {
                SaveFilter();
            }
            else if (e.Command.Key == cmdOpen.Key)
            {
                OpenFilter();
            }
            else if (e.Command.Key == cmdCheckAll.Key)
            {
                CheckAll();
            }
            else if (e.Command.Key == cmdUncheckAll.Key)
            {
                UncheckAll();
            }
            else if (e.Command.Key == cmdGroupByCategory.Key)
            {
                // Menu grouping commands go through the Handle methods, so the choice is also
                // saved in RootOptions.
                GroupByCatHandle();
            }
            else if (e.Command.Key == cmdGroupByType.Key)
            {
                GroupByTypeHandle();
            }
            else if (e.Command.Key == cmdNoGrouping.Key)
            {
                NoGroupHandle();
            }
        }

        /// <summary>
        /// Mirror of CheckAll: unchecks every type row while wiring is suspended, then refetches
        /// and re-expands.
        /// </summary>
        private void UncheckAll()
        {
            Model.SuspendWiring();

            foreach (var row in m_allObjects.Childs)
            {
                row.Checked = false;
            }

            gexTree.Refetch();
            gexTree.ExpandRecords();
            // Pairs with SuspendWiring at the start of the method.
            Model.ResumeWiring();
        }

        #endregion
        #region Override Functions

        /// <summary>
        /// Apply user interface style
        /// </summary>
        public override void ApplyUIStyle()
        {
            // Hides the images on the three grouping buttons, although the designer turned them
            // on.
            mbtGroupByObject.ShowImage = false;
            mbtGroupByType.ShowImage = false;
            mbtNoGroup.ShowImage = false;
        }

        #endregion
        #region Helper Functions

        /// <summary>
        /// Returns true at the first checked option in FilterContainer and false when none is
        /// checked or the container has no options.
        /// </summary>
        private bool IsSomethingChecked()
        {
            bool isSomethingChecked = false;
            foreach (FilterOptions option in Model.Project.FilterContainer.Options)
            {
                if (option.Checked)
                {
                    isSomethingChecked = true;
                    break;
                }
            }
            return isSomethingChecked;
        }

        /// <summary>
        /// Returns false at the first unchecked option. An empty option list returns true, so the
        /// root checkbox would then show checked.
        /// </summary>
        private bool AreAllRowsChecked()
        {
            bool allRowsChecked = true;
            foreach (FilterOptions option in Model.Project.FilterContainer.Options)
            {
                if (option.Checked == false)
                {
                    allRowsChecked = false;
                    break;
                }
            }
            return allRowsChecked;
        }
        #endregion

        /// <summary>
        /// The root row's checkbox drives all its children: checking it runs CheckAll and clearing
        /// it runs UncheckAll.
        /// </summary>
        private void gexTree_RowCheckStateChanged(object sender, RowCheckStateChangeEventArgs e)
        {
            if (gexTree.RootTable.GridEX.GetRow(0).IsChecked)
                CheckAll();
            else UncheckAll();
        }

        /// <summary>
        /// The "Group by object" button groups by category.
        /// </summary>
        private void mbtGroupByObject_Click(object sender, EventArgs e)
        {
            GroupByCatHandle();
        }

        private void mbtGroupByType_Click(object sender, EventArgs e)
        {
            GroupByTypeHandle();
        }

        private void mbtNoGroup_Click(object sender, EventArgs e)
        {
            NoGroupHandle();
        }

        private void mbtOpenFilter_Click(object sender, EventArgs e)
        {
            OpenFilter();
        }

        private void mbtSaveFilter_Click(object sender, EventArgs e)
        {
            SaveFilter();
        }

        /// <summary>
        /// "Clear filter" means include everything: it checks all type rows and then ticks the root
        /// checkbox to match.
        /// </summary>
        private void mbtClearFilter_Click(object sender, EventArgs e)
        {
            CheckAll();
            gexTree.RootTable.GridEX.GetRow(0).IsChecked = true;
        }

        /// <summary>
        /// Applies category grouping and stores it as the only non-empty marker, so
        /// InitializeComponentEx picks category grouping next time.
        /// </summary>
        private void GroupByCatHandle()
        {
            GroupByCategory();
            // Only whether these markers are empty matters when they are read back; "group" is
            // simply a non-empty value.
            CleanCommon.RootOptions.GroupByCategory = "group";
            CleanCommon.RootOptions.GroupByType = "";
            CleanCommon.RootOptions.NoGroup = "";
        }

        /// <summary>
        /// Applies type grouping and keeps GroupByType as the only non-empty marker.
        /// </summary>
        private void GroupByTypeHandle()
        {
            GroupByType();
            CleanCommon.RootOptions.GroupByType = "group";
            CleanCommon.RootOptions.GroupByCategory = "";
            CleanCommon.RootOptions.NoGroup = "";
        }

        /// <summary>
        /// Applies flat mode and keeps NoGroup as the only non-empty marker.
        /// </summary>
        private void NoGroupHandle()
        {
            NoGrouping();
            CleanCommon.RootOptions.NoGroup = "group";
            CleanCommon.RootOptions.GroupByCategory = "";
            CleanCommon.RootOptions.GroupByType = "";
        }

        #region Component Designer generated code

        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hierarchical grid that shows the root row with the type rows nested under it.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gexTree;
        private Janus.Windows.UI.CommandBars.UICommandBar uiCommandBar;
        private Janus.Windows.UI.CommandBars.UICommand cmdSave;
        private Janus.Windows.UI.CommandBars.UICommand cmdOpen;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand cmdSave3;
        private Janus.Windows.UI.CommandBars.UICommand cmdOpen3;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UICommand cmdAdd;
        private Janus.Windows.UI.CommandBars.UICommand cmdSave2;
        private Janus.Windows.UI.CommandBars.UICommand cmdOpen2;
        private Janus.Windows.UI.CommandBars.UICommand cmdCheckAll;
        private Janus.Windows.UI.CommandBars.UICommand cmdUncheckAll;
        private Janus.Windows.UI.CommandBars.UICommand cmdGroupByCategory;
        private Janus.Windows.UI.CommandBars.UICommand cmdGroupByType;
        private Janus.Windows.UI.CommandBars.UICommand cmdNoGrouping;
        private Janus.Windows.UI.CommandBars.UIContextMenu uiGroupingContextMenu;
        private Janus.Windows.UI.CommandBars.UICommand cmdGroupByType2;
        private Janus.Windows.UI.CommandBars.UICommand cmdGroupByCategory2;
        private Janus.Windows.UI.CommandBars.UICommand cmdNoGrouping2;
        private Janus.Windows.UI.CommandBars.UICommand cmdSave4;
        private Janus.Windows.UI.CommandBars.UICommand cmdOpen4;
        private Janus.Windows.UI.CommandBars.UICommand Separator4;
        private Janus.Windows.UI.CommandBars.UICommand cmdCheckAll2;
        private Janus.Windows.UI.CommandBars.UICommand cmdUncheckAll2;
        private Janus.Windows.UI.CommandBars.UICommand Separator3;
        private System.Windows.Forms.TableLayoutPanel tlpMainContainer;
        private SelsaRen.Common.Metro.AxMetroButton mbtGroupByObject;
        private SelsaRen.Common.Metro.AxMetroButton mbtGroupByType;
        private SelsaRen.Common.Metro.AxMetroButton mbtNoGroup;
        private SelsaRen.Common.Metro.AxMetroButton mbtOpenFilter;
        private SelsaRen.Common.Metro.AxMetroButton mbtSaveFilter;
        private SelsaRen.Common.Metro.AxMetroButton mbtClearFilter;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private System.Windows.Forms.TableLayoutPanel tlpFilterButtonsContainer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose and only when the
            // container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, the command manager with its grouping context menu, and the two table
        /// layouts that hold the grouping buttons and the open/save/clear buttons. It wires the
        /// grid's check, cell-change, formatting, button-click and draw events and the buttons'
        /// click handlers. Editing, CurrentCellChanging and the host panel's DockChanged are hooked
        /// later in InitializeComponentEx.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gexTree_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference gexTree_DesignTimeLayout_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column1.ButtonImage");
            Janus.Windows.Common.Layouts.JanusLayoutReference gexTree_DesignTimeLayout_Reference_1 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.ChildTables.Table0.Columns.Column1.ButtonImage");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxObjectFilter));
            this.gexTree = new Janus.Windows.GridEX.GridEX();
            this.uiCommandBar = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.cmdSave = new Janus.Windows.UI.CommandBars.UICommand("cmdSave");
            this.cmdOpen = new Janus.Windows.UI.CommandBars.UICommand("cmdOpen");
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.uiGroupingContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.cmdSave4 = new Janus.Windows.UI.CommandBars.UICommand("cmdSave");
            this.cmdOpen4 = new Janus.Windows.UI.CommandBars.UICommand("cmdOpen");
            this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdCheckAll2 = new Janus.Windows.UI.CommandBars.UICommand("cmdCheckAll");
            this.cmdUncheckAll2 = new Janus.Windows.UI.CommandBars.UICommand("cmdUncheckAll");
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdGroupByType2 = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupByType");
            this.cmdGroupByCategory2 = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupByCategory");
            this.cmdNoGrouping2 = new Janus.Windows.UI.CommandBars.UICommand("cmdNoGrouping");
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdSave3 = new Janus.Windows.UI.CommandBars.UICommand("cmdSave");
            this.cmdOpen3 = new Janus.Windows.UI.CommandBars.UICommand("cmdOpen");
            this.cmdCheckAll = new Janus.Windows.UI.CommandBars.UICommand("cmdCheckAll");
            this.cmdUncheckAll = new Janus.Windows.UI.CommandBars.UICommand("cmdUncheckAll");
            this.cmdGroupByCategory = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupByCategory");
            this.cmdGroupByType = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupByType");
            this.cmdNoGrouping = new Janus.Windows.UI.CommandBars.UICommand("cmdNoGrouping");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdAdd = new Janus.Windows.UI.CommandBars.UICommand("cmdAdd");
            this.cmdSave2 = new Janus.Windows.UI.CommandBars.UICommand("cmdSave");
            this.cmdOpen2 = new Janus.Windows.UI.CommandBars.UICommand("cmdOpen");
            this.tlpMainContainer = new System.Windows.Forms.TableLayoutPanel();
            this.tlpFilterButtonsContainer = new System.Windows.Forms.TableLayoutPanel();
            this.mbtOpenFilter = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtSaveFilter = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtClearFilter = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtGroupByType = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtGroupByObject = new SelsaRen.Common.Metro.AxMetroButton();
            this.mbtNoGroup = new SelsaRen.Common.Metro.AxMetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.gexTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupingContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.tlpMainContainer.SuspendLayout();
            this.tlpFilterButtonsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // gexTree
            // 
            this.gexTree.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            this.gexTree.ColumnAutoResize = true;
            this.gexTree.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.AllCells;
            this.gexTree.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.tlpMainContainer.SetColumnSpan(this.gexTree, 3);
            this.uiCommandManager.SetContextMenu(this.gexTree, this.uiGroupingContextMenu);
            gexTree_DesignTimeLayout_Reference_0.Instance = resources.GetObject("gexTree_DesignTimeLayout_Reference_0.Instance");
            gexTree_DesignTimeLayout_Reference_1.Instance = resources.GetObject("gexTree_DesignTimeLayout_Reference_1.Instance");
            gexTree_DesignTimeLayout.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            gexTree_DesignTimeLayout_Reference_0,
            gexTree_DesignTimeLayout_Reference_1});
            gexTree_DesignTimeLayout.LayoutString = resources.GetString("gexTree_DesignTimeLayout.LayoutString");
            this.gexTree.DesignTimeLayout = gexTree_DesignTimeLayout;
            this.gexTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexTree.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.UseSelectedFormatStyle;
            this.gexTree.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gexTree.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.gexTree.GroupByBoxVisible = false;
            this.gexTree.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.gexTree.Hierarchical = true;
            this.gexTree.Location = new System.Drawing.Point(0, 38);
            this.gexTree.Margin = new System.Windows.Forms.Padding(0);
            this.gexTree.Name = "gexTree";
            this.gexTree.Size = new System.Drawing.Size(350, 343);
            this.gexTree.TabIndex = 0;
            this.gexTree.TreeLines = false;
            this.gexTree.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.gexTree.RowCheckStateChanged += new Janus.Windows.GridEX.RowCheckStateChangeEventHandler(this.gexTree_RowCheckStateChanged);
            this.gexTree.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexTree_CellValueChanged);
            this.gexTree.RowCountChanged += new System.EventHandler(this.gexTree_RowCountChanged);
            this.gexTree.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexTree_FormattingRow);
            this.gexTree.ColumnButtonClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexTree_ColumnButtonClick);
            this.gexTree.DrawGridArea += new Janus.Windows.GridEX.DrawGridAreaEventHandler(this.gexTree_DrawGridArea);
            // 
            // uiCommandBar
            // 
            this.uiCommandBar.CommandManager = null;
            this.uiCommandBar.Key = "CommandBar1";
            this.uiCommandBar.Location = new System.Drawing.Point(0, 0);
            this.uiCommandBar.Name = "uiCommandBar";
            this.uiCommandBar.Size = new System.Drawing.Size(42, 28);
            this.uiCommandBar.Text = "CommandBar1";
            // 
            // cmdSave
            // 
            this.cmdSave.Key = "cmdSave";
            this.cmdSave.Name = "cmdSave";
            // 
            // cmdOpen
            // 
            this.cmdOpen.Key = "cmdOpen";
            this.cmdOpen.Name = "cmdOpen";
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdSave3,
            this.cmdOpen3,
            this.cmdCheckAll,
            this.cmdUncheckAll,
            this.cmdGroupByCategory,
            this.cmdGroupByType,
            this.cmdNoGrouping});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.uiGroupingContextMenu});
            this.uiCommandManager.Id = new System.Guid("9e56378e-532c-4891-b7f5-49bb95076cf9");
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.ShowQuickCustomizeMenu = false;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            // 
            // uiGroupingContextMenu
            // 
            this.uiGroupingContextMenu.CommandManager = this.uiCommandManager;
            this.uiGroupingContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdSave4,
            this.cmdOpen4,
            this.Separator4,
            this.cmdCheckAll2,
            this.cmdUncheckAll2,
            this.Separator3,
            this.cmdGroupByType2,
            this.cmdGroupByCategory2,
            this.cmdNoGrouping2});
            this.uiGroupingContextMenu.Key = "uiGroupingContextMenu";
            this.uiGroupingContextMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandBarTop_CommandClick);
            // 
            // cmdSave4
            // 
            this.cmdSave4.Image = ((System.Drawing.Image)(resources.GetObject("cmdSave4.Image")));
            this.cmdSave4.Key = "cmdSave";
            this.cmdSave4.Name = "cmdSave4";
            // 
            // cmdOpen4
            // 
            this.cmdOpen4.Image = ((System.Drawing.Image)(resources.GetObject("cmdOpen4.Image")));
            this.cmdOpen4.Key = "cmdOpen";
            this.cmdOpen4.Name = "cmdOpen4";
            // 
            // Separator4
            // 
            this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";
            // 
            // cmdCheckAll2
            // 
            this.cmdCheckAll2.Image = ((System.Drawing.Image)(resources.GetObject("cmdCheckAll2.Image")));
            this.cmdCheckAll2.Key = "cmdCheckAll";
            this.cmdCheckAll2.Name = "cmdCheckAll2";
            // 
            // cmdUncheckAll2
            // 
            this.cmdUncheckAll2.Image = ((System.Drawing.Image)(resources.GetObject("cmdUncheckAll2.Image")));
            this.cmdUncheckAll2.Key = "cmdUncheckAll";
            this.cmdUncheckAll2.Name = "cmdUncheckAll2";
            // 
            // Separator3
            // 
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            // 
            // cmdGroupByType2
            // 
            this.cmdGroupByType2.Image = ((System.Drawing.Image)(resources.GetObject("cmdGroupByType2.Image")));
            this.cmdGroupByType2.Key = "cmdGroupByType";
            this.cmdGroupByType2.Name = "cmdGroupByType2";
            // 
            // cmdGroupByCategory2
            // 
            this.cmdGroupByCategory2.Image = ((System.Drawing.Image)(resources.GetObject("cmdGroupByCategory2.Image")));
            this.cmdGroupByCategory2.Key = "cmdGroupByCategory";
            this.cmdGroupByCategory2.Name = "cmdGroupByCategory2";
            // 
            // cmdNoGrouping2
            // 
            this.cmdNoGrouping2.Image = ((System.Drawing.Image)(resources.GetObject("cmdNoGrouping2.Image")));
            this.cmdNoGrouping2.Key = "cmdNoGrouping";
            this.cmdNoGrouping2.Name = "cmdNoGrouping2";
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 409);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(319, 0);
            // 
            // cmdSave3
            // 
            this.cmdSave3.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.cmdSave3.Image = ((System.Drawing.Image)(resources.GetObject("cmdSave3.Image")));
            this.cmdSave3.Key = "cmdSave";
            this.cmdSave3.Name = "cmdSave3";
            this.cmdSave3.Text = "Save filter";
            this.cmdSave3.ToolTipText = "Save filter";
            // 
            // cmdOpen3
            // 
            this.cmdOpen3.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.cmdOpen3.Image = ((System.Drawing.Image)(resources.GetObject("cmdOpen3.Image")));
            this.cmdOpen3.Key = "cmdOpen";
            this.cmdOpen3.Name = "cmdOpen3";
            this.cmdOpen3.Text = "Open filter";
            this.cmdOpen3.ToolTipText = "Open filter";
            // 
            // cmdCheckAll
            // 
            this.cmdCheckAll.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.cmdCheckAll.Image = ((System.Drawing.Image)(resources.GetObject("cmdCheckAll.Image")));
            this.cmdCheckAll.Key = "cmdCheckAll";
            this.cmdCheckAll.Name = "cmdCheckAll";
            this.cmdCheckAll.Text = "Check all";
            this.cmdCheckAll.ToolTipText = "Check all";
            // 
            // cmdUncheckAll
            // 
            this.cmdUncheckAll.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.cmdUncheckAll.Image = ((System.Drawing.Image)(resources.GetObject("cmdUncheckAll.Image")));
            this.cmdUncheckAll.Key = "cmdUncheckAll";
            this.cmdUncheckAll.Name = "cmdUncheckAll";
            this.cmdUncheckAll.Text = "Uncheck all";
            this.cmdUncheckAll.ToolTipText = "Uncheck all";
            // 
            // cmdGroupByCategory
            // 
            this.cmdGroupByCategory.Image = ((System.Drawing.Image)(resources.GetObject("cmdGroupByCategory.Image")));
            this.cmdGroupByCategory.Key = "cmdGroupByCategory";
            this.cmdGroupByCategory.Name = "cmdGroupByCategory";
            this.cmdGroupByCategory.Text = "Group by category";
            this.cmdGroupByCategory.ToolTipText = "Group by category";
            // 
            // cmdGroupByType
            // 
            this.cmdGroupByType.Image = ((System.Drawing.Image)(resources.GetObject("cmdGroupByType.Image")));
            this.cmdGroupByType.Key = "cmdGroupByType";
            this.cmdGroupByType.Name = "cmdGroupByType";
            this.cmdGroupByType.Text = "Group by SQL object type";
            this.cmdGroupByType.ToolTipText = "Group by type";
            // 
            // cmdNoGrouping
            // 
            this.cmdNoGrouping.Image = ((System.Drawing.Image)(resources.GetObject("cmdNoGrouping.Image")));
            this.cmdNoGrouping.Key = "cmdNoGrouping";
            this.cmdNoGrouping.Name = "cmdNoGrouping";
            this.cmdNoGrouping.Text = "Flat";
            this.cmdNoGrouping.ToolTipText = "No grouping";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 409);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(319, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 409);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(350, 0);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Key = "cmdAdd";
            this.cmdAdd.Name = "cmdAdd";
            // 
            // cmdSave2
            // 
            this.cmdSave2.Key = "cmdSave";
            this.cmdSave2.Name = "cmdSave2";
            // 
            // cmdOpen2
            // 
            this.cmdOpen2.Key = "cmdOpen";
            this.cmdOpen2.Name = "cmdOpen2";
            // 
            // tlpMainContainer
            // 
            this.tlpMainContainer.ColumnCount = 3;
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMainContainer.Controls.Add(this.gexTree, 0, 3);
            this.tlpMainContainer.Controls.Add(this.tlpFilterButtonsContainer, 0, 5);
            this.tlpMainContainer.Controls.Add(this.mbtGroupByType, 0, 1);
            this.tlpMainContainer.Controls.Add(this.mbtGroupByObject, 1, 1);
            this.tlpMainContainer.Controls.Add(this.mbtNoGroup, 2, 1);
            this.tlpMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainContainer.Location = new System.Drawing.Point(0, 0);
            this.tlpMainContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMainContainer.Name = "tlpMainContainer";
            this.tlpMainContainer.RowCount = 6;
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainContainer.Size = new System.Drawing.Size(350, 409);
            this.tlpMainContainer.TabIndex = 1;
            // 
            // tlpFilterButtonsContainer
            // 
            this.tlpFilterButtonsContainer.AutoSize = true;
            this.tlpFilterButtonsContainer.ColumnCount = 3;
            this.tlpMainContainer.SetColumnSpan(this.tlpFilterButtonsContainer, 3);
            this.tlpFilterButtonsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFilterButtonsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFilterButtonsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFilterButtonsContainer.Controls.Add(this.mbtOpenFilter, 0, 0);
            this.tlpFilterButtonsContainer.Controls.Add(this.mbtSaveFilter, 1, 0);
            this.tlpFilterButtonsContainer.Controls.Add(this.mbtClearFilter, 2, 0);
            this.tlpFilterButtonsContainer.Location = new System.Drawing.Point(0, 384);
            this.tlpFilterButtonsContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFilterButtonsContainer.Name = "tlpFilterButtonsContainer";
            this.tlpFilterButtonsContainer.RowCount = 1;
            this.tlpFilterButtonsContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFilterButtonsContainer.Size = new System.Drawing.Size(326, 25);
            this.tlpFilterButtonsContainer.TabIndex = 2;
            // 
            // mbtOpenFilter
            // 
            this.mbtOpenFilter.AutoSize = false;
            this.mbtOpenFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtOpenFilter.BackColor = System.Drawing.Color.Transparent;
            this.mbtOpenFilter.Location = new System.Drawing.Point(0, 0);
            this.mbtOpenFilter.Name = "mbtOpenFilter";
            this.mbtOpenFilter.ShowImage = true;
            this.mbtOpenFilter.Size = new System.Drawing.Size(111, 25);
            this.mbtOpenFilter.TabIndex = 4;
            this.mbtOpenFilter.Text = "Open filter";
            this.mbtOpenFilter.TitleImage = ((System.Drawing.Image)(resources.GetObject("mbtOpenFilter.TitleImage")));
            this.mbtOpenFilter.ToolTip = null;
            this.mbtOpenFilter.Click += new System.EventHandler(this.mbtOpenFilter_Click);
            // 
            // mbtSaveFilter
            // 
            this.mbtSaveFilter.AutoSize = false;
            this.mbtSaveFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtSaveFilter.BackColor = System.Drawing.Color.Transparent;
            this.mbtSaveFilter.Location = new System.Drawing.Point(111, 0);
            this.mbtSaveFilter.Name = "mbtSaveFilter";
            this.mbtSaveFilter.ShowImage = true;
            this.mbtSaveFilter.Size = new System.Drawing.Size(106, 25);
            this.mbtSaveFilter.TabIndex = 5;
            this.mbtSaveFilter.Text = "Save filter";
            this.mbtSaveFilter.TitleImage = ((System.Drawing.Image)(resources.GetObject("mbtSaveFilter.TitleImage")));
            this.mbtSaveFilter.ToolTip = null;
            this.mbtSaveFilter.Click += new System.EventHandler(this.mbtSaveFilter_Click);
            // 
            // mbtClearFilter
            // 
            this.mbtClearFilter.AutoSize = false;
            this.mbtClearFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtClearFilter.BackColor = System.Drawing.Color.Transparent;
            this.mbtClearFilter.Location = new System.Drawing.Point(217, 0);
            this.mbtClearFilter.Name = "mbtClearFilter";
            this.mbtClearFilter.ShowImage = true;
            this.mbtClearFilter.Size = new System.Drawing.Size(109, 25);
            this.mbtClearFilter.TabIndex = 6;
            this.mbtClearFilter.Text = "Clear filter";
            this.mbtClearFilter.TitleImage = ((System.Drawing.Image)(resources.GetObject("mbtClearFilter.TitleImage")));
            this.mbtClearFilter.ToolTip = null;
            this.mbtClearFilter.Click += new System.EventHandler(this.mbtClearFilter_Click);
            // 
            // mbtGroupByType
            // 
            this.mbtGroupByType.AutoSize = false;
            this.mbtGroupByType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtGroupByType.BackColor = System.Drawing.Color.Transparent;
            this.mbtGroupByType.Location = new System.Drawing.Point(0, 10);
            this.mbtGroupByType.Name = "mbtGroupByType";
            this.mbtGroupByType.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.mbtGroupByType.ShowImage = true;
            this.mbtGroupByType.Size = new System.Drawing.Size(115, 25);
            this.mbtGroupByType.TabIndex = 2;
            this.mbtGroupByType.Text = "Group by type";
            this.mbtGroupByType.ToolTip = null;
            this.mbtGroupByType.Click += new System.EventHandler(this.mbtGroupByType_Click);
            // 
            // mbtGroupByObject
            // 
            this.mbtGroupByObject.AutoSize = false;
            this.mbtGroupByObject.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtGroupByObject.BackColor = System.Drawing.Color.Transparent;
            this.mbtGroupByObject.Location = new System.Drawing.Point(115, 10);
            this.mbtGroupByObject.Name = "mbtGroupByObject";
            this.mbtGroupByObject.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.mbtGroupByObject.ShowImage = true;
            this.mbtGroupByObject.Size = new System.Drawing.Size(120, 25);
            this.mbtGroupByObject.TabIndex = 1;
            this.mbtGroupByObject.Text = "Group by object";
            this.mbtGroupByObject.ToolTip = null;
            this.mbtGroupByObject.Click += new System.EventHandler(this.mbtGroupByObject_Click);
            // 
            // mbtNoGroup
            // 
            this.mbtNoGroup.AutoSize = false;
            this.mbtNoGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mbtNoGroup.BackColor = System.Drawing.Color.Transparent;
            this.mbtNoGroup.Location = new System.Drawing.Point(235, 10);
            this.mbtNoGroup.Name = "mbtNoGroup";
            this.mbtNoGroup.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.mbtNoGroup.ShowImage = true;
            this.mbtNoGroup.Size = new System.Drawing.Size(115, 25);
            this.mbtNoGroup.TabIndex = 3;
            this.mbtNoGroup.Text = "No group";
            this.mbtNoGroup.ToolTip = null;
            this.mbtNoGroup.Click += new System.EventHandler(this.mbtNoGroup_Click);
            // 
            // AxObjectFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMainContainer);
            this.Controls.Add(this.TopRebar1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(350, 409);
            this.Name = "AxObjectFilter";
            this.Size = new System.Drawing.Size(350, 409);
            ((System.ComponentModel.ISupportInitialize)(this.gexTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupingContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.tlpMainContainer.ResumeLayout(false);
            this.tlpMainContainer.PerformLayout();
            this.tlpFilterButtonsContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
