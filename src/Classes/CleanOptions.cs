/*
 * Holds the program's options with their defaults, writes them as one XML document and reads them
 * back. Save and the XmlData properties go through ToXml. Load starts from a fresh default
 * instance and lets FromXml overwrite only what the file holds, so a value missing from the file
 * keeps its default. XmlValues does the work by reflection: each public, publicly settable string,
 * bool, int or enum property becomes an attribute named after the property, written and read with
 * the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Common.Db;

namespace SelsaRen.Clean.Classes
{
    /// <summary>
    /// The program's options (CleanCommon.RootOptions), kept in Options.xml in the user's
    /// application data folder.
    /// </summary>
    public class CleanOptions
    {
        /// <summary>
        /// Name of the root element written by ToXml; FromXml reads the document element without
        /// checking this name.
        /// </summary>
        private const string ROOT_XML = "ZalbeTroOptions";

        public CleanOptions()
        {
            HtmlReportOptions = new ReportOptions("HTML report options");
            XmlReportOptions = new ReportOptions("XML report options");
            DependencyViewerOption = new ViewerOptions();
            RecentFiles = new List<string>();
            // Cap used by AddRecentFiles. It is also saved as an attribute, so a loaded value
            // replaces this one.
            MaximumRecentFiles = 10;
            StartupAction = StartupActionType.ShowProjectManagementDialog;
            OutputDir = DefaultOutputDir;
            LastReportLocation = DefaultOutputDir;
            BackupDirectory = string.Empty;
            AuthorHeader = Environment.UserName;
            LegalHeader = string.Empty;
            HighlightRows = true;
            GroupByType = string.Empty;
            GroupByCategory = string.Empty;
            NoGroup = string.Empty;
            ColumnLevel = true;
            GroupByTypeRibbonButtonState = true;
            ShowObjectFilerRibbonButtonState = true;
            ShowDependenciesRibbonButtonState = true;
            LastUsedSession = new CurrentSession();
        }

        public static string SettingsFile
        {
            get { return Path.Combine(Utilities.ApexCleanDataFolder, "Options.xml"); }
        }

        /// <summary>
        /// File into which script text is written to be shown in an editor.
        /// </summary>
        public static string ScriptPath
        {
            // The name in the temp folder never changes, so each script written there replaces the
            // one before.
            get { return Path.Combine(Path.GetTempPath(), "ZalbeTroScript.sql"); }
        }

        /// <summary>
        /// These have private setters or types that are not plain, so XmlValues skips them; ToXml
        /// and FromXml handle each one as its own child element.
        /// </summary>
        public ReportOptions HtmlReportOptions { get; private set; }
        public ReportOptions XmlReportOptions { get; private set; }
        public ViewerOptions DependencyViewerOption { get; private set; }
        public List<string> RecentFiles { get; private set; }
        public CurrentSession LastUsedSession { get; set; }

        /// <summary>
        /// Each of these is saved as an attribute named after the property. Renaming one makes Load
        /// ignore the attribute already in the file and keep the default.
        /// </summary>
        public int MaximumRecentFiles { get; set; }
        public StartupActionType StartupAction { get; set; }
        public string OutputDir { get; set; }
        public string LastReportLocation { get; set; }
        public string BackupDirectory { get; set; }
        public string AuthorHeader { get; set; }
        public string LegalHeader { get; set; }
        public bool ColumnLevel { get; set; }
        public bool UseBlankCell { get; set; }
        public bool HighlightRows { get; set; }
        public bool GroupByFolderOption { get; set; }
        public bool GroupByTypeRibbonButtonState { get; set; }
        public bool ShowObjectFilerRibbonButtonState { get; set; }
        public bool ShowDependenciesRibbonButtonState { get; set; }

        /// <summary>
        /// Grouping of the object filter lists: the chosen one holds "group", the others "".
        /// </summary>
        public string GroupByType { get; set; }
        public string GroupByCategory { get; set; }
        public string NoGroup { get; set; }

        /// <summary>
        /// Get-only, so it is never saved; it is computed on each read.
        /// </summary>
        public string DefaultOutputDir
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); }
        }

        public string XmlData
        {
            get { return ToXml(true).OuterXml; }
        }

        public string XmlDataWithoutPasswords
        {
            get { return ToXml(false).OuterXml; }
        }

        /// <summary>
        /// Puts the file first in the recent list, keeping at most MaximumRecentFiles.
        /// </summary>
        public void AddRecentFiles(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return;
            // Matches ignore case, so a path already listed with other casing moves to the top
            // instead of appearing twice: with ["a.prj", "B.prj"], adding "b.prj" gives ["b.prj",
            // "a.prj"].
            RecentFiles.RemoveAll(f => string.Equals(f, fileName, StringComparison.OrdinalIgnoreCase));
            RecentFiles.Insert(0, fileName);
            // Trims the oldest entries from the end. With MaximumRecentFiles at 0 the list ends up
            // empty, and a negative value makes RemoveRange throw ArgumentOutOfRangeException.
            if (RecentFiles.Count > MaximumRecentFiles)
                RecentFiles.RemoveRange(MaximumRecentFiles, RecentFiles.Count - MaximumRecentFiles);
        }

        /// <summary>
        /// Takes over a recent list kept by a project.
        /// </summary>
        public void SynchronizeRecentList(List<string> recentFiles)
        {
            // Copied first because the argument may be RecentFiles itself, which Clear would empty
            // before the loop reads it. A null argument throws ArgumentNullException here.
            List<string> copy = new List<string>(recentFiles);
            RecentFiles.Clear();
            // Walks from the end because each add goes to the front: ["x", "y", "z"] is added as
            // z, y, x and ends as ["x", "y", "z"]. A duplicate keeps its earliest position, and
            // only MaximumRecentFiles entries remain.
            for (int i = copy.Count - 1; i >= 0; i--)
                AddRecentFiles(copy[i]);
        }

        public void Save()
        {
            // CreateDirectory does nothing when the folder already exists. Save always includes
            // the password when the session is set to store one.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            ToXml(true).Save(SettingsFile);
        }

        /// <summary>
        /// The saved options, or the defaults when there is no readable settings file.
        /// </summary>
        public static CleanOptions Load()
        {
            CleanOptions options = new CleanOptions();
            if (File.Exists(SettingsFile))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(SettingsFile);
                    options.FromXml(doc.DocumentElement);
                }
                catch (Exception)
                {
                    // Any failure, such as malformed XML or an attribute that cannot be converted,
                    // throws away the values already applied and returns untouched defaults.
                    options = new CleanOptions();
                }
            }
            return options;
        }

        private XmlDocument ToXml(bool withPasswords)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(ROOT_XML);
            doc.AppendChild(root);
            XmlValues.Write(root, this);
            XmlValues.Write(XmlValues.Add(root, "HtmlReportOptions"), HtmlReportOptions);
            XmlValues.Write(XmlValues.Add(root, "XmlReportOptions"), XmlReportOptions);
            // The viewer options supply their own XML, which becomes the content of this element
            // and is handed back through AsXml on load.
            XmlValues.Add(root, "DependencyViewerOptions").InnerXml = DependencyViewerOption.AsXml;
            XmlElement recent = XmlValues.Add(root, "RecentFiles");
            foreach (string file in RecentFiles)
                XmlValues.Add(recent, "File").InnerText = file;
            XmlValues.WriteSession(XmlValues.Add(root, "LastUsedSession"), LastUsedSession, withPasswords);
            return doc;
        }

        private void FromXml(XmlElement root)
        {
            XmlValues.Read(root, this);
            XmlElement e;
            if ((e = root["HtmlReportOptions"]) != null) XmlValues.Read(e, HtmlReportOptions);
            if ((e = root["XmlReportOptions"]) != null) XmlValues.Read(e, XmlReportOptions);
            if ((e = root["DependencyViewerOptions"]) != null) DependencyViewerOption.AsXml = e.InnerXml;
            if ((e = root["RecentFiles"]) != null)
            {
                // Appended to the constructor's empty list without going through AddRecentFiles,
                // so the loaded list is neither trimmed to MaximumRecentFiles nor checked for
                // duplicates.
                foreach (XmlElement file in e.SelectNodes("File"))
                    RecentFiles.Add(file.InnerText);
            }
            if ((e = root["LastUsedSession"]) != null) XmlValues.ReadSession(e, LastUsedSession);
        }
    }

    /// <summary>
    /// Reads and writes the plain values (string, bool, number, enum) of an object with public
    /// setters as attributes of an element, and a connection session.
    /// </summary>
    internal static class XmlValues
    {
        public static XmlElement Add(XmlElement parent, string name)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            parent.AppendChild(element);
            return element;
        }

        public static void Write(XmlElement element, object source, params string[] names)
        {
            // With the invariant culture, Convert.ToString gives "True" or "False" for bools and
            // the member name for enums. A null string becomes an empty attribute and reads back
            // as an empty string.
            foreach (PropertyInfo p in PlainProperties(source, names))
                element.SetAttribute(p.Name, Convert.ToString(p.GetValue(source, null), CultureInfo.InvariantCulture));
        }

        public static void Read(XmlElement element, object target, params string[] names)
        {
            foreach (PropertyInfo p in PlainProperties(target, names))
            {
                // A missing attribute leaves the property as it was, which is how defaults survive
                // a file that lacks it.
                if (!element.HasAttribute(p.Name))
                    continue;
                string text = element.GetAttribute(p.Name);
                // Enum.Parse is case-sensitive here and throws on an unknown name;
                // Convert.ChangeType throws FormatException on text such as "abc" for an int or
                // bool.
                object value = p.PropertyType.IsEnum
                    ? Enum.Parse(p.PropertyType, text)
                    : Convert.ChangeType(text, p.PropertyType, CultureInfo.InvariantCulture);
                p.SetValue(target, value, null);
            }
        }

        /// <summary>
        /// The password is written only when the session is set to store it.
        /// </summary>
        public static void WriteSession(XmlElement element, CurrentSession session, bool withPassword)
        {
            element.SetAttribute("Server", session.ServerName ?? string.Empty);
            element.SetAttribute("Database", session.DatabaseName ?? string.Empty);
            element.SetAttribute("Login", session.Login ?? string.Empty);
            element.SetAttribute("TrustedConnection", session.TrustedConnection.ToString());
            element.SetAttribute("StorePassword", session.StoreEncryptedPassword.ToString());
            if (withPassword && session.StoreEncryptedPassword)
                element.SetAttribute("Password", session.Password ?? string.Empty);
        }

        public static void ReadSession(XmlElement element, CurrentSession session)
        {
            session.ServerName = element.GetAttribute("Server");
            session.DatabaseName = element.GetAttribute("Database");
            session.Login = element.GetAttribute("Login");
            // The two flags default differently. TrustedConnection is true unless the attribute is
            // exactly "False", so a missing attribute gives true, while StorePassword is true only
            // for exactly "True".
            session.TrustedConnection = element.GetAttribute("TrustedConnection") != bool.FalseString;
            session.StoreEncryptedPassword = element.GetAttribute("StorePassword") == bool.TrueString;
            session.Password = element.GetAttribute("Password");
        }

        /// <summary>
        /// With names given, only those properties.
        /// </summary>
        private static IEnumerable<PropertyInfo> PlainProperties(object obj, string[] names)
        {
            // GetSetMethod without arguments returns only a public setter, so properties with
            // private setters are skipped, as are get-only and indexed ones. In CleanOptions this
            // leaves out DefaultOutputDir, RecentFiles and LastUsedSession.
            foreach (PropertyInfo p in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                Type t = p.PropertyType;
                if (names.Length > 0 && Array.IndexOf(names, p.Name) == -1)
                    continue;
                if (p.GetSetMethod() != null && p.GetIndexParameters().Length == 0 &&
                    (t == typeof(string) || t == typeof(bool) || t == typeof(int) || t.IsEnum))
                    yield return p;
            }
        }
    }
}
