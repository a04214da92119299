/*
 * Dialog that holds the AxDropOutput page and two buttons. Run first lets the page check and save
 * its options. It then gathers every project object whose IsFiltered is false and has DatabaseInfo
 * build the drop script. The script is written to the chosen file when a name is given. After that
 * exactly one action follows, tried in this order: open the script in an editor, run it after a
 * confirmation, or report the saved file. NeedRefresh tells the caller, after the dialog closes,
 * whether any batch was sent to the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Controls.DropGenerationWizard;
using SelsaRen.Common.Metro;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// Writes the drop script of the checked objects that the main grid shows (IsFiltered false):
    /// saves it, opens it in the chosen editor, or runs it against the database.
    /// </summary>
    public class DropGenerationWizard : MetroForm
    {
        /// <summary>
        /// Matches lines made only of GO with optional whitespace, in any case; Multiline lets ^
        /// and $ match at each line, so Split drops the GO lines and keeps the text between them.
        /// Example: "X\r\nGO\r\nY" yields one batch holding X and one holding Y.
        /// </summary>
        private static readonly Regex s_batchSeparator = new Regex(@"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);

        private readonly CleanProject m_project;
        private readonly AxDropOutput usrOutput = new AxDropOutput();
        private readonly Button btnRun = new Button();

        public DropGenerationWizard(CleanProject project)
        {
            m_project = project;
            Text = "Drop script";
            // The page keeps its designed size: docked, Mono's table layout widens its columns past the form.
            ClientSize = new Size(usrOutput.Width, usrOutput.Height + usrBottomBar.Height);

            // The page raises ChangeButtonText when its output choice changes, so the run button's
            // label follows it.
            usrOutput.ChangeButtonText += UpdateButtonText;
            Controls.Add(usrOutput);
            usrOutput.BringToFront();

            Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            btnRun.Click += btnRun_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            buttons.Controls.Add(btnClose);
            buttons.Controls.Add(btnRun);
            usrBottomBar.Controls.Add(buttons);
            // Escape closes the dialog with DialogResult.Cancel.
            CancelButton = btnClose;
            UpdateButtonText();
        }

        /// <summary>
        /// True once a drop script was run against the database, so the analysis is out of date.
        /// </summary>
        public bool NeedRefresh { get; private set; }

        private void UpdateButtonText()
        {
            // The label depends only on whether the page is set to run the script.
            btnRun.Text = usrOutput.ExecuteScript() ? "Execute" : "Create";
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // If the page rejects its options, nothing is built or written.
            if (!usrOutput.CheckOptions())
                return;
            usrOutput.SaveOptions();

            List<SqlObject> objects = new List<SqlObject>();
            foreach (SqlObject sqlObject in m_project.ObjectCollectionsAllItems)
            {
                if (!sqlObject.IsFiltered)
                    objects.Add(sqlObject);
            }
            string fileName = usrOutput.ScriptFileName;
            string script = m_project.DatabaseInfo.GetDropStatement(objects, fileName, usrOutput.DoBackup(), usrOutput.BackupFolder);
            // An empty file name skips saving; the script is still used for the editor or for
            // running it.
            if (fileName.Length > 0)
                StrUtils.WriteFileUnicodeString(fileName, script);

            if (usrOutput.OpenInEditor())
            {
                IEditorOptions editor = m_project.DropWizEditorOptions;
                // The editor receives the script through the fixed CleanOptions.ScriptPath file
                // and ScriptText, whatever file name was chosen.
                StrUtils.WriteFileUnicodeString(CleanOptions.ScriptPath, script);
                OpenEditor.ScriptText = script;
                OpenEditor.OpenApexEditor(m_project.DatabaseInfo, CleanOptions.ScriptPath, false, "Drop script", editor.CurrentEditorType,
                    false, true, new Point[0], true);
            }
            else if (usrOutput.ExecuteScript())
            {
                string question = string.Format(CultureInfo.CurrentCulture,
                    "The drop script will run against the database [{0}] on {1}. Continue?",
                    m_project.DatabaseInfo.DatabaseName, m_project.DatabaseInfo.ServerName);
                // Answering No returns before DialogResult is set, so the wizard stays open.
                if (MetroMessage.Question(question, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                // After a failed run the wizard stays open; NeedRefresh is already true.
                if (!RunScript(script))
                    return;
                MetroMessage.Info("The drop script has run.");
            }
            else
            {
                MetroMessage.Info(string.Format(CultureInfo.CurrentCulture, "The drop script was saved to {0}.", fileName));
            }
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs the script batch by batch (batches end at GO lines); false after an error.
        /// </summary>
        private bool RunScript(string script)
        {
            string[] batches = s_batchSeparator.Split(script);
            // From the first batch on, the database may have changed.
            NeedRefresh = true;
            usrOutput.SetProgress(0);
            usrOutput.ShowProgress(true);
            try
            {
                // Every batch uses this one connection; the using block closes it even when a
                // batch throws. Batches that ran before an error stay applied, because no
                // transaction is used.
                using (SqlConnection connection = new SqlConnection(m_project.DatabaseInfo.ConnectionString))
                {
                    connection.Open();
                    for (int i = 0; i < batches.Length; i++)
                    {
                        // Blank pieces, such as the text between two adjacent GO lines, are not
                        // sent but still count toward the progress.
                        if (batches[i].Trim().Length > 0)
                        {
                            using (SqlCommand command = new SqlCommand(batches[i], connection))
                            {
                                // A CommandTimeout of 0 means no time limit, so long drops are not
                                // cut off.
                                command.CommandTimeout = 0;
                                command.ExecuteNonQuery();
                            }
                        }
                        // Example: with 4 batches the bar shows 25, 50, 75 and then 100.
                        usrOutput.SetProgress((i + 1) * 100 / batches.Length);
                    }
                }
                return true;
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; any other exception still passes through the
                // finally block and then propagates.
                MetroMessage.Exception(ex);
                return false;
            }
            finally
            {
                // Hides the bar whether the run succeeded, hit a SQL error or threw anything else.
                usrOutput.ShowProgress(false);
            }
        }
    }
}
