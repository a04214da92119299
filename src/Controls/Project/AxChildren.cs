/*
 * A user control that lists the rows of the project model's Childrens table in a grid and lets the
 * user open a row's DDL or file, or make that row the current object of the main grid.
 * ControlInitialize must run first: it binds the grid to the model's dataset and sets column
 * captions. The context menu's Popup sets which commands show for the current row. CommandClick
 * sends the chosen command to ShowDdl or SelectInMainGrid, and a double-click also calls
 * SelectInMainGrid. Rows are sorted into file rows by their Type cell and into external rows by
 * comparing a cell with the project's "server.database" name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using SelsaRen.Clean.Properties;
using SelsaRen.Common;
using SelsaRen.Common.Metro;
using SelsaRen.Common.Scripting;
using static SelsaRen.Common.UI.OpenEditor;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Clean.Classes;

namespace SelsaRen.Clean.Controls.Project
{
    public partial class AxChildren : AxBaseProjectControl
    {
        #region ctor

        /// <summary>
        /// parent children user control
        /// </summary>
        public AxChildren()
        {
            InitializeComponent();
        }
        #endregion

        #region functions

        /// <summary>
        /// Calls the base first so Model is set before the grid binds to its dataset; captions and
        /// style are applied before binding.
        /// </summary>
        public override void ControlInitialize(ProjectViewModel model)
        {
            base.ControlInitialize(model);

            ApplyUILanguage();
            ApplyUIStyle();

            // The empty data member makes the grid show the Childrens table directly; grid errors
            // are then routed to gexChildren_Error.
            gexChildren.SetDataBinding(Model.CleandDataset.Childrens, string.Empty);
            gexChildren.Error += gexChildren_Error;
        }

        /// <summary>
        /// A row is a file row only when its Type cell text exactly equals the display string
        /// SqlObjectUtil gives for SqlObjectType.File.
        /// </summary>
        private static bool IsFileRow(GridEXRow gr)
        {
            return gr.Cells["Type"].Text == SqlObjectUtil.GetObjectTypeString(SqlObjectType.File);
        }

        /// <summary>
        /// Columns are looked up by key, so Name, Owner, Type and Location must all exist in the
        /// grid's root table.
        /// </summary>
        private void ApplyUILanguage()
        {
            // Text
            gexChildren.RootTable.Columns["Name"].Caption = GuiStrings.Name;
            gexChildren.RootTable.Columns["Owner"].Caption = GuiStrings.Owner;
            gexChildren.RootTable.Columns["Type"].Caption = GuiStrings.Type;
            gexChildren.RootTable.Columns["Location"].Caption = GuiStrings.Location;

            // Tooltips
            gexChildren.RootTable.Columns["Name"].HeaderToolTip = GuiStrings.NameToolTip;
            gexChildren.RootTable.Columns["Owner"].HeaderToolTip = GuiStrings.OwnerToolTip;
            gexChildren.RootTable.Columns["Type"].HeaderToolTip = GuiStrings.TypeToolTip;
            gexChildren.RootTable.Columns["Location"].HeaderToolTip = GuiStrings.LocationToolTip;
        }

        public override void ApplyUIStyle()
        {
            MetroBase.SetComponentStyle(uiCommandManager);
        }

        /// <summary>
        /// Shows the grid's error as a warning with a trailing period, then turns off the grid's
        /// own message so the user sees it only once.
        /// </summary>
        private void gexChildren_Error(object sender, ErrorEventArgs e)
        {
            MetroMessage.Warning(e.ErrorMessage + ".", MessageBoxButtons.OK);
            e.DisplayErrorMessage = false;
        }

        /// <summary>
        /// Only record rows get an icon, so group and header rows are skipped; the Type text is
        /// mapped back to an object type to pick the image for the Name cell.
        /// </summary>
        private void gexChildren_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row != null && e.Row.RowType == RowType.Record)
            {
                SqlObjectType objType = SqlObjectUtil.GetObjectTypeByName(e.Row.Cells["Type"].Text);
                e.Row.Cells["Name"].Image = SqlObjectUtil.GetObjectTypeImage(objType);
            }
        }

        private void gexChildren_LoadingRow(object sender, RowLoadEventArgs e)
        {
            var some = e.Row.Children;
        }

        /// <summary>
        /// Acts on the grid's current row and does nothing when there is none. External rows only
        /// get an info message and leave the main selection unchanged; otherwise setting
        /// Model.MainCurrentSqlObject is what moves the main grid.
        /// </summary>
        private void SelectInMainGrid()
        {
            GridEXRow row = gexChildren.GetRow();
            if (row != null)
            {
                
                if (IsExternalObject(row))
                {
                    MetroMessage.Info(GuiStrings.ObjectIsNotFromCurrentDatabaseBody);
                    return;
                }

                if (row != null)
                {
                    DataRowView drv = row.DataRow as DataRowView;
                    if (drv != null)
                    {
                        Model.MainCurrentSqlObject = Model.GetSqlObject(drv.Row);
                    }
                }
            }
        }

        /// <summary>
        /// The file check comes first, so a file row is never handled as external; external rows
        /// are resolved through the external-database lookup, and all other rows show DDL straight
        /// from the data row.
        /// </summary>
        private void ShowDdl()
        {
            GridEXRow row = gexChildren.GetRow();
            if (row != null)
            {
                DataRowView drv = row.DataRow as DataRowView;
                if (drv != null)
                {
                    if (IsFileRow(row))
                    {
                        Model.ShowFile(drv.Row);
                    }
                    else if(IsExternalObject(row))
                    {
                        SqlObject so = Model.GetSqlObjectExternalDatabase(drv.Row);

                        Model.ShowDdl(so, false);

                    }
                    else
                    {
                        Model.ShowDdl(drv.Row, false);
                    }
                }
            }
        }

        /// <summary>
        /// Matches on the command key rather than the object, because the menu holds the copies
        /// cmdShowDDL1 and cmdSelectInMainGrid1, which share keys with the manager's commands.
        /// </summary>
        private void uiContextMenu_CommandClick(object sender, CommandEventArgs e)
        {
            if (e.Command.Key == cmdShowDDL.Key)
            {
                ShowDdl();
            }
            else if (e.Command.Key == cmdSelectInMainGrid.Key)
            {
                SelectInMainGrid();
            }
        }

        /// <summary>
        /// Builds "server.database" from the project, e.g. server SRV1 and database Sales give
        /// "SRV1.Sales". The row is external unless the cell at index 3 has exactly that text,
        /// compared case-sensitively.
        /// </summary>
        private bool IsExternalObject(GridEXRow row)
        {
            var ProjectDataBasename = Model.Project.DatabaseInfo.DatabaseName;
            var Servername = Model.Project.DatabaseInfo.RealServerName;
            var ProjServerDbname = Servername+"."+ProjectDataBasename;

            if (row.Cells[3].Text == ProjServerDbname)
            {
                return false;
            }
            return true;
            
        }

        public void ShowExtDdl()
        {
            // Opens the script viewer on CleanOptions.ScriptPath with an empty object list and the
            // literal "objName" as the highlight argument.
            string[] ExtObject = {};
            Model.ShowScriptShowerWithHighlight(CleanOptions.ScriptPath, ExtObject,
                                    EditorType.ScriptFile, true, "objName");    
        }

        /// <summary>
        /// Runs as the menu opens, so the commands match the current row. With no row, both
        /// commands are hidden. A file row keeps Select in main grid visible but disabled and
        /// relabels the other command Show File. Any other row enables both commands with the Show
        /// DDL label.
        /// </summary>
        private void uiContextMenu_Popup(object sender, EventArgs e)
        {
            GridEXRow row = gexChildren.GetRow();
            if (row != null)
            {
                if (IsFileRow(row))
                {
                    cmdSelectInMainGrid1.IsVisible = true;
                    cmdShowDDL1.IsVisible = true;

                    cmdSelectInMainGrid1.IsEnabled = false;
                    cmdShowDDL1.Text = GuiStrings.ShowFile;
                }
                else
                {
                    cmdSelectInMainGrid1.IsVisible = true;
                    cmdShowDDL1.IsVisible = true;

                    cmdSelectInMainGrid1.IsEnabled = true;
                    cmdShowDDL1.IsEnabled = true;
                    cmdShowDDL1.Text = GuiStrings.ShowDDL;
                }
            }
            else
            {
                cmdSelectInMainGrid1.IsVisible = false;
                cmdShowDDL1.IsVisible = false;
            }
        }

        #endregion

        #region events

        /// <summary>
        /// A double-click anywhere on the grid does the same as the Select in main grid command, on
        /// the current row.
        /// </summary>
        private void gexChildren_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SelectInMainGrid();
        }

        #endregion
    }
}
