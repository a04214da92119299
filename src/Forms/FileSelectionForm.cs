/*
 * Shows the files of one directory that match the given name patterns in a Janus grid, so the user
 * can check or uncheck them, either as a flat list or grouped by folder. Each time the form
 * becomes visible, BoundData fetches the list, applies the grouping mode from the shared root
 * option, binds the grid and restores check marks from the directory's own selection. Check-box
 * edits, header clicks and context menu commands copy each row's checked state into
 * SingleFile.Checked, and SelectedFiles reads those flags back. The grouping buttons write the
 * shared option and regroup the bound rows; the layout is loaded in OnLoad and saved when the form
 * closes.
 */
using Janus.Windows.GridEX;
using SelsaRen.Clean.Classes;
using SelsaRen.Common.Misc;
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Metro;

namespace SelsaRen.Clean.Forms
{
	public class FileSelectionForm : MetroForm
	{
		private System.ComponentModel.IContainer components = null;
		private GridEX gexFiles;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		private FileNamePatterns m_currentPatterns = null;
		private SingleDirectory m_currentDir = null;
        private TableLayoutPanel tlpBottomBarContainer;
        private TableLayoutPanel tlpMainContainer;
        private AxMetroButton mbtGroupByFolder;
        private AxMetroButton mbtNoGroup;
        private TableLayoutPanel tlpGroupButtons;
        private ContextMenuStrip m_listboxContextMenu;

		public FileSelectionForm(SingleDirectory dir, FileNamePatterns patterns) : base()
		{
            m_listboxContextMenu = new ContextMenuStrip();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			mbtNoGroup.IsSelected = true;

			m_currentDir = dir;
			m_currentPatterns = patterns;
			// This call must come after m_currentDir is assigned, because ApplyUILanguage formats
			// the window title from the directory's name.
			ApplyUILanguage();
		}


		/// <summary>
		/// Gathers the checked SingleFile records, keyed by full file name, so a file that appears
		/// twice is added once. It returns null when the number of checked files equals the grid's
		/// data-row count and there is at least one row. For example, 3 rows with all checked gives
		/// null, and 2 of 3 checked gives a dictionary of 2. An empty grid gives an empty
		/// dictionary, not null.
		/// </summary>
		public Dictionary<string, SingleFile> SelectedFiles()
		{
			Dictionary<string, SingleFile> file_list = new Dictionary<string,SingleFile>();
			SingleFile file = null;

			foreach (GridEXRow row in gexFiles.GetDataRows())
			{
				if (row.RowType == RowType.Record)
				{
					file = row.DataRow as SingleFile;
					if (file != null)
					{
						if (file.Checked)
							if (!file_list.ContainsKey(file.FullFileName))
								file_list.Add(file.FullFileName, file);
					}
				}
			}

			if (file_list.Count == gexFiles.GetDataRows().Length && gexFiles.GetDataRows().Length > 0)
				return null;

			return file_list;
		}

		protected override void ApplyUILanguage()
		{
			Text = string.Format(GuiStrings.FilesInSelection,
				m_currentDir.GetDirectoryName(m_currentDir));
			btnOK.Text = GuiStrings.OK;
			btnCancel.Text = GuiStrings.Cancel;
			mbtGroupByFolder.Text = GuiStrings.Groupbyfolder;
			mbtNoGroup.Text = GuiStrings.ObjectFilterNoGroupingCaption;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
            LoadLayout();
            mbtGroupByFolder.ShowImage = false;
            // Restores the grouping button from the shared option, so the last mode chosen on any
            // instance of this form is shown again.
            mbtGroupByFolder.IsSelected = CleanCommon.RootOptions.GroupByFolderOption;
            
		}

        /// <summary>
        /// Rebinds on every show, so showing the form again reloads the file list and its check
        /// marks from the directory.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
			{
				BoundData();
			}
		}

		#region Form

		/// <summary>
		/// Clearing DataSource first lets SetGrouping change the groups and the Files column
		/// binding while no data is bound. RebindTree has to run after Refetch, because it walks
		/// the freshly built rows. When no directory was given, the grid stays unbound.
		/// </summary>
		private void BoundData()
		{
			if (m_currentDir == null)
				return;

			List<SingleFile> files = m_currentDir.RetreiveFileList(m_currentPatterns, false);

			gexFiles.DataSource = null;
			SetGrouping();
			gexFiles.DataSource = files;
			gexFiles.Refetch();
			RebindTree();
		}

		private void FileSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveLayout();
		}

		/// <summary>
		/// Runs only for the selector (check box) column. It moves the current row to
		/// InvalidRowPosition and back to the same position before copying the row's IsChecked into
		/// its file.
		/// </summary>
		private void gexFiles_CellValueChanged(object sender, ColumnActionEventArgs e)
		{
			if (e.Column.ActAsSelector)
			{
				GridEXRow row = gexFiles.GetRow(gexFiles.Row);
				if (row != null)
				{
					if (row.RowType == RowType.Record)
					{
						gexFiles.Row = GridEX.InvalidRowPosition;
						gexFiles.Row = row.Position;

						SingleFile file = row.DataRow as SingleFile;
						file.Checked = row.IsChecked;
					}
				}
			}
		}

		/// <summary>
		/// A click on the Checked header can change all rows at once, so every data row's state is
		/// copied to its file. This cast assumes each data row is bound to a SingleFile.
		/// </summary>
		private void gexFiles_ColumnHeaderClick(object sender, ColumnActionEventArgs e)
		{
			if (e.Column.Key == "Checked")
			{
				foreach (GridEXRow row in gexFiles.GetDataRows())
				{
					SingleFile file = (SingleFile)row.DataRow;
					file.Checked = row.IsChecked;				
				}
			}
		}     

		/// <summary>
		/// Group header rows get a closed-folder icon and then return early. Record rows get a file
		/// icon in their Files cell.
		/// </summary>
		private void gexFiles_FormattingRow(object sender, RowLoadEventArgs e)
		{
			GridEXRow row = e.Row;
			if (row != null)
			{
				if (row.RowType == RowType.GroupHeader)
				{
					row.GroupImage = Images.Instance[Png16.FOLDER_CLOSED];
					string path = row.GroupValue.ToString();
					return;
				}
				else
				{
					row.Cells["Files"].Image = Images.Instance[Png16.FILE_NEW];
				}
			}
		}

		private void LoadLayout()
		{
			LayoutStorage.Instance.LoadForm(this);
		}

		/// <summary>
		/// When the directory has all files selected, every record is checked in the grid and its
		/// file flag is set. Otherwise only the grid check is set, based on whether the file's full
		/// name is in FileSelectedList, and file.Checked is left unchanged.
		/// </summary>
		private void RebindTree()
		{
			foreach (GridEXRow file_row in gexFiles.GetDataRows())
			{
				if (file_row.RowType == RowType.Record)
				{
					SingleFile file = file_row.DataRow as SingleFile;
					if (file != null)
					{
						if (m_currentDir.AllFilesSelected)
						{
							file_row.IsChecked = true;
							file.Checked = true;
						}
						else
						{
							file_row.IsChecked = m_currentDir.FileSelectedList.ContainsKey(file.FullFileName);
						}
					}
				}
			}
		}

		private void SaveLayout()
		{
			LayoutStorage.Instance.SaveForm(this);
		}

		/// <summary>
		/// Folder mode shows only FileName and groups rows by the Folder column. Flat mode shows
		/// FullFileName so that the path stays visible. Items[1] is the group toggle built in
		/// FileSelectionForm_Load, so the menu must be filled before this runs.
		/// </summary>
		private void SetGrouping()    
		{ 
			bool groupFolder = CleanCommon.RootOptions.GroupByFolderOption;

			gexFiles.RootTable.Groups.Clear();
			if(groupFolder)
			{
                m_listboxContextMenu.Items[1].Enabled = true;
                gexFiles.RootTable.Columns["Files"].DataMember = "FileName";
				gexFiles.RootTable.Groups.Add(gexFiles.RootTable.Columns["Folder"]);
			}
			else
			{
                m_listboxContextMenu.Items[1].Enabled = false;
                gexFiles.RootTable.Columns["Files"].DataMember = "FullFileName";
				gexFiles.RootTable.Groups.Clear();
			}
		}

		/// <summary>
		/// Regroups the rows already bound without fetching the file list again. RebindTree then
		/// reapplies the checks taken from the directory, and the view scrolls back to the first
		/// row.
		/// </summary>
		private void UpdateGrouping()    
		{                    
			SetGrouping();
			gexFiles.Refetch();
			RebindTree();
			gexFiles.FirstRow = 0;

		}
		#endregion

		private void gexFiles_MouseDown(object sender, MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Right)
            {
                this.m_listboxContextMenu.Show(this, e.Location);
            }
		}

        /// <summary>
        /// Index 0 toggles all records and index 1 toggles one group. SetGrouping refers to the
        /// group item by its position, so the order of these items matters. The group item starts
        /// disabled until folder grouping is applied.
        /// </summary>
        private void FileSelectionForm_Load(object sender, EventArgs e)
        {
            gexFiles.ContextMenuStrip = this.m_listboxContextMenu;
            m_listboxContextMenu.Items.Clear();
            ToolStripItem toggleAll = m_listboxContextMenu.Items.Add("Select/Unselect all");
            toggleAll.Click += new EventHandler(toggleAll_Click);
            ToolStripItem toggleGroup = m_listboxContextMenu.Items.Add("Select/Unselect group");
            toggleGroup.Click += new EventHandler(toggleGroup_Click);
            m_listboxContextMenu.Items[1].Enabled = false;
        }

        #region Context menu events

        /// <summary>
        /// The target group is read from the current row's parent when the current row is a record,
        /// or from the row itself when it is a group header. The current row's checked state sets
        /// the direction: if it is checked, the whole group is unchecked, otherwise the whole group
        /// is checked. Rows are matched by comparing GroupValue strings.
        /// </summary>
        private void toggleGroup_Click(object sender, EventArgs e)
        {
            if (gexFiles.CurrentRow == null)
                return;

            string currentGroup = "";
            if (gexFiles.CurrentRow.Parent != null)
            {
                currentGroup = gexFiles.CurrentRow.Parent.GroupValue.ToString();
            }
            else
            {
                currentGroup = gexFiles.CurrentRow.GroupValue.ToString();
            }
            if (gexFiles.CurrentRow.IsChecked)
            {
                SingleFile file;
                foreach (GridEXRow row in gexFiles.GetDataRows())
                {
                    if (row.RowType == RowType.Record)
                    {
                        
                        if (row.Parent.GroupValue.ToString() == currentGroup)
                        {
                            file = row.DataRow as SingleFile;
                            row.IsChecked = false;
                            file.Checked = false;
                        }
                    }
                }
            }
            else
            {
                SingleFile file;
                foreach (GridEXRow row in gexFiles.GetDataRows())
                {
                    if (row.RowType == RowType.Record)
                    {
                        if (row.Parent.GroupValue.ToString() == currentGroup)
                        {
                            file = row.DataRow as SingleFile;
                            row.IsChecked = true;
                            file.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same rule as the group toggle, but for every record. A checked current row
        /// clears all records, and an unchecked one checks all of them, updating both the grid and
        /// SingleFile.Checked.
        /// </summary>
        void toggleAll_Click(object sender, EventArgs e)
        {
            if (gexFiles.CurrentRow == null)
                return;

            if (gexFiles.CurrentRow.IsChecked)
            {
                SingleFile file;
                foreach (GridEXRow row in gexFiles.GetDataRows())
                {
                    if (row.RowType == RowType.Record)
                    {
                            file = row.DataRow as SingleFile;
                            row.IsChecked = false;
                            file.Checked = false;
                    }
                }
            }
            else
            {
                SingleFile file;
                foreach (GridEXRow row in gexFiles.GetDataRows())
                {
                    if (row.RowType == RowType.Record)
                    {
                            file = row.DataRow as SingleFile;
                            row.IsChecked = true;
                            file.Checked = true;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Writes the shared option so that SetGrouping, and later instances of this form, use
        /// folder grouping.
        /// </summary>
        private void mbtGroupByFolder_Click(object sender, EventArgs e)
        {
            mbtGroupByFolder.IsSelected = true;
            mbtNoGroup.IsSelected = false;
            CleanCommon.RootOptions.GroupByFolderOption = mbtGroupByFolder.IsSelected;
            UpdateGrouping();
        }

        /// <summary>
        /// Writes false to the shared option, then rebuilds a flat list that shows full paths.
        /// </summary>
        private void mbtNoGroup_Click(object sender, EventArgs e)
        {
            mbtGroupByFolder.IsSelected = false;
            mbtNoGroup.IsSelected = true;
            CleanCommon.RootOptions.GroupByFolderOption = mbtGroupByFolder.IsSelected;
            UpdateGrouping();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The grid columns come from the resource layout string, and the grid, button and form
		/// events are wired here. OK and Cancel close the dialog through their DialogResult values
		/// and act as the form's Accept and Cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gexFiles_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSelectionForm));
			this.gexFiles = new Janus.Windows.GridEX.GridEX();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tlpBottomBarContainer = new System.Windows.Forms.TableLayoutPanel();
			this.tlpMainContainer = new System.Windows.Forms.TableLayoutPanel();
			this.tlpGroupButtons = new System.Windows.Forms.TableLayoutPanel();
			this.mbtGroupByFolder = new SelsaRen.Common.Metro.AxMetroButton();
			this.mbtNoGroup = new SelsaRen.Common.Metro.AxMetroButton();
			this.usrBottomBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gexFiles)).BeginInit();
			this.tlpBottomBarContainer.SuspendLayout();
			this.tlpMainContainer.SuspendLayout();
			this.tlpGroupButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// usrBottomBar
			// 
			this.usrBottomBar.Controls.Add(this.tlpBottomBarContainer);
			this.usrBottomBar.Location = new System.Drawing.Point(3, 591);
			this.usrBottomBar.Padding = new System.Windows.Forms.Padding(8, 5, 8, 3);
			this.usrBottomBar.Size = new System.Drawing.Size(691, 41);
			// 
			// gexFiles
			// 
			this.gexFiles.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.gexFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gexFiles.BackColor = System.Drawing.Color.White;
			this.gexFiles.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.gexFiles.CardBorders = false;
			this.gexFiles.CardCaptionFormatStyle.BackColor = System.Drawing.Color.White;
			this.gexFiles.CardCaptionFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
			this.gexFiles.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			this.gexFiles.CardColumnHeaderFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
			this.gexFiles.ColumnAutoResize = true;
			this.tlpMainContainer.SetColumnSpan(this.gexFiles, 2);
			this.gexFiles.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.FlatBorderless;
			this.gexFiles.ControlStyle.ControlColor = System.Drawing.Color.White;
			this.gexFiles.ControlStyle.ControlTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
			this.gexFiles.ControlStyle.HoverBaseColor = System.Drawing.Color.FromArgb(223, 223, 223);
			this.gexFiles.ControlStyle.ScrollBarColor = System.Drawing.Color.FromArgb(223, 223, 223);
			this.gexFiles.ControlStyle.WindowColor = System.Drawing.Color.White;
			this.gexFiles.ControlStyle.WindowTextColor = System.Drawing.Color.FromArgb(38, 38, 38);
			gexFiles_DesignTimeLayout.LayoutString = resources.GetString("gexFiles_DesignTimeLayout.LayoutString");
			this.gexFiles.DesignTimeLayout = gexFiles_DesignTimeLayout;
			this.gexFiles.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextRow;
			this.gexFiles.FilterRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.gexFiles.FilterRowFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
			this.gexFiles.FlatBorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
			this.gexFiles.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.UseFocusCellFormatStyle;
			this.gexFiles.FocusCellFormatStyle.BackColor = System.Drawing.Color.FromArgb(223, 223, 223);
			this.gexFiles.FocusCellFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
			this.gexFiles.FocusStyle = Janus.Windows.GridEX.FocusStyle.None;
			this.gexFiles.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.gexFiles.GridLineColor = System.Drawing.Color.FromArgb(234, 234, 234);
			this.gexFiles.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
			this.gexFiles.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.White;
			this.gexFiles.GroupByBoxFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
			this.gexFiles.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.gexFiles.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
			this.gexFiles.GroupByBoxVisible = false;
			this.gexFiles.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.UseRowStyle;
			this.gexFiles.HeaderFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
			this.gexFiles.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			this.gexFiles.HeaderFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
			this.gexFiles.LinkFormatStyle.BackColor = System.Drawing.Color.White;
			this.gexFiles.LinkFormatStyle.ForeColor = System.Drawing.Color.FromArgb(43, 87, 154);
			this.gexFiles.Location = new System.Drawing.Point(8, 59);
			this.gexFiles.Margin = new System.Windows.Forms.Padding(0);
			this.gexFiles.Name = "gexFiles";
			this.gexFiles.NewRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.gexFiles.NewRowFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
			this.gexFiles.PreviewRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(38, 38, 38);
			this.gexFiles.PreviewRowFormatStyle.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
			this.gexFiles.RowCheckStateBehavior = Janus.Windows.GridEX.RowCheckStateBehavior.CheckCurrentRowOnly;
			this.gexFiles.RowFormatStyle.BackColor = System.Drawing.Color.White;
			this.gexFiles.RowFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
			this.gexFiles.RowHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.gexFiles.RowHeaderFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
			this.gexFiles.RowWithErrorsFormatStyle.BackColor = System.Drawing.Color.White;
			this.gexFiles.RowWithErrorsFormatStyle.ForeColor = System.Drawing.Color.FromArgb(184, 59, 29);
			this.gexFiles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(223, 223, 223);
			this.gexFiles.SelectedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
			this.gexFiles.SelectedInactiveFormatStyle.BackColor = System.Drawing.Color.FromArgb(223, 223, 223);
			this.gexFiles.SelectedInactiveFormatStyle.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
			this.gexFiles.Size = new System.Drawing.Size(663, 462);
			this.gexFiles.TabIndex = 0;
			this.gexFiles.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.gexFiles.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.gexFiles.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			this.gexFiles.TotalRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.gexFiles.TotalRowFormatStyle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
			this.gexFiles.TreeLines = false;
			this.gexFiles.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexFiles_CellValueChanged);
			this.gexFiles.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexFiles_FormattingRow);
			this.gexFiles.ColumnHeaderClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexFiles_ColumnHeaderClick);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.Color.White;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
			this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
			this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(223, 223, 223);
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
			this.btnOK.Location = new System.Drawing.Point(516, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(223, 223, 223);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
			this.btnCancel.Location = new System.Drawing.Point(597, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// tlpBottomBarContainer
			// 
			this.tlpBottomBarContainer.ColumnCount = 3;
			this.tlpBottomBarContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpBottomBarContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBottomBarContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBottomBarContainer.Controls.Add(this.btnOK, 1, 0);
			this.tlpBottomBarContainer.Controls.Add(this.btnCancel, 2, 0);
			this.tlpBottomBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpBottomBarContainer.Location = new System.Drawing.Point(8, 5);
			this.tlpBottomBarContainer.Name = "tlpBottomBarContainer";
			this.tlpBottomBarContainer.RowCount = 1;
			this.tlpBottomBarContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpBottomBarContainer.Size = new System.Drawing.Size(675, 33);
			this.tlpBottomBarContainer.TabIndex = 0;
			// 
			// tlpMainContainer
			// 
			this.tlpMainContainer.ColumnCount = 4;
			this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMainContainer.Controls.Add(this.gexFiles, 1, 2);
			this.tlpMainContainer.Controls.Add(this.tlpGroupButtons, 1, 1);
			this.tlpMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMainContainer.Location = new System.Drawing.Point(3, 50);
			this.tlpMainContainer.Margin = new System.Windows.Forms.Padding(0);
			this.tlpMainContainer.Name = "tlpMainContainer";
			this.tlpMainContainer.RowCount = 4;
			this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMainContainer.Size = new System.Drawing.Size(691, 541);
			this.tlpMainContainer.TabIndex = 3;
			// 
			// tlpGroupButtons
			// 
			this.tlpGroupButtons.ColumnCount = 2;
			this.tlpGroupButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpGroupButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpGroupButtons.Controls.Add(this.mbtGroupByFolder, 1, 0);
			this.tlpGroupButtons.Controls.Add(this.mbtNoGroup, 0, 0);
			this.tlpGroupButtons.Location = new System.Drawing.Point(8, 20);
			this.tlpGroupButtons.Margin = new System.Windows.Forms.Padding(0);
			this.tlpGroupButtons.Name = "tlpGroupButtons";
			this.tlpGroupButtons.RowCount = 1;
			this.tlpGroupButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpGroupButtons.Size = new System.Drawing.Size(240, 39);
			this.tlpGroupButtons.TabIndex = 4;
			// 
			// mbtGroupByFolder
			// 
			this.mbtGroupByFolder.AutoSize = false;
			this.mbtGroupByFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.mbtGroupByFolder.BackColor = System.Drawing.Color.Transparent;
			this.mbtGroupByFolder.Location = new System.Drawing.Point(120, 0);
			this.mbtGroupByFolder.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.mbtGroupByFolder.Name = "mbtGroupByFolder";
			this.mbtGroupByFolder.ShowImage = true;
			this.mbtGroupByFolder.Size = new System.Drawing.Size(120, 33);
			this.mbtGroupByFolder.TabIndex = 2;
			this.mbtGroupByFolder.Text = "Group by folder";
			this.mbtGroupByFolder.ToolTip = null;
			this.mbtGroupByFolder.Click += new System.EventHandler(this.mbtGroupByFolder_Click);
			// 
			// mbtNoGroup
			// 
			this.mbtNoGroup.AutoSize = false;
			this.mbtNoGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.mbtNoGroup.BackColor = System.Drawing.Color.Transparent;
			this.mbtNoGroup.Location = new System.Drawing.Point(0, 0);
			this.mbtNoGroup.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.mbtNoGroup.Name = "mbtNoGroup";
			this.mbtNoGroup.ShowImage = true;
			this.mbtNoGroup.Size = new System.Drawing.Size(120, 33);
			this.mbtNoGroup.TabIndex = 3;
			this.mbtNoGroup.Text = "No group";
			this.mbtNoGroup.ToolTip = null;
			this.mbtNoGroup.Click += new System.EventHandler(this.mbtNoGroup_Click);
			// 
			// FileSelectionForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(697, 635);
			this.Controls.Add(this.tlpMainContainer);
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "FileSelectionForm";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Resizable = true;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "File selection";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileSelectionForm_FormClosing);
			this.Load += new System.EventHandler(this.FileSelectionForm_Load);
			this.Controls.SetChildIndex(this.usrBottomBar, 0);
			this.Controls.SetChildIndex(this.tlpMainContainer, 0);
			this.usrBottomBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gexFiles)).EndInit();
			this.tlpBottomBarContainer.ResumeLayout(false);
			this.tlpMainContainer.ResumeLayout(false);
			this.tlpGroupButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
