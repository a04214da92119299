/*
 * A user control that hosts an object filter, a main grid, parent and child panels and a
 * dependencies panel in docked panels, all sharing one ProjectViewModel. ControlInitialize hands
 * the model to the base and to each child control, then hooks the grid's events and every filter
 * option's PropertyChanged. Those signals leave the control as CommandsUpdate and
 * GridRefreshRequired, and showing or hiding the side panels becomes LeftPanelClosed or
 * RightPanelClosed. The control also counts checked and total objects, picks a help link from the
 * focused panel, lists the visible objects and loads or saves the docking layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Common.Misc;
using Janus.Windows.UI.Dock;
using SelsaRen.Clean.Properties;

namespace SelsaRen.Clean.Controls.Project
{
    public partial class AxProject : AxBaseProjectControl
    {
        /// <summary>
        /// Cache for TotalObjectsCount: it is filled on the first read and is not cleared anywhere
        /// in this class, so later changes to the object collections do not alter the value
        /// returned.
        /// </summary>
        private int? m_totalObjectsCount;
        /// <summary>
        /// Signature of CommandsUpdate, also used to send UpdateFromGridCallback back onto the
        /// control's thread.
        /// </summary>
        internal delegate void CommandsUpdateEventHandler(object sender);
        /// <summary>
        /// Raised when the main grid reports a command update and whenever any filter option,
        /// including the all-objects filter, changes a property.
        /// </summary>
        internal event CommandsUpdateEventHandler CommandsUpdate;
        internal event EventHandler<EventArgs> GridRefreshRequired;
        /// <summary>
        /// Raised each time the object filter panel's closed state changes, on closing and on
        /// reopening alike.
        /// </summary>
        internal event EventHandler<EventArgs> LeftPanelClosed;
        /// <summary>
        /// Raised each time the dependencies panel's closed state changes, on closing and on
        /// reopening alike.
        /// </summary>
        internal event EventHandler<EventArgs> RightPanelClosed;

        public AxProject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the main grid user control
        /// </summary>
        public AxMainGrid MainGrid
        {
            get
            {
                return usrMainGrid;
            }
        }

        /// <summary>
        /// Gets Object filter user control 
        /// </summary>
        public AxObjectFilter ObjectFilter
        {
            get
            {
                return usrObjectFilter;
            }
        }

        /// <summary>
        /// Gets or sets if the Dependencies panel is showing
        /// </summary>
        public bool ShowDependenciesPanel
        {
            get
            {
                return !uiPanelDependencies.Closed;
            }
            set { uiPanelDependencies.Closed = !value; }
        }

        /// <summary>
        /// Gets or sets if the Object filter panel is showing
        /// </summary>
        public bool ShowObjectFilter
        {
            get
            {
                return !uiPanelObjectFilter.Closed;
            }
            set { uiPanelObjectFilter.Closed = !value; }
        }

        /// <summary>
        /// Gets the count of checked objects
        /// </summary>
        public int CheckedObjectsCount
        {
            get
            {
                // An object counts only if its own Checked flag is set and its type's filter is
                // checked; e.g. a type holding 5 checked objects under an unchecked filter adds 0.
                int checkedObjects = 0;
                foreach (KeyValuePair<SqlObjectType, SqlObjectCollection> each in Model.Project.ObjectCollections)
                {
                    if (Model.Project.FilterContainer[each.Key].Checked)
                    {
                        foreach (SqlObject sql in each.Value)
                        {
                            if (sql.Checked)
                            {
                                checkedObjects ++;
                            }
                        }
                    }
                }

                return checkedObjects;
            }
        }

        /// <summary>
        /// Gets the count of all objects from database
        /// </summary>
        public int TotalObjectsCount
        {
            get
            {
                // The objects are enumerated once and only their number is kept.
                if (!m_totalObjectsCount.HasValue)
                {
                    int count = 0;
                    foreach (SqlObject sql in Model.Project.ObjectCollectionsAllItems)
                    {
                        count++;
                    }

                    m_totalObjectsCount = count;
                }

                return m_totalObjectsCount.Value;
            }
        }

        /// <summary>
        /// Gets the help link of the current active control
        /// </summary>
        public string CurrentActiveControlHelpLink
        {
            get
            {
                // Contains also matches nested descendants, so focus anywhere inside a panel
                // selects that panel's link; the checks run in the order filter, dependencies,
                // children, parents, with the main grid link as the fallback, which also covers a
                // null ActiveControl.
                Control activeControl = ActiveControl;
                if (uiPanelObjectFilter.Contains(activeControl))
                {
                    return HelpLinks.ColumnFilter;
                }

                if (uiPanelDependencies.Contains(activeControl))
                {
                    return HelpLinks.ColumnDependencies;
                }

                if (uiPanelChildren.Contains(activeControl))
                {
                    return HelpLinks.ColumnsChildren;
                }

                if (uiPanelParents.Contains(activeControl))
                {
                    return HelpLinks.ColumnsParents;   
                }

                return HelpLinks.MainGrid;
            }
        }

        /// <summary>
        /// Control initialization
        /// </summary>
        /// <param name="model"></param>
        public override void ControlInitialize(ProjectViewModel model)
        {
            // Styling comes first, then every child control gets the same model; the grid's events
            // are hooked only after the grid has been initialized.
            base.ControlInitialize(model);

            ApplyUIStyle();

            usrObjectFilter.ControlInitialize(model);

            usrMainGrid.ControlInitialize(model);
            usrMainGrid.CommandsUpdate += UpdateFromGridCallback;
            usrMainGrid.GridRefreshRequired += usrMainGrid_GridRefreshRequired;

            usrParents.ControlInitialize(model);
            usrChildren.ControlInitialize(model);
            usrDependencies.ControlInitialize(model);

            // Every option change goes through UpdateFromGridCallback, so CommandsUpdate listeners
            // can re-evaluate their commands.
            Model.Project.FilterContainer.AllObjectsFilter.PropertyChanged += options_PropertyChanged;
            foreach (FilterOptions filterOption in Model.Project.FilterContainer.Options)
            {
                filterOption.PropertyChanged += options_PropertyChanged;
            }

            // The captions of these three panels follow the model's caption properties through
            // WinForms data binding.
            uiPanelChildren.DataBindings.Add("Text", model, "ChildrenPanelCaption");
            uiPanelParents.DataBindings.Add("Text", model, "ParentPanelCaption");
            uiPanelDependencies.DataBindings.Add("Text", model, "DependenciesPanelCaption");
        }

        /// <summary>
        /// Gets all those objects where the checkbox is selected and which are in view
        /// </summary>
        /// <returns></returns>
        public List<SqlObject> GetVisibleSqlObjects()
        {
            // Only rows in the grid's visible set are considered; a row with no matching SqlObject
            // is skipped, as is the guest or dbo user.
            List<DataRow> lVisibleObjects = MainGrid.VisibleObjectsFromGrid;
            List<SqlObject> lReturnValue = new List<SqlObject>();
            foreach (DataRow drRow in lVisibleObjects)
            {
                SqlObject sql = Model.GetSqlObject(drRow);
                if (sql != null)
                {
                    if(!RestrictedUser(sql))
						lReturnValue.Add(sql);
                }
            }

            return lReturnValue;
        }

		private bool RestrictedUser(SqlObject sql)
		{
			// Both comparisons are exact and case-sensitive; e.g. a User named "Guest" is not
			// excluded.
			if (sql.ObjectTypeString == "User")
			{
				if (sql.Name == "guest" || sql.Name == "dbo")
				{
					return true;
				}
			}

			return false;
		}

        /// <summary>
        /// Forces user control to update sql object collection
        /// </summary>
        public void UpdateSqlObjects()
        {
            usrMainGrid.UpdateSqlObjects();
        }

        /// <summary>
        /// Forces user control to update main grid
        /// </summary>
        public void RefreshMainGrid()
        {
            usrMainGrid.RefreshGrid();
        }

        /// <summary>
        /// Set visual style of the control
        /// </summary>
        public override void ApplyUIStyle()
        {
            // The object filter panel is left out of SetStyle; only its two caption colours are
            // set directly, the same value for active and inactive captions.
            CleanCommon.SetStyle(uiPanelManager);
            CleanCommon.SetStyle(uiPanelDependencies);
            CleanCommon.SetStyle(uiPanelChildren);
            CleanCommon.SetStyle(uiPanelParents);

            uiPanelObjectFilter.ActiveCaptionFormatStyle.ForeColor = Color.FromArgb(43, 87, 154);
            uiPanelObjectFilter.CaptionFormatStyle.ForeColor = Color.FromArgb(43, 87, 154);
        }

        /// <summary>
        /// Retrieves the layout from the layout storage
        /// </summary>
        internal void LoadLayout()
        {
            // LoadLayout and SaveLayout use the same key, "MainPanelManager", and a saved layout
            // is found only while the two keys match.
            LayoutStorage.Instance.LoadPanelManager(uiPanelManager, "MainPanelManager");
        }


        /// <summary>
        /// Saves the settings to the layout storage
        /// </summary>
        internal void SaveLayout()
        {           
            LayoutStorage.Instance.SavePanelManager(uiPanelManager, "MainPanelManager");
        }


        internal void UpdateVisualStyles()
        {
            
        }
        #region EventHandlers

        void options_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateFromGridCallback(this);
        }

        /// <summary>
        /// Occurs right after panels are closed or shown
        /// </summary>
        private void uiPanelManager_PanelClosedChanged(object sender, PanelActionEventArgs e)
        {
            // Only the dependencies and object filter panels raise events; the children and
            // parents panels change nothing here. Listeners can read ShowDependenciesPanel or
            // ShowObjectFilter to learn the new state.
            if (e.Panel == uiPanelDependencies)
            {
                if (RightPanelClosed != null)
                {
                    RightPanelClosed(this, EventArgs.Empty);
                }
            }
            else if (e.Panel == uiPanelObjectFilter)
            {
                if (LeftPanelClosed != null)
                {
                    LeftPanelClosed(this, EventArgs.Empty);
                }
            }
        }

        private void UpdateFromGridCallback(object sender)
        {
            // When called from another thread, Invoke runs this method again on the control's
            // thread and waits for it; the return stops the event from being raised a second time
            // from the calling thread.
            if (InvokeRequired)
            {
                Invoke(new CommandsUpdateEventHandler(UpdateFromGridCallback), sender);
                return;
            }

            if (CommandsUpdate != null)
            {
                CommandsUpdate(sender);
            }
        }

        private void usrMainGrid_GridRefreshRequired(object sender, EventArgs e)
        {
            // The event is raised again with this control as sender, and the grid's EventArgs is
            // passed on unchanged.
            if (GridRefreshRequired != null)
            {
                GridRefreshRequired(this, e);
            }    
        }

        #endregion
    }
}
