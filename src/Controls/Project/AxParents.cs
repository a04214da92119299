/*
 * Shows the rows of the model dataset's "Parents" table in a hierarchical grid, with child rows
 * taken from the "Parent_ParentsColumns" relation. ControlInitialize must run after construction,
 * because it binds the data and hooks the grid error handler. A double-click or "Select in main
 * grid" makes the chosen object the model's main object and, for a column row, also selects the
 * matching column. "View DDL" shows the object's DDL, first looking in the current database and
 * then in external ones.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.UI.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using SelsaRen.Common.Metro;

#endregion

namespace SelsaRen.Clean.Controls.Project
{
    /// <summary>
    /// Shows parents grid.
    /// </summary>
    public class AxParents : AxBaseProjectControl
    {
        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private IContainer components;
        private GridEX gexParents;
        private UICommandManager uiCommandManager;
        private UIRebar BottomRebar1;
        private UICommand cmdViewDDL;
        private UICommand cmdSelectInGrid;
        private UIRebar TopRebar1;
        private UIContextMenu uiContextMenu;
        /// <summary>
        /// Menu-side copies of cmdViewDDL and cmdSelectInGrid; they share their keys, so the key
        /// comparison in uiContextMenu_CommandClick matches clicks on either.
        /// </summary>
        private UICommand cmdViewDDL1;
        private UICommand cmdSelectInGrid1;
        private UIRebar LeftRebar1;
        private UIRebar RightRebar1;

        public AxParents()
        {
            InitializeComponent();
        }

        #region UI Initialization

        /// <summary>
        /// Initializes text on gui. Methods populates the grid and assigns event handlers.
        /// </summary>
        /// <param name="model">View model for project dialog</param>
        public override void ControlInitialize(ProjectViewModel model)
        {
            // Runs the base setup first, since every line below reads Model.
            base.ControlInitialize(model);

            ApplyUILanguage();
            ApplyUIStyle();

            gexParents.SetDataBinding(Model.CleandDataset, "Parents");
            gexParents.Error += gexParents_Error;

            // The child table can only be pointed at the relation once the root table is bound to
            // "Parents" on the line above.
            gexParents.RootTable.ChildTables["TableColumns"].DataMember = "Parent_ParentsColumns";
            gexParents.RootTable.ChildTables["TableColumns"].ColumnHeaders = InheritableBoolean.True;
        }

        /// <summary>
        /// Applies the localized text to all label controls.
        /// </summary>
        private void ApplyUILanguage()
        {
            // These keys must match the column keys in the design-time layout loaded from
            // resources.
            gexParents.RootTable.Columns["Name"].Caption = GuiStrings.Name;
            gexParents.RootTable.Columns["Owner"].Caption = GuiStrings.Owner;
            gexParents.RootTable.Columns["Type"].Caption = GuiStrings.Type;
            gexParents.RootTable.Columns["Location"].Caption = GuiStrings.Location;

            gexParents.RootTable.Columns["Name"].HeaderToolTip = GuiStrings.NameToolTip;
            gexParents.RootTable.Columns["Owner"].HeaderToolTip = GuiStrings.OwnerToolTip;
            gexParents.RootTable.Columns["Type"].HeaderToolTip = GuiStrings.TypeToolTip;
            gexParents.RootTable.Columns["Location"].HeaderToolTip = GuiStrings.LocationToolTip;

        }

        public override void ApplyUIStyle()
        {
        	MetroBase.SetComponentStyle(this.uiCommandManager);
        }

        #endregion

        #region Event handlers for parent objects grid

        /// <summary>
        /// Event for errors in grid.
        /// </summary>
        private void gexParents_Error(object sender, ErrorEventArgs e)
        {
            // Shows the grid's error text as a warning with a period appended; the next line stops
            // the grid from also showing its own message.
            MetroMessage.Warning(e.ErrorMessage + ".", MessageBoxButtons.OK);
            e.DisplayErrorMessage = false;
        }

        private void gexParents_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row != null)
            {
                // Record rows get an icon from their Type cell text, mapped first to an object
                // type and then to that type's image.
                if (e.Row.RowType == RowType.Record)
                {
                    // use the type in Type tab as icon for name deling object image
                    var type = SqlObjectUtil.GetObjectTypeByName(e.Row.Cells["Type"].Text);
                    e.Row.Cells["Name"].Image = SqlObjectUtil.GetObjectTypeImage(type);

                    // and fixed column image for column type
                    try
                    {
                        // Rows without a "Column" cell fall into the empty catch, so only rows
                        // that have one get the column icon.
                        e.Row.Cells["Column"].Image = Images.Instance[Png16.COLUMN];
                    }
                    catch
                    {
                    }
                }
                else if (e.Row.RowType == RowType.GroupHeader)
                {
                    // in parent tabels the group is formatted with object type
                    var type = SqlObjectUtil.GetObjectTypeByName(e.Row.Cells["Type"].Text);
                    // Group header rows get the icon for the Type of the group.
                    e.Row.GroupImage = SqlObjectUtil.GetObjectTypeImage(type);
                }
            }
        }

        private void gexParents_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        private void SelectInMainGrid()
        {
            GridEXRow gridRow = gexParents.GetRow();
            if (gridRow != null)
            {
                // Objects whose location is not this project's server and database cannot be
                // selected in the main grid, so the user gets an info message instead.
                if (IsExternalObject(gridRow))
                {
                    MetroMessage.Info(GuiStrings.ObjectIsNotFromCurrentDatabaseBody);
                    return;
                }

                DataRowView rowView = gridRow.DataRow as DataRowView;
                if (rowView != null)
                {
                    // Only rows from the ParentsColumns table carry a column name; for other rows
                    // originalColumnName stays null and only the object is selected.
                    CleanDataSet.ParentsColumnsRow columnParent = rowView.Row as CleanDataSet.ParentsColumnsRow;
                    string originalColumnName = null;
                    if (columnParent != null) originalColumnName = columnParent.Column;

                    Model.MainCurrentSqlObject = (Model.GetSqlObject(rowView.Row));

                    // and select column
                    if (originalColumnName != null)
                    {
                        // Takes the first MainObjectsColumns row whose Column equals the
                        // remembered name; for "Id" that is the first row with Column "Id". If no
                        // row matches, CurrentColumnRow is left unchanged.
                        CleanDataSet.MainObjectsColumnsRow row =
                            Model.CleandDataset.MainObjectsColumns.Cast<CleanDataSet.MainObjectsColumnsRow>().Where(
                                p => p.Column == originalColumnName).FirstOrDefault();

                        if (row != null)
                        {
                            Model.CurrentColumnRow = row;
                        }
                    }
                }
            }
        }

        private void ShowDdl()
        {
            GridEXRow gridRow = gexParents.GetRow();
            if (gridRow != null)
            {
                DataRowView rowView = gridRow.DataRow as DataRowView;
                if (rowView != null)
                {
                    SqlObject sqlObject = Model.GetSqlObject(rowView.Row);

                    // If no object is found in the current database, the row is looked up as an
                    // external-database object. sqlObject is not reassigned, so only one of the
                    // two ShowDdl calls runs.
                    if (sqlObject == null)
                    {
                        SqlObject extSqlObj = Model.GetSqlObjectExternalDatabase(rowView.Row);
                        Model.ShowDdl(extSqlObj, false);                
                    }

                    if (sqlObject != null)
                    {
                        Model.ShowDdl(sqlObject, false);
                    }
                }
            }
        }

        private void uiContextMenu_CommandClick(object sender, CommandEventArgs e)
        {
            // Compares by key rather than by instance, because the menu holds the copies
            // cmdViewDDL1 and cmdSelectInGrid1.
            if (e.Command.Key == cmdViewDDL.Key)
            {
                ShowDdl();
                return;
            }

            if (e.Command.Key == cmdSelectInGrid.Key)
            {
                SelectInMainGrid();
                return;
            }
        }

        /// <summary>
        /// Determines if the sql object is from external database or not
        /// </summary>
        /// <param name="row">The grid row which contains info about object</param>
        /// <returns>True if the object is from external database, otherwise false</returns>
        private bool IsExternalObject(GridEXRow row)
        {
            // Builds "server.database", for example "SRV1" and "Sales" give "SRV1.Sales", and
            // compares it case-sensitively with the text of the row's fourth cell. Any other text,
            // including empty text, counts as external.
            string dbName = Model.Project.DatabaseInfo.DatabaseName;
            string serverName = Model.Project.DatabaseInfo.RealServerName;

            string location = serverName + "." + dbName;

            if(row.Cells[3].Text == location)
            {
                return false;
            }
            return true;
        }

        #endregion

        private void gexParents_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SelectInMainGrid();
        }

        private void uiContextMenu_PopUp(object sender, EventArgs e)
        {
            // With no current row, both commands are hidden, so the handlers never see a null row
            // from a menu click.
            GridEXRow gridRow = gexParents.GetRow();
            if (gridRow == null)
            {
                cmdSelectInGrid.IsVisible = false;
                cmdViewDDL.IsVisible = false;
                return;
            }

            cmdSelectInGrid.IsVisible = true;
            cmdViewDDL.IsVisible = true;
        }

        #region Component designer generated code

        /// <summary>
        /// Disposes the resources used by the control.
        /// </summary>
        /// <param name="disposing">
        /// Specifies whether we are disposing or finalizing.  When set to <code>True</code>
        /// then we are dispoing.  When <code>False</code> we are finalizing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes control designer components.
        /// </summary>
        /// <remarks>
        /// Note:  The following for this method was generated through
        /// Visual Studio's designer tools.
        /// 
        /// Do not manually update the following method.
        /// </remarks>
        private void InitializeComponent()
        {
            this.components = new Container();
            GridEXLayout gexParents_DesignTimeLayout = new GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager( typeof( AxParents ) );
            this.gexParents = new Janus.Windows.GridEX.GridEX();
            this.uiContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.uiCommandManager =
                new Janus.Windows.UI.CommandBars.UICommandManager( this.components );
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdViewDDL = new Janus.Windows.UI.CommandBars.UICommand( "cmdViewDDL" );
            this.cmdSelectInGrid = new Janus.Windows.UI.CommandBars.UICommand( "cmdSelectInGrid" );
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdViewDDL1 = new Janus.Windows.UI.CommandBars.UICommand( "cmdViewDDL" );
            this.cmdSelectInGrid1 = new Janus.Windows.UI.CommandBars.UICommand( "cmdSelectInGrid" );
            ( (System.ComponentModel.ISupportInitialize)( this.gexParents ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uiContextMenu ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uiCommandManager ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BottomRebar1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.LeftRebar1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.RightRebar1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.TopRebar1 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // gexParents
            // 
            this.gexParents.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            this.gexParents.ColumnAutoResize = true;
            this.uiCommandManager.SetContextMenu(this.gexParents, this.uiContextMenu);
            gexParents_DesignTimeLayout.LayoutString = resources.GetString("gexParents_DesignTimeLayout.LayoutString");
            this.gexParents.DesignTimeLayout = gexParents_DesignTimeLayout;
            this.gexParents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexParents.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular,
                                                               System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.gexParents.GroupByBoxVisible = false;
            this.gexParents.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gexParents.Hierarchical = true;
            this.gexParents.Location = new System.Drawing.Point(0, 0);
            this.gexParents.Name = "gexParents";
            this.gexParents.Size = new System.Drawing.Size(481, 283);
            this.gexParents.TabIndex = 14;
            this.gexParents.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gexParents.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexParents_FormattingRow);
            this.gexParents.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexParents_LoadingRow);
            this.gexParents.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gexParents_MouseDoubleClick);
            // 
            // uiContextMenu
            // 
            this.uiContextMenu.CommandManager = this.uiCommandManager;
            this.uiContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdViewDDL1,
            this.cmdSelectInGrid1});
            this.uiContextMenu.Key = "uiContextMenu";
            this.uiContextMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiContextMenu_CommandClick);
            this.uiContextMenu.Popup += new System.EventHandler(this.uiContextMenu_PopUp);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdViewDDL,
            this.cmdSelectInGrid});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.uiContextMenu});
            this.uiCommandManager.Id = new System.Guid("ed3c511f-7fc4-415a-8ef4-cd14f10ca1ec");
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // cmdViewDDL
            // 
            this.cmdViewDDL.Image = ((System.Drawing.Image)(resources.GetObject("cmdViewDDL.Image")));
            this.cmdViewDDL.Key = "cmdViewDDL";
            this.cmdViewDDL.Name = "cmdViewDDL";
            this.cmdViewDDL.Text = "View DDL...";
            // 
            // cmdSelectInGrid
            // 
            this.cmdSelectInGrid.Key = "cmdSelectInGrid";
            this.cmdSelectInGrid.Name = "cmdSelectInGrid";
            this.cmdSelectInGrid.Text = "Select in main grid";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(481, 0);
            // 
            // cmdViewDDL1
            // 
            this.cmdViewDDL1.Image = ((System.Drawing.Image)(resources.GetObject("cmdViewDDL1.Image")));
            this.cmdViewDDL1.Key = "cmdViewDDL";
            this.cmdViewDDL1.Name = "cmdViewDDL1";
            // 
            // cmdSelectInGrid1
            // 
            this.cmdSelectInGrid1.Key = "cmdSelectInGrid";
            this.cmdSelectInGrid1.Name = "cmdSelectInGrid1";
            // 
            // AxParents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.gexParents );
            this.Controls.Add( this.TopRebar1 );
            this.Name = "AxParents";
            this.Size = new System.Drawing.Size( 481, 283 );
            ( (System.ComponentModel.ISupportInitialize)( this.gexParents ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uiContextMenu ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uiCommandManager ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BottomRebar1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.LeftRebar1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.RightRebar1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.TopRebar1 ) ).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
