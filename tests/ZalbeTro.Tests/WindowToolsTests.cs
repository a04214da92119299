/*
 * Each test builds a MainForm, analyses a project against the fixture's server through the
 * window's private StartAnalysis, and runs one ribbon command or key through Click, which answers
 * the modal dialogs it opens in turn from a timer on the message queue. Answers are Action<Form>
 * values made by Press, SaveAs and Message, or lambdas that set a dialog's private fields through
 * Output and Get. The constructor sets the private s_guiMode flag, runtime mode, empty console
 * parameters, the activation message box and logging before any window exists; Dispose disposes a
 * window if one was made and clears s_guiMode. Tests that change stored options put them back
 * afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using SelsaRen.Clean;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Console;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Classes.ViewModel;
using SelsaRen.Clean.Controls.Project;
using SelsaRen.Clean.Forms;
using SelsaRen.Clean.Gui.Forms;
using SelsaRen.Activation.UI;
using SelsaRen.Common.Logging;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using Xunit;

namespace ZalbeTro.Tests
{
    /// <summary>
    /// The main window's tool jobs (drop wizard, reports, batch file, options, printing, help and
    /// licence, graph): each command is clicked in a MainForm with an analysed project, and the
    /// dialogs it opens are answered as a user would; run under Xvfb.
    /// </summary>
    [Collection("stand-in")]
    public class WindowToolsTests : IDisposable
    {
        readonly StandInFixture f;
        /// <summary>
        /// Not readonly: Window creates it, and tests that never call Window leave it null, hence
        /// the check in Dispose.
        /// </summary>
        MainForm m_window;

        public WindowToolsTests(StandInFixture fixture)
        {
            f = fixture;
            typeof(Startup).GetField("s_guiMode", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            CleanCommon.RuntimeMode = true;
            // An empty array rather than null, set before any window reads it.
            ConsoleHelper.CommandLineParams = new string[0];
            ActivationMetroMessageBox.TurnOn();
            Logger.Level = LoggingLevel.Fourth;
            // The help-and-logs test later looks in Logger.LogFolder for the zipped logs.
            Logger.LogFolder = Utilities.ApexCleanLogFolder;
            Logger.LogFileName = Utilities.ApexCleanLogFile;
        }

        public void Dispose()
        {
            if (m_window != null)
                m_window.Dispose();
            typeof(Startup).GetField("s_guiMode", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        }

        // The window after New or Open and the settings dialog: the project analysed and shown.
        AxProject Window(string database)
        {
            m_window = new MainForm();
            m_window.Show();
            // DoEvents handles the messages queued by Show before analysis starts.
            Application.DoEvents();
            CleanProject project = new CleanProject();
            project.CreateNewProject();
            project.Session.ServerName = "127.0.0.1," + f.Port;
            // The session is filled directly, without the settings dialog; database picks the data
            // set, "Drops" for the drop wizard and "Sales" elsewhere.
            project.Session.DatabaseName = database;
            project.Session.TrustedConnection = false;
            project.Session.Login = "sa";
            project.Session.Password = "Pw1";
            m_window.CurrentProject = project;
            // The ribbon is updated only after analysis, before any command is clicked.
            Assert.True((bool)Call(m_window, "StartAnalysis"));
            Call(m_window, "UpdateFormRibbon");
            return Get<AxProject>(m_window, "m_wizardControl");
        }

        static T Get<T>(object o, string field)
        {
            // GetField does not return private fields declared on a base class, so each type up
            // the chain is asked in turn; MissingFieldException is thrown when none declares the
            // field.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null)
                    return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(field);
        }

        static object Call(object o, string method, params object[] args)
        {
            // Looks up by the object's runtime type and only among non-public instance methods.
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            // Pre-order search: a child cast to T, then the first match inside it; FirstOrDefault
            // yields the earliest control that matches, or null when none does.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c as T }.Concat(new[] { Find(c, match) })).FirstOrDefault(c => c != null && match(c));
        }

        static void Press(Control parent, string text)
        {
            // Mnemonic ampersands are stripped, so "&Save" matches "Save"; with no match,
            // PerformClick throws on null, and inside Click that is caught and recorded.
            Find<Button>(parent, b => b.Text.Replace("&", "") == text).PerformClick();
        }

        // Mono's file dialog: the name typed in, then Save.
        static Action<Form> SaveAs(string file)
        {
            // The editable combo box is the dialog's file name field.
            return d => { Find<ComboBox>(d, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Press(d, "Save"); };
        }

        static Action<Form> Message(Action<string> text, string button)
        {
            // Only labels directly on the dialog are joined, with spaces, before the button is
            // pressed.
            return d => { text(string.Join(" ", d.Controls.OfType<Label>().Select(l => l.Text))); Press(d, button); };
        }

        // Clicks the command as the ribbon does (or presses its key); each modal dialog it opens
        // gets the next answer, run from the message queue so an answer may open a further one;
        // a dialog after the last answer is closed.
        void Click(object command, params Action<Form>[] answers)
        {
            // next counts the answers used; answered keeps the dialog last handled, so a dialog
            // still open on later ticks is not answered twice.
            int next = 0;
            Form answered = null;
            Exception failed = null;
            Stopwatch time = Stopwatch.StartNew();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // Progress windows are never answered; the target is the last visible modal
                    // form in OpenForms.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !(x is ProgressBarForm));
                    // After 60 seconds each tick closes the top dialog, so a dialog left hanging
                    // cannot hold the test.
                    if (time.Elapsed.TotalSeconds > 60 && top != null)
                        top.Close();
                    if (top == null || top == answered)
                        return;
                    answered = top;
                    // A dialog beyond the given answers is closed, and next stops at
                    // answers.Length.
                    Action<Form> answer = next < answers.Length ? answers[next++] : (Action<Form>)(d => d.Close());
                    top.BeginInvoke((Action)delegate
                    {
                        try
                        {
                            answer(top);
                        }
                        catch (Exception e)
                        {
                            // Only the first failure is kept; the dialog is closed so the command
                            // can return, and the Assert below reports it.
                            failed = failed ?? e;
                            top.Close();
                        }
                    });
                };
                timer.Start();
                // A key goes through the window's protected OnKeyDown; a string names a command
                // field of the window; a CommandBase is clicked directly, with rbnMain passed as
                // the ribbon.
                if (command is Keys)
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_window, new object[] { new KeyEventArgs((Keys)command) });
                else
                    typeof(CommandBase).GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(command as CommandBase ?? Get<CommandBase>(m_window, (string)command), new object[] { Get<Ribbon>(m_window, "rbnMain") });
            }
            Assert.Null(failed);
            // Fails if the command opened fewer dialogs than answers were given.
            Assert.Equal(answers.Length, next);
        }

        static void Output(Form wizard, string field, string property, object value)
        {
            // Reaches a private field of the wizard's usrOutput control, then sets a public
            // property on it by reflection.
            object control = Get<object>(Get<Control>(wizard, "usrOutput"), field);
            control.GetType().GetProperty(property).SetValue(control, value);
        }

        [Fact]
        public void DropWizardSavesOpensAndRunsTheScript()
        {
            Window("Drops");
            string file = f.Out("wizard.sql"), question = null, shown = null;
            // F6 opens the drop wizard; output type 0 with "save script" writes wizard.sql into
            // the fixture folder, and an OK message follows.
            Click(Keys.F6, w =>
            {
                Output(w, "cmbOutputType", "SelectedIndex", 0);
                Output(w, "rbSaveScript", "Checked", true);
                Output(w, "txtFolderCreate", "Text", f.Dir);
                Output(w, "txtFilenameCreate", "Text", "wizard.sql");
                Press(w, "Create");
            }, Message(t => { }, "OK"));
            // The file drops the table Old1 and holds nothing for Kept.
            Assert.Contains("DROP TABLE [dbo].[Old1]", File.ReadAllText(file));
            Assert.DoesNotContain("[Kept]", File.ReadAllText(file));

            // With "open script" the next dialog is an editor whose single TextBox holds the
            // script.
            Click("btnCreateDropScript", w => { Output(w, "rbOpenScript", "Checked", true); Press(w, "Create"); },
                editor => { shown = editor.Controls.OfType<TextBox>().Single().Text; editor.Close(); });
            Assert.Contains("DROP VIEW [dbo].[vKept]", shown);

            // Output type 1 with a backup in the default folder executes: a Yes to the question
            // naming [Drops], then OK.
            Click("btnCreateDropScript", w =>
            {
                Output(w, "cmbOutputType", "SelectedIndex", 1);
                Output(w, "cbBackup", "Checked", true);
                Output(w, "rbUseDefaultBackupDir", "Checked", true);
                Press(w, "Execute");
            }, Message(t => question = t, "Yes"), Message(t => { }, "OK"));
            Assert.Contains("[Drops]", question);
            // Exactly one Drops_*.bak file lands in the fixture's backup folder, and afterwards
            // the project lists Kept but no longer Old1.
            Assert.Single(Directory.GetFiles(f.Out("backup"), "Drops_*.bak"));
            string[] left = m_window.CurrentProject.ObjectCollectionsAllItems.Select(o => o.Name).ToArray();
            Assert.Contains("Kept", left);
            Assert.DoesNotContain("Old1", left);
        }

        [Fact]
        public void HtmlAndXmlReportsAreWrittenWhereChosen()
        {
            Window("Sales");
            string html = f.Out("window.html"), xml = f.Out("window.xml"), done = null;
            // Three dialogs in order: report options OK, the file dialog, then a closing message
            // answered No.
            Click("btnHtmlExport", o => Press(o, "OK"), SaveAs(html), Message(t => done = t, "No"));
            Assert.Contains("Unused1", File.ReadAllText(html));
            // The chosen file's folder becomes the last report location.
            Assert.Equal(f.Dir, CleanCommon.RootOptions.LastReportLocation);
            Assert.Contains("report was created", done);

            Click("btnExport", o => Press(o, "OK"), SaveAs(xml), Message(t => { }, "No"));
            Assert.Equal("ZalbeTro", XDocument.Load(xml).Root.Name);
        }

        [Fact]
        public void SaveAsBatchWritesACommandTheConsoleRuns()
        {
            Window("Sales");
            string bat = f.Out("window.bat");
            string folder = Directory.CreateDirectory(f.Out("batch out")).FullName;
            Click("btnSaveAsBatch", b =>
            {
                // The combo box index is set from the enum value, so XmlReport's number must match
                // the item's position.
                Find<ComboBox>(b, c => c.Items.Contains("XML report")).SelectedIndex = (int)BatchOutputType.XmlReport;
                Find<TextBox>(b, t => t.Text == "Report").Text = "batch";
                // The folder box, found by showing the project folder, gets a folder whose name
                // holds a space, which the quoted splitting below keeps whole.
                Find<TextBox>(b, t => t.Text == m_window.CurrentProject.ProjectFolder).Text = folder;
                Press(b, "Save...");
            }, SaveAs(bat));
            string command = File.ReadAllText(bat).Trim();
            Assert.StartsWith("\"", command);
            // Split as a command line is: a quoted part keeps its spaces and loses its quotes.
            string[] args = Regex.Matches(command.Substring(command.IndexOf("\" ") + 2), "(?:[^\\s\"]+|\"[^\"]*\")+")
                .Cast<Match>().Select(m => m.Value.Replace("\"", "")).ToArray();
            // Running those arguments through Main returns 0 and writes batch.xml into the chosen
            // folder.
            Assert.Equal(0, Startup.Main(args));
            Assert.Equal("ZalbeTro", XDocument.Load(Path.Combine(folder, "batch.xml")).Root.Name);
        }

        [Fact]
        public void OptionsAreSavedAndAppliedAndDefaultsStored()
        {
            CleanOptions options = CleanCommon.RootOptions;
            string author = options.AuthorHeader;
            // With blank cells off, a zero reference count shows as "0"; after the options change
            // it shows as an empty cell.
            options.UseBlankCell = false;
            Window("Sales");
            Func<string> unusedRefs = () => Get<AxProject>(m_window, "m_wizardControl").MainGrid.GexMain.GetDataRows()
                .Single(r => (string)r.Cells["Name"].Value == "Unused1").Cells["DB Refs"].Text;
            Assert.Equal("0", unusedRefs());
            try
            {
                // F8 opens the options dialog; OK applies the changes to the grid and writes
                // Options.xml.
                Click(Keys.F8, o => { Find<CheckBox>(o, c => c.Name == "cbShowBlankCell").Checked = true; Find<TextBox>(o, t => t.Name == "txtAuthor").Text = "Window test"; Press(o, "OK"); });
                Assert.Equal("", unusedRefs());
                Assert.Contains("Window test", File.ReadAllText(Path.Combine(Utilities.ApexCleanDataFolder, "Options.xml")));
            }
            finally
            {
                // The finally block stores the options again, so the file does not keep the test's
                // values.
                options.UseBlankCell = false;
                options.AuthorHeader = author;
                CleanCommon.SaveOptions();
            }

            CleanProject mine = new CleanProject();
            // SetMyDefaults reloads the stored project defaults, so the toggle is seen only after
            // the defaults dialog is confirmed.
            mine.SetMyDefaults(LoadingPart.Options);
            bool comments = mine.UseComments;
            Click("btnProjectDefaults", d => { CheckBox c = Find<CheckBox>(d, x => x.Text == "Comments"); c.Checked = !c.Checked; Press(d, "OK"); });
            mine.SetMyDefaults(LoadingPart.Options);
            Assert.Equal(!comments, mine.UseComments);
            // A second toggle puts the stored Comments default back.
            Click("btnProjectDefaults", d => { CheckBox c = Find<CheckBox>(d, x => x.Text == "Comments"); c.Checked = !c.Checked; Press(d, "OK"); });
        }

        [Fact]
        public void PrintPreviewShowsTheMainGrid()
        {
            AxProject view = Window("Sales");
            object shown = null;
            // With printers, the preview dialog's document prints the main grid; without them a
            // message is shown and its text kept.
            Action<Form> answer = Printers.IsPrintersInstalled()
                ? (Action<Form>)(p => { shown = ((GridEXPrintDocument)((PrintPreviewDialog)p).Document).GridEX; p.Close(); })
                : Message(t => shown = t, "OK");
            Click("btnPrintPreview", answer);
            Assert.NotNull(shown);
            if (Printers.IsPrintersInstalled())
                Assert.Same(view.MainGrid.GexMain, shown);
        }

        [Fact]
        public void HelpAboutActivationUpdatesAndLogs()
        {
            Window("Sales");
            // The viewer script appends its first argument to viewed.txt; the test expects the
            // help command to run the program named by MONO_HELP_VIEWER with the link.
            string viewer = f.Write("viewer.sh", "#!/bin/sh\necho \"$1\" >> \"" + f.Out("viewed.txt") + "\"\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            Click("btnHelp");
            // The viewer runs as a separate process, so the file is polled up to 50 times 100 ms,
            // about 5 seconds.
            for (int i = 0; i < 50 && !File.Exists(f.Out("viewed.txt")); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Contains(HelpLinks.KnowledgebaseLink, File.ReadAllText(f.Out("viewed.txt")));

            string about = null, refused = null, updates = null, logs = null;
            Click("btnAbout", a => { about = a.Controls.OfType<Label>().First().Text; Press(a, "OK"); });
            Assert.Contains("Not activated", about);
            // A typed key is refused with a message, then the activation dialog is closed, and
            // IsActivated stays false.
            Click("btnActivate", a => { a.Controls.OfType<TextBox>().Single().Text = "AAAA-BBBB"; Press(a, "Activate"); }, Message(t => refused = t, "OK"), a => Press(a, "Close"));
            Assert.NotNull(refused);
            Assert.False((bool)typeof(Startup).GetProperty("IsActivated", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
            Click("btnGetUpdates", Message(t => updates = t, "OK"));
            Assert.NotNull(updates);
            Click("btnSendServerSideLogs", Message(t => logs = t, "OK"));
            // The logs message names the log folder, where a "* Logs.zip" file must exist.
            Assert.Contains(Logger.LogFolder, logs);
            Assert.NotEmpty(Directory.GetFiles(Logger.LogFolder, "* Logs.zip"));
        }

        [Fact]
        public void ReferenceGraphShowsTheProjectCounts()
        {
            Window("Sales");
            RibbonGroup results = Get<RibbonGroup>(m_window, "rbnGroupResults");
            string tables = null;
            // The graph command is taken from the results group by its Key rather than from a
            // field of the window.
            Click(results.Commands.Single(c => c.Key == "btnGraph"), g => { tables = Get<Label>(g, "LTables").Text; g.Close(); });
            // "6/6" is what the LTables label shows for the Sales project.
            Assert.Equal("6/6", tables);
        }

        [Fact]
        public void OptionsDialogCancelPutsTheValuesBack()
        {
            CleanOptions options = CleanCommon.RootOptions;
            string author = options.AuthorHeader;
            using (OptionsForm form = new OptionsForm())
            {
                form.Show();
                // The dialog writes to RootOptions as the text changes; closing without OK
                // restores the earlier value.
                Find<TextBox>(form, t => t.Name == "txtAuthor").Text = "Not kept";
                Assert.Equal("Not kept", options.AuthorHeader);
                form.Close();
            }
            Assert.Equal(author, options.AuthorHeader);
        }

        [Fact]
        public void BatchCommandUsesOnlyConsoleSwitches()
        {
            CleanProject project = new CleanProject();
            project.DatabaseInfo.ServerName = "s";
            project.DatabaseInfo.DatabaseName = "d";
            project.DatabaseInfo.TrustedConnection = false;
            project.DatabaseInfo.Login = "sa";
            project.ExternalDatabases.Add("Reports");
            project.DirectoryOptions.Add(new SingleDirectory(f.Out("scripts"), true));
            string[] known = new CleanCliSwitchCollection().Select(s => s.FullName).ToArray();
            // BatchText is split on spaces; each "/" part loses its slash and any ":value", so
            // "/user:sa" gives "user".
            string[] used = new SaveAsBatchViewModel(project).BatchText.Split(' ').Where(a => a.StartsWith("/")).Select(a => a.Substring(1).Split(':')[0]).ToArray();
            Assert.Contains("user", used);
            // Every switch in the batch command must be a FullName the console switch collection
            // knows.
            Assert.Empty(used.Except(known));
        }
    }
}
