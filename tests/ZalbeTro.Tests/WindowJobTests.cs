/*
 * Drives one real MainForm per test through the settings dialog, the window's private
 * StartAnalysis and refresh handler, then reads the AxProject results view it holds for counts,
 * checks, panels and dirty state. The constructor sets Startup's private static s_guiMode and
 * CleanCommon.RuntimeMode before the window is built and shown, and Dispose clears s_guiMode after
 * disposing it, so the flag holds only while a test window exists. Private members are reached by
 * reflection: Call for methods, View for the m_wizardControl field. Analysing tests run Settings
 * before Analyse, so the session is filled from the dialog first.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using SelsaRen.Clean;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Controls.Project;
using SelsaRen.Clean.Forms;
using SelsaRen.Clean.Gui.Forms;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;
using Xunit;

namespace ZalbeTro.Tests
{
    /// <summary>
    /// One test per main-window job (settings dialog, results, panels, refresh and edit, save and
    /// open), each through the settings dialog and a MainForm's own analysis and refresh; run under Xvfb.
    /// </summary>
    [Collection("stand-in")]
    public class WindowJobTests : IDisposable
    {
        readonly StandInFixture f;
        readonly MainForm m_window;

        public WindowJobTests(StandInFixture fixture)
        {
            f = fixture;
            // s_guiMode is private and static, so it is set by reflection on a null target, before
            // the MainForm is constructed.
            typeof(Startup).GetField("s_guiMode", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            CleanCommon.RuntimeMode = true;
            m_window = new MainForm();
            m_window.Show();
        }

        public void Dispose()
        {
            // The window goes first, then the flag is cleared, so nothing of the window runs with
            // s_guiMode false.
            m_window.Dispose();
            typeof(Startup).GetField("s_guiMode", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        }

        // The settings dialog as New, Open and Edit show it: login filled in, then OK.
        DialogResult Settings(CleanProject project, bool editMode)
        {
            // The dialog is shown non-modally and OK is clicked in code, so no modal loop blocks
            // the test; DialogResult is read before the using block disposes the form.
            using (ProjectSettingsForm form = new ProjectSettingsForm(project))
            {
                // All searches the whole nested control tree; Single throws if the dialog holds no
                // login control or more than one.
                AxConnectToDB login = All<AxConnectToDB>(form).Single();
                login.ServerName = "127.0.0.1," + f.Port;
                login.TrustedConnection = false;
                login.Login = "sa";
                login.Password = "Pw1";
                // Only an empty name is filled: an opened project keeps the database from its
                // file, and a new one gets "Sales".
                if (login.DatabaseName.Length == 0)
                    login.DatabaseName = "Sales";
                // Set before Show, so the form is in edit or new mode from its first display.
                form.IsEditMode = editMode;
                form.Show();
                // Single throws unless exactly one button in the tree reads "OK".
                All<Button>(form).Single(b => b.Text == "OK").PerformClick();
                return form.DialogResult;
            }
        }

        // The main window's own StartAnalysis on the project: the results view it builds.
        AxProject Analyse(CleanProject project)
        {
            // StartAnalysis returns a bool, and the assert fails when it reports false; View is
            // read after the call rather than cached, because later tests read it again after each
            // refresh.
            m_window.CurrentProject = project;
            Assert.True((bool)Call("StartAnalysis"));
            return View();
        }

        object Call(string method, params object[] args)
        {
            // Only non-public instance methods are looked up by name; an overloaded name would
            // make GetMethod throw an ambiguous match.
            return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_window, args);
        }

        AxProject View()
        {
            return (AxProject)typeof(MainForm).GetField("m_wizardControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_window);
        }

        static T[] All<T>(Control parent)
        {
            // Pre-order walk: each child, then its descendants (recursing as Control), filtered by
            // T at the end; for a form holding a panel with one button, the list is [panel,
            // button] and All<Button> gives [button].
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All<Control>(c))).OfType<T>().Distinct().ToArray();
        }

        static GridEXRow Row(AxProject view, string name)
        {
            // GetDataRows skips group rows; Single throws on a missing or repeated name, which
            // also checks that each object shows once.
            return view.MainGrid.GexMain.GetDataRows().Single(r => (string)r.Cells["Name"].Value == name);
        }

        static string[] Names(AxProject view)
        {
            // Sorted, so comparisons do not depend on grid order or grouping.
            return view.MainGrid.GexMain.GetDataRows().Select(r => (string)r.Cells["Name"].Value).OrderBy(n => n).ToArray();
        }

        AxProject NewAnalysedProject()
        {
            CleanProject project = new CleanProject();
            project.CreateNewProject();
            // The server is put into the session before the dialog; Settings then fills the login
            // and, the name being empty, "Sales".
            project.Session.ServerName = "127.0.0.1," + f.Port;
            Assert.Equal(DialogResult.OK, Settings(project, false));
            return Analyse(project);
        }

        [Fact]
        public void NewProjectFromSettingsDialogIsAnalysed()
        {
            AxProject view = NewAnalysedProject();
            Assert.Equal("Sales", view.Model.Project.Session.DatabaseName);
            // A "Type: Table" group caption shows that rows are grouped by object type after
            // analysis.
            Assert.Contains("Type: Table", view.MainGrid.GexMain.GetRows().Select(r => r.GroupCaption));
            Assert.Equal(true, Row(view, "Unused1").Cells["Checked"].Value);
            Assert.Equal(false, Row(view, "Orders").Cells["Checked"].Value);
            // 14 objects and 9 checked are the numbers the fixture's Sales database gives; Unused1
            // is among the checked and Orders is not.
            Assert.Equal(14, view.TotalObjectsCount);
            Assert.Equal(9, view.CheckedObjectsCount);
        }

        [Fact]
        public void ResultsCheckSelectedUpdatesTheWindow()
        {
            AxProject view = NewAnalysedProject();
            GridEX grid = view.MainGrid.GexMain;
            Counter updates = new Counter();
            // CommandsUpdate is non-public, so its add accessor is invoked through reflection;
            // CreateDelegate binds Counter.Hit and throws if the handler type does not take a
            // single object.
            EventInfo commandsUpdate = typeof(AxProject).GetEvent("CommandsUpdate", BindingFlags.NonPublic | BindingFlags.Instance);
            commandsUpdate.GetAddMethod(true).Invoke(view, new object[] { Delegate.CreateDelegate(commandsUpdate.EventHandlerType, updates, "Hit") });

            // The handler is attached first, so the count of 1 below covers both CheckAll and
            // Check_CheckSelected.
            view.MainGrid.CheckAll(false);
            Assert.Equal(0, view.CheckedObjectsCount);
            // Orders becomes the current row and Region is added to the selection; checking the
            // selection then marks exactly these two.
            grid.Row = Row(view, "Orders").Position;
            grid.SelectedItems.Add(Row(view, "Region").Position);
            view.MainGrid.Check_CheckSelected(true);
            Assert.Equal(2, view.CheckedObjectsCount);
            Assert.Equal(1, updates.Count);

            // With grouping off, no group header rows remain, only records.
            view.MainGrid.GroupByObjectType = false;
            Assert.All(grid.GetRows(), r => Assert.Equal(RowType.Record, r.RowType));
        }

        [Fact]
        public void PanelsFollowTheSelectedObject()
        {
            AxProject view = NewAnalysedProject();
            // Selecting vOrders refills the panels: its parents Customers and Orders, its child
            // GetOrders, and a dependency tree with schema-qualified names.
            view.MainGrid.GexMain.Row = Row(view, "vOrders").Position;
            ProjectViewModel model = view.Model;
            Assert.Equal(new[] { "Customers", "Orders" }, model.CleandDataset.Parents.Rows.Cast<DataRow>().Select(r => (string)r["Name"]).OrderBy(n => n));
            Assert.Equal(new[] { "GetOrders" }, model.CleandDataset.Childrens.Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
            Assert.Equal(new[] { "dbo.Customers", "dbo.Orders" }, model.ParentDepndencies.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));

            view.Model.Project.FilterContainer[SqlObjectType.Table].Checked = false;
            // DoEvents lets the grid handle the queued update from the filter change before the
            // names are read; the table Orders goes, the view vOrders stays.
            Application.DoEvents();
            Assert.DoesNotContain("Orders", Names(view));
            Assert.Contains("vOrders", Names(view));
        }

        [Fact]
        public void RefreshKeepsChecksAndEditReanalyses()
        {
            AxProject view = NewAnalysedProject();
            CleanProject project = view.Model.Project;
            view.MainGrid.CheckAll(false);
            // A refresh after clearing every check still shows zero checked.
            Call("btnRefresh_Click", null, null);
            Assert.Equal(0, View().CheckedObjectsCount);

            // A refresh that fails half-way (an external database that is not there) keeps the marks.
            project.ExternalDatabases.Add("Nope");
            // The timer ticks inside the refresh's own message loop; if a ProgressBarForm with a
            // Close button appears, it is clicked so btnRefresh_Click can return.
            using (Timer close = new Timer { Interval = 100 })
            {
                close.Tick += delegate
                {
                    Button button = Application.OpenForms.OfType<ProgressBarForm>().SelectMany(p => All<Button>(p)).FirstOrDefault(b => b.Text == "Close");
                    if (button != null)
                        button.PerformClick();
                };
                close.Start();
                Call("btnRefresh_Click", null, null);
            }
            // With the external database removed, a further refresh succeeds and the zero checks
            // made before the failed one remain.
            project.ExternalDatabases.Clear();
            Call("btnRefresh_Click", null, null);
            Assert.Equal(0, View().CheckedObjectsCount);

            project.IncludeTransactionHandling = false;
            // Procedures are no longer analysed, so after the edit-mode dialog and a new analysis,
            // the procedure GetOrders is absent.
            project.ObjectCollections[SqlObjectType.Procedure].Analyze = false;
            Assert.Equal(DialogResult.OK, Settings(project, true));
            Assert.DoesNotContain("GetOrders", Names(Analyse(project)));
        }

        [Fact]
        public void SavedProjectOpensWithItsChecks()
        {
            // The saved file holds no password; Settings supplies it and keeps the file's "Sales".
            string file = f.Write("window.axcl", "<ZalbeTroProject><Connection Server=\"127.0.0.1," + f.Port + "\" Database=\"Sales\" Login=\"sa\" TrustedConnection=\"False\" /></ZalbeTroProject>");
            CleanProject project = new CleanProject();
            project.OpenProjectFromFile(file);
            Assert.Equal(DialogResult.OK, Settings(project, false));
            // Confirming the same login that the file holds leaves the project clean.
            Assert.False(project.IsProjectDirty);
            AxProject view = Analyse(project);
            view.MainGrid.GexMain.Row = Row(view, "Unused1").Position;
            view.MainGrid.Check_CheckSelected(false);
            string saved = null;
            // FileSave reports the path written; Save writes back to the file the project was
            // opened from.
            project.FileSave += path => saved = path;
            project.Save();
            Assert.Equal(file, saved);

            CleanProject reopened = new CleanProject();
            reopened.OpenProjectFromFile(file);
            Assert.Equal(DialogResult.OK, Settings(reopened, false));
            // The uncheck of Unused1 made before saving comes back after reopening and analysing.
            Assert.Equal(false, Row(Analyse(reopened), "Unused1").Cells["Checked"].Value);
        }

        [Fact]
        public void OnlyAChangedLoginMakesTheProjectDirty()
        {
            CleanProject project = new CleanProject();
            AxConnectToDB login = new AxConnectToDB { ServerName = "s", TrustedConnection = false, Login = "sa", DatabaseName = "Sales" };
            project.SetSession(login);
            // A first session set on a fresh project marks it dirty.
            Assert.True(project.IsProjectDirty);
            project.IsDirty = false;
            login.Password = "typed again";
            project.SetSession(login);
            // A changed password alone does not make the project dirty; a changed database name
            // does.
            Assert.False(project.IsProjectDirty);
            login.DatabaseName = "Reports";
            project.SetSession(login);
            Assert.True(project.IsProjectDirty);
        }

        /// <summary>
        /// Hit's single object parameter matches the CommandsUpdate handler it is bound to.
        /// </summary>
        class Counter
        {
            public int Count;

            public void Hit(object sender)
            {
                Count++;
            }
        }
    }
}
