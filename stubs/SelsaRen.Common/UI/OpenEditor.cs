// Stand-in for the maker's UI library: opens script text in the chosen editor; the stand-in for every editor is a read-only script window.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Common.Db;

namespace SelsaRen.Common.UI
{
    public interface IEditorOptions
    {
        OpenEditor.EditorType CurrentEditorType { get; set; }
        string OtherEditorArguments { get; set; }
        string OtherEditorString { get; set; }
    }

    public static class OpenEditor
    {
        public enum EditorType
        {
            // The built-in script window.
            Internal,
            // The text of a script file on disk.
            ScriptFile,
            // A program the user names (OtherEditorString).
            Other
        }

        public static Icon LogotypeIcon { get; set; }

        // The text the next OpenApexEditor call shows.
        public static string ScriptText { get; set; }

        public static string GetEditorName(EditorType editorType, string otherEditorString)
        {
            switch (editorType)
            {
                case EditorType.ScriptFile:
                    return "Script file viewer";
                case EditorType.Other:
                    return string.IsNullOrEmpty(otherEditorString) ? "Other editor" : Path.GetFileNameWithoutExtension(otherEditorString);
                default:
                    return "Built-in script viewer";
            }
        }

        // Shows ScriptText (or, for ScriptFile, the text of fileName) in a script window titled with
        // the caption and the session's server and database; each highlight is (start, length).
        public static void OpenApexEditor(CurrentSession session, string fileName, bool readOnly, string caption,
            EditorType editorType, bool wordWrap, bool modal, Point[] highlights, bool centerOnScreen)
        {
            string text = ScriptText ?? string.Empty;
            if (editorType == EditorType.ScriptFile && !string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                text = File.ReadAllText(fileName);

            Form form = new Form();
            form.Text = caption;
            if (session != null && !string.IsNullOrEmpty(session.ServerName))
                form.Text += " - " + session.ServerName + (string.IsNullOrEmpty(session.DatabaseName) ? "" : "." + session.DatabaseName);
            if (LogotypeIcon != null)
                form.Icon = LogotypeIcon;
            form.Size = new Size(760, 560);
            form.StartPosition = centerOnScreen ? FormStartPosition.CenterScreen : FormStartPosition.WindowsDefaultLocation;

            TextBox box = new TextBox();
            box.Multiline = true;
            box.ReadOnly = readOnly;
            box.WordWrap = wordWrap;
            box.ScrollBars = wordWrap ? ScrollBars.Vertical : ScrollBars.Both;
            box.Font = new Font(FontFamily.GenericMonospace, 9f);
            box.Dock = DockStyle.Fill;
            box.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            form.Controls.Add(box);
            if (highlights != null && highlights.Length > 0 && highlights[0].X < box.TextLength)
            {
                box.HideSelection = false;
                box.Select(highlights[0].X, highlights[0].Y);
                box.ScrollToCaret();
            }

            if (modal)
            {
                using (form)
                    form.ShowDialog();
            }
            else
            {
                form.Show();
            }
        }
    }
}
