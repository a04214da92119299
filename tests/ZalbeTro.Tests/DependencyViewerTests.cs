/*
 * Exercises the GUI dependency viewer in process. The constructor sets Startup's private static
 * s_guiMode, resets the viewer options, shows a MainForm and analyses a new project against Sales;
 * Dispose undoes these steps. Private fields, handlers and commands are reached by reflection
 * through Get, Call, Mouse, Ribbon and Click. Modal windows are driven by Answer, which polls
 * Application.OpenForms from a WinForms timer and gives each new modal form the next scripted
 * answer. Viewer opens the form as CleanEngine.ShowDependencyViewer does and closes it in a
 * finally, so each test body runs inside the viewer's modal message loop.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Crainiate.ERM4;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using SelsaRen.Clean;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Engine;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Controls.DepViewer;
using SelsaRen.Clean.Forms;
using SelsaRen.Clean.Gui.Forms;
using SelsaRen.Common.Dependency;
using SelsaRen.Common.DependencyViewer;
using SelsaRen.Common.DependencyViewer.Shared;
using SelsaRen.Common.DependencyViewer.UI;
using SelsaRen.Common.UI.Forms;
using Xunit;
using ImageFormat = System.Drawing.Imaging.ImageFormat;

namespace ZalbeTro.Tests
{
    /// <summary>
    /// The dependency viewer and its options dialog, opened as the main window opens them
    /// (CleanEngine.ShowDependencyViewer on an analysed project); run under Xvfb.
    /// </summary>
    [Collection("stand-in")]
    public class DependencyViewerTests : IDisposable
    {
        /// <summary>
        /// These are instance members of any visibility; static members are not included. Get,
        /// Call, Mouse, Ribbon and Click use this to reach non-public fields and methods.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        readonly StandInFixture f;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own window and
        /// project, created in the constructor.
        /// </summary>
        readonly MainForm m_window;
        readonly CleanProject m_project = new CleanProject();

        public DependencyViewerTests(StandInFixture fixture)
        {
            f = fixture;
            // s_guiMode is static, and the console tests call Startup.Main in the same process. It
            // is set before MainForm is created and cleared again in Dispose.
            typeof(Startup).GetField("s_guiMode", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            CleanCommon.RuntimeMode = true;
            // The global viewer options are reset from a fresh ViewerOptions here and in Dispose,
            // because some tests change them, such as the options dialog and ShowOwnerInFigure.
            CleanCommon.RootOptions.DependencyViewerOption.AsXml = new ViewerOptions().AsXml;
            m_window = new MainForm();
            m_window.Show();
            m_project.CreateNewProject();
            // The session uses the fixture's loopback port and the sa login. Analyze must succeed
            // before any viewer opens, since Viewer looks objects up in the analysed collections.
            m_project.Session.ServerName = "127.0.0.1," + f.Port;
            m_project.Session.DatabaseName = "Sales";
            m_project.Session.TrustedConnection = false;
            m_project.Session.Login = "sa";
            m_project.Session.Password = "Pw1";
            m_window.CurrentProject = m_project;
            Assert.True(CleanEngine.Analyze(m_project, null));
        }

        public void Dispose()
        {
            m_window.Dispose();
            // The options and the static flag are restored after the window is disposed, so later
            // tests start from defaults.
            CleanCommon.RootOptions.DependencyViewerOption.AsXml = new ViewerOptions().AsXml;
            typeof(Startup).GetField("s_guiMode", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        }

        static T Get<T>(object o, string name)
        {
            // Walks up the base types because GetField on a derived type does not return private
            // fields declared in a base class. The first field with the name wins, a name found
            // nowhere throws MissingFieldException, and the cast throws if the field holds another
            // type.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, Any);
                if (fi != null)
                    return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        static object Call(object o, string method, params object[] args)
        {
            // Matches on name and parameter count only, and the first match is invoked. Inherited
            // protected handlers such as OnKeyDown are found on the runtime type, but private
            // methods of base classes are not.
            return o.GetType().GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            // Depth first: each child comes before anything found inside it. The first control of
            // type T that satisfies match is returned, or null if there is none. For example,
            // Press on a missing caption then fails with a NullReferenceException.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c as T, Find(c, match) }).FirstOrDefault(c => c != null && match(c));
        }

        static void Press(Control parent, string text)
        {
            // The button is found by its exact caption, e.g. "OK", "Export..." or "Default".
            Find<Button>(parent, b => b.Text == text).PerformClick();
        }

        // Mono's file dialog: the name typed in, then its accept button.
        static Action<Form> FileName(string file, string button)
        {
            // The first combo box with DropDownStyle.DropDown takes the path, and the button named
            // by the caller (Save or Open) accepts it.
            return d => { Find<ComboBox>(d, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Press(d, button); };
        }

        // Runs open; each modal window it opens gets the next answer, from the message queue, so an
        // answer may open a further one.
        static void Answer(Action open, params Action<Form>[] answers)
        {
            // Forms already open are remembered, so only windows opened by open() are answered.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            int next = 0;
            Form answered = null;
            Exception failed = null;
            // A WinForms timer ticks on the UI thread, and only while a message loop pumps, here
            // the modal loop open() enters. The timer is disposed once open returns.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form top;
                    try
                    {
                        // The last visible new modal form is taken as the top one. ProgressBarForm
                        // is never given an answer.
                        top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !before.Contains(x) && !(x is ProgressBarForm));
                    }
                    catch (System.InvalidOperationException)
                    {
                        return; // the progress window opens on its own thread
                    }
                    // Nothing happens until a new top form appears. The same form is never
                    // answered twice, and windows beyond the last answer are left alone.
                    if (top == null || top == answered || next == answers.Length)
                        return;
                    answered = top;
                    Action<Form> answer = answers[next++];
                    // The answer is posted with BeginInvoke so the tick returns first. An answer
                    // that opens its own modal window, as a nested Answer does, then blocks in
                    // that form's loop rather than in the tick.
                    top.BeginInvoke((Action)delegate
                    {
                        try
                        {
                            answer(top);
                        }
                        catch (Exception e)
                        {
                            // Only the first exception is kept. Cancelling the form ends its modal
                            // loop so open() can return, and the exception is rethrown after the
                            // timer is gone.
                            failed = failed ?? e;
                            top.DialogResult = DialogResult.Cancel;
                        }
                    });
                };
                timer.Start();
                open();
            }
            if (failed != null)
                throw new Exception("answer failed", failed);
            // Fails when fewer windows opened than answers were given, e.g. two answers and one
            // dialog leave next at 1.
            Assert.Equal(answers.Length, next);
        }

        // The viewer for one object, as the grid's "View dependencies of ..." opens it; closed after the steps.
        void Viewer(string name, Action<DependencyViewerForm> steps)
        {
            // Single fails if the analysed project holds no object with that name or more than
            // one.
            SqlObject dbo = m_project.ObjectCollectionsAllItems.Single(o => o.Name == name);
            Answer(() => CleanEngine.ShowDependencyViewer(m_project, dbo, false), v =>
            {
                try
                {
                    steps((DependencyViewerForm)v);
                }
                finally
                {
                    // Close is tried first. If the form is still visible, DialogResult Cancel ends
                    // its modal loop, so ShowDependencyViewer returns even when the steps threw.
                    v.Close();
                    if (v.Visible)
                        v.DialogResult = DialogResult.Cancel;
                }
            });
        }

        static DependencyViewer Graph(DependencyViewerForm v)
        {
            // The diagram and its layout state live in the form's private m_viewer field.
            return Get<DependencyViewer>(v, "m_viewer");
        }

        static string[] Labels(DependencyViewerForm v)
        {
            // Only visible shapes are listed, sorted, so expected arrays are written in ascending
            // order whatever the layout.
            return Graph(v).DependencyViewerDiagram.Shapes.Values.Cast<Shape>().Where(s => s.Visible).Select(s => s.Label).OrderBy(s => s).ToArray();
        }

        static Shape ShapeOf(DependencyViewerForm v, string label)
        {
            // Unlike Labels, this searches hidden shapes too. Single fails on a duplicate label.
            return Graph(v).DependencyViewerDiagram.Shapes.Values.Cast<Shape>().Single(s => s.Label == label);
        }

        // A mouse event on the shape, as the diagram control receives it.
        static void Mouse(DependencyViewerForm v, string label, string handler, MouseButtons button)
        {
            Model model = Graph(v).DependencyViewerDiagram;
            RectangleF b = ShapeOf(v, label).Bounds;
            // Shape bounds are in diagram units, so the centre is scaled by Zoom/100 and shifted
            // by AutoScrollPosition, which is negative when scrolled. For example, X 100 and width
            // 40 at 110% give 120 * 1.1 = 132 pixels.
            float z = model.Zoom / 100f;
            MouseEventArgs e = new MouseEventArgs(button, 1, (int)((b.X + b.Width / 2) * z) + model.AutoScrollPosition.X, (int)((b.Y + b.Height / 2) * z) + model.AutoScrollPosition.Y, 0);
            // The handler is looked up on Control and invoked on the model, so the diagram's own
            // override runs by virtual dispatch.
            typeof(Control).GetMethod(handler, Any).Invoke(model, new object[] { e });
        }

        static void Ribbon(DependencyViewerForm v, string command)
        {
            // The command object is read from the form's field, and its PerformClick, whatever its
            // visibility, is given the form's ribbon rbnMain.
            typeof(CommandBase).GetMethod("PerformClick", Any).Invoke(Get<CommandBase>(v, command), new object[] { Get<Ribbon>(v, "rbnMain") });
        }

        // A right click on the shape opens its menu; the item is clicked there.
        static void ShapeMenu(DependencyViewerForm v, string label, string item)
        {
            // Down and up are both sent so the diagram sees a whole right click before the menu
            // item is clicked.
            Mouse(v, label, "OnMouseDown", MouseButtons.Right);
            Mouse(v, label, "OnMouseUp", MouseButtons.Right);
            // Items that are not Available are ignored, and the text must match exactly one of the
            // rest.
            Get<ContextMenuStrip>(Get<object>(v, "cmDepViewer"), "Strip").Items.Cast<ToolStripItem>().Single(i => i.Text == item && i.Available).PerformClick();
        }

        static void Click(Control button)
        {
            // OnClick is invoked on the runtime type, raising the control's Click directly.
            button.GetType().GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });
        }

        static UIComboBox Combo(DependencyViewerForm v, string command)
        {
            // The ribbon's combo command wraps a UIComboBox, and that combo box is what the tests
            // read and set.
            return Get<ComboBoxCommand>(v, command).ComboBox;
        }

        [Fact]
        public void GraphOfTheChosenObject()
        {
            Viewer("vOrders", v =>
            {
                // vOrders, the two tables it reads and the procedure that reads it.
                Assert.Equal(new[] { "dbo.Customers", "dbo.GetOrders", "dbo.Orders", "dbo.vOrders" }, Labels(v));
                Assert.Equal("View: dbo.vOrders", ShapeOf(v, "dbo.vOrders").Tooltip);
                // Distinct item text must count four dependency types and four layouts.
                Assert.Equal(4, Combo(v, "cmbDepend1").Items.Cast<object>().Select(i => i.ToString()).Distinct().Count());
                Assert.Equal(4, Combo(v, "cmbLayout1").Items.Cast<object>().Select(i => i.ToString()).Distinct().Count());

                // With the first dependency type, only vOrders and GetOrders remain.
                Combo(v, "cmbDepend1").SelectedIndex = 0;
                Assert.Equal(new[] { "dbo.GetOrders", "dbo.vOrders" }, Labels(v));
                Combo(v, "cmbLayout1").SelectedIndex = 3;
                Assert.Equal(LayoutType.Orthogonal, Graph(v).LayoutType);
                Ribbon(v, "btnZoomIn");
                // One zoom-in step is expected to make the scale box read 110%.
                Assert.Equal("110%", Combo(v, "cmbScale1").Text);

                Combo(v, "cmbDepend1").SelectedIndex = 2;
                // Under dependency type 2, a double click on Orders rebuilds the graph around it,
                // leaving Orders and vOrders. Back then restores the four-shape graph.
                Mouse(v, "dbo.Orders", "OnMouseDoubleClick", MouseButtons.Left);
                Assert.Equal(new[] { "dbo.Orders", "dbo.vOrders" }, Labels(v));
                Ribbon(v, "btnBack");
                Assert.Equal(4, Labels(v).Length);

                // Hiding removes Customers from the visible labels.
                ShapeMenu(v, "dbo.Customers", "Hide object");
                Assert.DoesNotContain("dbo.Customers", Labels(v));
            });
        }

        [Fact]
        public void SaveAsImageAndCopyToClipboard()
        {
            Viewer("vOrders", v =>
            {
                foreach (ImageFormat format in new[] { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png })
                {
                    // Jpeg's ToString gives "Jpeg", so its file gets the jpg extension; the other
                    // formats use their lower-case name.
                    string file = f.Out("viewer." + (format == ImageFormat.Jpeg ? "jpg" : format.ToString().ToLower()));
                    Answer(() => Ribbon(v, "btnSave"), FileName(file, "Save"));
                    using (Image image = Image.FromFile(file))
                        Assert.Equal(format, image.RawFormat);
                }
                // The clipboard is cleared first so the later check proves Ctrl+C put an image
                // there.
                Clipboard.Clear();
                Assert.False(Clipboard.ContainsImage());
                // The key handler is called on the form with Control+C rather than through a key
                // message.
                Call(v, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
                Assert.True(Clipboard.ContainsImage());
            });
        }

        [Fact]
        public void ObjectBrowserTreeFilterPanelsAndDdl()
        {
            Viewer("vOrders", v =>
            {
                // OnActivated is raised by hand. After it, the overview panel must show the very
                // diagram object the viewer uses.
                Call(v, "OnActivated", EventArgs.Empty);
                Assert.Same(Graph(v).DependencyViewerDiagram, Get<DependencyOverview>(v, "depOver").Flowchart);
                GridEX grid = Get<GridEX>(v, "gexObjects");
                // Finding the Orders row selects it, and the selection must reach the other views.
                // The tree's Children root holds vOrders with GetOrders below it, and the row's
                // Key is among the diagram's selected elements.
                Assert.True(grid.Find(grid.RootTable.Columns["Name"], ConditionOperator.Equal, "Orders", -1, 1));
                TreeNode children = Get<TreeView>(v, "tvDeps").Nodes.Cast<TreeNode>().Single(n => n.Text == "Children");
                Assert.Equal("dbo.vOrders", children.Nodes[0].Text);
                Assert.Equal("dbo.GetOrders", children.Nodes[0].Nodes[0].Text);
                Assert.True(Graph(v).DependencyViewerDiagram.SelectedElements().Contains(grid.GetRow().Cells["Key"].Value.ToString()));

                ContextMenuStrip menu = Get<ContextMenuStrip>(Get<object>(v, "cmObjBrowser"), "Strip");
                // Each use shows the strip at (5, 5) over the grid, then clicks the item with
                // exactly that text.
                Action<string> item = text => { menu.Show(grid, 5, 5); menu.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick(); };
                Assert.Equal(2, grid.RootTable.Groups.Count);
                // The grid opens with two groups, and the Group item leaves none.
                item("Group");
                Assert.Equal(0, grid.RootTable.Groups.Count);
                item("Select all");
                Assert.True(grid.SelectedItems.Count > 1);
                item("Uncheck all");
                // After Uncheck all, the diagram is empty and the grid still finds vOrders, but no
                // root node of the tree has children.
                Assert.Empty(Labels(v));
                Assert.True(grid.Find(grid.RootTable.Columns["Name"], ConditionOperator.Equal, "vOrders", -1, 1));
                Assert.Empty(Get<TreeView>(v, "tvDeps").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()));
                item("Check all");
                Assert.Equal(4, Labels(v).Length);

                AxDependencyViewerObjectFilter types = Get<AxDependencyViewerObjectFilter>(v, "dvObjectFilter1");
                // Unchecking the Tables row in the type filter removes both tables, leaving the
                // view and the procedure.
                types.AllObjects.Children.Single(r => r.ObjectType == DepViewerObjectFilterRowObjectType.Tables).Checked = false;
                Assert.Equal(new[] { "dbo.GetOrders", "dbo.vOrders" }, Labels(v));

                // The overview panel starts shown, so this command closes it.
                Ribbon(v, "btnShowOverviewPanel");
                Assert.True(Get<Janus.Windows.UI.Dock.UIPanel>(v, "Overview").Closed);
                Assert.Equal("127.0.0.1," + f.Port, Get<Label>(v, "lblServer").Text);

                string ddl = null;
                // The dialog's first TextBox holds the DDL. It is read and the dialog is
                // cancelled; the check runs after Answer returns.
                Answer(() => ShapeMenu(v, "dbo.vOrders", "View DDL..."), d => { ddl = Find<TextBox>(d, t => true).Text; d.DialogResult = DialogResult.Cancel; });
                Assert.Contains("CREATE VIEW dbo.vOrders", ddl);
            });
        }

        [Fact]
        public void DependenciesPanelNamesTheOtherDatabase()
        {
            // Reports is added and the project analysed again, so Reports.dbo.vExt, which reads
            // Sales.dbo.ExtTable, is found.
            m_project.ExternalDatabases.Add("Reports");
            Assert.True(CleanEngine.Analyze(m_project, null));
            Viewer("ExtTable", v =>
            {
                GridEX grid = Get<GridEX>(v, "gexObjects");
                Assert.True(grid.Find(grid.RootTable.Columns["Name"], ConditionOperator.Equal, "ExtTable", -1, 1));
                TreeNode children = Get<TreeView>(v, "tvDeps").Nodes.Cast<TreeNode>().Single(n => n.Text == "Children");
                // The child from the other database is named with database, schema and object.
                Assert.Equal("Reports.dbo.vExt", children.Nodes[0].Text);
            });
        }

        [Fact]
        public void OptionsDialogPagesButtonsAndOptionsFile()
        {
            string file = f.Out("dv-options.xml");
            Viewer("vOrders", v =>
            {
                Answer(() => Ribbon(v, "btnOptions"), o =>
                {
                    // Clicking the page button must show the General tab.
                    Click(Get<Control>(o, "mbtGeneral"));
                    Assert.True(Get<Control>(o, "tabGeneral").Visible);
                    // Owner display is turned off, and tables and external data sources get the
                    // Octagon shape. The file is exported before OK, so it holds these values.
                    Get<CheckBox>(o, "cbShowOwner").Checked = false;
                    UIComboBox tables = Get<UIComboBox>(o, "cbxTableShape");
                    tables.SelectedIndex = tables.Items.IndexOf("Octagon");
                    UIComboBox sources = Get<UIComboBox>(o, "cbxExternalDataSourcesShape");
                    sources.SelectedIndex = sources.Items.IndexOf("Octagon");
                    Answer(() => Press(o, "Export..."), FileName(file, "Save"));
                    Press(o, "OK");
                });
                // After OK, labels drop the schema and tables use the octagon stencil. The
                // external-source shape is checked in the global options, because none of these
                // four shapes is of that kind.
                Assert.Equal(new[] { "Customers", "GetOrders", "Orders", "vOrders" }, Labels(v));
                Assert.Equal(Crainiate.Diagramming.Stencil.Octagon, ShapeOf(v, "Orders").Stencil);
                Assert.Equal(ItemStencil.Octagon, CleanCommon.RootOptions.DependencyViewerOption.Shapes[(int)ItemType.ExternalDataSource]);

                Answer(() => Ribbon(v, "btnOptions"), o =>
                {
                    // Default turns the owner back on, and Reset returns to the values the dialog
                    // opened with, owner off. Import from the exported file restores Octagon.
                    Press(o, "Default");
                    Assert.True(Get<CheckBox>(o, "cbShowOwner").Checked);
                    Press(o, "Reset");
                    Assert.False(Get<CheckBox>(o, "cbShowOwner").Checked);
                    Press(o, "Default");
                    Answer(() => Press(o, "Import..."), FileName(file, "Open"));
                    Assert.Equal("Octagon", Get<UIComboBox>(o, "cbxTableShape").Text);
                    Press(o, "Default");
                    // Cancel after Default leaves the applied options alone, so labels still lack
                    // the owner.
                    Press(o, "Cancel");
                });
                Assert.Equal("Customers", ShapeOf(v, "Customers").Label);
            });
            // The export wrote an XML file whose root is DependencyViewerOptions.
            Assert.Equal("DependencyViewerOptions", XDocument.Load(file).Root.Name);
        }

        [Fact]
        public void DependencyTypeAndLayoutNamesGoBothWays()
        {
            // Every enum value's display name must map back to that same value, for dependency
            // types and for layouts.
            foreach (DependencyDisplayType type in Enum.GetValues(typeof(DependencyDisplayType)))
                Assert.Equal(type, DependencyViewerForm.GetDependTypeByName(DependencyViewerForm.GetNameByDependType(type)));
            foreach (LayoutType layout in Enum.GetValues(typeof(LayoutType)))
                Assert.Equal(layout, DependencyViewerForm.GetLayoutTypeByName(DependencyViewerForm.GetNameByLayoutType(layout)));
        }

        [Fact]
        public void LabelsNameOtherDatabasesAndSchemasOnlyWhereThereAreSome()
        {
            // Hand-built items and no server: schema hr in the current database Sales, and view
            // vExt in Reports.
            SchemaItemCollection items = new SchemaItemCollection("srv", "Sales");
            SchemaItem local = new SchemaItem("srv", "Sales", "*", "hr", ItemClass.Schema, string.Empty, false, 1);
            SchemaItem other = new SchemaItem("srv", "Reports", "dbo", "vExt", ItemClass.View, string.Empty, false, 2);
            items.Add(local);
            items.Add(other);
            using (DependencyViewer viewer = new DependencyViewer())
            {
                viewer.Initialize(items);
                Func<SchemaItem, string> label = item =>
                {
                    // The label handler is called directly with fresh event args, and whatever it
                    // puts in Value is the label.
                    ItemSetValueEventArgs e = new ItemSetValueEventArgs(item, null);
                    DependencyViewerForm.DepViewerItemSetLabel(viewer, e);
                    return e.Value;
                };
                // The local schema item shows bare, and the item from another database gets
                // database and schema. With ShowOwnerInFigure off, both are dropped; Dispose
                // undoes that global change.
                Assert.Equal("hr", label(local));
                Assert.Equal("Reports.dbo.vExt", label(other));
                CleanCommon.RootOptions.DependencyViewerOption.ShowOwnerInFigure = false;
                Assert.Equal("vExt", label(other));
            }
        }
    }
}
