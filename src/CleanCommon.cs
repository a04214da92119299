using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using SelsaRen.Activation;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Common.Db;
using SelsaRen.Common.DependencyViewer;
using SelsaRen.Common.DependencyViewer.Shared;
using SelsaRen.Common.DependencyViewer.UI;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Clean
{
    /// <summary>
    /// State and helpers shared by the window and the console: the current project, the
    /// options, the console processor and the licence gate of the window.
    /// </summary>
    public static class CleanCommon
    {
        private static CleanOptions s_rootOptions;
        private static CleanConsole s_consoleSupport;

        public static CleanProject CurrentProject { get; set; }

        /// <summary>
        /// True once the program runs (not in a designer).
        /// </summary>
        public static bool RuntimeMode { get; set; }

        /// <summary>
        /// The options, loaded from the settings file on first use.
        /// </summary>
        public static CleanOptions RootOptions
        {
            get
            {
                if (s_rootOptions == null)
                    s_rootOptions = CleanOptions.Load();
                return s_rootOptions;
            }
        }

        public static CleanConsole ConsoleSupport
        {
            get
            {
                if (s_consoleSupport == null)
                    s_consoleSupport = new CleanConsole();
                return s_consoleSupport;
            }
        }

        public static void SaveOptions()
        {
            RootOptions.Save();
        }

        /// <summary>
        /// Licence gate of the window. As the console's check, it lets the program run while the
        /// licence is activated, in trial or not activated; any other state (e.g. an expired
        /// trial) is reported and the window does not open. The state itself is only read.
        /// </summary>
        public static bool ShowEvaluation(IWin32Window owner)
        {
            ActivationState state = DllActivationManager<Clean2016ActivationManager>.Instance.State;
            if (state == ActivationState.Activated || state == ActivationState.Trial || state == ActivationState.NotActivated)
                return true;

            MetroMessage.Warning(string.Format("The licence of this copy is not valid ({0}). The program will close.", state), MessageBoxButtons.OK);
            return false;
        }

        /// <summary>
        /// A warning: on the console in console mode, in a message box in the window.
        /// </summary>
        public static void ShowWarningSupportConsole(string message)
        {
            if (Startup.GuiMode)
                MetroMessage.Warning(message, MessageBoxButtons.OK);
            else
                ConsoleSupport.WriteLine(message);
        }

        /// <summary>
        /// An error with a link to the support pages (the console gets the text only).
        /// </summary>
        public static void ShowExtendedMessageBoxRelatedException(Exception exception, IWin32Window owner)
        {
            if (!Startup.GuiMode)
            {
                ConsoleSupport.WriteLine(exception.Message);
                return;
            }

            using (ExtendedMessageBox box = new ExtendedMessageBox())
            {
                string link = HelpLinks.SupportCenterLink;
                box.Message = exception.Message + Environment.NewLine + Environment.NewLine + link;
                box.Links.Add(box.Message.Length - link.Length, link.Length, link);
                box.SetMessageIcon(MessageBoxIcon.Error);
                box.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Gives the viewer the shapes and colours of the options; with updateLabel the graph is
        /// built again so its labels are set anew.
        /// </summary>
        public static void ShapesOptionsToViewer(DependencyViewer viewer, bool updateLabel)
        {
            ViewerOptions options = RootOptions.DependencyViewerOption;
            foreach (ItemType type in Enum.GetValues(typeof(ItemType)))
            {
                int i = (int)type;
                viewer.SetItemStyle(type, options.Shapes[i], options.ShapesColors[i], options.ShapesTextColors[i]);
            }
            viewer.PrintScaleToFit = options.FitToPagePrinting;

            if (updateLabel && viewer.DepCollection != null)
            {
                if (viewer.MainObjects != null && viewer.MainObjects.Length > 0)
                    viewer.Initialize(viewer.DepCollection, viewer.MainObjects, viewer.DisplayType);
                else
                    viewer.Initialize(viewer.DepCollection);
            }
        }

        /// <summary>
        /// Runs a query in the master database of the server of db.
        /// </summary>
        public static void ExecuteMasterQuery(Database db, string query, out DataTable dt)
        {
            CurrentSession session = new CurrentSession();
            session.Clone(db.DatabaseInfo);
            session.DatabaseName = "master";

            Database master = new Database(session);
            master.Connection.ConnectionString = master.DatabaseInfo.ConnectionString;
            master.Connect();
            try
            {
                dt = master.ExecuteQuery(query);
            }
            finally
            {
                master.CloseConnection();
            }
        }

        /// <summary>
        /// Free bytes on the drive with the given root.
        /// </summary>
        public static ulong GetDiskFreeSpace(string root)
        {
            return (ulong)new DriveInfo(root).AvailableFreeSpace;
        }

        /// <summary>
        /// The controls of the collection and all controls inside them.
        /// </summary>
        public static IEnumerable<Control> GetAllControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                yield return control;
                foreach (Control child in GetAllControls(control.Controls))
                    yield return child;
            }
        }

        public static string RemoveFileExtension(string fileName)
        {
            int dot = fileName.LastIndexOf('.');
            return dot > 0 ? fileName.Substring(0, dot) : fileName;
        }

        public static void SetStyle(UIPanelManager manager)
        {
            manager.VisualStyle = PanelVisualStyle.Office2007;
        }

        public static void SetStyle(UIPanel panel)
        {
            Font font = new Font("Segoe UI", 9F, FontStyle.Bold);
            panel.CaptionFormatStyle.Font = font;
            panel.ActiveCaptionFormatStyle.Font = font;
            panel.CaptionFormatStyle.ForeColor = Color.FromArgb(64, 64, 64);
            panel.ActiveCaptionFormatStyle.ForeColor = Color.Black;
        }
    }
}
