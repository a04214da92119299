using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Classes.ViewModel;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Metro;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// Builds the console command line that repeats the project's analysis with a chosen output
    /// and saves it as a .bat file.
    /// </summary>
    public class SaveAsBatchForm : MetroForm
    {
        private static readonly string[] s_outputNames = { "Drop script", "HTML report", "XML report", "Dependency image" };

        private readonly SaveAsBatchViewModel m_model;
        private readonly ComboBox cmbOutputType = new ComboBox();
        private readonly ComboBox cmbImageFormat = new ComboBox();
        private readonly TextBox txtFolder = new TextBox();
        private readonly TextBox txtFileName = new TextBox();
        private readonly CheckBox cbVerbose = new CheckBox();
        private readonly CheckBox cbOverwrite = new CheckBox();
        private readonly TextBox txtBatch = new TextBox();
        private bool m_updating;

        public SaveAsBatchForm(CleanProject project)
        {
            m_model = new SaveAsBatchViewModel(project);
            Text = CliStrings.SaveAsBatchFormHeader;
            ClientSize = new Size(620, 400);
            Resizable = true;

            TableLayoutPanel grid = new TableLayoutPanel();
            grid.Dock = DockStyle.Fill;
            grid.Padding = new Padding(10);
            grid.ColumnCount = 3;
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            cmbOutputType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOutputType.Items.AddRange(s_outputNames);
            cmbImageFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbImageFormat.Items.AddRange(m_model.ImageFormats.ToArray());
            Button btnBrowse = new Button { Text = "...", Width = 30 };
            cbVerbose.Text = "Verbose output";
            cbOverwrite.Text = "Overwrite existing files";
            cbVerbose.AutoSize = true;
            cbOverwrite.AutoSize = true;
            txtBatch.Multiline = true;
            txtBatch.ReadOnly = true;
            txtBatch.ScrollBars = ScrollBars.Vertical;
            txtFolder.Dock = DockStyle.Fill;
            txtFileName.Dock = DockStyle.Fill;
            txtBatch.Dock = DockStyle.Fill;
            AddRow(grid, "Output:", cmbOutputType, null);
            AddRow(grid, "Image format:", cmbImageFormat, null);
            AddRow(grid, "Output folder:", txtFolder, btnBrowse);
            AddRow(grid, "File name:", txtFileName, null);
            grid.Controls.Add(cbVerbose, 1, grid.RowCount++);
            grid.Controls.Add(cbOverwrite, 1, grid.RowCount++);
            grid.Controls.Add(new Label { Text = "Command:", AutoSize = true }, 0, grid.RowCount);
            grid.Controls.Add(txtBatch, 0, grid.RowCount + 1);
            grid.SetColumnSpan(txtBatch, 3);
            grid.RowCount += 2;
            for (int i = 0; i < grid.RowCount - 1; i++)
                grid.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            grid.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            Controls.Add(grid);
            grid.BringToFront();

            Button btnSave = new Button { Text = "Save..." };
            Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            btnSave.Click += btnSave_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            buttons.Controls.Add(btnClose);
            buttons.Controls.Add(btnSave);
            usrBottomBar.Controls.Add(buttons);
            CancelButton = btnClose;

            UpdateFromModel();
            cmbOutputType.SelectedIndexChanged += delegate { ToModel(() => m_model.OutputType = (BatchOutputType)cmbOutputType.SelectedIndex); };
            cmbImageFormat.SelectedIndexChanged += delegate { ToModel(() => m_model.SelectedImageFormat = (string)cmbImageFormat.SelectedItem); };
            txtFolder.TextChanged += delegate { ToModel(() => m_model.OutputFolder = txtFolder.Text); };
            txtFileName.TextChanged += delegate { ToModel(() => { m_model.CustomFileName = txtFileName.Text; m_model.CustomFileNameSet = true; }); };
            txtFileName.Leave += delegate { ToModel(m_model.ValidateFileName); };
            cbVerbose.CheckedChanged += delegate { ToModel(() => m_model.Verbose = cbVerbose.Checked); };
            cbOverwrite.CheckedChanged += delegate { ToModel(() => m_model.Overwrite = cbOverwrite.Checked); };
            btnBrowse.Click += btnBrowse_Click;
        }

        private static void AddRow(TableLayoutPanel grid, string caption, Control control, Control button)
        {
            grid.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, grid.RowCount);
            grid.Controls.Add(control, 1, grid.RowCount);
            if (button != null)
                grid.Controls.Add(button, 2, grid.RowCount);
            grid.RowCount++;
        }

        // Passes an edit to the model, then shows the model again (a new output type brings its
        // own default file name, and the command changes with every edit).
        private void ToModel(Action change)
        {
            if (m_updating)
                return;
            change();
            UpdateFromModel();
        }

        private void UpdateFromModel()
        {
            m_updating = true;
            cmbOutputType.SelectedIndex = (int)m_model.OutputType;
            cmbImageFormat.SelectedItem = m_model.SelectedImageFormat;
            cmbImageFormat.Enabled = m_model.OutputType == BatchOutputType.DependencyImage;
            if (txtFolder.Text != m_model.OutputFolder)
                txtFolder.Text = m_model.OutputFolder;
            if (txtFileName.Text != m_model.CustomFileName)
                txtFileName.Text = m_model.CustomFileName;
            cbVerbose.Checked = m_model.Verbose;
            cbOverwrite.Checked = m_model.Overwrite;
            txtBatch.Text = m_model.BatchText;
            m_updating = false;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = txtFolder.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtFolder.Text = dialog.SelectedPath;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Batch files (*.bat)|*.bat";
                dialog.DefaultExt = "bat";
                dialog.InitialDirectory = m_model.OutputFolder;
                dialog.FileName = m_model.Project.ProjectName;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    // cmd.exe reads batch files in the ANSI code page, without a byte order mark.
                    File.WriteAllBytes(dialog.FileName, Encoding.Default.GetBytes(m_model.BatchText + Environment.NewLine));
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    MetroMessage.Warning(string.Format(GuiStrings.CantWriteFile, ex.Message), MessageBoxButtons.OK);
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
