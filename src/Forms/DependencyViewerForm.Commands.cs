/*
 * Handles the commands and the supporting refresh logic of the dependency viewer form. Ribbon and
 * context-menu clicks are dispatched by comparing the command key against known commands: they
 * save the diagram as an image, change zoom and panel visibility, open the options dialog, show
 * DDL or hide an object. Zoom changes flow through m_viewer.Zoom and are then mirrored into the
 * scale combo by UpdateTextScale, or are parsed back from it by UpdateScale. The object grid
 * gexObjects, m_objectsForBrowserCollection and the diagram shapes are kept in step: UpdateDeps
 * builds the dependency tree for the selected grid row from the lines that are visible in the
 * diagram. Settings move between CleanCommon.RootOptions and the viewer through
 * UpdateCurrentPositionCombos and ViewerToOptions.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using SelsaRen.Common;
using SelsaRen.Common.Misc;
using SelsaRen.Common.Db;
using SelsaRen.Common.DependencyViewer.UI;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Controls.DepViewer;
using SelsaRen.Clean.Properties;

using Janus.Windows.GridEX;
using Crainiate.ERM4;

using SelsaRen.Common.DependencyViewer;
using SelsaRen.Clean.Controls;
using SelsaRen.Common.Metro;

namespace SelsaRen.Clean.Forms
{
    public partial class DependencyViewerForm : MetroRibbonForm, IProgressInfo2
	{
		/// <summary>
		/// Removes every item whose System flag is set from m_itemsCollection; does nothing when
		/// the collection has not been created.
		/// </summary>
		private void RemoveUnusedObjects()
		{
			if (m_itemsCollection == null)
			{
				return;
			}

			// Matches are gathered first and removed in a second pass, so the collection is not
			// modified while it is being enumerated.
			List<SchemaItem> arrSI = new List<SchemaItem>();
			
			foreach (SchemaItem si in m_itemsCollection)
			{
				if (si.System)
				{
					arrSI.Add(si);
				}
			}
			foreach (SchemaItem si in arrSI)
			{
				m_itemsCollection.Remove(si);
			}
		}
        
		private void SaveLayout()
		{
			LayoutStorage.Instance.SaveForm(this);
		}

		/// <summary>
		/// Applies the stored shape options to the given viewer through CleanCommon; useUpdate only
		/// controls the wait cursor and the trailing DoEvents, while updateLabel is passed through
		/// unchanged.
		/// </summary>
		private void ShapesOptionsToViewer(DependencyViewer dependencyViewer, bool useUpdate, bool updateLabel)
		{
			// Pending window messages are processed before the potentially long update starts.
			Application.DoEvents();
			if (useUpdate)
			{
				Cursor = Cursors.WaitCursor;
			}
            try
            {
                CleanCommon.ShapesOptionsToViewer(dependencyViewer, updateLabel);
            }
            finally
            {
                // The finally block restores the cursor even when applying the options throws.
                if (useUpdate)
                {
                    this.Cursor = Cursors.Default;
                    Application.DoEvents();
                }
            }
		}

		/// <summary>
		/// Prepares a fresh progress form and clears the cancel flag, then shows the form modally
		/// on a thread-pool thread so the calling thread can continue working.
		/// </summary>
		private void ShowProgress(Control parent)
		{
			m_cancelProgress = false;
			m_progressBar = new ProgressBarForm("SelsaRen Clean", this);
			m_progressBar.WorkingMessage = "Creating graphical dependencies...";
			m_progressBar.ErrorMessage = "Creating graphical dependencies failed...";
			m_progressBar.CancelingMessage = "Please wait while current operation is canceled...";

			// Centres the dialog over parent, e.g. parent Left 100 and Width 800 with a 400-wide
			// dialog gives X = 100 + (800 - 400) / 2 = 300; the same is done vertically.
			m_progressBar.Location = new Point(parent.Left + (parent.Width - m_progressBar.Width) / 2, parent.Top + (parent.Height - m_progressBar.Height) / 2);
			// Manual start position is required, or ShowDialog would ignore the computed Location.
			m_progressBar.StartPosition = FormStartPosition.Manual;
			
			ThreadPool.QueueUserWorkItem(new WaitCallback(ShowProgressDialog));
		}

		/// <summary>
		/// Runs on the pool thread; the dialog blocks this thread until it is closed.
		/// </summary>
		private void ShowProgressDialog(Object o)
		{
			// The form can be disposed between queueing and execution, and a disposed form cannot
			// be shown.
			if (!m_progressBar.IsDisposed)
			{
				m_progressBar.ShowDialog();
			}
		}

		/// <summary>
		/// On a mouse-wheel zoom only the scale combo text is resynchronised with the viewer's
		/// current Zoom; a zero delta changes nothing.
		/// </summary>
		private void DepViewer_VieweierScale(object sender, MouseEventArgs e)
		{
			if (e.Delta != 0)
			{
				UpdateTextScale();
			}
		}

		/// <summary>
		/// m_currentNode comes from the last MouseDown hit test, and its Tag holds the schema key;
		/// the matching row is located in the grid's Key column. Group nodes carry a null Tag, so
		/// double-clicking them does nothing.
		/// </summary>
		private void tvDeps_DoubleClick(object sender, EventArgs e)
		{
			if (m_currentNode != null && m_currentNode.Tag != null)
			{
				gexObjects.Find(gexObjects.RootTable.Columns["Key"], ConditionOperator.Equal, m_currentNode.Tag, -1, 1);
			}
		}

		/// <summary>
		/// GetNodeAt returns null over empty space, which makes a later double-click a no-op.
		/// </summary>
		private void tvDeps_MouseDown(object sender, MouseEventArgs e)
		{
			m_currentNode = tvDeps.GetNodeAt(e.X, e.Y);		
		}

		/// <summary>
		/// Handles the context-menu commands by comparing the clicked command's key.
		/// </summary>
		private void uiCommandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			if (e.Command.Key == CopyObjectToClipboard.Key)
			{
                CopyToClipboard();
			}
            else if (e.Command.Key == ViewDDL.Key)
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    try
                    {
                        SchemaItem si = null;

                        // The object already tracked in m_schemaItem takes priority; only when it
                        // is null is the diagram selection consulted.
                        si = m_schemaItem;
                        if (si == null)
                        {
                            Crainiate.ERM4.Elements elements = m_viewer.DependencyViewerDiagram.SelectedElements();
                            if (elements.Count > 0)
                            {
                                // Picks the first item in m_itemsCollection order whose key is
                                // among the selected diagram elements, not the first element in
                                // selection order.
                                foreach (SchemaItem item in m_itemsCollection)
                                {
                                    if (!elements.Contains(item.Key))
                                    {
                                        continue;
                                    }

                                    si = item;
                                    break;
                                }
                            }
                        }

                        if (si != null)
                        {
                            // When no object is found or no DDL object is returned, nothing is
                            // opened.
                            SqlObject dbObject = GetDbObject(si);

                            if (dbObject != null)
                            {
                                OpenEditor.LogotypeIcon = Startup.LogoIcon;
                                OpenEditor.ScriptText = dbObject.Text;
                                // The DDL text is handed to the editor through the static
                                // ScriptText property that is set just before this call, and the
                                // caption carries the schema key.
                                OpenEditor.OpenApexEditor(m_currentProject.DatabaseInfo, string.Empty, true, string.Format("DDL Script for {0}", si.Key), default(OpenEditor.EditorType), true, true, new Point[0], true);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            else if (e.Command.Key == HideObject.Key)
            {
                // Hiding an object unchecks both its grid row and its ObjectForBrowser entry, so
                // the browser state matches the diagram.
                if (m_schemaItem != null)
                {
                    try
                    {
                        if (gexObjects.Find(gexObjects.RootTable.Columns["Key"], ConditionOperator.Equal, m_schemaItem.Key, -1, 1))
                        {
                            // GetRow returns the row positioned by the successful Find above.
                            GridEXRow objectRow = gexObjects.GetRow();

                            objectRow.IsChecked = false;
                            (m_objectsForBrowserCollection[m_schemaItem.Key] as ObjectForBrowser).Checked = false;
                            gexObjects.Refresh();
                        }
                    }
                    catch
                    {
                    }
                    // The shape is hidden in the viewer even when the grid lookup did not find the
                    // row.
                    m_viewer.HideObject(m_schemaItem.Key);
                }
            }
			else if (e.Command.Key == SelectInMainGrid1.Key)
            {
				// Reuses the tree double-click logic; its sender and event arguments are unused.
				tvDeps_DoubleClick(null, null);
            }
        }

		/// <summary>
		/// Handles the ribbon commands; each zoom command ends with UpdateTextScale and Refresh, so
		/// the scale combo and the canvas reflect the new Zoom.
		/// </summary>
		private void rbnMain_CommandClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			if (e.Command.Key == this.btnSave.Key)
			{
				string extensionFilter = "BMP Files (*.bmp)|*.bmp|GIF Files (*.gif)|*.gif|JPG Files (*.jpg)|*.jpg|PNG Files (*.png)|*.png";
				// The filter has four entries, which the dialog numbers from 1; the switch below
				// preselects the entry that matches the extension of the previously saved path,
				// and an unknown extension leaves the index at 0.
				int filterIndex = 0;
				switch (Path.GetExtension(CleanCommon.RootOptions.DependencyViewerOption.SaveImagePath).Trim().ToLower(CultureInfo.CurrentUICulture))
				{
					case ".bmp":
						filterIndex = 1;
						break;
					case ".gif":
						filterIndex = 2;
						break;
					case ".jpg":
						filterIndex = 3;
						break;
					case ".png":
						filterIndex = 4;
						break;
				}

				string savePath = string.Empty;
				try
				{
                    savePath = CleanDialogHelper.ShowSaveFileDialog("Save Dependency Image", 
                        extensionFilter,
                        filterIndex,
                        Path.GetFileNameWithoutExtension(CleanCommon.RootOptions.DependencyViewerOption.SaveImagePath),
                        Path.Combine(StrUtils.ExtractFilePath(CleanCommon.RootOptions.DependencyViewerOption.SaveImagePath), "\\"));
				}
				catch (System.Exception ex)
				{
					MetroMessage.Exception(ex);
					return;
				}

				// An empty path means the dialog was cancelled.
				if (savePath.Length > 0)
				{
					ulong ulFreeSpace = CleanCommon.GetDiskFreeSpace(Path.GetPathRoot(CleanCommon.RootOptions.DependencyViewerOption.SaveImagePath));
					// Below 10 MB of free space (10 * 1024 * 1024 = 10485760 bytes) the user is
					// asked whether to continue and "No" aborts the save; a reported value of 0
					// skips the question.
					if (ulFreeSpace < (10 * 1024 * 1024) && ulFreeSpace > 0)
					{
						if (MetroMessage.Question(GuiStrings.DiskDriveOutOfFreeSpeceQuestion, MessageBoxButtons.YesNo) == DialogResult.No)
						{
							return;
						}
					}
					// The chosen path is stored in the options before saving, so the next save
					// dialog starts from it.
					CleanCommon.RootOptions.DependencyViewerOption.SaveImagePath = savePath;

					// Extensions other than the four listed fall back to BMP.
					SaveFormat saveFormat = SaveFormat.BMP;
					switch (Path.GetExtension(savePath).Trim().ToLower(CultureInfo.CurrentUICulture))
					{
						case ".bmp":
							saveFormat = SaveFormat.BMP;
							break;
						case ".gif":
							saveFormat = SaveFormat.GIF;
							break;
						case ".jpg":
							saveFormat = SaveFormat.JPG;
							break;
						case ".png":
							saveFormat = SaveFormat.PNG;
							break;
					}
					try
					{
						Application.DoEvents();
						Cursor = Cursors.WaitCursor;

						// The export works on a clone of the diagram: the zoom is set to 100 and
						// each shape and line is cloned in, so the image is written at full size
						// without touching the on-screen diagram.
						Model diagram = m_viewer.DependencyViewerDiagram.Clone() as Model;
						diagram.Zoom = 100;
						// Suspend and Resume bracket the bulk adds so the clone is not updated
						// after every single insert.
						diagram.Suspend();
						foreach (Shape sh in m_viewer.DependencyViewerDiagram.Shapes.Values)
						{
							diagram.Shapes.Add(sh.Key, sh.Clone() as Shape);
						}
						foreach (Line ln in m_viewer.DependencyViewerDiagram.Lines.Values)
						{
							diagram.Lines.Add(ln.Key, ln.Clone() as Line);
						}
						diagram.Resume();
						diagram.Save(CleanCommon.RootOptions.DependencyViewerOption.SaveImagePath, saveFormat);
					}
					catch (System.Exception ex)
					{
						MetroMessage.Exception(ex);
						return;
					}
					finally
					{
						Cursor = Cursors.Default;
					}
				}
			}
			else if (e.Command.Key == this.btnOptions.Key)
			{
				Application.DoEvents();
				Cursor = Cursors.WaitCursor;

				try
				{
					// ShowOwnerInFigure is captured before the dialog, so the labels are refreshed
					// only when the dialog actually changed it.
					bool reflowLeft = CleanCommon.RootOptions.DependencyViewerOption.ShowOwnerInFigure;
					DependencyViewerOptionsForm depViewerOptionsForm = new DependencyViewerOptionsForm();
					if (depViewerOptionsForm.ShowDialog(this) == DialogResult.OK)
					{
						ShapesOptionsToViewer(m_viewer, true, (reflowLeft != CleanCommon.RootOptions.DependencyViewerOption.ShowOwnerInFigure));
					}
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			}
            else if (e.Command.Key == Help.Key)
            {
                this.OnHelpButtonClicked(new CancelEventArgs(false));
            }
			else if (e.Command.Key == this.btnFitToPage.Key)
			{
				m_viewer.AutoFit();
				UpdateTextScale();
				m_viewer.Refresh();
			}
			else if (e.Command.Key == this.btnZoom100.Key)
			{
				m_viewer.Zoom = 100F;
				UpdateTextScale();
				m_viewer.Refresh();
			}
			else if (e.Command.Key == this.btnZoomIn.Key)
			{
				// Zoom steps by MIN_ZOOM in either direction, and the result is truncated to a
				// whole number.
				m_viewer.Zoom = (int)(m_viewer.Zoom + MIN_ZOOM);
				UpdateTextScale();
				m_viewer.Refresh();
			}
			else if (e.Command.Key == this.btnZoomOut.Key)
			{
				m_viewer.Zoom = (int)(m_viewer.Zoom - MIN_ZOOM);
				UpdateTextScale();
				m_viewer.Refresh();
			}
			else if (e.Command.Key == this.btnShowOverviewPanel.Key)
			{
				// Each panel button toggles its own checked state, and UpdatePanels then maps
				// every checked state onto the matching panel's Closed flag.
				btnShowOverviewPanel.Checked = !btnShowOverviewPanel.Checked;
				UpdatePanels();
			}
			else if (e.Command.Key == this.btnShowObjectBrowserPanel.Key)
			{
				btnShowObjectBrowserPanel.Checked = !btnShowObjectBrowserPanel.Checked;
				UpdatePanels();
			}
			else if (e.Command.Key == this.btnShowDependenciesPanel.Key)
			{
				btnShowDependenciesPanel.Checked = !btnShowDependenciesPanel.Checked;
				UpdatePanels();
			}
			else if (e.Command.Key == this.btnShowObjectFilterPanel.Key)
			{
				btnShowObjectFilterPanel.Checked = !btnShowObjectFilterPanel.Checked;
				UpdatePanels();
			}
			else if (e.Command.Key == SelectInMainGrid1.Key)
			{
				tvDeps_DoubleClick(null, null);
			}
			else if (e.Command.Key == this.btnBack.Key)
			{
				// InProcessRedraw stays set while DoAction navigates the history and is cleared in
				// finally, whatever the outcome.
				InProcessRedraw = true;
				try
				{
					DoAction(UpdateMode.Back);
				}
				catch { }
				finally
				{
					InProcessRedraw = false;
				}
			}
			else if (e.Command.Key == this.btnNext.Key)
			{
				InProcessRedraw = true;
				try
				{
					DoAction(UpdateMode.Next);
				}
				catch { }
				finally
				{
					InProcessRedraw = false;
				}
			}
		}

		/// <summary>
		/// Sets the visibility and enabled state of the grid and tree commands from the current
		/// grid, grouping and filter state.
		/// </summary>
		private void UpdateCommands()
		{
			bool bRecordsExist = gexObjects.RecordCount > 0;
			this.CheckSelectedObjects2.IsVisible = bRecordsExist;
			this.UnCheckSelectedObjects2.IsVisible = bRecordsExist;
			this.ExpandAll1.IsVisible = bRecordsExist;
			this.CollapseAll3.IsVisible = bRecordsExist;
			this.CheckAll3.IsVisible = bRecordsExist;
			this.UnCheckAll3.IsVisible = bRecordsExist;
			this.SelectAll2.IsVisible = bRecordsExist;

			// The check/uncheck-selected commands end up visible only when the grid has records
			// and more than one row is selected, which overrides the record-count setting above.
			bool bSelectedRows = bRecordsExist && gexObjects.SelectedItems.Count > 1;
			this.CheckSelectedObjects2.IsVisible = bSelectedRows;
			this.UnCheckSelectedObjects2.IsVisible = bSelectedRows;

			bool bGroupRows = this.GroupRows1.IsChecked;
			this.ExpandAll1.IsEnabled = bGroupRows;
			this.CollapseAll3.IsEnabled = bGroupRows;
			this.mbtExpandAll1.Enabled = bGroupRows;
			this.mbtCollapseAll1.Enabled = bGroupRows;
			this.mbtGroupRows1.IsSelected = bGroupRows;
			this.mbtClearFilter.Enabled = FilterApplied;
			
			// GetNodeCount(true) also counts nested nodes, so the command is enabled whenever the
			// dependency tree has any node.
			uiCommand1.IsEnabled = tvDeps.GetNodeCount(true) > 0;
		}

		/// <summary>
		/// Pushes the stored layout and dependency type into both the combos (as display names) and
		/// the viewer.
		/// </summary>
		private void UpdateCurrentPositionCombos()
		{
			cmbLayout1.ComboBox.Text = GetNameByLayoutType(CleanCommon.RootOptions.DependencyViewerOption.Layout);
			m_viewer.LayoutType = CleanCommon.RootOptions.DependencyViewerOption.Layout;
			cmbDepend1.ComboBox.Text = GetNameByDependType(CleanCommon.RootOptions.DependencyViewerOption.DependencyType);
			m_viewer.DisplayType = CleanCommon.RootOptions.DependencyViewerOption.DependencyType;
		}

		/// <summary>
		/// The dependency-level combo is usable only while at least one shape is visible.
		/// </summary>
		private void UpdateDependLevelEnabled()
		{
			cmbDepend1.Enabled = GetVisibleShapesCount() > 0;
		}

		/// <summary>
		/// Rebuilds the dependency tree for the current grid record with a "Children" group and a
		/// "Parents" group; for a non-record row the tree is left empty with the plain caption.
		/// </summary>
		private void UpdateDeps()
		{
			tvDeps.ImageList = SelsaRen.Clean.Classes.Images.Instance.ImageList16;
			// Caps the recursion depth: each level passes maxCount - 1 and the recursion stops at
			// 0, giving at most 20 levels below a group node.
			int maxCount = 20;
			tvDeps.Nodes.Clear();
			Dependencies.Text = string.Empty;

			GridEXRow row = gexObjects.GetRow();
			if ((row != null) && (row.RowType == RowType.Record))
			{
				// When the record's shape is not in the diagram, the tree and the caption are both
				// left empty.
				if (!m_viewer.DependencyViewerDiagram.Shapes.Contains(row.Cells["Key"].Value.ToString()))
				{
					//the shape is hidden
					return;
				}

				string objectName = GetObjectFullName(string.Empty, string.Empty, row.Cells["Owner"].Value.ToString(), row.Cells["Name"].Value.ToString());
				Dependencies.Text = "Dependencies for " + objectName;

				DependencyItemCollection list1  = (m_objectsForBrowserCollection[row.Cells["Key"].Value.ToString()] as ObjectForBrowser).Children;
				if (list1 != null && list1.Count > 0)
				{
					TreeNode treeNode = new TreeNode("Children");
					tvDeps.Nodes.Add(treeNode);
					treeNode.ImageIndex = 38;
					treeNode.SelectedImageIndex = 38;

					// prevParents starts with the root key and is shared across the whole group,
					// so the root and any object already reached are never expanded again.
					ArrayList prevParents = new ArrayList();
					prevParents.Add(row.Cells["Key"].Value.ToString());

					UpdateDeps(maxCount, list1, row.Cells["Key"].Value.ToString(), treeNode, prevParents, false);
					treeNode.Expand();
					// A null Tag makes the recursion treat this group node as the root shape, and
					// it keeps double-click from searching the grid.
					treeNode.Tag = null;
				}

				list1  = (m_objectsForBrowserCollection[row.Cells["Key"].Value.ToString()] as ObjectForBrowser).Parents;
				if (list1 != null && list1.Count > 0)
				{
					TreeNode treeNode = new TreeNode("Parents");
					tvDeps.Nodes.Add(treeNode);
					treeNode.ImageIndex = 77;
					treeNode.SelectedImageIndex = 77;

					ArrayList prevParents = new ArrayList();
					prevParents.Add(row.Cells["Key"].Value.ToString());

					UpdateDeps(maxCount, list1, row.Cells["Key"].Value.ToString(), treeNode, prevParents, true);
					treeNode.Expand();
					treeNode.Tag = null;
				}
				return;
			}

			Dependencies.Text = "Dependencies";
		}

        
        /// <summary>
        /// Adds one node per dependency item that has a visible connecting line in the diagram,
        /// then recurses into that item's parents or children with one less level of depth.
        /// </summary>
        private void UpdateDeps(int maxCount, DependencyItemCollection coll, string rootKey, TreeNode parent, ArrayList prevParents, bool isParent)
        {
            // Stops on empty input or when the depth budget is used up.
            if (coll == null || coll.Count == 0 || parent == null || maxCount == 0)
            {
                return;
            }

            foreach (DependencyItem item in coll)
            {
                // Items without a schema item or not marked Actual are skipped, together with
                // their whole subtree.
                if (item.SchemaItem != null && item.SchemaItem.Actual)
                {
                    bool bUse = false;
                    if (parent != null)
                    {
                        // The source shape is the tree parent's key, or the root key for a group
                        // node whose Tag is null.
                        string key = (parent.Tag == null) ? rootKey : parent.Tag as string;
                        Shape source = null;
                        if (m_viewer.DependencyViewerDiagram.Shapes.Contains(key))
                        {
                            source = m_viewer.DependencyViewerDiagram.Shapes[key] as Shape;
                        }
                        Shape target = null;
                        if (m_viewer.DependencyViewerDiagram.Shapes.Contains(item.SchemaItem.Key))
                        {
                            target = m_viewer.DependencyViewerDiagram.Shapes[item.SchemaItem.Key] as Shape;
                        }
                        if (source != null && target != null)
                        {
                            foreach (Line line in m_viewer.DependencyViewerDiagram.Lines.Values)
                            {
                                // For parents the line must run from the item to the source; for
                                // children it runs from the source to the item. The line and both
                                // end shapes must be visible.
                                if (isParent)
                                {
                                    if (line.Start.Shape == target &&
                                        line.Visible && line.Start.Shape.Visible &&
                                        line.End.Shape == source &&
                                        line.End.Shape.Visible)
                                    {
                                        bUse = true;
                                    }
                                }
                                else
                                {
                                    if (line.End.Shape == target &&
                                        line.Visible && line.End.Shape.Visible &&
                                        line.Start.Shape == source &&
                                        line.Start.Shape.Visible)
                                    {
                                        bUse = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        bUse = true;
                    }

                    if (bUse)
                    {
                        string sServerName = string.Empty;
                        string sDbName = string.Empty;
                        // A schema of "*" is shown as no schema.
                        string sSchema = (item.SchemaItem.Schema == "*") ? string.Empty : item.SchemaItem.Schema;
                        string objectName = item.SchemaItem.Object;
                        // The database, and the server as well when it differs, are added to the
                        // name only when the item lies outside the viewer's own server or
                        // database, compared case-insensitively.
                        if (item.SchemaItem.Server.ToLower(CultureInfo.CurrentUICulture) != m_viewer.DepCollection.Server.ToLower(CultureInfo.CurrentUICulture) ||
                            item.SchemaItem.Database.ToLower(CultureInfo.CurrentUICulture) != m_viewer.DepCollection.Database.ToLower(CultureInfo.CurrentUICulture))
                        {
                            sDbName = item.SchemaItem.Database;
                            if (item.SchemaItem.Server.ToLower(CultureInfo.CurrentUICulture) != m_viewer.DepCollection.Server.ToLower(CultureInfo.CurrentUICulture))
                            {
                                sServerName = item.SchemaItem.Server;
                            }
                        }
                        string fullName = Utilities.GetFullName(sServerName, sDbName, sSchema, objectName);

                        TreeNode node = new TreeNode(fullName);
                        
                        int imageIndex = -1;
                        try
                        {
							imageIndex = SqlObjectUtil.GetObjectTypeImageIndex(
								SqlObjectUtil.GetObjectTypeByScriptingClass(
								SqlObjectUtil.GetScriptingClassByParserStr(item.SchemaItem.ObjectType)));
                        }
                        catch
                        {
                        }
                        // A failed lookup or a -1 result falls back to image index 3.
                        if (imageIndex == -1)
                        {
                            imageIndex = 3;
                        }
                        node.ImageIndex = imageIndex;
                        node.SelectedImageIndex = imageIndex;
                        // The tag keeps the schema key, which double-click uses to find the grid
                        // row and the next level uses as its source shape.
                        node.Tag = item.SchemaItem.Key;
                        // An object met earlier in this traversal still gets a node but is not
                        // expanded, which stops cycles such as A to B to A.
                        bool bUsed = false;
                        foreach (string sParent in prevParents)
                        {
                            if (sParent == item.SchemaItem.Key)
                            {
                                bUsed = true;
                                break;
                            }
                        }
                        if (!bUsed)
                        {
                            prevParents.Add(item.SchemaItem.Key);
                            if (isParent)
                            {
                                UpdateDeps(maxCount - 1, item.SchemaItem.Parents, rootKey, node, prevParents, isParent);
                            }
                            else
                            {
                                UpdateDeps(maxCount - 1, item.SchemaItem.Children, rootKey, node, prevParents, isParent);
                            }
                        }
                        // The node is attached after its subtree has been built.
                        parent.Nodes.Add(node);
                    }
                }
            }
        }

		private void UpdatePanels()
		{
			Overview.Closed = !btnShowOverviewPanel.Checked;
			ObjectBrowser.Closed = !btnShowObjectBrowserPanel.Checked;
			Dependencies.Closed = !btnShowDependenciesPanel.Checked;
			uiObjectFilterPanel.Closed = !btnShowObjectFilterPanel.Checked;
		}

		/// <summary>
		/// Parses the scale combo text into a whole-number zoom, applies it and writes it back as a
		/// percentage; updateScale adds the wait cursor and a final refresh.
		/// </summary>
		private void UpdateScale(bool updateScale)
		{
			if (updateScale)
			{
				Cursor = Cursors.WaitCursor;
			}
			try
			{
				float scale;
				Janus.Windows.EditControls.UIComboBox comboBox = cmbScale1.ComboBox;
				try
				{
					string txt = comboBox.Text;
					txt = txt.Trim();
					// Strips one trailing '%', so "125%" becomes "125"; empty text throws on
					// indexing here and is handled by the catch.
					if (txt[txt.Length - 1] == '%')
					{
						txt = txt.Substring(0, txt.Length - 1);
					}
					// Parsing uses the current culture's number format.
					scale = float.Parse(txt);
				}
				catch (Exception)
				{
					// Text that cannot be parsed leaves the zoom at its current value.
					scale = m_viewer.Zoom;
				}
				// Rounds half up for positive values: 87.6 + 0.5 = 88.1, which truncates to 88.
				scale = (int)(scale + 0.5);
				m_viewer.Zoom = scale;
				// The text is rewritten in normalised form, e.g. " 88 % " is shown as "88%".
				comboBox.Text = m_viewer.Zoom.ToString("###", CultureInfo.CurrentCulture) + "%";
			}
			finally
			{
				if (updateScale)
				{
					Cursor = Cursors.Default;
					m_viewer.Refresh();
				}
			}
		}

		/// <summary>
		/// Shows the viewer's current zoom in the combo without changing the zoom; the "###" format
		/// prints no decimals.
		/// </summary>
		private void UpdateTextScale()
		{
			Janus.Windows.EditControls.UIComboBox comboBox = cmbScale1.ComboBox;
			comboBox.Text = m_viewer.Zoom.ToString("###", CultureInfo.CurrentCulture) + "%";
		}

		/// <summary>
		/// The caption names the project, or the single main object when there is exactly one.
		/// </summary>
		private void UpdateViewerCaption()
		{
			string text = string.Empty;

			text = string.Format("Dependency viewer - [{0}]", m_currentProject.ProjectName);
			if (m_viewer.MainObjects != null && m_viewer.MainObjects.Length == 1)
			{
				// Drops everything up to and including the first '.', e.g. "dbo.Orders" becomes
				// "Orders"; without a dot IndexOf gives -1 + 1 = 0 and the whole string is kept.
				text = string.Format("Dependency viewer - {0}", m_viewer.MainObjects[0].Substring(m_viewer.MainObjects[0].IndexOf('.') + 1));

			}
			this.Text = text;
		}

		/// <summary>
		/// Copies the viewer state back into the options: the zoom always, and the layout and
		/// dependency type only when they differ.
		/// </summary>
		private void ViewerToOptions()
		{
			CleanCommon.RootOptions.DependencyViewerOption.ZoomLevel = m_viewer.Zoom;
			if (CleanCommon.RootOptions.DependencyViewerOption.Layout != m_viewer.LayoutType)
			{
				CleanCommon.RootOptions.DependencyViewerOption.Layout = m_viewer.LayoutType;
				// Only a layout change marks the project as dirty.
				m_currentProject.IsDirty = true;
			}
			// The dependency type is read from the combo's display text rather than from the
			// viewer.
			if (CleanCommon.RootOptions.DependencyViewerOption.DependencyType != GetDependTypeByName(cmbDepend1.ComboBox.Text))
			{
				CleanCommon.RootOptions.DependencyViewerOption.DependencyType = GetDependTypeByName(cmbDepend1.ComboBox.Text);
			}
		}

		/// <summary>
		/// Applies the common style to the panel manager and its four panels, then gives each
		/// caption the same colour whether active or not.
		/// </summary>
		private void SetTheme()
		{
			CleanCommon.SetStyle(pmPanelManager);

			CleanCommon.SetStyle(Overview);
			CleanCommon.SetStyle(ObjectBrowser);
			CleanCommon.SetStyle(Dependencies);
			CleanCommon.SetStyle(uiObjectFilterPanel);

			Overview.ActiveCaptionFormatStyle.ForeColor = Color.FromArgb(43, 87, 154);
			Overview.CaptionFormatStyle.ForeColor = Color.FromArgb(43, 87, 154);

			ObjectBrowser.ActiveCaptionFormatStyle.ForeColor = Color.FromArgb(43, 87, 154);
			ObjectBrowser.CaptionFormatStyle.ForeColor = Color.FromArgb(43, 87, 154);

			Dependencies.ActiveCaptionFormatStyle.ForeColor = Color.FromArgb(43, 87, 154);
			Dependencies.CaptionFormatStyle.ForeColor = Color.FromArgb(43, 87, 154);

			uiObjectFilterPanel.ActiveCaptionFormatStyle.ForeColor = Color.FromArgb(43, 87, 154);
			uiObjectFilterPanel.CaptionFormatStyle.ForeColor = Color.FromArgb(43, 87, 154);
		}

		#region Event Handlers
		private void dvObjectFilter1_Load_1(object sender, System.EventArgs e)
        {
			// Falls back to 70 when the project has no database info.
			int nServerVersion = 70;
			if (m_currentProject.DatabaseInfo != null)
			{
				nServerVersion = m_currentProject.DatabaseInfo.ServerVersion;
			}

			dvObjectFilter1.ControlInitialize(nServerVersion);
			// The handler is attached after ControlInitialize, so applying a filter re-runs
			// ApplyFilter(true) on this form.
			dvObjectFilter1.FilterApplied += 
				new SelsaRen.Clean.Controls.DepViewer.AxDependencyViewerObjectFilter.FilterAppliedEventHandler(dvObjectFilter1_FilterApplied_1);
        }

		private void dvObjectFilter1_FilterApplied_1(object sender, SelsaRen.Clean.Controls.DepViewer.AxDependencyViewerObjectFilter.FilterAppliedEventArgs e)
		{
			ApplyFilter(true);
		}

		/// <summary>
		/// Return applies the typed scale; other keys only edit the text.
		/// </summary>
		private void cmbScale1_ComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				UpdateScale(true);
			}
		}

		/// <summary>
		/// Picking a preset scale applies it immediately.
		/// </summary>
		private void cmbScale1_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateScale(true);
		}
		#endregion
    }
}
