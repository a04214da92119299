namespace SelsaRen.Clean.Forms
{
	using Janus.Windows.GridEX;
	using Controls;
	using Classes;
    using System;
    using System.Windows.Forms;
    using Gui;
    using Janus.Windows.UI.Dock;
    using SelsaRen.Common.Misc;
    using DepViewerObjectFilterRowObjectType = SelsaRen.Clean.Controls.DepViewer.DepViewerObjectFilterRowObjectType;

	public partial class DependencyViewerForm
	{
		/// <summary>
		/// Returns the visible shape objects count.
		/// </summary>
		/// <returns></returns>
		private int GetVisibleShapesCount()
		{
            int res = 0;
            System.Collections.IDictionaryEnumerator e = ((System.Collections.DictionaryBase) m_viewer.DependencyViewerDiagram.Shapes).GetEnumerator();
            while (e.MoveNext())
            {
                Crainiate.ERM4.Shape t = e.Value as Crainiate.ERM4.Shape;
                if (t != null && t.Visible)
                {
                    res++;
                }
            }
            return res;
		}
        #region gexObjects

        private void gexObjects_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FilterApplied = true;
        }

        private void gexObjects_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            GridEXRow row = gexObjects.GetRow();
            if (row != null)
            {
                if (row.RowType != Janus.Windows.GridEX.RowType.Record)
                {
                    return;
                }
                row.IsChecked = !row.IsChecked;
                ObjectForBrowser itm = row.DataRow as ObjectForBrowser;
                itm.Checked = row.IsChecked;
                OnRowCheckedEventHandler(row, row.IsChecked);
                if (row.IsChecked == true)
                {
                    gexObjects_SelectionChanged(gexObjects, new System.EventArgs());
                }
            }
        }

        private void gexObjects_ColumnHeaderClick(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            if (e.Column.Key == "Checked")
            {
                Cursor = Cursors.WaitCursor;
                m_selectObject = false;
                try
                {
                    m_viewer.BeginUpdate();
                    m_gridHelper.CheckToField();
                }
                finally
                {
                    m_viewer.EndUpdate();
                    m_selectObject = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        private void gexObjects_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e)
        {
            if (e.Column.Key.Trim().ToLower(System.Globalization.CultureInfo.CurrentUICulture) != "checked")
            {
                e.Cancel = true;
            }
        }

        private void gexObjects_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType != Janus.Windows.GridEX.RowType.Record)
            {
                if (e.Row.RowType == RowType.GroupHeader &&
                    e.Row.Group.HeaderCaption.Trim().ToUpper(System.Globalization.CultureInfo.CurrentUICulture) == "TYPE")
                {
                    e.Row.GroupImage = (System.Drawing.Image)SqlObjectUtil.GetObjectTypeImage(SqlObjectUtil.GetObjectTypeByName(e.Row.GroupValue.ToString()));
                }
                return;
            }
            System.Drawing.Image typeImage = null;
            try
            {
                typeImage = SqlObjectUtil.GetObjectTypeImage(SqlObjectUtil.GetObjectTypeByName(e.Row.Cells["Type"].Value.ToString()));
            }
            catch
            {
            }
            if (typeImage != null)
            {
                if (typeImage == Images.Instance[Png16.TEXT_FILE])
                {
                    typeImage = Images.Instance[Png16.CHECK_UNDEFINED];
                }
                e.Row.Cells["Name"].Image = typeImage;
            }
            e.Row.Cells["Owner"].Text = e.Row.Cells["Owner"].Text == "*" ? string.Empty : e.Row.Cells["Owner"].Text;
            return;
        }

        private void gexObjects_SelectionChanged(object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                GridEXRow row = gexObjects.GetRow();
                if (row != null && row.RowType == RowType.Record)
                {
                    if (m_findObject)
                    {
                        ObjectForBrowser o = m_objectsForBrowserCollection[row.Cells["Key"].Value.ToString()] as ObjectForBrowser;
                        if (o != null && o.Checked)
                        {
                            m_viewer.Find(o.Owner, o.Name, o.Server, o.Database);
                            if (m_selectObject)
                            {
                                try
                                {
                                    Crainiate.ERM4.Elements elements = m_viewer.DependencyViewerDiagram.SelectedElements();
                                    Crainiate.ERM4.Shape s1;
                                    foreach (Crainiate.ERM4.Element ss in elements.Values)
                                    {
                                        s1 = ss as Crainiate.ERM4.Shape;
                                        if (s1 != null)
                                        {
                                            s1.Selected = false;
                                        }
                                    }
                                    Crainiate.ERM4.Shape s2 = m_viewer.DependencyViewerDiagram.Shapes[row.Cells["Key"].Value.ToString()] as Crainiate.ERM4.Shape;
                                    if (s2 != null)
                                    {
                                        m_findObjectOnSelect = false;
                                        s2.Selected = true;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    m_findObject = true;
                }

                UpdateDeps();

                UpdateCommands();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion
        private void Initialize()
        {
            RemoveUnusedObjects();
            m_viewer.Initialize(m_itemsCollection, m_objects, m_viewer.DisplayType);
            m_viewer.ClearHistory();
        }


        void InitializeDependencyViewer()
        {
            m_viewer = new Common.DependencyViewer.UI.DependencyViewer();

            m_viewer.Parent = tableLayoutPanel2;
            m_viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            m_viewer.Size = new System.Drawing.Size(965, 721);
            SelsaRen.Common.Metro.MetroBase.SetTheme(this);
            m_viewer.Filters = m_viewer.ObjectTypes;
            m_viewer.Location = new System.Drawing.Point(0, 100);
            m_viewer.PrintScaleToFit = true;
            m_viewer.ShowDependencyLineText = true;
            m_viewer.TabIndex = 0;
            m_viewer.DependencyViewerDiagram.AllowDrop = false;
            m_viewer.Zoom = CleanCommon.RootOptions.DependencyViewerOption.ZoomLevel;
            m_viewer.MinZoom = MIN_ZOOM;
            m_viewer.MaxZoom = MAX_ZOOM;
            m_viewer.MouseWheel += new System.Windows.Forms.MouseEventHandler(DepViewer_VieweierScale);
            m_viewer.ItemDisplaying += OnShow;
            m_viewer.Load += new System.EventHandler(DepViewer_Load);
            m_viewer.ItemSelected += new Common.DependencyViewer.UI.ItemSelectedDelegate(DepViewerItemSelected);
            m_viewer.ItemMouseUp += new Common.DependencyViewer.UI.ItemMouseUpDelegate(DepViewerItemMouseUp);
            m_viewer.ItemDoubleClicked += new Common.DependencyViewer.UI.ItemDoubleClickedDelegate(DepViewer_ItemDoubleClicked);
            m_viewer.HistoryStatusChanged += new System.EventHandler(DepViewer_HistoryStatusChanged);
            m_viewer.ItemSetLabel += new Common.DependencyViewer.UI.ItemSetLabelDelegate(DepViewerItemSetLabel);
            m_viewer.ItemSetTooltip += new Common.DependencyViewer.UI.ItemSetTooltipDelegate(DepViewer_ItemSetTooltip);
            m_viewer.LineSetTooltip += new Common.DependencyViewer.UI.LineSetTooltipDelegate(DepViewer_LineSetTooltip);
        }

        private void InitializeViewer()
        {
            UpdateCommands();

            m_initOptions = true;
            try
            {
                PopulateScaleCombo();
                PopulateLayoutCombo(cmbLayout1.ComboBox);
                PopulateDependByTypeCombo(cmbDepend1.ComboBox);
                UpdateCurrentPositionCombos();
                ShapesOptionsToViewer(m_viewer, false, false);
                OptionsToViewer();
                UpdateVersion();
				UpdatePanels();
            }
            finally
            {
                m_initOptions = false;
            }
        }

        private void LoadLayout()
        {
			LayoutStorage.Instance.LoadForm(this);
        }

		private void ObjectBrowser_VisibleChanged(object sender, EventArgs e)
		{
			btnShowObjectBrowserPanel.Checked = !ObjectBrowser.Closed;
		}

        private void OnRowCheckedEventHandler(Janus.Windows.GridEX.GridEXRow row, bool value)
        {
            ObjectForBrowser itm = row.DataRow as ObjectForBrowser;
            if (itm == null)
            {
                return;
            }
            bool visible = gexObjects.FilterRow == null || gexObjects.FilterRow.Cells["Checked"].Value == null || (bool)gexObjects.FilterRow.Cells["Checked"].Value == row.IsChecked;
            if (itm.Visible != visible)
            {
                itm.Visible = visible;
                ReapplyFilter();
            }
        }

        private void OnShow(object sender, SelsaRen.Common.DependencyViewer.UI.ItemDisplayingEventArgs arg)
        {
            try
            {
                string secondLevel = arg.SchemaItem.Schema.Length == 0 || arg.SchemaItem.Schema == "*" ? string.Empty : arg.SchemaItem.Schema;
                string firstLevel = arg.SchemaItem.Database == m_currentProject.DatabaseInfo.DatabaseName ? string.Empty : arg.SchemaItem.Database;
            }
            catch
            {
            }
        }

		private void OptionsToViewer()
		{
			cmbScale1.ComboBox.Text = CleanCommon.RootOptions.DependencyViewerOption.ZoomLevel.ToString(System.Globalization.CultureInfo.CurrentCulture);
			UpdateScale(false);
			cmbLayout1.ComboBox.Text = GetNameByLayoutType(CleanCommon.RootOptions.DependencyViewerOption.Layout);
			m_viewer.LayoutType = CleanCommon.RootOptions.DependencyViewerOption.Layout;

			cmbDepend1.ComboBox.Text = GetNameByDependType(CleanCommon.RootOptions.DependencyViewerOption.DependencyType);
			m_viewer.DisplayType = CleanCommon.RootOptions.DependencyViewerOption.DependencyType;
		}

		private void Overview_VisibleChanged(object sender, EventArgs e)
		{
			btnShowOverviewPanel.Checked = !Overview.Closed;
		}

        private void PopulateDependByTypeCombo(Janus.Windows.EditControls.UIComboBox cbx)
        {
            Png16 image = Png16.DEPENDENCY;
            Janus.Windows.EditControls.UIComboBoxItem item = new Janus.Windows.EditControls.UIComboBoxItem(GetNameByDependType(SelsaRen.Common.DependencyViewer.Shared.DependencyDisplayType.Children));
            item.Image = Images.Instance[image];
            cbx.Items.Add(item);
            item = new Janus.Windows.EditControls.UIComboBoxItem(GetNameByDependType(SelsaRen.Common.DependencyViewer.Shared.DependencyDisplayType.Descendants));
            item.Image = Images.Instance[image];
            cbx.Items.Add(item);
            item = new Janus.Windows.EditControls.UIComboBoxItem(GetNameByDependType(SelsaRen.Common.DependencyViewer.Shared.DependencyDisplayType.ParentsAndChildren));
            item.Image = Images.Instance[image];
            cbx.Items.Add(item);
            item = new Janus.Windows.EditControls.UIComboBoxItem(GetNameByDependType(SelsaRen.Common.DependencyViewer.Shared.DependencyDisplayType.ParentsAndDescendants));
            item.Image = Images.Instance[image];
            cbx.Items.Add(item);
        }

        private void PopulateLayoutCombo(Janus.Windows.EditControls.UIComboBox cbx)
        {
            Png16 image = Png16.GROUP_BY;
            Janus.Windows.EditControls.UIComboBoxItem item = new Janus.Windows.EditControls.UIComboBoxItem(GetNameByLayoutType(SelsaRen.Common.DependencyViewer.Shared.LayoutType.Circular));
            item.Image = Images.Instance[image];
            cbx.Items.Add(item);
            item = new Janus.Windows.EditControls.UIComboBoxItem(GetNameByLayoutType(SelsaRen.Common.DependencyViewer.Shared.LayoutType.Flow));
            item.Image = Images.Instance[image];
            cbx.Items.Add(item);
            item = new Janus.Windows.EditControls.UIComboBoxItem(GetNameByLayoutType(SelsaRen.Common.DependencyViewer.Shared.LayoutType.Hierarchical));
            item.Image = Images.Instance[image];
            cbx.Items.Add(item);
            item = new Janus.Windows.EditControls.UIComboBoxItem(GetNameByLayoutType(SelsaRen.Common.DependencyViewer.Shared.LayoutType.Orthogonal));
            item.Image = Images.Instance[image];
            cbx.Items.Add(item);
        }

        private void PopulateScaleCombo()
        {
            Janus.Windows.EditControls.UIComboBoxItem item = new Janus.Windows.EditControls.UIComboBoxItem("25%");
            cmbScale1.ComboBox.Items.Add(item);
            item = new Janus.Windows.EditControls.UIComboBoxItem("50%");
            cmbScale1.ComboBox.Items.Add(item);
            item = new Janus.Windows.EditControls.UIComboBoxItem("75%");
            cmbScale1.ComboBox.Items.Add(item);
            item = new Janus.Windows.EditControls.UIComboBoxItem("100%");
            cmbScale1.ComboBox.Items.Add(item);
            item = new Janus.Windows.EditControls.UIComboBoxItem("125%");
            cmbScale1.ComboBox.Items.Add(item);
            item = new Janus.Windows.EditControls.UIComboBoxItem("150%");
            cmbScale1.ComboBox.Items.Add(item);
            cmbScale1.ComboBox.SelectedIndex = 3;
        }

        private void ReapplyFilter()
        {
            int idxActualRow = gexObjects.Row;
            m_gridHelper.SaveSelectedList();
            gexObjects.RootTable.ApplyFilter(gexObjects.RootTable.FilterApplied.Clone());
            m_gridHelper.RestoreSelectedList();
            try
            {
                gexObjects.Row = idxActualRow;
            }
            catch
            {
            }
        }

        private void RefreshGrid(bool full)
        {
            UpdateViewerCaption();
            System.Drawing.Point p = new System.Drawing.Point();
            p.X = -m_viewer.DependencyViewerDiagram.AutoScrollPosition.X;
            p.Y = -m_viewer.DependencyViewerDiagram.AutoScrollPosition.Y;
            m_selectObject = false;
            try
            {
                gexObjects.DataSource = null;
                if (full)
                {
                    m_objectsForBrowserCollection = new System.Collections.SortedList();
                }
                System.Collections.Hashtable typeList = new System.Collections.Hashtable();
                System.Collections.Hashtable ownerList = new System.Collections.Hashtable();
                System.Collections.Hashtable dbList = new System.Collections.Hashtable();
                System.Collections.Generic.List<string> objectNames = new System.Collections.Generic.List<string>();
                foreach (SelsaRen.Common.DependencyViewer.SchemaItem itm in m_itemsCollection)
                {
                    SqlObjectType tp = SqlObjectType.File;
                    try
                    {
                        tp = SqlObjectUtil.GetObjectTypeByScriptingClass(SelsaRen.Clean.Classes.SqlObjectUtil.GetScriptingClassByParserStr(itm.ObjectType));
                    }
                    catch (Exception)
                    {
                        tp = SqlObjectType.File;
                    }
                    bool exists = m_objectsForBrowserCollection.Contains(itm.Key);
                    ObjectForBrowser o;
                    if (exists)
                    {
                        o = m_objectsForBrowserCollection[itm.Key] as ObjectForBrowser;
                    }
                    else if (!itm.System)
                    {
                        o = new ObjectForBrowser(itm, m_viewer);
                        m_objectsForBrowserCollection.Add(itm.Key, o);
                    }
                    else
                    {
                        continue;
                    }
                    if (itm.Actual)
                    {
                        if (!objectNames.Contains(o.Name))
                        {
                            objectNames.Add(o.Name);
                        }
                        if (!typeList.Contains(o.Type))
                        {
                            typeList.Add(o.Type, new SelsaRen.Common.UI.GridHelper.ValueItem(o.Type, o.Type));
                        }
                        if (!ownerList.Contains(o.Owner))
                        {
                            ownerList.Add(o.Owner, new SelsaRen.Common.UI.GridHelper.ValueItem(o.Owner, o.Owner == "*" ? string.Empty : o.Owner));
                        }
                        if (!dbList.Contains(o.Location))
                        {
                            dbList.Add(o.Location, new SelsaRen.Common.UI.GridHelper.ValueItem(o.Location, o.Location));
                        }
                    }
                    bool checkedm = gexObjects.FilterRow == null || gexObjects.FilterRow.Cells["Checked"].Value == null || (bool)gexObjects.FilterRow.Cells["Checked"].Value == o.Checked;
                    bool ownerm = gexObjects.FilterRow == null || gexObjects.FilterRow.Cells["Owner"].Value == null || gexObjects.FilterRow.Cells["Owner"].Value.ToString() == o.Owner;
                    bool typem = gexObjects.FilterRow == null || gexObjects.FilterRow.Cells["Type"].Value == null || gexObjects.FilterRow.Cells["Type"].Value.ToString() == o.Type;
					RegExFinder nameMatch = null;
                    if (gexObjects.FilterRow != null && gexObjects.FilterRow.Cells["Name"].Value != null)
                    {
                        string pattern = gexObjects.FilterRow.Cells["Name"].Value.ToString();
                        try
                        {
							nameMatch = new RegExFinder(pattern, false);
                            m_savedFaultyRegexName = null;
                        }
                        catch (Exception ex)
                        {
                            nameMatch = null;
                            if (m_savedFaultyRegexName != pattern)
                            {
                                SelsaRen.Common.UI.Forms.MetroMessage.Warning(string.Format(SelsaRen.Clean.Properties.GuiStrings.ErrorParsingRegex, ex.Message), System.Windows.Forms.MessageBoxButtons.OK);
                                m_savedFaultyRegexName = pattern;
                            }
                        }
                    }
                    else
                    {
                        m_savedFaultyRegexName = null;
                    }
                    bool namem = nameMatch == null || nameMatch.HasMatches(o.Name);

					RegExFinder locationMatch = null;
                    if (gexObjects.FilterRow != null && gexObjects.FilterRow.Cells["Location"].Value != null)
                    {
                        string pattern = gexObjects.FilterRow.Cells["Location"].Value.ToString();
                        try
                        {
							locationMatch = new RegExFinder(pattern, false);
                        }
                        catch (Exception ex)
                        {
                            locationMatch = null;
                            if (m_savedFaultyRegexLocation != pattern)
                            {
                                SelsaRen.Common.UI.Forms.MetroMessage.Warning(string.Format(SelsaRen.Clean.Properties.GuiStrings.ErrorParsingRegex, ex.Message), System.Windows.Forms.MessageBoxButtons.OK);
                                m_savedFaultyRegexLocation = pattern;
                            }
                        }
                    }
                    else
                    {
                        m_savedFaultyRegexLocation = null;
                    }
                    bool locationm = locationMatch == null || locationMatch.HasMatches(o.Location);

                    bool objTypeFilter = true;
                    bool objIsStaticObject = true;
                    switch (tp)
                    {
                        case SqlObjectType.Table:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Tables);
                            break;
                        case SqlObjectType.Procedure:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Procedures);
                            break;
                        case SqlObjectType.Function:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Functions);
                            break;
                        case SqlObjectType.Datatype:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.DataTypes);
                            break;
                        case SqlObjectType.Trigger:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Triggers);
                            break;
                        case SqlObjectType.View:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Views);
                            break;
                        case SqlObjectType.Rule:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Rules);
                            break;
                        case SqlObjectType.Default:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Defaults);
                            break;
                        case SqlObjectType.Assembly:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Assemblies);
                            break;
                        case SqlObjectType.AsymmetricKey:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.AsymmetricKeys);
                            break;
                        case SqlObjectType.Synonym:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Synonyms);
                            break;
                        case SqlObjectType.PartitionFunction:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.PartitionFunction);
                            break;
                        case SqlObjectType.PartitionScheme:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.PartitionScheme);
                            break;
                        case SqlObjectType.Contract:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Contracts);
                            break;
                        case SqlObjectType.Certificate:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Certificates);
                            break;
                        case SqlObjectType.EventNotification:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.EventNotifications);
                            break;
                        case SqlObjectType.ExternalFileFormat:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.ExternalFileFormats);
                            break;
                        case SqlObjectType.ExternalDataSource:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.ExternalDataSources);
                            break;
                        case SqlObjectType.FullTextCatalog:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.FulltextCatalogs);
                            break;
                        case SqlObjectType.FullTextStopList:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.FulltextStoplist);
                            break;
                        case SqlObjectType.MessageType:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.MessageType);
                            break;
                        case SqlObjectType.Queue:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Queues);
                            break;
                        case SqlObjectType.Route:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Routes);
                            break;
                        case SqlObjectType.DdlTrigger:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.DDLTriggers);
                            break;
                        case SqlObjectType.RemoteServiceBinding:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.RemoteServiceBindings);
                            break;
                        case SqlObjectType.Service:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Services);
                            break;
                        case SqlObjectType.Sequence:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Sequences);
                            break;
                        case SqlObjectType.SearchPropertyList:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.SearchPropertyLists);
                            break;
                        case SqlObjectType.SymmetricKey:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.SymmetricKeys);
                            break;
                        case SqlObjectType.XmlSchemaCollection:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.XMLSchemaCollections);
                            break;
                        case SqlObjectType.Role:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Roles);
                            break;
                        case SqlObjectType.User:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Users);
                            break;
                        case SqlObjectType.Schema:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.Schemas);
                            break;
                        default:
                            objTypeFilter = IsCheckedInObjectFilter(DepViewerObjectFilterRowObjectType.UnknownObjects);
                            objIsStaticObject = false;
                            break;
                    }
                    o.Visible = checkedm
                                && ownerm != false
                                && objTypeFilter != false
                                && namem != false
                                && locationm != false
                                && typem != false
                                && (itm.Actual || !objIsStaticObject);
                    if (!objIsStaticObject)
                    {
                        o.Checked = itm.Actual;
                    }
                }

                GridEXFilterCondition fc = new GridEXFilterCondition();
                fc.AddCondition(new GridEXFilterCondition(gexObjects.RootTable.Columns["Visible"], Janus.Windows.GridEX.ConditionOperator.Equal, true));
                gexObjects.RootTable.FilterCondition = fc;
                gexObjects.DataSource = null;
                gexObjects.DataSource = m_objectsForBrowserCollection.Values;

                m_gridHelper.FieldToCheck();

                SelsaRen.Common.UI.GridHelper.ValueItem[] typeLstArray = new SelsaRen.Common.UI.GridHelper.ValueItem[typeList.Count];
                SelsaRen.Common.UI.GridHelper.ValueItem[] ownerLstArray = new SelsaRen.Common.UI.GridHelper.ValueItem[ownerList.Count];
                SelsaRen.Common.UI.GridHelper.ValueItem[] dbLstArray = new SelsaRen.Common.UI.GridHelper.ValueItem[dbList.Count];
                GridHelper.SetStringValueList(gexObjects, "Name", objectNames);
                typeList.Values.CopyTo(typeLstArray, 0);
                ownerList.Values.CopyTo(ownerLstArray, 0);
                dbList.Values.CopyTo(dbLstArray, 0);
                SelsaRen.Common.UI.GridHelper gh = new SelsaRen.Common.UI.GridHelper(gexObjects);
                gh.SetColumnValueList("Type", typeLstArray);
                gh.SetColumnValueList("Owner", ownerLstArray);
                gh.SetColumnValueList("Location", dbLstArray);
                try
                {
                    m_viewer.DependencyViewerDiagram.AutoScrollPosition = p;
                }
                catch
                {
                }
            }
            finally
            {
                m_selectObject = true;
                this.FilterApplied = false;
            }
		}
    }
}
