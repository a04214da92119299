/*
 * A wizard step that edits the search inputs kept on the view model's Files object: folders and
 * solution or project files to search, file name patterns, comment delimiters to ignore, and two
 * match flags. ControlInitialize must run first. It binds the three grids and two checkboxes to
 * Files, copies each pattern's Used flag into its grid check box, and subscribes to the model's
 * PropertyChanged so that any change rebinds all three grids. The button and grid handlers change
 * the collections on Model.Files directly and then call Refetch so the grid shows the result. They
 * warn on duplicates or ask for confirmation before removing. The mouse handlers share
 * m_checkCursor, and the two static default folders carry the last browsed locations across
 * instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Classes.ViewModel;
using SelsaRen.Clean.Controls.Classes;
using SelsaRen.Clean.Forms;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Common.Util;
using Janus.Windows.GridEX;

namespace SelsaRen.Clean.Controls.ProjectSettings
{
    /// <summary>
    /// Provide user interface element for selecting the files to search
    /// </summary>
    public class AxProjectFiles : AxProjectSettingsBase
    {
        #region Properties

        /// <summary>
        /// Last folder successfully added through the folder browser; it is static, so every
        /// instance of this control opens the browser there next time.
        /// </summary>
        private static string DefaultFolder { get; set; }

        /// <summary>
        /// Folder part of the last solution or project file picked; used as the InitialDirectory of
        /// the file dialog in btnAddProject_Click.
        /// </summary>
        private static string DefaultProjectFolder { get; set; }

        #endregion

        #region Members

        /// <summary>
        /// True only between the grid's MouseEnter and MouseLeave. MouseMove changes the cursor
        /// only while it is set, and MouseLeave restores the default cursor only if it was set.
        /// </summary>
        bool m_checkCursor = false;

        #endregion

        public AxProjectFiles()
        {
            InitializeComponent();
        }

        #region Interface Enhancement: Classes

        /// <summary>
        /// Step Init - perform any required initialization before the step is displayed.
        /// </summary>
        /// <param name="model"></param>
        public override void ControlInitialize(WizardViewModel model, WizardStep id)
        {
            // Base initialization runs before any binding; the rest of this method and every
            // handler read the Model property rather than the model parameter.
            base.ControlInitialize(model, id);

            // The designer gave bindingSource only the WizardFilesViewModel type; here it receives
            // the live Files instance.
            bindingSource.DataSource = model.Files;
            gexFolders.DataSource = model.Files.DirectoryOptions;
            gexFilePatterns.DataSource = model.Files.FileNamePatterns;
            gexComments.DataSource = model.Files.CommentOptions;

            // Each call names the checkbox property and the Files property to tie together, so the
            // two flags follow the checkboxes without handler code.
            chkMatchWholeWordOnly.AddBinding(cbx => cbx.Checked, model.Files, m => m.MatchWholeWordsOnly);
            chkSearchCaseSensitive.AddBinding(cbx => cbx.Checked, model.Files, m => m.SearchSqlObjectsCaseSensitive);

            //Applying default values to the chechbox and radio button, becasue databinding is not working 
            //due to the initial values are empty.
            foreach (GridEXRow row in gexFilePatterns.GetRows())
            {
                // Sets each row's check box from the pattern's Used flag;
                // gexFilePatterns_CellValueChanged and the PatternUsed header click copy it back
                // the other way.
                SingleFileNamePattern fileNamePattern = row.DataRow as SingleFileNamePattern;
                row.IsChecked = fileNamePattern.Used;
            }
            // The handler ignores which property changed, so any notification from the model
            // rebinds all three grids.
            Model.PropertyChanged += new PropertyChangedEventHandler(ModelPropertyChanged);

            this.EnableDefaults();
        }

        /// <summary>
        /// Step Activate - default method
        /// </summary>
        public override void LoadStep()
        {
        }

        /// <summary>
        /// Complete step - implement any code that must complete before the wizard's Finish button is enabled
        /// </summary>
        /// <returns></returns>
        public override bool CompleteStep()
        {
            // Always true: this step sets no condition for enabling Finish, so empty folder,
            // pattern or comment lists are accepted.
            return true;
        }

        /// <summary>
        /// The null assignment comes first so that each grid is rebound from scratch, whether Files
        /// now holds a new collection or the same one. Refetch then reloads the rows.
        /// </summary>
        public void ModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            gexFolders.DataSource = null;
            gexFolders.DataSource = Model.Files.DirectoryOptions;
            gexFolders.Refetch();

            gexFilePatterns.DataSource = null;
            gexFilePatterns.DataSource = Model.Files.FileNamePatterns;
            gexFilePatterns.Refetch();

            gexComments.DataSource = null;
            gexComments.DataSource = Model.Files.CommentOptions;
            gexComments.Refetch();
        }

        #endregion

        #region Logic

        /// <summary>
        /// Applies gui language
        /// </summary>
        protected override void ApplyUILanguage()
        {
            // Replaces the designer's tip header and body texts and the label and checkbox
            // captions with GuiStrings values; tip footers are left as the designer set them.
            tipLookupIn.SetTip(GuiStrings.ToolTipLookUpInHeader, GuiStrings.ToolTipLookUpInBody);
            tipFileNamePatterns.SetTip(GuiStrings.ToolTipFileNamePatternsHeader, GuiStrings.ToolTipFileNamePatternsBody);
            tipSearchSqlObjects.SetTip(GuiStrings.ToolTipSearchSqlCaseSensitiveHeader, GuiStrings.ToolTipSearchSqlCaseSensitiveBody);
            tipMatchWholeWordOnly.SetTip(GuiStrings.ToolTipMatchWholeWordHeader, GuiStrings.ToolTipMatchWholeWordBody);
            tipCommentsToIgnore.SetTip(GuiStrings.ToolTipCommentsToIgnoreHeader, GuiStrings.ToolTipCommentsToIgnoreBody);
            lblCommentsToIgnore.Text = GuiStrings.CommentsToIgnore;
            lblLookupinfolders.Text = GuiStrings.LookupInFolders;
            lblPatterns.Text = GuiStrings.FileNamePatterns;
            chkSearchCaseSensitive.Text = GuiStrings.SearchCaseSensitive;
            chkMatchWholeWordOnly.Text = GuiStrings.MatchWholeWords;
        }

        /// <summary>
        /// Makes control scaling before changing DPI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AxProjectFiles_Resize(object sender, EventArgs e)
        {
            // The DPI of the control's window chooses the spacing; 96 is the standard 100% Windows
            // setting.
            Graphics g = Graphics.FromHwnd(this.Handle);
            int currentWidth;
            int currentCheckBoxWidth;

            if (g.DpiX > 96)
            {
                // The handler is detached while widths and positions change, so size changes made
                // here cannot call it again, and it is reattached afterwards.
                this.Resize -= new EventHandler(AxProjectFiles_Resize);
                currentWidth = chkSearchCaseSensitive.Width;
                // Each resize above 96 DPI widens chkMatchWholeWordOnly by another 10 pixels. For
                // example, 130 becomes 140, then 150 on the next resize.
                currentCheckBoxWidth = chkMatchWholeWordOnly.Width + 10;
                chkMatchWholeWordOnly.Width = currentCheckBoxWidth;
                // Places the tip icon 60 pixels past the checkbox's right edge; with Left 0 and
                // width 78 it lands at 138.
                tipSearchSqlObjects.Left = chkSearchCaseSensitive.Left + currentWidth + 60;
                tipMatchWholeWordOnly.Left = chkMatchWholeWordOnly.Left + currentCheckBoxWidth + 30;
                this.Resize += new EventHandler(AxProjectFiles_Resize);
            }
            else
            {
                // At 96 DPI or less, both tips sit 20 pixels past their checkbox; a checkbox at
                // Left 0 with width 78 puts tipSearchSqlObjects at 98.
                currentWidth = chkSearchCaseSensitive.Width;
                currentCheckBoxWidth = chkMatchWholeWordOnly.Width;
                tipSearchSqlObjects.Left = chkSearchCaseSensitive.Left + currentWidth + 20;
                tipMatchWholeWordOnly.Left = chkMatchWholeWordOnly.Left + currentCheckBoxWidth + 20;
            }
        }

        /// <summary>
        /// AddCommentForm fills in the new SingleComment in place; the entry is compared with the
        /// list and added only after OK.
        /// </summary>
        private void btnAddComments_Click(object sender, EventArgs e)
        {
            SingleComment comment = new SingleComment();

            using (AddCommentForm frm = new AddCommentForm(comment))
            {
                if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    bool Exist = false;

                    foreach (SingleComment sc in Model.Files.CommentOptions)
                    {
                        // A duplicate has the same start, end and multiline flag. The first match
                        // shows a warning and stops the loop, and nothing is added.
                        if (sc.StartComment == comment.StartComment && sc.EndComment == comment.EndComment && sc.MultilineComment == comment.MultilineComment)
                        {
                            Exist = true;
                            MetroMessage.Warning(GuiStrings.CommentAlreadyExists, MessageBoxButtons.OK);
                            break;
                        }
                    }

                    if (!Exist)
                    {
                        // An IndexOutOfRangeException from adding or refetching is caught and
                        // ignored, without any message.
                        try
                        {
                            Model.Files.CommentOptions.Add(comment);
                            this.gexComments.Refetch();
                        }
                        catch (IndexOutOfRangeException) { }
                    }
                }
            }
        }

        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            // The browser is rooted at My Computer and opens at DefaultFolder.
            dlgBrowseFolder.RootFolder = Environment.SpecialFolder.MyComputer;
            dlgBrowseFolder.SelectedPath = DefaultFolder;
            if (dlgBrowseFolder.ShowDialog() == DialogResult.OK)
            {
                // On a duplicate path, the method warns and returns before DefaultFolder is
                // updated, so the next browse starts from the earlier folder.
                if (Model.Files.DirectoryOptions.ContainFolder(dlgBrowseFolder.SelectedPath))
                {
                    MetroMessage.Warning(GuiStrings.FolderDuplicateWarning, MessageBoxButtons.OK);
                    return;
                }

                // DefaultFolder is updated only after the folder has been added and the grid
                // refetched.
                Model.Files.DirectoryOptions.Add(new SingleDirectory(dlgBrowseFolder.SelectedPath, false));
                gexFolders.Refetch();
                DefaultFolder = dlgBrowseFolder.SelectedPath;
            }
        }

        private void btnAddPattern_Click(object sender, EventArgs e)
        {
            // AddPatternForm edits this new pattern in place, and the duplicate check runs only
            // after OK.
            SingleFileNamePattern pattern = new SingleFileNamePattern();

            using (AddPatternForm frm = new AddPatternForm(pattern))
            {
                if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    try
                    {
                        // ContainPattern decides what counts as a duplicate; on a match, a warning
                        // is shown and the return leaves the list unchanged.
                        if (Model.Files.FileNamePatterns.ContainPattern(pattern))
                        {
                            MetroMessage.Warning(GuiStrings.PatternDuplicateWarning,
                                                    MessageBoxButtons.OK);
                            return;
                        }

                        Model.Files.FileNamePatterns.Add(pattern);
                        gexFilePatterns.Refetch();
                    }
                    catch (IndexOutOfRangeException) { }
                }
            }
        }

        /// <summary>
        /// A picked solution or project file is added to DirectoryOptions as a SingleSolution, so
        /// it appears in the folder grid. Unlike btnAddFolder_Click, it adds without a duplicate
        /// check.
        /// </summary>
        private void btnAddProject_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgProject = new OpenFileDialog();
            dlgProject.Title = "Open";
            dlgProject.DefaultExt = ".sln";
            // FilterIndex is 1-based, so the dialog opens with the project file filter rather than
            // All Files.
            dlgProject.Filter = @"Project files (.sln,.csproj,.vbproj,.vjsproj)|*.sln;*.csproj;*.vbproj;*.vjsproj|All Files (*.*)|*.*";
            dlgProject.FilterIndex = 1;
            dlgProject.InitialDirectory = DefaultProjectFolder;

            if (dlgProject.ShowDialog() == DialogResult.OK)
            {
                string solutionFile = dlgProject.FileName;
                Model.Files.DirectoryOptions.Add(new SingleSolution(solutionFile, false));
                gexFolders.Refetch();
                // Keeps the folder part of the chosen file path, so the next dialog opens beside
                // the file just added.
                DefaultProjectFolder = Path.GetDirectoryName(dlgProject.FileName);
            }
        }

        private void gexComments_DoubleClick(object sender, EventArgs e)
        {
            if (this.gexComments.SelectedItems != null && this.gexComments.SelectedItems.Count > 0)
            {
                // Only the first selected row is edited. The form works on a copy, and CopyTo
                // writes it back only on OK, so Cancel leaves the entry untouched. No duplicate
                // check is made on edit.
                SingleComment originalComment = gexComments.SelectedItems[0].GetRow().DataRow as SingleComment;

                if (originalComment != null)
                {
                    SingleComment newComment = new SingleComment(originalComment);

                    AddCommentForm frm = new AddCommentForm(newComment);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        newComment.CopyTo(originalComment);
                        this.gexComments.Refetch();
                    }
                }
            }
        }

        private void gexFilePatterns_DoubleClick(object sender, EventArgs e)
        {
            if (this.gexFilePatterns.SelectedItems != null && this.gexFilePatterns.SelectedItems.Count > 0)
            {
                SingleFileNamePattern fileNamePattern = gexFilePatterns.SelectedItems[0].GetRow().DataRow as SingleFileNamePattern;
                if (fileNamePattern != null)
                {
                    // As with comments, the form edits a copy, and CopyTo updates the listed
                    // pattern only when the dialog returns OK.
                    SingleFileNamePattern newfileNamePattern = new SingleFileNamePattern(fileNamePattern);
                    
                    AddPatternForm frm = new AddPatternForm(newfileNamePattern);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        newfileNamePattern.CopyTo(fileNamePattern);
                        this.gexFilePatterns.Refetch();
                    }
                }
            }
        }

        private void gexFolders_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            // Moves the grid to row -3 and back to the saved index, so the current row ends where
            // it started after the grid has left and re-entered it.
            int currentRow = gexFolders.Row;
            gexFolders.Row = -3;
            gexFolders.Row = currentRow;
        }

        private void gexFolders_Click(object sender, EventArgs e)
        {
            // Only clicks that hit a data cell are handled; header, blank area and non-record rows
            // are ignored.
            if (GridArea.Cell == gexFolders.HitTest())
            {
                int ri = gexFolders.Row;
                int col = gexFolders.Col;
                GridEXRow row = gexFolders.GetRow(ri);

                if (row != null && row.RowType == RowType.Record)
                {
                    switch (col)
                    {
                        // Column 2 opens FileSelectionForm for the clicked entry with the current
                        // patterns. On OK, the files picked there replace that entry's selected
                        // file list.
                        case 2:
                            SingleDirectory dir = row.DataRow as SingleDirectory;

                            FileSelectionForm fileSelection = new FileSelectionForm(dir, Model.Files.FileNamePatterns);
                            if (fileSelection.ShowDialog(this) == DialogResult.OK)
                            {
                                dir.SetFileSelectedList(fileSelection.SelectedFiles());
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the icon in the first cell of each record row: a project icon when IsSolution is
        /// true, otherwise a closed folder.
        /// </summary>
        private void gexFolders_FormattingRow(object sender, RowLoadEventArgs e)
        {
            GridEXRow row = e.Row;
            if (row.RowType == RowType.Record)
            {
                SingleDirectory directory = row.DataRow as SingleDirectory;
                
                if (directory.IsSolution())
                {
                    row.Cells[0].Image = Images.Instance[Png16.SINGLE_PROJECT];
                }
                else
                {
                    row.Cells[0].Image = Images.Instance[Png16.FOLDER_CLOSED];
                }
            }
        }

        /// <summary>
        /// Handles grid mouse enter event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gexFolders_MouseEnter(object sender, EventArgs e)
        {
            m_checkCursor = true;
        }

        /// <summary>
        /// Handles grid mouse leave event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gexFolders_MouseLeave(object sender, EventArgs e)
        {
            if (m_checkCursor)
            {
                this.Cursor = Cursors.Default;
            }
            m_checkCursor = false;
        }

        /// <summary>
        /// Over a cell in the column at position 2, which gexFolders_Click also handles, the cursor
        /// becomes a hand. Moving to another column does not reset it; only MouseLeave does.
        /// </summary>
        private void gexFolders_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_checkCursor) return;

            GridArea gx = gexFolders.HitTest();
            if (gx == GridArea.Cell)
            {
                GridEXColumn gcx = gexFolders.ColumnFromPoint();
                if (gcx.Position == 2)
                {
                    this.Cursor = Cursors.Hand;
                }
            }
        }

        private void gexFilePatterns_ColumnButtonClick(object sender, ColumnActionEventArgs e)
        {
            // The current row, the confirmation and a selected record row are all required; the
            // pattern removed is the first selected row.
            if (gexFilePatterns.CurrentRow == null)
            {
                return;
            }

            if (MetroMessage.Question(GuiStrings.DatasourceRemovePatternQuestion, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            if (gexFilePatterns.SelectedItems.Count > 0 && gexFilePatterns.SelectedItems[0].GetRow().RowType == RowType.Record)
            {
                SingleFileNamePattern pattern = gexFilePatterns.SelectedItems[0].GetRow().DataRow as SingleFileNamePattern;
                Model.Files.FileNamePatterns.Remove(pattern);
                // The selection is cleared before Refetch, and an IndexOutOfRangeException from
                // the refetch is ignored.
                gexFilePatterns.SelectedItems.Clear();
                try
                {
                    this.gexFilePatterns.Refetch();
                }
                catch (IndexOutOfRangeException) { }
            }
        }

        /// <summary>
        /// Header clicks on PatternUsed and ColumnRemove are handled; other column headers do
        /// nothing.
        /// </summary>
        private void gexFilePatterns_ColumnHeaderClick(object sender, ColumnActionEventArgs e)
        {
            switch (e.Column.Key)
            {
                case "PatternUsed":
                    // Copies every data row's check state into its pattern's Used flag.
                    // gexFilePatterns_CellValueChanged ignores the row passed as sender and acts
                    // on the grid's current row.
                    foreach (GridEXRow row in gexFilePatterns.GetDataRows())
                    {
                        SingleFileNamePattern fileNamePattern = row.DataRow as SingleFileNamePattern;
                        fileNamePattern.Used = row.IsChecked;
                        this.gexFilePatterns_CellValueChanged(row, e);
                    }
                    return;
                // After confirmation, removes every pattern at once.
                case "ColumnRemove":
                    if (MetroMessage.Question(GuiStrings.DatasourceRemoveAllPatternsQuestion, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }

                    Model.Files.FileNamePatterns.Clear();
                    this.gexFilePatterns.Refetch();
                    break;
            }
        }

        /// <summary>
        /// Removes the first selected comment after the current row check and confirmation, then
        /// clears the selection before refetching.
        /// </summary>
        private void gexComments_ColumnButtonClick(object sender, ColumnActionEventArgs e)
        {
            if (gexComments.CurrentRow == null) return;

            if (MetroMessage.Question(GuiStrings.DatasourceRemoveCommentQuestion, MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            SingleComment comment = this.gexComments.SelectedItems[0].GetRow().DataRow as SingleComment;

            Model.Files.CommentOptions.Remove(comment);
            gexComments.SelectedItems.Clear();
            try
            {
                gexComments.Refetch();
            }
            catch (IndexOutOfRangeException) { }
        }

        /// <summary>
        /// Only the ColumnRemove header is handled; after confirmation, all comment entries are
        /// cleared.
        /// </summary>
        private void gexComments_ColumnHeaderClick(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key != "ColumnRemove") return;

            if (MetroMessage.Question(GuiStrings.DatasourceRemoveAllCommentsQuestion, MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            Model.Files.CommentOptions.Clear();
            this.gexComments.Refetch();
        }

        private void gexFolders_ColumnButtonClick(object sender, ColumnActionEventArgs e)
        {
            if (gexFolders.CurrentRow == null)
            {
                return;
            }

            if (MetroMessage.Question(GuiStrings.DatasourceRemoveFolderQuestion, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // Removal goes through RemoveDirectory with the entry's Directory path, not the object
            // itself; an IndexOutOfRangeException from the refetch is ignored.
            if (gexFolders.SelectedItems.Count > 0 && gexFolders.SelectedItems[0].GetRow() != null && gexFolders.SelectedItems[0].GetRow().RowType == RowType.Record)
            {
                SingleDirectory directory = gexFolders.SelectedItems[0].GetRow().DataRow as SingleDirectory;
                Model.Files.DirectoryOptions.RemoveDirectory(directory.Directory);
                try
                {
                    this.gexFolders.Refetch();
                }
                catch (IndexOutOfRangeException) { }
            }
        }

        private void gexFolders_ColumnHeaderClick(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key != "ColumnRemove")
            {
                return;
            }

            if (MetroMessage.Question(GuiStrings.DatasourceRemoveAllFoldersQuestion, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // Clears folders and solution or project entries alike, since both live in
            // DirectoryOptions.
            Model.Files.DirectoryOptions.Clear();
            this.gexFolders.Refetch();
        }

        /// <summary>
        /// The grid's current row is the one read, whatever raised the event. The row hop to -3 and
        /// back precedes copying the check state into Used.
        /// </summary>
        private void gexFilePatterns_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            GridEXRow currentRow = gexFilePatterns.GetRow(gexFilePatterns.Row);

            if (currentRow != null && currentRow.RowType == RowType.Record)
            {
                gexFilePatterns.Row = -3;
                gexFilePatterns.Row = currentRow.Position;
                SingleFileNamePattern pattern = currentRow.DataRow as SingleFileNamePattern;
                pattern.Used = currentRow.IsChecked;
            }
        }

        #endregion

        /// <summary>
        /// Hides the folder section and its buttons. Rows 5 and 6 of tlpMain, designed as 40
        /// percent and 30 pixels, switch to AutoSize so the hidden area takes no space.
        /// </summary>
        public void InitializeForDefaults()
        {
            tlpLookIn.Visible = false;
            gexFolders.Visible = false;
            btnAddFolder.Visible = false;
            btnAddProject.Visible = false;
            tlpMain.RowStyles[5].SizeType = SizeType.AutoSize;
            tlpMain.RowStyles[6].SizeType = SizeType.AutoSize;
        }

        #region Designer

        /// <summary>
        /// Container for designer components such as bindingSource; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblLookupinfolders;
        private Janus.Windows.GridEX.GridEX gexFolders;
        private Janus.Windows.EditControls.UICheckBox chkSearchCaseSensitive;
        private System.Windows.Forms.Label lblCommentsToIgnore;
        private System.Windows.Forms.Label lblPatterns;
        private Janus.Windows.EditControls.UICheckBox chkMatchWholeWordOnly;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.FolderBrowserDialog dlgBrowseFolder;
        private Janus.Windows.GridEX.GridEX gexFilePatterns;
        private Janus.Windows.GridEX.GridEX gexComments;
        private ToolTipControl tipMatchWholeWordOnly;
        private ToolTipControl tipSearchSqlObjects;
        private ToolTipControl tipCommentsToIgnore;
        private ToolTipControl tipFileNamePatterns;
        private ToolTipControl tipLookupIn;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpMatchWords;
        private System.Windows.Forms.TableLayoutPanel tlpSQLCaseSensitive;
        private System.Windows.Forms.TableLayoutPanel tlpLookIn;
        private System.Windows.Forms.TableLayoutPanel lytPattern;
        private System.Windows.Forms.TableLayoutPanel lytComments;
        private SelsaRen.Common.Metro.AxMetroButton btnAddFolder;
        private SelsaRen.Common.Metro.AxMetroButton btnAddProject;
        private SelsaRen.Common.Metro.AxMetroButton btnAddComments;
        private SelsaRen.Common.Metro.AxMetroButton btnAddPattern;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, never from a finalizer
            // pass.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 10-column, 15-row tlpMain, loads each grid's column layout from resources,
        /// and wires every event handler in this class. It also sets ShowDefaults and attaches the
        /// Resize handler that AxProjectFiles_Resize detaches and reattaches.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gexComments_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference gexComments_DesignTimeLayout_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column1.ButtonImage");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxProjectFiles));
            Janus.Windows.Common.Layouts.JanusLayoutReference gexComments_DesignTimeLayout_Reference_1 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column1.HeaderImage");
            Janus.Windows.GridEX.GridEXLayout gexFilePatterns_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference gexFilePatterns_DesignTimeLayout_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column2.ButtonImage");
            Janus.Windows.Common.Layouts.JanusLayoutReference gexFilePatterns_DesignTimeLayout_Reference_1 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column2.HeaderImage");
            Janus.Windows.GridEX.GridEXLayout gexFolders_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference gexFolders_DesignTimeLayout_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column3.ButtonImage");
            Janus.Windows.Common.Layouts.JanusLayoutReference gexFolders_DesignTimeLayout_Reference_1 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column3.HeaderImage");
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMatchWords = new System.Windows.Forms.TableLayoutPanel();
            this.chkMatchWholeWordOnly = new Janus.Windows.EditControls.UICheckBox();
            this.tipMatchWholeWordOnly = new ToolTipControl();
            this.tlpSQLCaseSensitive = new System.Windows.Forms.TableLayoutPanel();
            this.chkSearchCaseSensitive = new Janus.Windows.EditControls.UICheckBox();
            this.tipSearchSqlObjects = new ToolTipControl();
            this.gexComments = new Janus.Windows.GridEX.GridEX();
            this.gexFilePatterns = new Janus.Windows.GridEX.GridEX();
            this.gexFolders = new Janus.Windows.GridEX.GridEX();
            this.tlpLookIn = new System.Windows.Forms.TableLayoutPanel();
            this.lblLookupinfolders = new System.Windows.Forms.Label();
            this.tipLookupIn = new ToolTipControl();
            this.lytPattern = new System.Windows.Forms.TableLayoutPanel();
            this.lblPatterns = new System.Windows.Forms.Label();
            this.tipFileNamePatterns = new ToolTipControl();
            this.lytComments = new System.Windows.Forms.TableLayoutPanel();
            this.lblCommentsToIgnore = new System.Windows.Forms.Label();
            this.tipCommentsToIgnore = new ToolTipControl();
            this.btnAddFolder = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnAddProject = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnAddComments = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnAddPattern = new SelsaRen.Common.Metro.AxMetroButton();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dlgBrowseFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.tlpMain.SuspendLayout();
            this.tlpMatchWords.SuspendLayout();
            this.tlpSQLCaseSensitive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gexComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gexFilePatterns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gexFolders)).BeginInit();
            this.tlpLookIn.SuspendLayout();
            this.lytPattern.SuspendLayout();
            this.lytComments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 10;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.99813F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.00063F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.00063F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.Controls.Add(this.tlpMatchWords, 1, 13);
            this.tlpMain.Controls.Add(this.tlpSQLCaseSensitive, 1, 12);
            this.tlpMain.Controls.Add(this.gexComments, 6, 8);
            this.tlpMain.Controls.Add(this.gexFilePatterns, 1, 8);
            this.tlpMain.Controls.Add(this.gexFolders, 1, 1);
            this.tlpMain.Controls.Add(this.tlpLookIn, 0, 0);
            this.tlpMain.Controls.Add(this.lytPattern, 0, 7);
            this.tlpMain.Controls.Add(this.lytComments, 5, 7);
            this.tlpMain.Controls.Add(this.btnAddFolder, 8, 1);
            this.tlpMain.Controls.Add(this.btnAddProject, 8, 2);
            this.tlpMain.Controls.Add(this.btnAddComments, 8, 8);
            this.tlpMain.Controls.Add(this.btnAddPattern, 3, 8);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(5, 17);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.tlpMain.RowCount = 15;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(687, 590);
            this.tlpMain.TabIndex = 0;
            // 
            // tlpMatchWords
            // 
            this.tlpMatchWords.AutoSize = true;
            this.tlpMatchWords.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMatchWords.ColumnCount = 3;
            this.tlpMain.SetColumnSpan(this.tlpMatchWords, 4);
            this.tlpMatchWords.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMatchWords.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpMatchWords.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMatchWords.Controls.Add(this.chkMatchWholeWordOnly, 0, 0);
            this.tlpMatchWords.Controls.Add(this.tipMatchWholeWordOnly, 2, 0);
            this.tlpMatchWords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMatchWords.Location = new System.Drawing.Point(20, 552);
            this.tlpMatchWords.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMatchWords.Name = "tlpMatchWords";
            this.tlpMatchWords.RowCount = 1;
            this.tlpMatchWords.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMatchWords.Size = new System.Drawing.Size(285, 17);
            this.tlpMatchWords.TabIndex = 17;
            // 
            // chkMatchWholeWordOnly
            // 
            this.chkMatchWholeWordOnly.AutoSize = true;
            this.chkMatchWholeWordOnly.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkMatchWholeWordOnly.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkMatchWholeWordOnly.Location = new System.Drawing.Point(0, 0);
            this.chkMatchWholeWordOnly.Margin = new System.Windows.Forms.Padding(0);
            this.chkMatchWholeWordOnly.Name = "chkMatchWholeWordOnly";
            this.chkMatchWholeWordOnly.Size = new System.Drawing.Size(130, 17);
            this.chkMatchWholeWordOnly.TabIndex = 14;
            this.chkMatchWholeWordOnly.Text = "Match whole &word only";
            this.chkMatchWholeWordOnly.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            // 
            // tipMatchWholeWordOnly
            // 
            this.tipMatchWholeWordOnly.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tipMatchWholeWordOnly.BackColor = System.Drawing.Color.Transparent;
            this.tipMatchWholeWordOnly.Dock = System.Windows.Forms.DockStyle.Left;
            this.tipMatchWholeWordOnly.Location = new System.Drawing.Point(140, 0);
            this.tipMatchWholeWordOnly.Margin = new System.Windows.Forms.Padding(0);
            this.tipMatchWholeWordOnly.Name = "tipMatchWholeWordOnly";
            this.tipMatchWholeWordOnly.Size = new System.Drawing.Size(16, 17);
            this.tipMatchWholeWordOnly.TabIndex = 16;
            this.tipMatchWholeWordOnly.TipBodyText = "x";
            this.tipMatchWholeWordOnly.TipFooterImage = null;
            this.tipMatchWholeWordOnly.TipFooterText = "x";
            this.tipMatchWholeWordOnly.TipHeaderText = "x";
            this.tipMatchWholeWordOnly.TipWarnning = false;
            // 
            // tlpSQLCaseSensitive
            // 
            this.tlpSQLCaseSensitive.AutoSize = true;
            this.tlpSQLCaseSensitive.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSQLCaseSensitive.ColumnCount = 3;
            this.tlpMain.SetColumnSpan(this.tlpSQLCaseSensitive, 3);
            this.tlpSQLCaseSensitive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSQLCaseSensitive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpSQLCaseSensitive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSQLCaseSensitive.Controls.Add(this.chkSearchCaseSensitive, 0, 0);
            this.tlpSQLCaseSensitive.Controls.Add(this.tipSearchSqlObjects, 2, 0);
            this.tlpSQLCaseSensitive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSQLCaseSensitive.Location = new System.Drawing.Point(20, 533);
            this.tlpSQLCaseSensitive.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.tlpSQLCaseSensitive.Name = "tlpSQLCaseSensitive";
            this.tlpSQLCaseSensitive.RowCount = 1;
            this.tlpSQLCaseSensitive.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSQLCaseSensitive.Size = new System.Drawing.Size(275, 19);
            this.tlpSQLCaseSensitive.TabIndex = 17;
            // 
            // chkSearchCaseSensitive
            // 
            this.chkSearchCaseSensitive.AutoSize = true;
            this.chkSearchCaseSensitive.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkSearchCaseSensitive.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSearchCaseSensitive.ForeColor = System.Drawing.Color.Black;
            this.chkSearchCaseSensitive.Location = new System.Drawing.Point(0, 0);
            this.chkSearchCaseSensitive.Margin = new System.Windows.Forms.Padding(0);
            this.chkSearchCaseSensitive.Name = "chkSearchCaseSensitive";
            this.chkSearchCaseSensitive.Size = new System.Drawing.Size(78, 19);
            this.chkSearchCaseSensitive.TabIndex = 13;
            this.chkSearchCaseSensitive.Text = "Match case";
            this.chkSearchCaseSensitive.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            // 
            // tipSearchSqlObjects
            // 
            this.tipSearchSqlObjects.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tipSearchSqlObjects.BackColor = System.Drawing.Color.Transparent;
            this.tipSearchSqlObjects.Dock = System.Windows.Forms.DockStyle.Left;
            this.tipSearchSqlObjects.Location = new System.Drawing.Point(88, 0);
            this.tipSearchSqlObjects.Margin = new System.Windows.Forms.Padding(0);
            this.tipSearchSqlObjects.Name = "tipSearchSqlObjects";
            this.tipSearchSqlObjects.Size = new System.Drawing.Size(16, 19);
            this.tipSearchSqlObjects.TabIndex = 15;
            this.tipSearchSqlObjects.TipBodyText = "x";
            this.tipSearchSqlObjects.TipFooterImage = null;
            this.tipSearchSqlObjects.TipFooterText = "x";
            this.tipSearchSqlObjects.TipHeaderText = "x";
            this.tipSearchSqlObjects.TipWarnning = false;
            // 
            // gexComments
            // 
            this.gexComments.ColumnAutoResize = true;
            this.tlpMain.SetColumnSpan(this.gexComments, 2);
            gexComments_DesignTimeLayout_Reference_0.Instance = resources.GetObject("gexComments_DesignTimeLayout_Reference_0.Instance");
            gexComments_DesignTimeLayout_Reference_1.Instance = resources.GetObject("gexComments_DesignTimeLayout_Reference_1.Instance");
            gexComments_DesignTimeLayout.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            gexComments_DesignTimeLayout_Reference_0,
            gexComments_DesignTimeLayout_Reference_1});
            gexComments_DesignTimeLayout.LayoutString = resources.GetString("gexComments_DesignTimeLayout.LayoutString");
            this.gexComments.DesignTimeLayout = gexComments_DesignTimeLayout;
            this.gexComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gexComments.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.gexComments.GroupByBoxVisible = false;
            this.gexComments.Location = new System.Drawing.Point(325, 307);
            this.gexComments.Margin = new System.Windows.Forms.Padding(0);
            this.gexComments.Name = "gexComments";
            this.tlpMain.SetRowSpan(this.gexComments, 4);
            this.gexComments.Size = new System.Drawing.Size(184, 216);
            this.gexComments.TabIndex = 9;
            this.gexComments.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.gexComments.ColumnButtonClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexComments_ColumnButtonClick);
            this.gexComments.ColumnHeaderClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexComments_ColumnHeaderClick);
            this.gexComments.DoubleClick += new System.EventHandler(this.gexComments_DoubleClick);
            // 
            // gexFilePatterns
            // 
            this.gexFilePatterns.ColumnAutoResize = true;
            this.tlpMain.SetColumnSpan(this.gexFilePatterns, 2);
            gexFilePatterns_DesignTimeLayout_Reference_0.Instance = resources.GetObject("gexFilePatterns_DesignTimeLayout_Reference_0.Instance");
            gexFilePatterns_DesignTimeLayout_Reference_1.Instance = resources.GetObject("gexFilePatterns_DesignTimeLayout_Reference_1.Instance");
            gexFilePatterns_DesignTimeLayout.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            gexFilePatterns_DesignTimeLayout_Reference_0,
            gexFilePatterns_DesignTimeLayout_Reference_1});
            gexFilePatterns_DesignTimeLayout.LayoutString = resources.GetString("gexFilePatterns_DesignTimeLayout.LayoutString");
            this.gexFilePatterns.DesignTimeLayout = gexFilePatterns_DesignTimeLayout;
            this.gexFilePatterns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexFilePatterns.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gexFilePatterns.GroupByBoxVisible = false;
            this.gexFilePatterns.Location = new System.Drawing.Point(20, 307);
            this.gexFilePatterns.Margin = new System.Windows.Forms.Padding(0);
            this.gexFilePatterns.Name = "gexFilePatterns";
            this.tlpMain.SetRowSpan(this.gexFilePatterns, 4);
            this.gexFilePatterns.Size = new System.Drawing.Size(184, 216);
            this.gexFilePatterns.TabIndex = 5;
            this.gexFilePatterns.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gexFilePatterns.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.gexFilePatterns.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexFilePatterns_CellValueChanged);
            this.gexFilePatterns.ColumnButtonClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexFilePatterns_ColumnButtonClick);
            this.gexFilePatterns.ColumnHeaderClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexFilePatterns_ColumnHeaderClick);
            this.gexFilePatterns.DoubleClick += new System.EventHandler(this.gexFilePatterns_DoubleClick);
            // 
            // gexFolders
            // 
            this.gexFolders.ColumnAutoResize = true;
            this.tlpMain.SetColumnSpan(this.gexFolders, 7);
            this.gexFolders.Cursor = System.Windows.Forms.Cursors.Default;
            gexFolders_DesignTimeLayout_Reference_0.Instance = resources.GetObject("gexFolders_DesignTimeLayout_Reference_0.Instance");
            gexFolders_DesignTimeLayout_Reference_1.Instance = resources.GetObject("gexFolders_DesignTimeLayout_Reference_1.Instance");
            gexFolders_DesignTimeLayout.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            gexFolders_DesignTimeLayout_Reference_0,
            gexFolders_DesignTimeLayout_Reference_1});
            gexFolders_DesignTimeLayout.LayoutString = resources.GetString("gexFolders_DesignTimeLayout.LayoutString");
            this.gexFolders.DesignTimeLayout = gexFolders_DesignTimeLayout;
            this.gexFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexFolders.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gexFolders.GroupByBoxVisible = false;
            this.gexFolders.Location = new System.Drawing.Point(20, 42);
            this.gexFolders.Margin = new System.Windows.Forms.Padding(0);
            this.gexFolders.Name = "gexFolders";
            this.tlpMain.SetRowSpan(this.gexFolders, 5);
            this.gexFolders.Size = new System.Drawing.Size(489, 193);
            this.gexFolders.TabIndex = 0;
            this.gexFolders.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.gexFolders.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexFolders_CellValueChanged);
            this.gexFolders.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexFolders_FormattingRow);
            this.gexFolders.ColumnButtonClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexFolders_ColumnButtonClick);
            this.gexFolders.ColumnHeaderClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gexFolders_ColumnHeaderClick);
            this.gexFolders.Click += new System.EventHandler(this.gexFolders_Click);
            this.gexFolders.MouseEnter += new System.EventHandler(this.gexFolders_MouseEnter);
            this.gexFolders.MouseLeave += new System.EventHandler(this.gexFolders_MouseLeave);
            this.gexFolders.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gexFolders_MouseMove);
            // 
            // tlpLookIn
            // 
            this.tlpLookIn.AutoSize = true;
            this.tlpLookIn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpLookIn.ColumnCount = 3;
            this.tlpMain.SetColumnSpan(this.tlpLookIn, 4);
            this.tlpLookIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLookIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpLookIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLookIn.Controls.Add(this.lblLookupinfolders, 0, 0);
            this.tlpLookIn.Controls.Add(this.tipLookupIn, 2, 0);
            this.tlpLookIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLookIn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlpLookIn.Location = new System.Drawing.Point(0, 0);
            this.tlpLookIn.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLookIn.Name = "tlpLookIn";
            this.tlpLookIn.RowCount = 2;
            this.tlpLookIn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLookIn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLookIn.Size = new System.Drawing.Size(295, 42);
            this.tlpLookIn.TabIndex = 1;
            // 
            // lblLookupinfolders
            // 
            this.lblLookupinfolders.AutoSize = true;
            this.lblLookupinfolders.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLookupinfolders.Location = new System.Drawing.Point(0, 0);
            this.lblLookupinfolders.Margin = new System.Windows.Forms.Padding(0);
            this.lblLookupinfolders.Name = "lblLookupinfolders";
            this.lblLookupinfolders.Size = new System.Drawing.Size(82, 21);
            this.lblLookupinfolders.TabIndex = 1;
            this.lblLookupinfolders.Text = "Lookup in:";
            // 
            // tipLookupIn
            // 
            this.tipLookupIn.BackColor = System.Drawing.Color.Transparent;
            this.tipLookupIn.Location = new System.Drawing.Point(92, 6);
            this.tipLookupIn.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.tipLookupIn.Name = "tipLookupIn";
            this.tipLookupIn.Size = new System.Drawing.Size(16, 16);
            this.tipLookupIn.TabIndex = 19;
            this.tipLookupIn.TipBodyText = "x";
            this.tipLookupIn.TipFooterImage = null;
            this.tipLookupIn.TipFooterText = "x";
            this.tipLookupIn.TipHeaderText = "x";
            this.tipLookupIn.TipWarnning = false;
            // 
            // lytPattern
            // 
            this.lytPattern.AutoSize = true;
            this.lytPattern.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lytPattern.ColumnCount = 3;
            this.tlpMain.SetColumnSpan(this.lytPattern, 3);
            this.lytPattern.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.lytPattern.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.lytPattern.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.lytPattern.Controls.Add(this.lblPatterns, 0, 0);
            this.lytPattern.Controls.Add(this.tipFileNamePatterns, 2, 0);
            this.lytPattern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lytPattern.Location = new System.Drawing.Point(0, 265);
            this.lytPattern.Margin = new System.Windows.Forms.Padding(0);
            this.lytPattern.Name = "lytPattern";
            this.lytPattern.RowCount = 2;
            this.lytPattern.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lytPattern.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lytPattern.Size = new System.Drawing.Size(204, 42);
            this.lytPattern.TabIndex = 22;
            // 
            // lblPatterns
            // 
            this.lblPatterns.AutoSize = true;
            this.lblPatterns.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPatterns.Location = new System.Drawing.Point(0, 0);
            this.lblPatterns.Margin = new System.Windows.Forms.Padding(0);
            this.lblPatterns.Name = "lblPatterns";
            this.lblPatterns.Size = new System.Drawing.Size(141, 21);
            this.lblPatterns.TabIndex = 12;
            this.lblPatterns.Text = "File name patterns:";
            // 
            // tipFileNamePatterns
            // 
            this.tipFileNamePatterns.BackColor = System.Drawing.Color.Transparent;
            this.tipFileNamePatterns.Location = new System.Drawing.Point(151, 6);
            this.tipFileNamePatterns.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.tipFileNamePatterns.Name = "tipFileNamePatterns";
            this.tipFileNamePatterns.Size = new System.Drawing.Size(16, 16);
            this.tipFileNamePatterns.TabIndex = 20;
            this.tipFileNamePatterns.TipBodyText = "x";
            this.tipFileNamePatterns.TipFooterImage = null;
            this.tipFileNamePatterns.TipFooterText = "x";
            this.tipFileNamePatterns.TipHeaderText = "x";
            this.tipFileNamePatterns.TipWarnning = false;
            // 
            // lytComments
            // 
            this.lytComments.AutoSize = true;
            this.lytComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lytComments.ColumnCount = 3;
            this.tlpMain.SetColumnSpan(this.lytComments, 3);
            this.lytComments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.lytComments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.lytComments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.lytComments.Controls.Add(this.lblCommentsToIgnore, 0, 0);
            this.lytComments.Controls.Add(this.tipCommentsToIgnore, 2, 0);
            this.lytComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lytComments.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lytComments.Location = new System.Drawing.Point(305, 265);
            this.lytComments.Margin = new System.Windows.Forms.Padding(0);
            this.lytComments.Name = "lytComments";
            this.lytComments.RowCount = 2;
            this.lytComments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lytComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lytComments.Size = new System.Drawing.Size(204, 42);
            this.lytComments.TabIndex = 23;
            // 
            // lblCommentsToIgnore
            // 
            this.lblCommentsToIgnore.AutoSize = true;
            this.lblCommentsToIgnore.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommentsToIgnore.Location = new System.Drawing.Point(0, 0);
            this.lblCommentsToIgnore.Margin = new System.Windows.Forms.Padding(0);
            this.lblCommentsToIgnore.Name = "lblCommentsToIgnore";
            this.lblCommentsToIgnore.Size = new System.Drawing.Size(156, 21);
            this.lblCommentsToIgnore.TabIndex = 13;
            this.lblCommentsToIgnore.Text = "Comments to ignore:";
            // 
            // tipCommentsToIgnore
            // 
            this.tipCommentsToIgnore.BackColor = System.Drawing.Color.Transparent;
            this.tipCommentsToIgnore.Location = new System.Drawing.Point(166, 6);
            this.tipCommentsToIgnore.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.tipCommentsToIgnore.Name = "tipCommentsToIgnore";
            this.tipCommentsToIgnore.Size = new System.Drawing.Size(16, 16);
            this.tipCommentsToIgnore.TabIndex = 0;
            this.tipCommentsToIgnore.TipBodyText = "x";
            this.tipCommentsToIgnore.TipFooterImage = null;
            this.tipCommentsToIgnore.TipFooterText = "x";
            this.tipCommentsToIgnore.TipHeaderText = "x";
            this.tipCommentsToIgnore.TipWarnning = false;
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnAddFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddFolder.Location = new System.Drawing.Point(515, 42);
            this.btnAddFolder.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.ShowImage = true;
            this.btnAddFolder.Size = new System.Drawing.Size(119, 36);
            this.btnAddFolder.TabIndex = 1;
            this.btnAddFolder.Tag = "AddFolder";
            this.btnAddFolder.Text = "Add folder";
            this.btnAddFolder.TitleImage = ((System.Drawing.Image)(resources.GetObject("btnAddFolder.TitleImage")));
            this.btnAddFolder.ToolTip = null;
            this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
            // 
            // btnAddProject
            // 
            this.btnAddProject.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddProject.BackColor = System.Drawing.Color.Transparent;
            this.btnAddProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddProject.Location = new System.Drawing.Point(515, 81);
            this.btnAddProject.Margin = new System.Windows.Forms.Padding(6, 3, 0, 0);
            this.btnAddProject.Name = "btnAddProject";
            this.btnAddProject.ShowImage = true;
            this.btnAddProject.Size = new System.Drawing.Size(119, 36);
            this.btnAddProject.TabIndex = 24;
            this.btnAddProject.Tag = "AddProject";
            this.btnAddProject.Text = "Add";
            this.btnAddProject.TitleImage = ((System.Drawing.Image)(resources.GetObject("btnAddProject.TitleImage")));
            this.btnAddProject.ToolTip = null;
            this.btnAddProject.Click += new System.EventHandler(this.btnAddProject_Click);
            // 
            // btnAddComments
            // 
            this.btnAddComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddComments.BackColor = System.Drawing.Color.Transparent;
            this.btnAddComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddComments.Location = new System.Drawing.Point(515, 307);
            this.btnAddComments.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnAddComments.Name = "btnAddComments";
            this.btnAddComments.ShowImage = true;
            this.btnAddComments.Size = new System.Drawing.Size(119, 36);
            this.btnAddComments.TabIndex = 25;
            this.btnAddComments.Tag = "AddComments";
            this.btnAddComments.Text = "Add";
            this.btnAddComments.TitleImage = ((System.Drawing.Image)(resources.GetObject("btnAddComments.TitleImage")));
            this.btnAddComments.ToolTip = null;
            this.btnAddComments.Click += new System.EventHandler(this.btnAddComments_Click);
            // 
            // btnAddPattern
            // 
            this.btnAddPattern.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddPattern.BackColor = System.Drawing.Color.Transparent;
            this.btnAddPattern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddPattern.Location = new System.Drawing.Point(210, 307);
            this.btnAddPattern.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnAddPattern.Name = "btnAddPattern";
            this.btnAddPattern.ShowImage = true;
            this.btnAddPattern.Size = new System.Drawing.Size(85, 36);
            this.btnAddPattern.TabIndex = 26;
            this.btnAddPattern.Tag = "AddPattern";
            this.btnAddPattern.Text = "Add";
            this.btnAddPattern.TitleImage = ((System.Drawing.Image)(resources.GetObject("btnAddPattern.TitleImage")));
            this.btnAddPattern.ToolTip = null;
            this.btnAddPattern.Click += new System.EventHandler(this.btnAddPattern_Click);
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(SelsaRen.Clean.Classes.ViewModel.WizardFilesViewModel);
            // 
            // AxProjectFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AxProjectFiles";
            this.Padding = new System.Windows.Forms.Padding(5, 17, 0, 0);
            this.ShowDefaults = true;
            this.Size = new System.Drawing.Size(692, 640);
            this.Resize += new System.EventHandler(this.AxProjectFiles_Resize);
            this.Controls.SetChildIndex(this.tlpMain, 0);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpMatchWords.ResumeLayout(false);
            this.tlpSQLCaseSensitive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gexComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gexFilePatterns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gexFolders)).EndInit();
            this.tlpLookIn.ResumeLayout(false);
            this.tlpLookIn.PerformLayout();
            this.lytPattern.ResumeLayout(false);
            this.lytPattern.PerformLayout();
            this.lytComments.ResumeLayout(false);
            this.lytComments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
