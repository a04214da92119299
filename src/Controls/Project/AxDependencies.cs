using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SelsaRen.Common.UI.Forms;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;

namespace SelsaRen.Clean.Controls.Project
{
    /// <summary>
    /// User control for viewing parent and child dependencies
    /// </summary>
    /// <seealso cref="Clean.Controls.Project.AxBaseProjectControl" />
    public partial class AxDependencies: AxBaseProjectControl
    {
        /// <summary>
        /// The previous panel dock style
        /// </summary>
        private PanelDockStyle m_previousPanelDockStyle;
        /// <summary>
        /// The width of the previous panel
        /// </summary>
        private int m_previousPanelWidth;

        /// <summary>
        /// Initializes a new instance of the <see cref="AxDependencies"/> class.
        /// </summary>
        public AxDependencies()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Controls initialization procedure. 
        /// </summary>
        /// <param name="model">The model.</param>
        public override void ControlInitialize(ProjectViewModel model)
        {
            base.ControlInitialize(model);
            ApplyUILanguage();
            ApplyUIStyle();

            tvDeps.ImageList = Images.Instance.ImageList16;

            model.PropertyChanged += model_PropertyChanged;
            // Requires the control to sit two levels below a UIPanel; any other hosting throws
            // InvalidCastException here.
            UIPanel panel = (UIPanel)Parent.Parent;
            panel.DockChanged += panel_DockChanged;
            panel.LocationChanged += panel_LocationChanged;
            // Only the style seen at initialization is stored; the field is never updated later,
            // so CheckPanelDockStyle always falls back to this first side.
            m_previousPanelDockStyle = panel.DockStyle;
            m_previousPanelWidth = panel.Width;
            panel.DragLeave += panel_DragLeave;
        }

        /// <summary>
        /// Handles the DragLeave event of the panel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void panel_DragLeave(object sender, EventArgs e)
        {
            CheckPanelDockStyle(sender);
        }

        /// <summary>
        /// Handles the LocationChanged event of the panel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void panel_LocationChanged(object sender, EventArgs e)
        {
            CheckPanelDockStyle(sender);
        }

        /// <summary>
        /// Checks the panel dock style.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        private void CheckPanelDockStyle(object sender)
        {
            UIPanel panel = (UIPanel)sender;
            if (panel.DockStyle == PanelDockStyle.Fill)
            {
                if (m_previousPanelDockStyle == PanelDockStyle.Bottom ||
                    m_previousPanelDockStyle == PanelDockStyle.Top)
                {
                    // A panel that was docked top or bottom and got dropped into the fill area
                    // returns to its old side at half its current height; one docked left or right
                    // gets back the width saved when it last floated.
                    panel.Height = panel.Height / 2;
                }
                else
                {
                    panel.Width = m_previousPanelWidth;
                }

                // Restoring the previous dock style keeps the panel from staying in Fill, so it
                // always ends up docked to one side.
                panel.DockStyle = m_previousPanelDockStyle;
            }
        }

        /// <summary>
        /// Handles the DockChanged event of the panel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void panel_DockChanged(object sender, EventArgs e)
        {
            UIPanel panel = (UIPanel)sender;
            if (panel.DockStyle == PanelDockStyle.Fill)
            {
                // A Fill dock is never kept here; it is turned into Right right away.
                panel.DockStyle = PanelDockStyle.Right;
            }

            if (panel.DockState == PanelDockState.Floating)
            {
                // The width is captured while floating; until the panel has floated once, the
                // width stored at initialization is used.
                m_previousPanelWidth = panel.Width;
            }
        }

        /// <summary>
        /// Applies the UI language.
        /// </summary>
        private void ApplyUILanguage()
        {
            cmdShowDDL.Text = GuiStrings.ShowDDL;
            cmdShowInGrid.Text = GuiStrings.SelectInMainGrid;
        }

        /// <summary>
        /// Applies the UI style.
        /// </summary>
        public override void ApplyUIStyle()
        {
            Common.Metro.MetroBase.SetComponentStyle(uiCommandManager);
        }

        /// <summary>
        /// Handles the PropertyChanged event of the model control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The tree is rebuilt only on the ParentDependencies notification, so the children
            // tree has to be ready before that notification fires.
            if (e.PropertyName == "ParentDependencies")
            {
                tvDeps.Nodes.Clear();

                // A group with no child nodes is left out of the tree, so an object without
                // dependencies shows an empty tree. The children group always comes before the
                // parents group.
                if (Model.ChildrenDependencies.Nodes.Count > 0)
                {
                    tvDeps.Nodes.Add(Model.ChildrenDependencies);
                    Model.ChildrenDependencies.Expand();
                }

                if (Model.ParentDepndencies.Nodes.Count > 0)
                {
                    tvDeps.Nodes.Add(Model.ParentDepndencies);
                    Model.ParentDepndencies.Expand();
                }
            }
        }

        /// <summary>
        /// Selects the object in the main grid.
        /// </summary>
        private void SelectInMainGrid()
        {
            if (tvDeps.SelectedNode != null)
            {
                var obj = tvDeps.SelectedNode.Tag as SqlObject;
                if (obj != null)
                {
                    // Objects from another database cannot be picked in the main grid, so the user
                    // gets a message and nothing is selected.
                    bool isExternal = IsExternal(obj);
                    if (isExternal)
                    {
                        MetroMessage.Info(GuiStrings.ObjectIsNotFromCurrentDatabaseBody);
                        return;
                    }

                    Model.MainCurrentSqlObject = obj;

                    var filter = new AxObjectFilter();
                    filter.IsObjectTypeChecked(obj.ObjectTypeString);
                }
            }
        }

        /// <summary>
        /// Shows the DDL.
        /// </summary>
        private void ShowDdl()
        {
            if (tvDeps.SelectedNode != null)
            {
                var obj = tvDeps.SelectedNode.Tag as SqlObject;
                bool isParent = false;
                // A node counts as a parent dependency only when it sits under the parent
                // dependencies group.
                if (tvDeps.SelectedNode.Parent == Model.ParentDepndencies)
                {
                    isParent = true;
                }

                if (obj != null)
                {
                    Model.ShowDdl(obj, isParent);
                }
            }
        }

        /// <summary>
        /// Handles the MouseClick event of the treeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void tvDeps_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeViewHitTestInfo hitTest = tvDeps.HitTest(e.X, e.Y);
                if (hitTest.Node != null)
                {
                    // A right click selects the node under the cursor first, so the menu commands
                    // act on that node and not on the one selected before.
                    tvDeps.SelectedNode = hitTest.Node;
                    var obj = tvDeps.SelectedNode.Tag as SqlObject;
                    // Group nodes carry no SqlObject tag, so no menu is shown for them.
                    if (obj != null)
                    {
                        uiContextMenu.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the MouseDoubleClick event of the tvDeps control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void tvDeps_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && tvDeps.SelectedNode != null)
            {
                var obj = tvDeps.SelectedNode.Tag as SqlObject;
                if(obj != null)
                {
                    // Objects from another database cannot be picked in the main grid, the same
                    // as in SelectInMainGrid.
                    if (IsExternal(obj))
                    {
                        MetroMessage.Info(GuiStrings.ObjectIsNotFromCurrentDatabaseBody);
                        return;
                    }

                    Model.MainCurrentSqlObject = obj;

                    var filter = new AxObjectFilter();
                    filter.IsObjectTypeChecked(obj.ObjectTypeString);
                }
            }
        }

        /// <summary>
        /// Handles the CommandClick event of the uiContextMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CommandEventArgs"/> instance containing the event data.</param>
        private void uiContextMenu_CommandClick(object sender, CommandEventArgs e)
        {
            // The menu items are separate instances that share keys with the manager commands, so
            // they are matched by Key and not by reference.
            if (e.Command.Key == cmdShowDDL.Key)
            {
                ShowDdl();
            }
            else if (e.Command.Key == cmdShowInGrid.Key)
            {
                SelectInMainGrid();
            }
        }

        /// <summary>
        /// Determines whether [is external] [the specified sql object].
        /// </summary>
        /// <param name="sqlObject">The SQL object.</param>
        /// <returns></returns>
        private bool IsExternal(SqlObject sqlObject)
        {
            // An object whose Database is empty counts as part of the current database; any other
            // value, null included, marks it as external.
            if (sqlObject.AdditionalInfoObject.Database == string.Empty)
            {
                return false;
            }

            return true;
        }
    }
}
