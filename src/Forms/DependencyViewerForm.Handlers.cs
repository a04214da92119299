using System;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Controls.DepViewer;
using SelsaRen.Common.DependencyViewer.Shared;

namespace SelsaRen.Clean.Forms
{
    public partial class DependencyViewerForm
    {
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mbtClearFilter_Click(object sender, EventArgs e)
        {
            gexObjects.RemoveFilters();
            RefreshGrid(false);
            UpdateCommands();
        }

        private void gexObjects_ClearFilterButtonClick(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // The grid has emptied its filter row; the Visible flags are computed from it again.
            RefreshGrid(false);
            UpdateCommands();
        }

        private void mbtChooseColumns1_Click(object sender, EventArgs e)
        {
            cmgObjectBrowser_CommandClick(sender, new Janus.Windows.UI.CommandBars.CommandEventArgs(ChooseColumns));
        }

        private void mbtGroupRows1_Click(object sender, EventArgs e)
        {
            // Follows the grid; checking the menu instance checks every command with the
            // GroupRows key.
            GroupRows1.IsChecked = gexObjects.RootTable.Groups.Count == 0;
            cmgObjectBrowser_CommandClick(sender, new Janus.Windows.UI.CommandBars.CommandEventArgs(GroupRows));
        }

        private void mbtExpandAll1_Click(object sender, EventArgs e)
        {
            gexObjects.ExpandGroups();
        }

        private void mbtCollapseAll1_Click(object sender, EventArgs e)
        {
            gexObjects.CollapseGroups();
        }

        // Dependency type combo (cmbDepend1).
        private void comboBoxCommand2_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DependencyDisplayType type = GetDependTypeByName(cmbDepend1.ComboBox.Text);
            if (m_initOptions || type == CleanCommon.RootOptions.DependencyViewerOption.DependencyType)
                return;
            CleanCommon.RootOptions.DependencyViewerOption.DependencyType = type;
            DoAction(UpdateMode.ChangeLayout);
        }

        // Layout combo (cmbLayout1); ViewerToOptions stores the layout when the viewer closes.
        private void comboBoxCommand1_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            LayoutType layout = GetLayoutTypeByName(cmbLayout1.ComboBox.Text);
            if (m_initOptions || layout == m_viewer.LayoutType)
                return;
            m_viewer.LayoutType = layout;
        }

        private void UpdateStatusBar()
        {
            lblServer.Text = m_currentProject.DatabaseInfo.ServerName;
            pbServer.Image = Images.Instance[Png16.SERVER];
            lblDatabase.Text = m_currentProject.DatabaseInfo.DatabaseName;
            pbDatabase.Image = Images.Instance[Png16.DATABASE_LIVE];
        }

        /// <summary>
        /// Whether the object filter panel shows the kind; a kind it does not list is not filtered.
        /// </summary>
        private bool IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType objectType)
        {
            foreach (DepViewerObjectFilterRow row in dvObjectFilter1.AllObjects.Children)
            {
                if (row.ObjectType == objectType)
                    return row.Checked;
            }
            return true;
        }
    }
}
