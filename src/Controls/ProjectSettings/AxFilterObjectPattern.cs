/*
 * Shows the SQL objects of one object type in a grid so the user can check which ones to include.
 * Objects are narrowed by the pattern list on the left and by the grid's filter row, where Name is
 * matched as a regex and Owner exactly. ShowObjects binds a per-type cached list of wrappers, or
 * starts a worker thread that reloads the project list and hands the result back to the UI thread
 * through BeginInvoke. Every refresh rebinds the grid through FilteredData. Check state lives on
 * the wrappers and is copied between them and the grid rows in both directions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Controls.Classes;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Clean.Properties;
using System.Threading;
using SelsaRen.Clean.Classes.ViewModel;
using Janus.Windows.GridEX;

namespace SelsaRen.Clean.Controls.ProjectSettings
{
    public class AxFilterObjectPattern : UserControl
    {
        /// <summary>
        /// Limit on the padded object count. Past it, loading is abandoned and only the loading
        /// panel is hidden. For example, a reported 190,000 becomes 209,000, which exceeds 200,000,
        /// so the list is not loaded.
        /// </summary>
        const int MAX_ALLOWED_OBJECTS = 200000;

        /// <summary>
        /// Icon drawn in cell 1 of every grid row. It is taken from the collection row passed to
        /// ShowObjects.
        /// </summary>
        private Png16 m_currentImage;
        /// <summary>
        /// Collection row being shown. EndRetireveDataSource compares its type so that a late
        /// result for another type is only cached, not displayed.
        /// </summary>
        private SqlObjectCollectionWrapper m_currentRow;
        /// <summary>
        /// Wrapper lists keyed by object type. Checked and FilterMatched are kept on these
        /// wrappers, so they survive switching types until DataSourceChanged clears the cache.
        /// ShowObjects and EndRetireveDataSource lock it while changing it.
        /// </summary>
        private IDictionary<SqlObjectType, List<SqlObjectWrapper>> m_cachedObjectsList = new Dictionary<SqlObjectType, List<SqlObjectWrapper>>();
        /// <summary>
        /// Worker of the latest load. Starting a new load aborts and joins the previous one first.
        /// </summary>
        private Thread m_backgroundThread;
        /// <summary>
        /// Set only by ShowObjects. Model, and every helper reading the project through it, needs
        /// ShowObjects to have run first.
        /// </summary>
        private WizardViewModel m_model;

        private System.ComponentModel.IContainer components;
        private Janus.Windows.GridEX.GridEX gexObjects;
        private AxPatterns gexPatterns;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager1;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand SelectAll;
        private Janus.Windows.UI.CommandBars.UICommand CheckSelected;
        private Janus.Windows.UI.CommandBars.UICommand UncheckSelected;
        private Janus.Windows.UI.CommandBars.UICommand CheckAll;
        private Janus.Windows.UI.CommandBars.UICommand UncheckAll;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIContextMenu objectCheckMenu;
        private Janus.Windows.UI.CommandBars.UICommand SelectAll1;
        private Janus.Windows.UI.CommandBars.UICommand Separator1;
        private Janus.Windows.UI.CommandBars.UICommand CheckSelected1;
        private Janus.Windows.UI.CommandBars.UICommand UncheckSelected1;
        private Janus.Windows.UI.CommandBars.UICommand Separator2;
        private Janus.Windows.UI.CommandBars.UICommand CheckAll1;
        private Janus.Windows.UI.CommandBars.UICommand UncheckAll1;
        private AxLoadingObjects axLoadingObjects;


        public AxFilterObjectPattern()
        {
            InitializeComponent();
            ApplyUIStyle();
        }

        public WizardViewModel Model
        {
            get { return m_model; }
        }

        private void ApplyUIStyle()
        {
            SelsaRen.Common.Metro.MetroBase.SetComponentStyle(uiCommandManager1);
        }

        /// <summary>
        /// Always returns true, so this step never blocks the wizard.
        /// </summary>
        public bool CompleteStep()
        {
            return true;     
        }

        /// <summary>
        /// Empties the whole cache and unbinds the grid, so the next ShowObjects reseeds from the
        /// project or loads again.
        /// </summary>
        public void DataSourceChanged()
        {
            m_cachedObjectsList.Clear();
            
            gexObjects.DataSource = null;
        }

        /// <summary>
        /// The object type of objectRow must be a key of both ObjectCollectionsPatterns and
        /// ObjectCollectionsItemFilter, since both are indexed by it without a check.
        /// </summary>
        public void ShowObjects(WizardViewModel model, SqlObjectCollectionWrapper objectRow, bool forceRefresh)
        {
            m_model = model;
            m_currentRow = objectRow;

            // The handler is detached while the stored patterns are loaded. Any FilterChanged
            // raised by the assignment then neither refreshes the grid nor writes the patterns
            // back.
            gexPatterns.FilterChanged -= PatternsFilterChanged;
            gexPatterns.AsString = Model.Project.ObjectCollectionsPatterns[m_currentRow.ObjectType].Patterns;
            gexPatterns.UseRegEx = true;
            gexPatterns.FilterChanged += PatternsFilterChanged;

            axLoadingObjects.Visible = false;

            UpdateColumnCaptionFromVersion();

            m_currentImage = objectRow.Image;

            lock (m_cachedObjectsList)
            {
                // Seeding comes before the forceRefresh removal. With forceRefresh the seeded
                // entry is dropped at once, so a background reload always starts.
                AddExistingCollectionToCache(objectRow.ObjectType);
                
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
                    RetrieveDataSource(objectRow);
                }
            }
        }

        /// <summary>
        /// Adds nothing if the type is already cached or the project's item filter for it is empty.
        /// In the empty case ShowObjects finds no entry and starts a background load.
        /// </summary>
        private void AddExistingCollectionToCache(SqlObjectType type)
        {
            if (m_cachedObjectsList.ContainsKey(type))
            {
                return;
            }

            if (Model.Project.ObjectCollectionsItemFilter[type].Count > 0)
            {
                List<SqlObjectWrapper> wrapperList = new List<SqlObjectWrapper>();
                foreach (SqlObject o in Model.Project.ObjectCollectionsItemFilter[type])
                {
                    wrapperList.Add(new SqlObjectWrapper(o));
                }

                m_cachedObjectsList.Add(type, wrapperList);
            }
        }

        /// <summary>
        /// GetDataRows covers only the rows bound now, which is the filtered list. Wrappers hidden
        /// by a filter keep their state.
        /// </summary>
        private void CheckAllRecords(bool value)
        {
            GridEXRow[] rows = gexObjects.GetDataRows();
            SqlObjectWrapper wrapper;
            foreach (GridEXRow gridRow in rows)
            {
                wrapper = gridRow.DataRow as SqlObjectWrapper;
                if (wrapper != null)
                {
                    wrapper.Checked = value;
                    gridRow.IsChecked = wrapper.Checked;
                }
            }
        }

        /// <summary>
        /// Acts only on the selected grid rows. The wrapper is set first and the row's check box is
        /// copied from it.
        /// </summary>
        private void CheckSelectedRecords(bool value)
        {
            GridEXRow row;
            SqlObjectWrapper wrapper;
            foreach (GridEXSelectedItem item in gexObjects.SelectedItems)
            {
                row = item.GetRow();
                wrapper = row.DataRow as SqlObjectWrapper;
                if (wrapper != null)
                {
                    wrapper.Checked = value;
                    row.IsChecked = wrapper.Checked;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. Remove before Add replaces an older entry without Add failing on
        /// a duplicate key. The result is cached even when the user has moved to another type.
        /// </summary>
        private void EndRetireveDataSource(object param)
        {
            axLoadingObjects.Visible = false;

            SelsaRen.Clean.Classes.Tuple<SqlObjectCollectionWrapper, List<SqlObjectWrapper>> outParam = param as SelsaRen.Clean.Classes.Tuple<SqlObjectCollectionWrapper, List<SqlObjectWrapper>>;
            lock (m_cachedObjectsList)
            {
                m_cachedObjectsList.Remove(outParam.First.ObjectType);
                m_cachedObjectsList.Add(outParam.First.ObjectType, outParam.Second);
            }

            axLoadingObjects.Visible = false;
            if (m_currentRow != null && object.Equals(m_currentRow.ObjectType, outParam.First.ObjectType))
            {
                SetGridData(outParam.First, outParam.Second);
            }
        }

        /// <summary>
        /// An object passes only if it matches a pattern, the Name regex when present, and the
        /// Owner value when present. Objects outside every pattern are also unchecked. The Owner
        /// drop-down is built from all pattern matches, not only the final result. Example: dbo.A,
        /// sales.B and dbo.C, with patterns matching A and B and owner "dbo", gives the result [A],
        /// owners {dbo, sales}, and C unchecked.
        /// </summary>
        private List<SqlObjectWrapper> FilteredData(List<SqlObjectWrapper> objects)
        {
            List<SqlObjectWrapper> result = new List<SqlObjectWrapper>();
            gexPatterns.BuildPatterns();
            RegExFinder regex = null;
            string lastRegexError = null;
            // The Name filter text is compiled as a regex. If it does not parse, a warning is
            // shown and names are not filtered.
            if (gexObjects.FilterRow != null && gexObjects.FilterRow.Cells["Name"].Value != null)
            {
                string filter = gexObjects.FilterRow.Cells["Name"].Text;
                try
                {
                    regex = new RegExFinder(filter, false);
                    lastRegexError = null;
                }
                catch (Exception ex)
                {
                    regex = null;
                    if (lastRegexError != filter)
                    {
                        MetroMessage.Warning(string.Format(GuiStrings.ErrorParsingRegex, ex.Message), MessageBoxButtons.OK);
                        lastRegexError = filter;
                    }
                }
            }
            else
            {
                lastRegexError = null;
            }

            string owner = null;
            // Owner is compared with ordinal string equality, so case must match.
            if (gexObjects.FilterRow != null && gexObjects.FilterRow.Cells["Owner"].Value != null)
            {
                owner = gexObjects.FilterRow.Cells["Owner"].Value.ToString();
            }
            // Keyed by owner, so each owner appears once in the drop-down.
            Hashtable owners = new Hashtable();

            foreach (SqlObjectWrapper p in objects)
            {
                if (gexPatterns.IsMatchToAnyPattern(p.Name))
                {
                    if (!owners.Contains(p.Owner))
                    {
                        owners.Add(p.Owner, new GridHelper.ValueItem(p.Owner, p.Owner));
                    }

                    bool matchesName = regex == null || regex.HasMatches(p.Name);
                    bool matchesOwner = owner == null || owner == p.Owner;

                    p.FilterMatched = matchesName && matchesOwner;

                    if (p.FilterMatched)
                    {
                        result.Add(p);
                    }
                }
                else
                {
                    p.FilterMatched = false;
                    p.Checked = false;
                }
            }

            // The Hashtable gives no order, so the owner list is unsorted.
            GridHelper.ValueItem[] ownerValues = new GridHelper.ValueItem[owners.Count];
            owners.Values.CopyTo(ownerValues, 0);

            GridHelper gridHelper = new GridHelper(gexObjects);
            gridHelper.SetColumnValueList("Owner", ownerValues);

            return result;            
        }

        /// <summary>
        /// Rebuilds the bound list with FilteredData, so filter-row edits are applied by this code.
        /// The event is not cancelled.
        /// </summary>
        private void gexObjects_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e)
        {
            RefreshGridData();
        }

        /// <summary>
        /// Copies the new check state of the current record into its wrapper, so it survives the
        /// next rebind. Other row types are ignored.
        /// </summary>
        private void gexObjects_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            GridEXRow currentRow = gexObjects.GetRow(gexObjects.Row);
            if (currentRow != null && currentRow.RowType == RowType.Record)
            {
                gexObjects.Row = -3;
                gexObjects.Row = currentRow.Position;
                (currentRow.DataRow as SqlObjectWrapper).Checked = currentRow.IsChecked;
            }
        }

        /// <summary>
        /// A click on the selector column header changes every row's check box. Each record's new
        /// state is then copied back to its wrapper.
        /// </summary>
        private void gexObjects_ColumnHeaderClick(object sender, ColumnActionEventArgs e)
        {
            if (!e.Column.ActAsSelector)
            {
                return;
            }

            foreach (Janus.Windows.GridEX.GridEXRow row in gexObjects.GetRows())
            {
                if (row != null && row.RowType == RowType.Record)
                {
                    (row.DataRow as SqlObjectWrapper).Checked = row.IsChecked;
                }
            }
        }

        private void gexObjects_FormattingRow(object sender, RowLoadEventArgs e)
        {
            e.Row.Cells[1].Image = Images.Instance[m_currentImage];
        }

        /// <summary>
        /// Rebinds first, then stores the edited patterns in the project for the current type.
        /// </summary>
        private void PatternsFilterChanged()
        {
            RefreshGridData();

            Model.Project.ObjectCollectionsPatterns[m_currentRow.ObjectType].Patterns = gexPatterns.AsString;
        }

        /// <summary>
        /// Context-menu items share Keys with the manager commands, so dispatch compares Keys.
        /// Separators fall through without action.
        /// </summary>
        private void objectCheckMenu_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (e.Command.Key == SelectAll.Key)
            {
                SelectAllRecords();
            }
            else if (e.Command.Key == CheckAll.Key)
            {
                CheckAllRecords(true);
            }
            else if (e.Command.Key == UncheckAll.Key)
            {
                CheckAllRecords(false);
            }
            else if (e.Command.Key == CheckSelected.Key)
            {
                CheckSelectedRecords(true);
            }
            else if (e.Command.Key == UncheckSelected.Key)
            {
                CheckSelectedRecords(false);
            }
        }

        /// <summary>
        /// Check selected and Uncheck selected, with their separator, show only when more than one
        /// row is selected. On an empty grid the previous visibility is kept.
        /// </summary>
        private void objectCheckMenu_Popup(object sender, EventArgs e)
        {
            if (gexObjects.GetRows().Length == 0)
            {
                return;
            }

            Janus.Windows.UI.InheritableBoolean visibility = gexObjects.SelectedItems.Count > 1 ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
            Janus.Windows.UI.CommandBars.UIContextMenu menu = sender as Janus.Windows.UI.CommandBars.UIContextMenu;
            menu.Commands["separator2"].Visible = visibility;
            menu.Commands[CheckSelected.Key].Visible = visibility;
            menu.Commands[UncheckSelected.Key].Visible = visibility;
        }

        /// <summary>
        /// Does nothing while the current type has no cache entry, for example during a background
        /// load.
        /// </summary>
        private void RefreshGridData()
        {
            if (m_cachedObjectsList.ContainsKey(m_currentRow.ObjectType))
            {
                SetGridData(m_currentRow, m_cachedObjectsList[m_currentRow.ObjectType]);
            }
        }

        /// <summary>
        /// Shows the loading panel until EndRetireveDataSource or an error or limit path on the
        /// worker hides it.
        /// </summary>
        private void RetrieveDataSource(SqlObjectCollectionWrapper row)
        {
            axLoadingObjects.Visible = true;

            if (m_backgroundThread != null)
            {
                m_backgroundThread.Abort();
                m_backgroundThread.Join();
            }

            m_backgroundThread = new Thread(RetrieveDataSourceAsync);
            m_backgroundThread.Name = "AsyncObjectLoadingThread";
            m_backgroundThread.Start(row);
        }

        /// <summary>
        /// Runs on the worker thread. It touches the UI only through BeginInvoke, and only when the
        /// window handle exists.
        /// </summary>
        private void RetrieveDataSourceAsync(object param)
        {
            SqlObjectCollectionWrapper wrapper = param as SqlObjectCollectionWrapper;
            SqlObjectType objectType = wrapper.ObjectType;
            List<SqlObjectWrapper> dataSource = new List<SqlObjectWrapper>();

            try
            {
                // The total is padded by a tenth using integer division, so 100,000 becomes
                // 110,000 and 9 stays 9.
                long count = Model.Project.TotalObjectsCount(objectType);

                // The count function is not 100% accurate, and add additional 10% regarding to the count
                count += count / 10;

                if (count > MAX_ALLOWED_OBJECTS && IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(delegate { axLoadingObjects.Visible = false; }));
                    return;
                }

                // Reloads the project's item filter list for this type, then wraps each object.
                Model.Project.ReloadList(Model.Project.ObjectCollectionsItemFilter[objectType]);

                foreach (SqlObject o in Model.Project.ObjectCollectionsItemFilter[objectType])
                {
                    dataSource.Add(new SqlObjectWrapper(o));
                }

                if (IsHandleCreated)
                {
                    // The type's row and its new wrappers are packed together so the UI thread can
                    // cache and bind them.
                    BeginInvoke(new ParameterizedThreadStart(EndRetireveDataSource), new SelsaRen.Clean.Classes.Tuple<SqlObjectCollectionWrapper, List<SqlObjectWrapper>>(wrapper, dataSource));
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(delegate
                    {
                        axLoadingObjects.Visible = false;
                        MetroMessage.Warning(ex.Message, MessageBoxButtons.OK);
                    }));
                }
            }
        }

        /// <summary>
        /// Replaces the selection with every grid row, by position.
        /// </summary>
        private void SelectAllRecords()
        {
            gexObjects.SelectedItems.Clear();
            foreach (GridEXRow row in gexObjects.GetRows())
            {
                gexObjects.SelectedItems.Add(row.Position);
            }
        }

        /// <summary>
        /// Unbinding before binding makes the grid drop its old rows even when the filtered list
        /// has the same contents.
        /// </summary>
        private void SetGridData(SqlObjectCollectionWrapper row, List<SqlObjectWrapper> objects)
        {
            List<SqlObjectWrapper> data = FilteredData(objects);

            gexObjects.SetDataBinding(null, string.Empty);
            gexObjects.SetDataBinding(data, string.Empty);

            GridEXRow[] rows = gexObjects.GetDataRows();

            // Set value of checkbox column which is 
            // associated with actual value of
            // the SQLObject checkbox.

            foreach (GridEXRow wrap in rows)
            {
                // The check column is not bound, so each row's check box is restored from its
                // wrapper.
                wrap.IsChecked = (wrap.DataRow as SqlObjectWrapper).Checked;
            }

            gexObjects.MoveFirst();
        }

        /// <summary>
        /// The Owner column is labelled Schema when the compatibility level is SQL 2005 or above,
        /// or SQL Azure. Otherwise it is labelled Owner.
        /// </summary>
        private void UpdateColumnCaptionFromVersion()
        {
            if (Model.Project.MaxCompatibilityLevel >= SqlVersion.Sql2005 
                || Model.Project.MaxCompatibilityLevel == SqlVersion.SqlAzure)
            {
                gexObjects.RootTable.Columns["Owner"].Caption = "Schema";
                return;
            }

            gexObjects.RootTable.Columns["Owner"].Caption = "Owner";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It wires four grid events, the patterns FilterChanged, and the context
        /// menu's CommandClick and Popup. The menu holds its own command instances, whose Keys
        /// match the manager commands.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gexObjects_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxFilterObjectPattern));
            this.gexObjects = new Janus.Windows.GridEX.GridEX();
            this.gexPatterns = new AxPatterns();
            this.uiCommandManager1 = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.objectCheckMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.SelectAll1 = new Janus.Windows.UI.CommandBars.UICommand("SelectAll");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.CheckSelected1 = new Janus.Windows.UI.CommandBars.UICommand("CheckSelected");
            this.UncheckSelected1 = new Janus.Windows.UI.CommandBars.UICommand("UncheckSelected");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator2");
            this.CheckAll1 = new Janus.Windows.UI.CommandBars.UICommand("CheckAll");
            this.UncheckAll1 = new Janus.Windows.UI.CommandBars.UICommand("UncheckAll");
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.SelectAll = new Janus.Windows.UI.CommandBars.UICommand("SelectAll");
            this.CheckSelected = new Janus.Windows.UI.CommandBars.UICommand("CheckSelected");
            this.UncheckSelected = new Janus.Windows.UI.CommandBars.UICommand("UncheckSelected");
            this.CheckAll = new Janus.Windows.UI.CommandBars.UICommand("CheckAll");
            this.UncheckAll = new Janus.Windows.UI.CommandBars.UICommand("UncheckAll");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.axLoadingObjects = new AxLoadingObjects();
            ((System.ComponentModel.ISupportInitialize)(this.gexObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectCheckMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // gexObjects
            // 
            this.gexObjects.ColumnAutoResize = true;
            this.uiCommandManager1.SetContextMenu(this.gexObjects, this.objectCheckMenu);
            gexObjects_DesignTimeLayout.LayoutString = resources.GetString("gexObjects_DesignTimeLayout.LayoutString");
            this.gexObjects.DesignTimeLayout = gexObjects_DesignTimeLayout;
            this.gexObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexObjects.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gexObjects.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gexObjects.GroupByBoxVisible = false;
            this.gexObjects.Location = new System.Drawing.Point(194, 0);
            this.gexObjects.Name = "gexObjects";
            this.gexObjects.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gexObjects.Size = new System.Drawing.Size(201, 240);
            this.gexObjects.TabIndex = 13;
            this.gexObjects.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexObjects_CellValueChanged);
            this.gexObjects.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexObjects_FormattingRow);
            this.gexObjects.ColumnHeaderClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexObjects_ColumnHeaderClick);
            this.gexObjects.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.gexObjects_ApplyingFilter);
            // 
            // gexPatterns
            // 
            this.gexPatterns.AsString = "";
            this.gexPatterns.BackColor = System.Drawing.Color.Transparent;
            this.gexPatterns.Dock = System.Windows.Forms.DockStyle.Left;
            this.gexPatterns.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gexPatterns.Location = new System.Drawing.Point(0, 0);
            this.gexPatterns.Name = "gexPatterns";
            this.gexPatterns.Size = new System.Drawing.Size(194, 240);
            this.gexPatterns.TabIndex = 14;
            this.gexPatterns.FilterChanged += new OptionsChangedEvent(this.PatternsFilterChanged);
            // 
            // uiCommandManager1
            // 
            this.uiCommandManager1.BottomRebar = this.BottomRebar1;
            this.uiCommandManager1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.SelectAll,
            this.CheckSelected,
            this.UncheckSelected,
            this.CheckAll,
            this.UncheckAll});
            this.uiCommandManager1.ContainerControl = this;
            this.uiCommandManager1.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.objectCheckMenu});
            this.uiCommandManager1.Id = new System.Guid("de782e97-7bef-4eba-ab27-97ecf27cd486");
            this.uiCommandManager1.LeftRebar = this.LeftRebar1;
            this.uiCommandManager1.RightRebar = this.RightRebar1;
            this.uiCommandManager1.TopRebar = this.TopRebar1;
            // 
            // objectCheckMenu
            // 
            this.objectCheckMenu.CommandManager = this.uiCommandManager1;
            this.objectCheckMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.SelectAll1,
            this.Separator1,
            this.CheckSelected1,
            this.UncheckSelected1,
            this.Separator2,
            this.CheckAll1,
            this.UncheckAll1});
            this.objectCheckMenu.Key = "objectMenu";
            this.objectCheckMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.objectCheckMenu_CommandClick);
            this.objectCheckMenu.Popup += new System.EventHandler(this.objectCheckMenu_Popup);
            // 
            // SelectAll1
            // 
            this.SelectAll1.Image = ((System.Drawing.Image)(resources.GetObject("SelectAll1.Image")));
            this.SelectAll1.Key = "SelectAll";
            this.SelectAll1.Name = "SelectAll1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // CheckSelected1
            // 
            this.CheckSelected1.Image = ((System.Drawing.Image)(resources.GetObject("CheckSelected1.Image")));
            this.CheckSelected1.Key = "CheckSelected";
            this.CheckSelected1.Name = "CheckSelected1";
            // 
            // UncheckSelected1
            // 
            this.UncheckSelected1.Image = ((System.Drawing.Image)(resources.GetObject("UncheckSelected1.Image")));
            this.UncheckSelected1.Key = "UncheckSelected";
            this.UncheckSelected1.Name = "UncheckSelected1";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator2";
            this.Separator2.Name = "Separator2";
            // 
            // CheckAll1
            // 
            this.CheckAll1.Image = ((System.Drawing.Image)(resources.GetObject("CheckAll1.Image")));
            this.CheckAll1.Key = "CheckAll";
            this.CheckAll1.Name = "CheckAll1";
            // 
            // UncheckAll1
            // 
            this.UncheckAll1.Image = ((System.Drawing.Image)(resources.GetObject("UncheckAll1.Image")));
            this.UncheckAll1.Key = "UncheckAll";
            this.UncheckAll1.Name = "UncheckAll1";
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager1;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 240);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(395, 0);
            // 
            // SelectAll
            // 
            this.SelectAll.Key = "SelectAll";
            this.SelectAll.Name = "SelectAll";
            this.SelectAll.Text = "Select all";
            // 
            // CheckSelected
            // 
            this.CheckSelected.Image = ((System.Drawing.Image)(resources.GetObject("CheckSelected.Image")));
            this.CheckSelected.Key = "CheckSelected";
            this.CheckSelected.Name = "CheckSelected";
            this.CheckSelected.Text = "Check selected";
            // 
            // UncheckSelected
            // 
            this.UncheckSelected.Image = ((System.Drawing.Image)(resources.GetObject("UncheckSelected.Image")));
            this.UncheckSelected.Key = "UncheckSelected";
            this.UncheckSelected.Name = "UncheckSelected";
            this.UncheckSelected.Text = "Uncheck selected";
            // 
            // CheckAll
            // 
            this.CheckAll.Image = ((System.Drawing.Image)(resources.GetObject("CheckAll.Image")));
            this.CheckAll.Key = "CheckAll";
            this.CheckAll.Name = "CheckAll";
            this.CheckAll.Text = "Check all";
            // 
            // UncheckAll
            // 
            this.UncheckAll.Image = ((System.Drawing.Image)(resources.GetObject("UncheckAll.Image")));
            this.UncheckAll.Key = "UncheckAll";
            this.UncheckAll.Name = "UncheckAll";
            this.UncheckAll.Text = "Uncheck all";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager1;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 240);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager1;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(395, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 240);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager1;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(395, 0);
            // 
            // axLoadingObjects
            // 
            this.axLoadingObjects.BackColor = System.Drawing.Color.White;
            this.axLoadingObjects.Location = new System.Drawing.Point(200, 124);
            this.axLoadingObjects.Name = "axLoadingObjects";
            this.axLoadingObjects.Size = new System.Drawing.Size(192, 113);
            this.axLoadingObjects.TabIndex = 18;
            // 
            // AxFilterObjectPattern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axLoadingObjects);
            this.Controls.Add(this.gexObjects);
            this.Controls.Add(this.gexPatterns);
            this.Controls.Add(this.LeftRebar1);
            this.Controls.Add(this.RightRebar1);
            this.Controls.Add(this.TopRebar1);
            this.Controls.Add(this.BottomRebar1);
            this.Name = "AxFilterObjectPattern";
            this.Size = new System.Drawing.Size(395, 240);
            ((System.ComponentModel.ISupportInitialize)(this.gexObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectCheckMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
