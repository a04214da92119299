using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelsaRen.Clean;
using SelsaRen.Clean.Controls.Project;
using SelsaRen.Clean.Forms;
using SelsaRen.Clean.Gui.Forms;
using Xunit;

namespace ZalbeTro.Tests
{
    /// <summary>
    /// The program's start in window mode: Startup.Main with a saved project as its argument,
    /// the settings dialog answered, the analysed results read from the window; run under Xvfb.
    /// </summary>
    [Collection("stand-in")]
    public class StartupWindowTests
    {
        readonly StandInFixture f;

        public StartupWindowTests(StandInFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void ProjectGivenAtStartOpensAnalysedInTheWindow()
        {
            string file = f.Write("start.axcl", "<ZalbeTroProject><Connection Server=\"127.0.0.1," + f.Port
                + "\" Database=\"Sales\" Login=\"sa\" TrustedConnection=\"False\" StorePassword=\"True\" Password=\"Pw1\" /></ZalbeTroProject>");
            object[] shown = null;
            Stopwatch time = Stopwatch.StartNew();
            int result;
            // Ticks in Application.Run's loop and in each dialog's: OK on the settings dialog, then
            // the results read and the window closed once no dialog is open; all closed after 60 s.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    Form[] open = Application.OpenForms.Cast<Form>().ToArray();
                    MainForm main = open.OfType<MainForm>().SingleOrDefault();
                    ProjectSettingsForm settings = open.OfType<ProjectSettingsForm>().FirstOrDefault(s => s.Visible && s.DialogResult == DialogResult.None);
                    AxProject view = main == null ? null : (AxProject)typeof(MainForm).GetField("m_wizardControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                    if (time.Elapsed.TotalSeconds > 60)
                        Array.ForEach(Enumerable.Reverse(open).ToArray(), x => x.Close());
                    else if (settings != null)
                        settings.Controls.Find("btnOk", true).OfType<Button>().Single().PerformClick();
                    else if (view != null && !open.Any(x => x.Modal))
                    {
                        shown = new[] { "Unused1", "Orders" }.Select(n => view.MainGrid.GexMain.GetDataRows().Single(r => (string)r.Cells["Name"].Value == n).Cells["Checked"].Value).ToArray();
                        main.Close();
                    }
                };
                timer.Start();
                result = Startup.Main(new[] { file });
            }
            Assert.Equal(0, result);
            Assert.Equal(new object[] { true, false }, shown);
        }
    }
}
