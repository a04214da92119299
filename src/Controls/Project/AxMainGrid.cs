/*
 * Hosts a grid bound to the model's MainObjects table and turns grid events and context-menu
 * commands into changes on the ProjectViewModel. ControlInitialize must run before the grid is
 * used, since it binds the data, sets captions and sort comparers, and subscribes to the model's
 * PropertyChanged. Check states are written to MainObjectsRow.Checked and then pushed to the model
 * with Model.UpdateSqlObjects, after which CommandsUpdate lets the owner refresh its command
 * state. FormattingRow builds the shown reference counts from hidden "...1" columns, and the
 * groups list holds group values that are kept collapsed when headers are formatted. Grid
 * selection sets Model.MainCurrentRow, and model property changes move the grid's current row back
 * in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Engine;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Metro;
using SelsaRen.Common.Misc;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Clean.Controls.Project
{
    public partial class AxMainGrid : AxBaseProjectControl
    {
        /// <summary>
        /// Raised when group by object type is clicked
        /// </summary>
        public event EventHandler GroupByObjectTypeClicked;

        /// <summary>
        /// Raised by UpdateCommands after cell edits, space-key toggles and each context-menu
        /// command, with this control as the only argument.
        /// </summary>
        internal event AxProject.CommandsUpdateEventHandler CommandsUpdate;
        /// <summary>
        /// Raised only by the Refresh menu command; this control does not reload anything itself
        /// and leaves that to subscribers.
        /// </summary>
        internal event EventHandler<EventArgs> GridRefreshRequired;

        public AxMainGrid()
        {
            InitializeComponent();
            // Grid errors are routed to gexMain_Error, which shows a warning box in place of the
            // grid's own message.
            gexMain.Error += gexMain_Error;
        }

        public GridEX GexMain
        {
            get { return gexMain; }
        }

        /// <summary>
        /// Reads the check mark of the context-menu item. Setting a different value goes through
        /// OnGroupByObjectTypeClicked, which adds or clears the grouping and raises
        /// GroupByObjectTypeClicked; setting the current value does nothing.
        /// </summary>
        public bool GroupByObjectType
        {
            get
            {
                return cmdGroupByObjectType1.IsChecked;
            }
            set
            {
                if (cmdGroupByObjectType1.IsChecked != value)
                {
                    OnGroupByObjectTypeClicked(value);
                }
            }
        }

        /// <summary>
        /// Get visible rows list
        /// </summary>
        public List<DataRow> VisibleObjectsFromGrid
        {
            get
            {
                // Gathers the DataRow behind every data row that GetDataRows returns, skipping
                // rows with no DataRow; despite the variable name it holds all these rows, not
                // only selected ones.
                List<DataRow> selectedRows = new List<DataRow>();

                foreach (GridEXRow gexRow in gexMain.GetDataRows())
                {
                    if (gexRow.DataRow != null)
                    {
                        DataRowView drv = gexRow.DataRow as DataRowView;
                        selectedRows.Add(drv.Row);
                    }
                }
                return selectedRows;
            }
        }

        /// <summary>
        /// Autosizes columns
        /// </summary>
        public void AutoSizeColumns()
        {
            // Sizes each root column to fit all its cells; the column keyed "name", matched
            // case-insensitively, is then widened to at least 350, so a name needing 200 ends at
            // 350 while one needing 400 keeps 400.
            foreach (GridEXColumn l_grdColumn in gexMain.RootTable.Columns)
            {
                l_grdColumn.AutoSizeMode = ColumnAutoSizeMode.AllCells;
                l_grdColumn.AutoSize();
                if (string.Equals(l_grdColumn.Key, "name", StringComparison.InvariantCultureIgnoreCase) && l_grdColumn.Width < 350)
                {
                    l_grdColumn.Width = 350; //Surely looks better 
                }
            }
        }

        /// <summary>
        /// Check all sql objects
        /// </summary>
        /// <param name="check">Value for check</param>
        public void CheckAll(bool check)
        {
            foreach (GridEXRow row in gexMain.GetRows())
            {
                // Group headers are walked one level down so records inside groups change too;
                // other rows are changed directly.
                if (row.RowType == RowType.GroupHeader)
                {
                    foreach (GridEXRow childRow in row.GetChildRows())
                    {
                        var drv = childRow.DataRow as DataRowView;
                        if (drv != null)
                        {
                            var r = drv.Row as CleanDataSet.MainObjectsRow;
                            r.Checked = check;
                        }
                    }
                }
                else
                {
                    var drv = row.DataRow as DataRowView;
                    if (drv != null)
                    {
                        var r = drv.Row as CleanDataSet.MainObjectsRow;
                        r.Checked = check;
                    }
                }
            }

            // Pushes the new Checked values into the model's SQL objects once, after every row has
            // been set.
            Model.UpdateSqlObjects();
        }

        /// <summary>
        /// Collappse all groups.
        /// </summary>
        public void CollapseGroups()
        {
            gexMain.CollapseGroups();
        }

        public override void ControlInitialize(ProjectViewModel model)
        {
            // Base runs first so that Model is set before the binding and the event subscription
            // below use it.
            base.ControlInitialize(model);

            ApplyUILanguage();
            ApplyUIStyle();

            // Binds the grid to the MainObjects table of the model's dataset, and the child
            // TableColumns level to the Main_MainColumns relation.
            gexMain.SetDataBinding(Model.CleandDataset, "MainObjects");
            gexMain.RootTable.ChildTables["TableColumns"].DataMember = "Main_MainColumns";
            // Only sets the menu item's check mark; OnGroupByObjectTypeClicked is not called, so
            // no group is added here.
            cmdGroupByObjectType1.IsChecked = true;

            // Lets model_PropertyChanged move the grid's current row when the model's current
            // object or column changes.
            model.PropertyChanged += model_PropertyChanged;

            //Set sorting comparer
            gexMain.RootTable.Columns["Parents"].SortComparer = new ParentChildrenSorting();
            // These count columns are sorted by ParentChildrenSorting instead of the grid's
            // default comparison.
            gexMain.RootTable.Columns["External Refs"].SortComparer = new ParentChildrenSorting();
            gexMain.RootTable.Columns["Children"].SortComparer = new ParentChildrenSorting();
            gexMain.RootTable.Columns["Db Refs"].SortComparer = new ParentChildrenSorting();
            gexMain.RootTable.Columns["Total Refs"].SortComparer = new ParentChildrenSorting();

            // A compatibility level of 90 or more, or Azure, relabels the Owner column as Schema;
            // a level of 80 keeps the Owner caption set by ApplyUILanguage.
            if ((int)Model.Project.MaxCompatibilityLevel >= 90 || Model.Project.MaxCompatibilityLevel == SqlVersion.SqlAzure)
            {
                gexMain.RootTable.Columns["Owner"].Caption = GuiStrings.Schema;
            }
        }

        /// <summary>
        /// Enable or disbale expand and collapse commands
        /// </summary>
        /// <param name="enable">Should commands be enabeld</param>
        public void EnableCollapseAndExpand(bool enable)
        {
            // Both commands change together, so expand and collapse are never enabled apart.
            cmdCollapseGroups.IsEnabled = enable;
            cmdExpandGroups.IsEnabled = enable;
        }

        /// <summary>
        /// Expand all groups.
        /// </summary>
        public void ExpandGroups()
        {
            gexMain.ExpandGroups();
        }

        public void ShowDependenciesForObject()
        {
            // Shows the dependency viewer for the model's current SQL object alone with false,
            // whereas ShowDependencies passes the checked objects with true.
            CleanEngine.ShowDependencyViewer(Model.Project, Model.MainCurrentSqlObject, false);
        }

        public void ToggleColumnLevelDependencies()
        {
            // Flipping Hierarchical shows or hides the child TableColumns level bound in
            // ControlInitialize.
            gexMain.Hierarchical = !gexMain.Hierarchical;
        }

        public bool ToggleGroupBoxVisible()
        {
            gexMain.GroupByBoxVisible = !gexMain.GroupByBoxVisible;
            // Returns the new visibility so the caller can update its own toggle state.
            return gexMain.GroupByBoxVisible;
        }

        public void UpdateSqlObjects()
        {
            // Commits pending grid edits into the dataset before the model reads it, so a value
            // still being edited in a cell is included.
            gexMain.UpdateData();
            Model.UpdateSqlObjects();
        }

        public void RefreshGrid()
        {
            gexMain.Refresh();
        }

        private static bool IsFileRow(GridEXRow gr)
        {
            // A row counts as a file when its Type text equals the display string for
            // SqlObjectType.File; once FormattingRow writes "Unknown" there, this returns false
            // for that row.
            return gr.Cells["Type"].Text == SqlObjectUtil.GetObjectTypeString(SqlObjectType.File);
        }

        private static Image GetImageCheckForUnrefChecking(object obj)
        {
            // Only a true value gets an image; false leaves the cell without one.
            if (Convert.ToBoolean(obj, CultureInfo.InvariantCulture))
            {
                return Images.Instance[SelsaRen.Clean.Classes.Png16.CHECK_OUT];
            }
            else
            {
                return null;
            }
        }

        private void ApplyUILanguage()
        {
            // The Checked header is left without a caption; all other captions and tooltips come
            // from GuiStrings.
            gexMain.RootTable.Columns["Checked"].Caption = string.Empty;
            gexMain.RootTable.Columns["Name"].Caption = GuiStrings.Name;
            gexMain.RootTable.Columns["Owner"].Caption = GuiStrings.Owner;
            gexMain.RootTable.Columns["Type"].Caption = GuiStrings.Type;
            gexMain.RootTable.Columns["UnReferenced"].Caption = GuiStrings.Unreferenced;
            gexMain.RootTable.Columns["External Refs"].Caption = GuiStrings.ExternalRefs;
            gexMain.RootTable.Columns["Total Refs"].Caption = GuiStrings.TotalRefs;
            gexMain.RootTable.Columns["DB Refs"].Caption = GuiStrings.DBRefs;
            gexMain.RootTable.Columns["Parents"].Caption = GuiStrings.Parents;
            gexMain.RootTable.Columns["Children"].Caption = GuiStrings.Children;

            gexMain.RootTable.Columns["Checked"].HeaderToolTip = GuiStrings.CheckedToolTip;
            gexMain.RootTable.Columns["Name"].HeaderToolTip = GuiStrings.NameToolTip;
            gexMain.RootTable.Columns["Owner"].HeaderToolTip = GuiStrings.OwnerToolTip;
            gexMain.RootTable.Columns["Type"].HeaderToolTip = GuiStrings.TypeToolTip;
            gexMain.RootTable.Columns["UnReferenced"].HeaderToolTip = GuiStrings.UnReferencedToolTip;
            gexMain.RootTable.Columns["Total Refs"].HeaderToolTip = GuiStrings.TotalRefsToolTip;
            gexMain.RootTable.Columns["External Refs"].HeaderToolTip = GuiStrings.NumberOfExternalReferencedObjects;
            gexMain.RootTable.Columns["DB Refs"].HeaderToolTip = GuiStrings.DbRefToolTip;
            gexMain.RootTable.Columns["Parents"].HeaderToolTip = GuiStrings.ParentsToolTip;
            gexMain.RootTable.Columns["Children"].HeaderToolTip = GuiStrings.ChildrenToolTip;

            // Only this command's text is localized here; the other commands keep their designer
            // text.
            cmdViewDependencies.Text = GuiStrings.MenuItemViewVisualDependecies;
        }

        /// <summary>
        /// Apply the UI style.
        /// </summary>
        public override void ApplyUIStyle()
        {
            MetroBase.SetTheme(this);
            MetroBase.SetComponentStyle(uiCommandManager);
        }

        public void Check_CheckSelected(bool value)
        {
            // Goes through the context-menu handler so UpdateCommands runs after the change, as it
            // does for a menu click.
            uiMainGridContextMenu_CommandClick(this, new CommandEventArgs(value ? cmdCheckSelected : cmdUncheckSelected));
        }

        private void CheckSelected(bool value)
        {
            // Visits every selected item; items with no DataRowView behind them, such as group
            // headers, are skipped.
            foreach (GridEXSelectedItem selectedDrows in gexMain.SelectedItems)
            {
                var drv = selectedDrows.GetRow().DataRow as DataRowView;
                if (drv != null)
                {
                    CleanDataSet.MainObjectsRow r = drv.Row as CleanDataSet.MainObjectsRow;

                    r.Checked = value;
                }
            }
            Model.UpdateSqlObjects();
        }

        private void gexMain_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            // Commits the edited cell into the bound dataset first, so the Checked value read
            // below matches what the grid shows.
            gexMain.UpdateData();

            GridEXRow row = gexMain.GetRow();
            //Hack to prevent rollback of check.
            if (row != null && row.RowType == RowType.Record)
            {
                // The current row is set elsewhere and then back to this row's position, and only
                // after that is the model object copied from the Checked cell.
                gexMain.Row = -3;
                gexMain.Row = row.Position;
                // Looks up the object from Model.MainCurrentRow, which gexMain_SelectionChanged
                // keeps in step with the grid's current row.
                var sqlObject=Model.GetSqlObject(Model.MainCurrentRow);
                sqlObject.Checked = (bool)(row.Cells["Checked"].Value);
            }
            UpdateCommands();
        }

        private void gexMain_DoubleClick(object sender, EventArgs e)
        {
        }

        private void gexMain_Error(object sender, Janus.Windows.GridEX.ErrorEventArgs e)
        {
            // A period is appended to the grid's message; DisplayErrorMessage is set false so the
            // grid does not show its own dialog as well.
            MetroMessage.Warning(e.ErrorMessage + ".", MessageBoxButtons.OK);
            e.DisplayErrorMessage = false;
        }

        private void gexMain_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Group headers get a type image when their caption is "type" and are collapsed when
            // their value is in groups; they return before any cell work, since they lack the
            // record cells used below.
            if (e.Row.RowType == RowType.GroupHeader)
            {
                if (e.Row.Group.HeaderCaption.Trim().ToLower(CultureInfo.CurrentUICulture) == "type")
                {
                    e.Row.GroupImage = SqlObjectUtil.GetObjectTypeImage(SqlObjectUtil.GetObjectTypeByName(e.Row.GroupValue.ToString()));
                }

                try
                {
                    // Any exception while reading the group value is swallowed and the header
                    // keeps its current expanded state.
                    if (groups.Contains(e.Row.GroupValue.ToString()))
                    {
                        e.Row.Expanded = false;
                    }
                }
                catch
                {                    
                }

                return;
            }
            try
            {
                //Setting row style here instead of GridEX RowStyle since colums order
                //can be changed it would break Cells["UnRferenced"].Caption check is we used GridEX RowStyle
                if (Convert.ToBoolean(e.Row.Cells["UnReferenced"].Value, CultureInfo.InvariantCulture))
                {
                    // An unreferenced row gets a fresh GridEXFormatStyle; an exception from
                    // reading the cell is swallowed and the row keeps its style.
                    e.Row.RowStyle = new GridEXFormatStyle();
                }
            }
            catch
            {
            }

            // A child row of a record is a column row; it gets only the column image and skips
            // every count step below.
            if (IsColumnLevelRow(e.Row))
            {
                e.Row.Cells["Column"].Image = Images.Instance[SelsaRen.Clean.Classes.Png16.COLUMN];
                return;
            }
            else
            {
                // TypeNum picks the Name image; a File-typed row whose Type text is not the file
                // string is marked with an undefined image and "Unknown".
                var gridObjType = (SqlObjectType)Convert.ToInt32(e.Row.Cells["TypeNum"].Value);

                if (gridObjType == SqlObjectType.File)
                {
                    if (!IsFileRow(e.Row))
                    {
                        //well we are not able yet to detect the type of this row just by checking column properties
                        e.Row.Cells["Name"].Image = Images.Instance[SelsaRen.Clean.Classes.Png16.CHECK_UNDEFINED];
                        e.Row.Cells["Type"].Text = "Unknown";
                    }
                    else
                    {
                        e.Row.Cells["Name"].Image = SqlObjectUtil.GetObjectTypeImage(gridObjType);
                    }
                }
                else
                    e.Row.Cells["Name"].Image = SqlObjectUtil.GetObjectTypeImage(gridObjType);
            }

            //Means it's not Files tab
            if (e.Row.Cells.Count <= 6)
            {
                // Grids with six or fewer cells stop here; a file row's full Name value is split
                // into the file name shown in Name and its directory shown in Location.
                if (IsFileRow(e.Row))
                {
                    e.Row.Cells["Name"].Text = StrUtils.ExtractFileName(e.Row.Cells["Name"].Value.ToString());
                    e.Row.Cells["Location"].Text = StrUtils.ExtractFilePath(e.Row.Cells["Name"].Value.ToString());
                }
                return;
            }

            // The UnReferenced cell shows an image only when its value is true.
            e.Row.Cells["UnReferenced"].Image = GetImageCheckForUnrefChecking(e.Row.Cells["UnReferenced"].Value);

            //DB = DbRefs - ExternalDBRefs
            e.Row.Cells["DB Refs"].Text = (int.Parse(e.Row.Cells["DB Refs1"].Text) - int.Parse(e.Row.Cells["External Refs1"].Text)).ToString(CultureInfo.InvariantCulture);
            // Visible count cells take their text from hidden source columns with the same name
            // plus "1".
            e.Row.Cells["File Refs"].Text = e.Row.Cells["File Refs1"].Text;
            e.Row.Cells["External Refs"].Text = e.Row.Cells["External Refs1"].Text;

            // DB Refs shows DB Refs1 minus External Refs1, so 7 and 2 give 5 and Total Refs shows
            // 7; a negative result such as 1 minus 3 blanks DB Refs and Total Refs shows the
            // External Refs count of 3 instead.
            if (int.Parse(e.Row.Cells["DB Refs"].Text) < 0)
            {
                e.Row.Cells["DB Refs"].Text = string.Empty;
                e.Row.Cells["Total Refs"].Text = e.Row.Cells["External Refs"].Text;
            }
            else
            {
                e.Row.Cells["Total Refs"].Text = e.Row.Cells["DB Refs1"].Text;
            }

            e.Row.Cells["Parents"].Text = e.Row.Cells["Parents1"].Text;
            e.Row.Cells["Children"].Text = e.Row.Cells["Children1"].Text;

            // With UseBlankCell on, each count whose text is exactly "0" is cleared, so zeros show
            // as empty cells; a DB Refs already blanked above is left as it is.
            if (CleanCommon.RootOptions.UseBlankCell)
            {
                if (e.Row.Cells["DB Refs"].Text == "0")
                {
                    e.Row.Cells["DB Refs"].Text = string.Empty;    
                }
                if (e.Row.Cells["File Refs"].Text == "0")
                {
                    e.Row.Cells["File Refs"].Text = string.Empty;
                }
                if (e.Row.Cells["External Refs"].Text == "0")
                {
                    e.Row.Cells["External Refs"].Text = string.Empty;
                }
                if (e.Row.Cells["Total Refs"].Text == "0")
                {
                    e.Row.Cells["Total Refs"].Text = string.Empty;
                }
                if (e.Row.Cells["Parents"].Text == "0")
                {
                    e.Row.Cells["Parents"].Text = string.Empty;
                }
                if (e.Row.Cells["Children"].Text == "0")
                {
                    e.Row.Cells["Children"].Text = string.Empty;
                }
            }
        }

        private void gexMain_KeyUp(object sender, KeyEventArgs e)
        {
            //If we have more than 1 selected and press space key work for all selected
            if (e.KeyCode == Keys.Space)
            {
                // Space flips each selected record's own Checked value, so a mixed selection stays
                // mixed; Refetch then redraws the new states before the model is updated and
                // commands refreshed.
                if (gexMain.SelectedItems.Count > 0)
                {
                    foreach (GridEXSelectedItem selectedDrows in gexMain.SelectedItems)
                    {
                        var drv = selectedDrows.GetRow().DataRow as DataRowView;
                        if (drv != null)
                        {
                            CleanDataSet.MainObjectsRow r = drv.Row as CleanDataSet.MainObjectsRow;

                            r.Checked = !r.Checked;
                        }
                    }

                    Model.GetSqlObject(Model.MainCurrentRow);

                    //Update grid with new check states
                    gexMain.Refetch();

                    // Runs after Refetch so the model reads the flipped values from the dataset.
                    Model.UpdateSqlObjects();
                    UpdateCommands();
                }

                // The current row moves to the next one on every space key, whether or not
                // anything was selected.
                gexMain.MoveNext();
            }
        }

        private void gexMain_LoadingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.Children > 0)
            {
            }
        }

        private void gexMain_SelectionChanged(object sender, EventArgs e)
        {
            // Only rows backed by a DataRowView update the model; a null row or a group header
            // leaves MainCurrentRow unchanged.
            var row = gexMain.GetRow();
            if (row == null)
                return;

            var drv = row.DataRow as DataRowView;
            if (drv != null)
            {
                Model.MainCurrentRow = drv.Row;
            }
        }
        
        private bool IsColumnLevelRow(GridEXRow row)
        {
            // A row is column-level when it has a parent that is not a group header, meaning its
            // parent is a record row.
            if (row.Parent != null  && row.Parent.RowType != RowType.GroupHeader)
                return true;

            return false;
        }

        private void model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // When the model's current column changes, the current grid row's child rows are
            // searched for the same Column value; the first match expands the parent row and
            // becomes the current row.
            if (e.PropertyName == "CurrentColumnRow" && Model.CurrentColumnRow != null)
            {
                foreach (GridEXRow childRow in gexMain.GetRow().GetChildRows())
                {
                    var drv1 = childRow.DataRow as DataRowView;
                    var row1 = drv1.Row as CleanDataSet.MainObjectsColumnsRow;
                    if (row1.Column == Model.CurrentColumnRow.Column)
                    {
                        gexMain.GetRow().Expanded = true;
                        //Expanding is probably wrong (like most of this code) it should be done in model not on the UI.
                        gexMain.Row = childRow.Position;
                        break;
                    }
                }
            }


            //Prevents Chekcbox clicked target changes from double chekcing each change one from grid and one from model.
            //What indicators have different logic.
            if (e.PropertyName == "MainCurrentSqlObject")
            {
                // For a new MainCurrentSqlObject the first data row that Model.IsRowEqual matches
                // becomes current, after its group header is expanded if the row itself is
                // collapsed.
                foreach (GridEXRow row in gexMain.GetDataRows())
                {
                    var drv1 = row.DataRow as DataRowView;
                    var row1 = drv1.Row;

                    if (Model.IsRowEqual(row1, Model.MainCurrentSqlObject))
                    {
                        //Expand if we are going to change coordinate [if necessary only] and not if we should not ...
                        if (!row.Expanded)
                            if (row.Parent != null && row.Parent.RowType == RowType.GroupHeader)
                                row.Parent.Expanded = true;

                        // The current row is only set for a non-negative position.
                        if (row.Position >= 0) //This is to fix strange JanusGridEx crash when it's empty
                            gexMain.Row = row.Position;
                        break;
                    }
                }
            }
        }

        private void OnGroupByObjectTypeClicked(bool group)
        {
            // The check mark is set before the event is raised, so subscribers reading
            // GroupByObjectType already see the new value.
            cmdGroupByObjectType1.IsChecked = group;

            if (group)
            {
                gexMain.RootTable.Groups.Add("Type");
            }
            else
            {
                // Clearing removes every grouping on the root table, not only the Type group.
                gexMain.RootTable.Groups.Clear();
            }
            if (this.GroupByObjectTypeClicked != null)
            {
                this.GroupByObjectTypeClicked(this, EventArgs.Empty);
            }
        }

        private void ShowDdl()
        {
            //Show Ddl of probably clicked columnto row
            if (!Model.ShowDdl(Model.MainCurrentRow, false))
            {
                // Model.ShowDdl returning false is answered with an information message instead of
                // a DDL view.
                MetroMessage.Info(GuiStrings.DboUserScriptingMessage);                
            }
        }

        private void ShowDependencies()
        {
            // The model is refreshed from the dataset first, so checks made in the grid are
            // included in GetCheckedSqlObjects.
            Model.UpdateSqlObjects();
            var checkedObjects = Model.GetCheckedSqlObjects();
            CleanEngine.ShowDependencyViewer(Model.Project, checkedObjects.ToArray(), true);
        }
    
        private void uiMainGridContextMenu_CommandClick(object sender, CommandEventArgs e)
        {
            // Commands are matched by Key, so a context-menu item and the top-level command with
            // the same key take the same branch; an unmatched key only reaches UpdateCommands.
            if (e.Command.Key == cmdRefersh.Key)
            {
                if (GridRefreshRequired != null)
                    GridRefreshRequired(this, EventArgs.Empty);
            }
            else if (e.Command.Key == cmdViewDDL.Key)
            {
                ShowDdl();
            }
            else if (e.Command.Key == cmdViewDependencies.Key)
            {
                ShowDependencies();
            }
            else if (e.Command.Key == cmdViewDependenciesForObject.Key)
            {
                ShowDependenciesForObject();
            }
            else if (e.Command.Key == cmdCheckAll.Key)
            {
                CheckAll(true);
            }
            else if (e.Command.Key == cmdUnckeckAll.Key)
            {
                CheckAll(false);
            }
            else if (e.Command.Key == cmdCheckSelected.Key)
            {
                CheckSelected(true);
            }
            else if (e.Command.Key == cmdUncheckSelected.Key)
            {
                CheckSelected(false);
            }
            else if (e.Command.Key == cmdExpandGroups.Key)
            {
                ExpandGroups();
            }
            else if (e.Command.Key == cmdCollapseGroups.Key)
            {
                CollapseGroups();
            }
            else if (e.Command.Key == cmdGroupByObjectType.Key)
            {
                GroupByObjectType = !GroupByObjectType; //Quckier way to toggle
            }
            else if (e.Command.Key == cmdAutosizeColumns.Key)
            {
                AutoSizeColumns();
            }

            UpdateCommands();
        }

        private void uiMainGridContextMenu_Popup(object sender, EventArgs e)
        {
            GridEXRow row = gexMain.GetRow();

            if (row != null && row.DataRow is DataRowView)
            {
                // A data row as the current row gets a caption built from the model's current SQL
                // object name, and both items are enabled; otherwise the caption is cleared and
                // both are disabled.
                cmdViewDependenciesForObject1.Text = string.Format(CultureInfo.InvariantCulture,GuiStrings.MenuItemViewVisualDependeciesFor, (Model.MainCurrentSqlObject.Name));
                cmdViewDependenciesForObject1.IsEnabled = true;
                cmdViewDDL1.IsEnabled = true;
            }
            else
            {
                cmdViewDependenciesForObject1.Text = string.Empty;
                cmdViewDependenciesForObject1.IsEnabled = false;
                cmdViewDDL1.IsEnabled = false;
            }
        }

        private void UpdateCommands()
        {
            if (CommandsUpdate != null)
                CommandsUpdate(this);
        }

        private void gexMain_RowCollapsed(object sender, RowActionEventArgs e)
        {
            // Each collapsed group value is recorded at most once; FormattingRow reads the list to
            // keep those headers collapsed when they are formatted again.
            if (e.Row.GroupValue != null && !groups.Contains(e.Row.GroupValue.ToString()))
            {
                groups.Add(e.Row.GroupValue.ToString());
            }
        }

        /// <summary>
        /// Group values of collapsed headers, stored as strings and shared by the collapse, expand
        /// and formatting handlers.
        /// </summary>
        private List<string> groups = new List<string>();
        private void gexMain_RowExpanded(object sender, RowActionEventArgs e)
        {
            // Expanding removes the value, so FormattingRow no longer forces that header
            // collapsed.
            if (groups.Count > 0 && e.Row.GroupValue != null)
            {
                groups.Remove(e.Row.GroupValue.ToString());
            }
        }

        private void gexMain_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // A double-click shows DDL for a record or column row; a double-click on a group
            // header does nothing.
            if (gexMain.CurrentRow.RowType != RowType.GroupHeader)
            {
                ShowDdl();
            }
        }
    }
}
