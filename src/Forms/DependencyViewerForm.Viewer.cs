/*
 * Runs a modal window that shows database object dependencies as a diagram, beside an object grid,
 * a dependency tree and an overview panel. ShowDependencyViewer builds the form and calls
 * ShowProgress. It then runs Initialize and clears m_workInProgress, which releases StartWork's
 * wait loop. Next it calls CloseProgress, which waits for StartWork's m_progressStarted flag, and
 * it shows the dialog unless CancelWork was called. User actions (filter checkboxes, grid
 * commands, diagram double-clicks, back/next history) go through ApplyFilter or DoAction, which
 * change the viewer's filters or displayed item and then refresh the grid. InProcessRedraw wraps
 * heavy redraws by detaching the overview and the ItemDisplaying handler, then attaching them
 * again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Gui;
using SelsaRen.Common.DependencyViewer;
using SelsaRen.Common.DependencyViewer.UI;
using SelsaRen.Common.Metro;
using SelsaRen.Clean.Controls.DepViewer;
using Crainiate.ERM4;
using Janus.Data;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.CommandBars;
using CollapsibleSplitter = SelsaRen.Common.UI.Controls.NET20.CollapsibleSplitter;
using Janus.Windows.FilterEditor;
using Janus.Windows.UI.Dock;
using DockStyle = Janus.Windows.UI.Dock.DockStyle;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Clean.Controls;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.DependencyViewer.Shared;


namespace SelsaRen.Clean.Forms
{
    public partial class DependencyViewerForm : MetroRibbonForm, SelsaRen.Common.UI.Forms.IProgressInfo2
    {

        #region Fields
        /// <summary>
        /// Cleared by the diagram's right-click and selection handlers below.
        /// </summary>
        bool m_findObject = true;
        /// <summary>
        /// One-shot switch: when false, the next DepViewerItemSelected call skips the grid lookup,
        /// and that handler then sets it back to true.
        /// </summary>
        bool m_findObjectOnSelect = true;
        /// <summary>
        /// Held false while each bulk select or check command in cmgObjectBrowser_CommandClick
        /// runs, and set back to true in a finally block, so it returns to true even if the grid
        /// helper throws.
        /// </summary>
        bool m_selectObject = true;
        /// <summary>
        /// Starts true so StartWork keeps waiting until ShowDependencyViewer sets it false after
        /// Initialize has finished.
        /// </summary>
        bool m_workInProgress = true;
        /// <summary>
        /// Working copy of the viewer's filter strings. ApplyFilter reloads it from
        /// m_viewer.Filters, AppendOrDeleteFilter edits it, and it is then assigned back to the
        /// viewer as an array.
        /// </summary>
        List<string> m_filter = new List<string>();
        private SortedList m_objectsForBrowserCollection = new SortedList();
        #endregion

        #region Constructors

        public DependencyViewerForm(CleanProject currentProject, SchemaItemCollection items, string[] objects, bool allSelected)
        {
            InitializeComponent();

            //Make sure form won't go out of screen bounds
            MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;

            m_currentProject = currentProject;
            m_objects = objects;
            m_allSelected = allSelected;
            m_itemsCollection = items;

            InitializeDependencyViewer();
            
            // The grid helper is bound to the grid's "Checked" column, and row-check notifications
            // are routed to OnRowCheckedEventHandler.
            m_gridHelper = new GridHelper(gexObjects, "Checked");
            m_gridHelper.OnRowChecked += OnRowCheckedEventHandler;
            
            LoadLayout();
            SetTheme();
            MetroBase.SetTheme(this);
            InitializeViewer();

            //Synchronous call
            Initialize();

            ProductHelp.DefaultHelpUrl = HelpLinks.CLEAN_HELP_FILE;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Only the setter has effect; the getter always returns false. Set it to true before a
        /// heavy diagram change and to false afterwards, always as a pair, because the false branch
        /// attaches OnShow and the overview again.
        /// </summary>
        bool InProcessRedraw
        {
            get
            {
                return false;
            }
            set
            {
                if (value)
                {
                    Cursor = Cursors.WaitCursor;
                    m_viewer.Cursor = Cursors.WaitCursor;
                    // Set far above the 2000 restored on the false path, and the overview's
                    // Flowchart is detached, so the overview does not follow the diagram while it
                    // is being rebuilt.
                    depOver.TimerRedraw = 100000000;
                    depOver.Flowchart = null;
                    // OnShow is detached here so the false assignment below can attach it again
                    // exactly once.
                    m_viewer.ItemDisplaying -= OnShow;
                }
                else
                {
                    // OnShow was detached by the true assignment, so each true/false cycle leaves
                    // it subscribed once.
                    m_viewer.ItemDisplaying += OnShow;

                    // Attaching the diagram to the overview can throw. The exception is swallowed
                    // so that the redraw value and the cursors below are still restored.
                    try
                    {
                        depOver.Flowchart = m_viewer.DependencyViewerDiagram;
                    }
                    catch
                    {
                    }

                    depOver.TimerRedraw = 2000;
                    Cursor = Cursors.Default;
                    m_viewer.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Checking dpi
        /// </summary>
        bool Is120Dpi
        {
            get
            {
                // Both axes must be exactly 120. Any other DPI, including larger ones such as 144,
                // gives false. The Graphics object is disposed by the using block.
                using (Graphics graphics = CreateGraphics())
                {
                    if (graphics.DpiX == 120 && graphics.DpiY == 120)
                    {
                        return true;
                    }
                    return false;
                }
            }
        }

        bool FilterApplied
        {
            get
            {
                return m_filterApplied;
            }
            set
            {
                m_filterApplied = value;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Builds the text shown inside a diagram figure. Prefixes are added only when
        /// ShowOwnerInFigure is on; otherwise the label is the bare object name. Names are compared
        /// to the viewer's own server and database case-insensitively. For example, with the viewer
        /// on S1/D1, an item dbo.Orders on S2/D2 gets "S2.D2.dbo.Orders", and on S1/D2 it gets
        /// "D2.dbo.Orders". On S1/D1 it gets "dbo.Orders".
        /// </summary>
        public static void DepViewerItemSetLabel(object sender, ItemSetValueEventArgs e)
        {
            SchemaItem schemaItem = e.SchemaItem;
            DependencyViewer viewer = sender as DependencyViewer;
            if (schemaItem != null)
            {
                string serverPart = string.Empty;
                string ownerPart = string.Empty;

                if (CleanCommon.RootOptions.DependencyViewerOption.ShowOwnerInFigure)
                {
                    if (schemaItem.Server.ToLower(CultureInfo.CurrentUICulture) != viewer.DepCollection.Server.ToLower(CultureInfo.CurrentUICulture) ||
                        schemaItem.Database.ToLower(CultureInfo.CurrentUICulture) != viewer.DepCollection.Database.ToLower(CultureInfo.CurrentUICulture))
                    {
                        serverPart = schemaItem.Database + ".";
                        if (schemaItem.Server.ToLower(CultureInfo.CurrentUICulture) != viewer.DepCollection.Server.ToLower(CultureInfo.CurrentUICulture))
                        {
                            serverPart = schemaItem.Server + "." + serverPart;
                        }
                    }

                    // An empty schema or the "*" wildcard adds no owner prefix, so the label never
                    // starts with "*.".
                    if (schemaItem.Schema.Length > 0 && schemaItem.Schema != "*")
                    {
                        ownerPart = schemaItem.Schema + ".";
                    }
                }
                e.Value = serverPart + ownerPart + schemaItem.Object;

            }
        }

        /// <summary>
        /// Maps combo-box captions to display types. Any caption not listed, including null, falls
        /// back to ParentsAndDescendants. This includes "All", which GetNameByDependType returns
        /// for values it does not map.
        /// </summary>
        public static DependencyDisplayType GetDependTypeByName(string dependencyType)
        {
            switch (dependencyType)
            {
                case "Children only":
                    {
                        return DependencyDisplayType.Children;
                    }
                case "Descendants":
                    {
                        return DependencyDisplayType.Descendants;
                    }
                case "Parents and children only":
                    {
                        return DependencyDisplayType.ParentsAndChildren;
                    }
                case "Parents and descendants":
                    {
                        return DependencyDisplayType.ParentsAndDescendants;
                    }
            }
            return DependencyDisplayType.ParentsAndDescendants;
        }

        /// <summary>
        /// The caption "Force directed" maps to LayoutType.Flow. Any caption not listed falls back
        /// to Circular, the same default GetNameByLayoutType uses in the other direction.
        /// </summary>
        public static LayoutType GetLayoutTypeByName(string ltype)
        {
            switch (ltype)
            {
                case "Circular":
                    {
                        return LayoutType.Circular;
                    }
                case "Force directed":
                    {
                        return LayoutType.Flow;
                    }
                case "Hierarchical":
                    {
                        return LayoutType.Hierarchical;
                    }
                case "Orthogonal":
                    {
                        return LayoutType.Orthogonal;
                    }
            }
            return LayoutType.Circular;
        }

        /// <summary>
        /// Inverse of GetDependTypeByName. The four captions round-trip exactly, and any other enum
        /// value yields "All".
        /// </summary>
        public static string GetNameByDependType(DependencyDisplayType dependencyType)
        {
            switch (dependencyType)
            {
                case DependencyDisplayType.Children:
                    {
                        return "Children only";
                    }
                case DependencyDisplayType.Descendants:
                    {
                        return "Descendants";
                    }
                case DependencyDisplayType.ParentsAndChildren:
                    {
                        return "Parents and children only";
                    }
                case DependencyDisplayType.ParentsAndDescendants:
                    {
                        return "Parents and descendants";
                    }
            }
            return "All";
        }

        /// <summary>
        /// Inverse of GetLayoutTypeByName, so LayoutType.Flow is shown as "Force directed" and any
        /// value not listed becomes "Circular".
        /// </summary>
        public static string GetNameByLayoutType(LayoutType ltype)
        {
            switch (ltype)
            {
                case LayoutType.Circular:
                    {
                        return "Circular";
                    }
                case LayoutType.Flow:
                    {
                        return "Force directed";
                    }
                case LayoutType.Hierarchical:
                    {
                        return "Hierarchical";
                    }
                case LayoutType.Orthogonal:
                    {
                        return "Orthogonal";
                    }
            }
            return "Circular";
        }

        public static void ShowDependencyViewer(Form parent, CleanProject currentProject, SchemaItemCollection items, string[] objects,
                                                bool allSelected)
        {
            // The using block disposes the form whether or not the dialog is shown.
            using (DependencyViewerForm d = new DependencyViewerForm(currentProject, items, objects, allSelected))
            {
                d.m_workInProgress = true;
                d.ShowProgress(parent);

                // Runs on the calling thread while the progress dialog is up. The dialog's
                // StartWork stays in its wait loop until the next line clears the flag.
                d.Initialize();

                d.m_workInProgress = false;
                // Blocks until StartWork has set m_progressStarted, so FinishStep is never sent
                // before the step has started.
                d.CloseProgress();
                Thread.Sleep(250);

                // m_cancelProgress is set by CancelWork. If the user cancelled, the form is
                // disposed without ever being shown.
                if (!d.m_cancelProgress)
                {
                    d.ShowDialog(parent);
                }
            }
        }



        /// <summary>
        /// Apply filter
        /// </summary>
        /// <param name="useUpdate"></param>
        public void ApplyFilter(bool useUpdate)
        {
            // Starts again from the filters the viewer actually holds, so checkbox changes are
            // applied on top of the current state rather than on a stale list.
            m_filter = new List<string>(m_viewer.Filters);
            List<DepViewerObjectFilterRow> rows = dvObjectFilter1.AllObjects.Children;

            if (useUpdate)
            {
                // With useUpdate false (form Load uses this), the filters are synchronized without
                // the redraw bracket, grid refresh or diagram resume.
                InProcessRedraw = true;
            }

            try
            {

                // Copies the External References row's check state into the ShowExternalReferences
                // option. The project is marked dirty only when the value actually changes, and
                // only the first such row is considered.
                foreach (DepViewerObjectFilterRow row in rows)
                {
                    if (row.ObjectType == DepViewerObjectFilterRowObjectType.ExternalReferences
                        && row.Checked != CleanCommon.RootOptions.DependencyViewerOption.ShowExternalReferences)
                    {
                        CleanCommon.RootOptions.DependencyViewerOption.ShowExternalReferences =
                            row.Checked;
                        m_currentProject.IsDirty = true;
                        break;
                    }
                }

                // Each row contributes its filter strings. A checked row adds any of them that are
                // missing, and an unchecked row removes them. Empty strings are skipped. For
                // example, a checked row with "VIEW" and "PROC" ensures both are in m_filter
                // exactly once.
                foreach (var row in rows)
                {
                    if (row.DVFilters.Count > 0)
                    {
                        foreach (string swFilter in row.DVFilters)
                        {
                            if (!string.IsNullOrEmpty(swFilter))
                            {
                                AppendOrDeleteFilter(swFilter, row.Checked);
                            }
                        }
                    }
                }

                //Temporarily suspending graphical refresh to avoid decreasing in performance
                if (useUpdate)
                {
                    m_viewer.DependencyViewerDiagram.Suspend();
                }

                // The edited list goes back to the viewer as a new array, and this assignment is
                // what changes the diagram.
                m_viewer.Filters = m_filter.ToArray();
            }
            finally
            {
                // The finally block ensures that, even if synchronizing throws, the grid is
                // refreshed, the diagram is resumed and the redraw bracket is closed.
                if (useUpdate)
                {
                    RefreshGrid(false);

                    m_viewer.DependencyViewerDiagram.Resume(true);
                    InProcessRedraw = false;
                }
            }
        }

        /// <summary>
        /// Wait for progress bar and cancel work if progress bar canceled
        /// </summary>
        public void CancelWork()
        {
            // Read by ShowDependencyViewer after the progress dialog closes, to decide whether to
            // show the form.
            m_cancelProgress = true;
        }

        /// <summary>
        /// Terminates execution
        /// </summary>
        public void FinishStep()
        {
            // Ignored once the progress dialog has been disposed.
            if (!m_progressBar.IsDisposed)
            {
                m_progressBar.FinishStep();
            }
        }

        /// <summary>
        /// Prepares progress dlg
        /// </summary>
        /// <returns>Returns StepInfo</returns>
        public string[] InitializeSteps()
        {
            // A single step, which matches the one step StartWork starts.
            return new string[] { "Creating graphical dependencies" };
        }

        /// <summary>
        /// Starts progress bar
        /// </summary>
        /// <param name="stepInfo">Step information</param>
        /// <param name="maxSteps">Max value</param>
        /// <param name="useWaitingControl"></param>
        public void StartStep(string stepInfo, int maxSteps, bool useWaitingControl)
        {
            // Forwarded only while the progress dialog is still alive.
            if (!m_progressBar.IsDisposed)
            {
                m_progressBar.StartStep(stepInfo, maxSteps, useWaitingControl);
            }
        }

        /// <summary>
        /// Starts work while progress bar is active
        /// </summary>
        public void StartWork()
        {
            // Starts an open-ended step (0 max steps, waiting control) and flags m_progressStarted
            // for CloseProgress. It then polls every 250 ms until m_workInProgress is false. It
            // returns only after ShowDependencyViewer clears that flag, so it must not run on the
            // thread executing that method.
            m_progressBar.StartStep("Creating graphical dependencies...", 0, true);
            m_progressStarted = true;
            while (m_workInProgress)
            {
                Thread.Sleep(250);
            }
        }
        #endregion Methods

        #region IProgressInfo Members


        /// <summary>
        /// Hide and shows version support dialog depending on connected server version
        /// </summary>
        public void UpdateVersion()
        {
            // Without DatabaseInfo the version defaults to 70, which is below 90, so the column
            // reads "Owner". For example, ServerVersion 80 gives "Owner" and 100 gives "Schema".
            int version = 70;
            if (m_currentProject.DatabaseInfo != null)
            {
                version = m_currentProject.DatabaseInfo.ServerVersion;
            }

            if (version < 90)
            {
                gexObjects.RootTable.Columns["Owner"].Caption = "Owner";

            }
            else
            {
                gexObjects.RootTable.Columns["Owner"].Caption = "Schema";
            }
        }


        /// <summary>
        /// Adding context help based on selected object
        /// </summary>
        protected void BeforeHelpShown()
        {
            // The general dependency topic is the default. The first focused panel found overrides
            // it, in the order overview, object browser, then dependency tree. If a focus check
            // throws, the link set so far is kept.
            HelpTopicLink = HelpLinks.DependencyMain;

            try
            {
                if (Overview.Focused
                    || depOver.Focused
                    || ActiveControl == OverviewContainer)
                {
                    HelpTopicLink = HelpLinks.DependencyViewerOverviewControl;
                }
                else if (ObjectBrowser.Focused
                         || gexObjects.Focused)
                {
                    HelpTopicLink = HelpLinks.DependencyViewerObjectBrowser;
                }
                else if (Dependencies.Focused
                         || tvDeps.Focused)
                {
                    HelpTopicLink = HelpLinks.DependencyTree;
                }

            }
            catch
            {
            }
        }


        static SqlObject GetDbObject(SchemaItem item)
        {
            // Returns null when there is no item or when the parser type string cannot be mapped.
            // cmDepViewer_Popup uses null to hide the View DDL command.
            if (item == null) return null;
            SqlObjectType type;
            try
            {
                type =
                    SqlObjectUtil.GetObjectTypeByScriptingClass(
                        SqlObjectUtil.GetScriptingClassByParserStr(
                            item.ObjectType));
            }
            catch (Exception)
            {
                return null;
            }
            // The "*" wildcard schema is turned into an empty string before the lookup.
            string str = item.Schema == "*" ? string.Empty : item.Schema;
            // On servers below version 90, data types are looked up with no schema.
            if (type == SqlObjectType.Datatype && CleanCommon.CurrentProject.DatabaseInfo.ServerVersion < 90)
            {
                str = string.Empty;
            }
            // The last argument is true only for object types that are not schema-scoped.
            return CleanCommon.CurrentProject.DatabaseInfo.Get(str, item.Object, type, !SqlObjectUtil.IsSchemaScoped(type));
        }

        private void AppendOrDeleteFilter(string newFilter, bool append)
        {
            // Matching is a case-insensitive comparison of the whole string, and index ends at the
            // first match. For example, with m_filter {"TABLE","View"}, removing "view" deletes
            // index 1. Adding "VIEW" adds nothing and keeps the existing casing "View". Only the
            // first equal entry is ever removed.
            int index = 0;
            bool newFilterExists = false;
            string newFilterUpper = newFilter.ToUpper(CultureInfo.CurrentUICulture);
            //Looking for existing filters starting with the same keyword
            foreach (string oldFilter in m_filter)
            {
                if (oldFilter.ToUpper(CultureInfo.CurrentUICulture) == newFilterUpper)
                {
                    newFilterExists = true;
                    break;
                }
                index++;
            }

            if (append)
            {
                //Append new filter
                if (!newFilterExists)
                {
                    m_filter.Add(newFilter);
                }
            }
            else
            {
                //Delete new filter
                if (newFilterExists)
                {
                    m_filter.RemoveAt(index);
                }
            }
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Closes progressbar
        /// </summary>
        private void CloseProgress()
        {
            // Waits for StartWork to flag that its step has begun before finishing it, so the
            // finish cannot arrive before the start. Nothing is done if the dialog has already
            // been disposed.
            if (!m_progressBar.IsDisposed)
            {
                while (!m_progressStarted)
                {
                    Thread.Sleep(250);
                }
                m_progressBar.FinishStep();
            }
        }

        private void cmDepViewer_Popup(object sender, EventArgs e)
        {
            // m_schemaItem is the item right-clicked in DepViewerItemMouseUp. View DDL is offered
            // only when that item resolves to a real database object.
            SqlObject sqlObject = null;
            if (m_schemaItem != null)
            {
                sqlObject = GetDbObject(m_schemaItem);
            }
            ViewDDL.IsVisible = sqlObject != null;
        }

        void cmgObjectBrowser_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Dispatches on the command key. The five select and check commands hold
            // m_selectObject false while the grid helper changes many rows at once.
            if (e.Command.Key == SelectAll.Key)
            {
                m_selectObject = false;
                try
                {
                    m_gridHelper.SelectAll();
                }
                finally
                {
                    m_selectObject = true;
                }
            }
            else if (e.Command.Key == CheckSelectedObjects.Key)
            {
                m_selectObject = false;
                try
                {
                    m_gridHelper.CheckSelected(true);
                }
                finally
                {
                    m_selectObject = true;
                }
            }
            else if (e.Command.Key == UnCheckSelectedObjects.Key)
            {
                m_selectObject = false;
                try
                {
                    m_gridHelper.CheckSelected(false);
                }
                finally
                {
                    m_selectObject = true;
                }
            }
            else if (e.Command.Key == CheckAll.Key)
            {
                m_selectObject = false;
                try
                {
                    m_gridHelper.CheckAll(true);
                }
                finally
                {
                    m_selectObject = true;
                }
            }
            else if (e.Command.Key == UnCheckAll.Key)
            {
                m_selectObject = false;
                try
                {
                    m_gridHelper.CheckAll(false);
                }
                finally
                {
                    m_selectObject = true;
                }
            }
            else if (e.Command.Key == ExpandAll.Key)
            {
                gexObjects.ExpandGroups();
            }
            else if (e.Command.Key == CollapseAll.Key)
            {
                gexObjects.CollapseGroups();
            }
            else if (e.Command.Key == GroupRows.Key)
            {
                // IsChecked already holds the new toggle state. Grouping is rebuilt from scratch,
                // first by Location and then by Type, each only if that column exists.
                if (GroupRows.IsChecked)
                {
                    gexObjects.RootTable.Groups.Clear();
                    if (gexObjects.RootTable.Columns.Contains("Location"))
                    {
                        gexObjects.RootTable.Groups.Add(new GridEXGroup(gexObjects.RootTable.Columns["Location"]));
                    }
                    if (gexObjects.RootTable.Columns.Contains("Type"))
                    {
                        gexObjects.RootTable.Groups.Add(new GridEXGroup(gexObjects.RootTable.Columns["Type"]));
                    }
                }
                else
                {
                    gexObjects.RootTable.Groups.Clear();
                }
                // Refreshes the command states after grouping changes.
                UpdateCommands();
            }
            else if (e.Command.Key == ChooseColumns.Key)
            {

                // The column chooser treats Location and Type as unchecked by default and uses
                // this form's icon.
                FieldChooserForm dlg = new FieldChooserForm
                                           {
                                               DefaultUncheckedColumns = new[] { "Location", "Type" },
                                               Icon = Icon
                                           };


                dlg.ShowDialog(gexObjects, this);
            }
        }

        void cmGrid_Popup(object sender, EventArgs e)
        {
            UpdateCommands();
        }

        /// <summary>
        /// Copy graph or part of graph to clipboard
        /// </summary>
        private void CopyToClipboard()
        {
            // If figures are selected, it copies only those figures, through a temporary viewer
            // built from the selection. Otherwise it copies the whole main diagram.
            Cursor = Cursors.WaitCursor;

            try
            {
                //Copy only selected
                Elements shapeCollection = ((Model)m_viewer.DependencyViewerDiagram).SelectedElements();


                if (shapeCollection.Count > 0)
                {
                    using (DependencyViewer viewer = new DependencyViewer())
                    {

                        // Dependencies are loaded again from the database with the project's
                        // connection, so the temporary viewer gets its own collection, which can
                        // then be pruned.
                        var dp = SqlLoader.LoadDependencies(m_currentProject.DatabaseInfo.ServerName, m_currentProject.DatabaseInfo.DatabaseName,
                                                    m_currentProject.DatabaseInfo.ConnectionString, m_currentProject.DatabaseInfo.Parser,
                                                    false);

                        ArrayList removeCollection = new ArrayList();

                        // The temporary viewer uses its own ObjectTypes list as its filter set,
                        // not the main window's m_filter.
                        viewer.Filters = viewer.ObjectTypes;

                        int count = 0;

                        // Items whose keys are not among the selected figures are collected first.
                        // Removing them during the foreach would change the collection being
                        // enumerated.
                        foreach (SchemaItem item in (CollectionBase)dp)
                        {
                            if (!shapeCollection.Contains(item.Key))
                            {
                                removeCollection.Add(item);
                            }
                            count++;
                        }

                        //Cleaning Collection
                        count = removeCollection.Count - 1;

                        //Filter
                        for (; count >= 0; count--)
                        {
                            // Removal runs backwards from the last collected item.
                            dp.Remove((SchemaItem)removeCollection[count]);
                        }

                        // Uses the same label handler as the main diagram, so the copied figures
                        // show the same text.
                        viewer.ItemSetLabel += DepViewerItemSetLabel;
                        viewer.Initialize(dp);

                        //Update options 
                        ShapesOptionsToViewer(viewer, false, false);

                        // Layout and dependency display type come from the saved options, as the
                        // main viewer's do.
                        viewer.LayoutType = CleanCommon.RootOptions.DependencyViewerOption.Layout;
                        viewer.DisplayType = CleanCommon.RootOptions.DependencyViewerOption.DependencyType;

                        CopyToClipboard(viewer);

                    }
                }
                else
                {
                    CopyToClipboard(m_viewer);
                }
            }
                //Prevent error raise when strange parsing result from parser class
            catch { }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void CopyToClipboard(DependencyViewer dep)
        {

            // Copying is delegated to the viewer itself, either the main one or the temporary
            // pruned one.
            dep.CopyToClipboard();
        }


        void Dependencies_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the toolbar toggle matching whether the dependencies panel is closed.
            btnShowDependenciesPanel.Checked = !Dependencies.Closed;
        }

        private void DepViewer_Activated(object sender, EventArgs e)
        {
            // m_firstCall turns true after the first activation, so the diagram is attached to the
            // overview only once. The grid-selection sync below runs on every activation.
            if (!m_firstCall)
            {
                //We need call DepOverView Activate event so to this on DepViewer Activate
                try
                {
                    depOver.Flowchart = m_viewer.DependencyViewerDiagram;
                }
                catch
                {
                }
                m_firstCall = true;
            }

            if (gexObjects != null && gexObjects.RowCount > 0)
            {
                // Replays the grid's current selection into the diagram each time the form is
                // activated, as long as the grid has rows.
                gexObjects_SelectionChanged(this, new EventArgs());
            }
        }

        private void DepViewer_Closed(object sender, EventArgs e)
        {
            // The viewer's state is written back to the options before the panel layout is saved.
            ViewerToOptions();
            SaveLayout();
        }

        /// <summary>
        /// Disposing of resources that are in other thread
        /// </summary>
        private void DepViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The viewer is disposed only after the form has fully closed.
            m_viewer.Dispose();
        }

        private void DepViewer_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form, and KeyUp also closes it on Escape. Ctrl+C or Ctrl+Insert
            // copies to the clipboard. Any other key pressed with Ctrl moves focus to the
            // dependency tree, unless the object grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
            {
                if (e.Control)
                {
                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        CopyToClipboard();
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
            else if (e.KeyCode == Keys.Control || e.Control)
            {
                //Addressing cross scrolling issue
                //Neutralize m_viewer keys_preview so they can be handled by overview
                if (!gexObjects.Focused)
                {
                    tvDeps.Focus();
                }
            }
        }

        private void DepViewerForm_Load(object sender, EventArgs e)
        {
            // Restores the group panel width that DepViewer_Load recorded at 120 DPI.
            if (Is120Dpi)
            {
                uiPanelGroup1.Width = m_panelWidth120Dpi;
            }

            #region loading images for controls

            Help.Image = SelsaRen.Clean.Classes.Images.Instance[Png16.HELP_CONTENTS];

            ExpandAll.Image = SelsaRen.Clean.Classes.Images.Instance[Png16.GRID_GROUP_EXPAND];
            CollapseAll.Image = SelsaRen.Clean.Classes.Images.Instance[Png16.GRID_GROUP_COLLAPSE];
            GroupRows.Image = SelsaRen.Clean.Classes.Images.Instance[Png16.GRID_GROUP];
            CheckAll.Image = SelsaRen.Clean.Classes.Images.Instance[Png16.CHECK_ALL];
            UnCheckAll.Image = SelsaRen.Clean.Classes.Images.Instance[Png16.UNCHECK_ALL];
            SelectAll.Image = SelsaRen.Clean.Classes.Images.Instance[Png16.MODULE_STRUCTURE];
            CheckSelectedObjects.Image = SelsaRen.Clean.Classes.Images.Instance[Png16.CHECK_GREEN];
            UnCheckSelectedObjects.Image = SelsaRen.Clean.Classes.Images.Instance[Png16.UNCHECK_SELECTED];
            ChooseColumns.Image = SelsaRen.Clean.Classes.Images.Instance[Png16.FIELD_CHOOSER];
            ViewDDL.Image = SelsaRen.Clean.Classes.Images.Instance[Png16.VIEW_DDL];

            CopyObjectToClipboard.Image = SelsaRen.Clean.Classes.Images.Instance[Png16.EDIT_COPY];

            ExpandAll.Image = (Image)SelsaRen.Clean.Classes.Images.Instance[SelsaRen.Clean.Classes.Png16.GRID_GROUP_EXPAND];
            CollapseAll.Image = (Image)SelsaRen.Clean.Classes.Images.Instance[SelsaRen.Clean.Classes.Png16.GRID_GROUP_COLLAPSE];
            GroupRows.Image = (Image)SelsaRen.Clean.Classes.Images.Instance[SelsaRen.Clean.Classes.Png16.GRID_GROUP];
            ShowFilterRow.Image = (Image)SelsaRen.Clean.Classes.Images.Instance[SelsaRen.Clean.Classes.Png16.FILTER_NORMAL];
            ChooseColumns.Image = (Image)SelsaRen.Clean.Classes.Images.Instance[SelsaRen.Clean.Classes.Png16.FIELD_CHOOSER];

            #endregion

            // Back and Next start disabled, and DepViewer_HistoryStatusChanged enables them as
            // history builds up.
            UpdateDependLevelEnabled();

            btnBack.Enabled = false;
            btnNext.Enabled = false;

            UpdateStatusBar();
            UpdateCommands();

            // Synchronizes the filters without the redraw bracket, then refreshes the grid fully
            // and repaints the viewer once.
            ApplyFilter(false);
            RefreshGrid(true);
            m_viewer.Refresh();
        }

        void DoAction(UpdateMode mode)
        {
            // Central dispatcher for diagram changes. Each branch changes the viewer and then
            // refreshes the grid, except EndUpdate.
            switch (mode)
            {
                case UpdateMode.Reload:
                    {
                        // Rebuilds the diagram from the item collection passed to the constructor.
                        m_viewer.Initialize(m_itemsCollection);

                        RefreshGrid(true);
                        break;
                    }
                case UpdateMode.EndUpdate:
                    {
                        m_viewer.EndUpdate();
                        break;
                    }
                case UpdateMode.ChangeLayout:
                    {
                        // Runs only when the viewer has main objects. It applies the display type
                        // saved in the options, even though the mode is named ChangeLayout.
                        if (m_viewer.MainObjects != null && m_viewer.MainObjects.Length > 0)
                        {
                            m_viewer.DisplayType = CleanCommon.RootOptions.DependencyViewerOption.DependencyType;
                            RefreshGrid(true);

                        }
                        break;
                    }
                case UpdateMode.ChangeFilter:
                    {
                        m_viewer.Filters = m_filter.ToArray();
                        RefreshGrid(true);
                        break;
                    }
                case UpdateMode.Back:
                    {
                        // After moving through the history, the display type of the restored view
                        // is copied back into the options and the combo box, so the toolbar
                        // matches what is shown.
                        m_viewer.GoBack();
                        CleanCommon.RootOptions.DependencyViewerOption.DependencyType = m_viewer.DisplayType;
                        cmbDepend1.ComboBox.Text = GetNameByDependType(m_viewer.DisplayType);
                        UpdateDependLevelEnabled();
                        RefreshGrid(true);
                        UpdateViewerCaption();
                        break;
                    }
                case UpdateMode.Next:
                    {
                        m_viewer.GoForward();
                        CleanCommon.RootOptions.DependencyViewerOption.DependencyType = m_viewer.DisplayType;
                        cmbDepend1.ComboBox.Text = GetNameByDependType(m_viewer.DisplayType);
                        UpdateDependLevelEnabled();
                        RefreshGrid(true);
                        UpdateViewerCaption();
                        break;
                    }
                case UpdateMode.DisplayItem:
                    {
                        // m_objectKey must already be set, as DepViewer_ItemDoubleClicked does,
                        // and the item is shown with the display type saved in the options.
                        m_viewer.DisplayItem(m_objectKey, CleanCommon.RootOptions.DependencyViewerOption.DependencyType);
                        UpdateDependLevelEnabled();
                        RefreshGrid(true);

                        SchemaItem item = m_viewer.DepCollection[m_objectKey];
                        UpdateViewerCaption();
                        break;
                    }
            }
        }

        void DepViewer_HistoryStatusChanged(object sender, EventArgs e)
        {
            // Mirrors the viewer's history into the Back and Next buttons.
            btnBack.Enabled = m_viewer.HasBack;
            btnNext.Enabled = m_viewer.HasForward;
        }

        private void DepViewer_ItemDoubleClicked(object sender, ItemSelectedEventArgs e)
        {
            // The nested try/finally blocks ensure that the redraw bracket is closed and the
            // cursor is reset even if showing the item throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                
                m_objectKey = e.SchemaItem.Key;
                InProcessRedraw = true;
                try
                {
                    DoAction(UpdateMode.DisplayItem);

                }
                finally
                {
                    InProcessRedraw = false;
                }

            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void DepViewerItemMouseUp(object sender, ItemMouseEventArgs arg)
        {
            // Only a right-click stores the item for cmDepViewer_Popup and opens the diagram
            // context menu.
            if (arg.Button == MouseButtons.Right)
            {
                m_schemaItem = arg.SchemaItem;
                m_findObject = false;
                cmDepViewer.Show();
            }
        }

        private void DepViewerItemSelected(object sender, ItemSelectedEventArgs args)
        {
            // Looks for the selected item's Key in the grid. If the grid's Find reports no match,
            // the viewer is asked to find the object by schema, name, server and database instead.
            // The lookup is skipped once when m_findObjectOnSelect was cleared.
            m_findObject = false;

            if (m_findObjectOnSelect)
            {
                if (!gexObjects.Find(gexObjects.RootTable.Columns["Key"], ConditionOperator.Equal, args.SchemaItem.Key, -1, 1))
                {
                    //Find object in grid based on Schema, Name, Server and Database
                    m_viewer.Find(args.SchemaItem.Schema, args.SchemaItem.Object, args.SchemaItem.Server, args.SchemaItem.Database);
                }
            }
            m_findObjectOnSelect = true;
        }

        private void DepViewer_ItemSetTooltip(object sender, ItemSetValueEventArgs e)
        {
            // Tooltip text is "Type: full name". Server and database are added only when they
            // differ from the viewer's own, compared case-insensitively, and the "*" schema is
            // dropped. If the type string cannot be mapped, the exception is swallowed and e.Value
            // is left unchanged.
            SchemaItem schemaItem = e.SchemaItem;
            DependencyViewer viewer = sender as DependencyViewer;
            if (schemaItem != null)
            {
                try
                {
                    string serverPart = string.Empty;
                    string dbPart = string.Empty;
                    string ownerPart = schemaItem.Schema == "*" ? string.Empty : schemaItem.Schema;
                    string namePart = schemaItem.Object;

                    if (schemaItem.Server.ToLower(CultureInfo.CurrentUICulture) != viewer.DepCollection.Server.ToLower(CultureInfo.CurrentUICulture) ||
                            schemaItem.Database.ToLower(CultureInfo.CurrentUICulture) != viewer.DepCollection.Database.ToLower(CultureInfo.CurrentUICulture))
                    {
                        dbPart = schemaItem.Database;

                        if (schemaItem.Server.ToLower(CultureInfo.CurrentUICulture) != viewer.DepCollection.Server.ToLower(CultureInfo.CurrentUICulture))
                        {
                            serverPart = schemaItem.Server;
                        }
                    }

                    e.Value = SqlObjectUtil.GetObjectTypeString(
                        SqlObjectUtil.GetObjectTypeByScriptingClass(
                            SqlObjectUtil.GetScriptingClassByParserStr(schemaItem.ObjectType)))
                        + ": " + Utilities.GetFullName(serverPart, dbPart, ownerPart, namePart);
                }
                    //Prevent error raise when strange parsing result from parser class
                catch
                {
                }
            }
        }

        private void DepViewer_LineSetTooltip(object sender, RelationSetValueEventArgs e)
        {
            // Fills the tooltip for a dependency line. Any error while building the text leaves
            // e.Value unchanged.
            DependencyViewer.Relation relation = e.Item;
            if (relation != null)
            {
                try
                {
                    e.Value = GenerateTooltip(relation);
                }
                catch
                {
                }
            }
        }

        private void DepViewer_Load(object sender, EventArgs e)
        {
            // Subscribes to KeyUp, gives the toolbar combo boxes fixed widths, and at 120 DPI
            // records the group panel width that DepViewerForm_Load restores.
            KeyUp += DepViewer_KeyUp;
            cmbLayout1.ComboBox.Width = 115;
            cmbDepend1.ComboBox.Width = 175;
            cmbScale1.ComboBox.Width = 60;

            if (Is120Dpi)
            {
                m_panelWidth120Dpi = uiPanelGroup1.Width;
            }
        }

        void DepViewer_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private string GenerateTooltip(DependencyViewer.Relation relation)
        {
            // Produces three lines: parent, child and dependency types. A missing end of the
            // relation gives an empty name. The schema prefix depends only on ShowOwnerInFigure
            // and is used as is, for example "Parent: dbo.Orders", a newline, "Child:
            // dbo.OrderLines".
            StringBuilder builder = new StringBuilder();
            builder.Append("Parent: " +
                (relation.ParentSchemaItem != null ? (CleanCommon.RootOptions.DependencyViewerOption.ShowOwnerInFigure ? relation.ParentSchemaItem.Schema + "." : string.Empty) + relation.ParentSchemaItem.Object : string.Empty) +
                Environment.NewLine);
            builder.Append("Child: " +
                (relation.ChildSchemaItem != null ? (CleanCommon.RootOptions.DependencyViewerOption.ShowOwnerInFigure ? relation.ChildSchemaItem.Schema + "." : string.Empty) + relation.ChildSchemaItem.Object : string.Empty) +
                Environment.NewLine);
            builder.Append("Dependency Type(s): ");
            builder.Append(SqlObjectUtil.DependencyTypeToString(relation.DependencyType));
            
            return builder.ToString();
        }

        private string GetObjectFullName(string serverName, string databaseName, string schema, string objectName)
        {
            // Same qualification rules as the item tooltip, using case-insensitive string.Compare.
            // For example, with the viewer on S1/D1, S1/D2/dbo/T becomes the full name of "D2",
            // "dbo" and "T", and "*" becomes an empty schema.
            string serverPart = string.Empty;
            string databasePart = string.Empty;
            string ownerPart = schema == "*" ? string.Empty : schema;
            string namePart = objectName;

            if (string.Compare(serverName, m_viewer.DepCollection.Server, true) != 0 ||
                string.Compare(databaseName, m_viewer.DepCollection.Database, true) != 0)
            {
                databasePart = databaseName;
                if (string.Compare(serverName, m_viewer.DepCollection.Server, true) != 0)
                {
                    serverPart = serverName;
                }
            }
            return Utilities.GetFullName(serverPart, databasePart, ownerPart, namePart);
        }


        #endregion Event Handlers
    }
}
