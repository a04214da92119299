/*
 * Holds one analysis project: the connection, external databases, file selection, object filters,
 * script options and the analysed objects with their check states, and reads and writes them as an
 * XML project file. Settings are grouped into LoadingPart pieces. SetDefaults, ReadPart, WritePart
 * and PartElements decide through Includes which pieces a call touches, and each piece maps to its
 * own child elements of the root, so the user's defaults file can hold and restore one piece at a
 * time. ReadPart always resets a piece before reading it, so anything a file leaves out takes the
 * program default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SelsaRen.Clean.Classes.Directories;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Db;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Clean.Classes.Project
{
    /// <summary>
    /// A project: the connection, what to analyse (object types, filters, external databases,
    /// script folders) and how the drop script is written, plus the analysed objects. It is saved
    /// as XML in a *.axcl file; each part of the settings is one child element of the root, so
    /// one part can be reset to defaults or taken from the user's defaults file on its own.
    /// </summary>
    public class CleanProject : INotifyPropertyChanged
    {
        public const string FILE_FILTER = "SelsaRen Clean project (*.axcl)|*.axcl";

        /// <summary>
        /// OpenProjectFromFile rejects files whose root element has another name; SaveAsMyDefaults
        /// creates its file with the same root.
        /// </summary>
        private const string ROOT_XML = "ZalbeTroProject";
        private const string CONNECTION_XML = "Connection";
        private const string EXTERNAL_DATABASES_XML = "ExternalDatabases";
        private const string FILES_XML = "Files";
        private const string OBJECT_TYPES_XML = "ObjectTypes";
        private const string VIEW_FILTER_XML = "ViewFilter";
        private const string OPTIONS_XML = "Options";
        private const string SELECTION_XML = "Selection";

        /// <summary>
        /// Names passed to XmlValues.Write and XmlValues.Read for the Options element; they match
        /// property names of this class below.
        /// </summary>
        private static readonly string[] s_optionValues =
        {
            "PrintStatements", "ScriptHeader", "UseComments", "IncludeTransactionHandling", "UseAdvancedProperties",
            "DropWizSelectedOutput", "DropWizDoBackup", "DropWizSaveCopy", "DropWizFolderNameExecute",
            "DropWizFileNameExecute", "DropWizUseDefaultBackupDir", "DropWizSaveScript", "DropWizFolderCreate", "DropWizFileCreate"
        };

        /// <summary>
        /// This instance is cloned into, in SetSession and SetDefaults, rather than replaced, so
        /// the object returned by Session stays the same.
        /// </summary>
        private readonly CurrentSession m_session = new CurrentSession();
        /// <summary>
        /// Each of these three lists gets one entry per SqlObjectUtil.DatabaseTypes type in the
        /// constructor; later code indexes the other two by the keys of m_objectCollections.
        /// </summary>
        private readonly SortedList<SqlObjectType, SqlObjectCollection> m_objectCollections = new SortedList<SqlObjectType, SqlObjectCollection>();
        private readonly SortedList<SqlObjectType, SqlObjectCollection> m_itemFilter = new SortedList<SqlObjectType, SqlObjectCollection>();
        private readonly SortedList<SqlObjectType, ObjectPatterns> m_patterns = new SortedList<SqlObjectType, ObjectPatterns>();
        private readonly FileNamePatterns m_fileNamePatterns = new FileNamePatterns();
        private readonly DirectoryCollection m_directories;
        private readonly List<SingleComment> m_comments = new List<SingleComment>();
        private readonly DatabaseList m_externalDatabases = new DatabaseList();
        private readonly SearchSettings m_searchSettings = new SearchSettings();
        private readonly ProjectEditorOptions m_editorOptions = new ProjectEditorOptions();
        private List<string> m_recentProjects = new List<string>();
        /// <summary>
        /// Check states keyed by SelectionKey. They are read from the project file or taken by
        /// StoreSelection, and merged with the current objects' states on save.
        /// </summary>
        private Dictionary<string, bool> m_selection = new Dictionary<string, bool>();
        /// <summary>
        /// The connection string for which m_level was last read, which serves as the cache key of
        /// MaxCompatibilityLevel.
        /// </summary>
        private string m_levelConnection;
        private SqlVersion m_level;

        public CleanProject()
        {
            // The directory list is given the project's own file name pattern list.
            m_directories = new DirectoryCollection(m_fileNamePatterns);
            foreach (SqlObjectType type in SqlObjectUtil.DatabaseTypes)
            {
                m_objectCollections.Add(type, new SqlObjectCollection(type));
                m_itemFilter.Add(type, new SqlObjectCollection(type));
                m_patterns.Add(type, new ObjectPatterns());
            }
            // The filters and DatabaseInfo must exist before SetDefaults, whose FiltersViewer part
            // sets every FilterContainer entry.
            FilterContainer = new FilterContainer();
            InitialFilter = new FilterContainer();
            DatabaseInfo = new DbInfo(this);
            SetDefaults(LoadingPart.All);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the file path after every successful save.
        /// </summary>
        public event Action<string> FileSave;

        #region Properties

        public DbInfo DatabaseInfo { get; set; }

        /// <summary>
        /// The connection chosen in the project settings.
        /// </summary>
        public CurrentSession Session
        {
            get { return m_session; }
        }

        /// <summary>
        /// Connection used to reload object lists for the settings pages.
        /// </summary>
        public Database Database { get; set; }

        public SortedList<SqlObjectType, SqlObjectCollection> ObjectCollections
        {
            get { return m_objectCollections; }
        }

        /// <summary>
        /// Per type, the objects chosen (Checked) or left out in the object filter; in console mode
        /// the names are regular expressions.
        /// </summary>
        public SortedList<SqlObjectType, SqlObjectCollection> ObjectCollectionsItemFilter
        {
            get { return m_itemFilter; }
        }

        public SortedList<SqlObjectType, ObjectPatterns> ObjectCollectionsPatterns
        {
            get { return m_patterns; }
        }

        public IEnumerable<SqlObject> ObjectCollectionsAllItems
        {
            get
            {
                // Yields lazily, type by type in the sorted list's key order.
                foreach (SqlObjectCollection collection in m_objectCollections.Values)
                {
                    foreach (SqlObject obj in collection)
                        yield return obj;
                }
            }
        }

        /// <summary>
        /// The analysed objects of the types shown by the results' object filter.
        /// </summary>
        public IEnumerable<SqlObject> ObjectCollectionsAllFilteredItems
        {
            get
            {
                foreach (KeyValuePair<SqlObjectType, SqlObjectCollection> pair in m_objectCollections)
                {
                    // FilterContainer is built from the same DatabaseTypes, so each key finds an
                    // entry.
                    if (!FilterContainer[pair.Key].Checked)
                        continue;
                    foreach (SqlObject obj in pair.Value)
                        yield return obj;
                }
            }
        }

        /// <summary>
        /// Object types shown in the results (the object filter pane).
        /// </summary>
        public FilterContainer FilterContainer { get; private set; }

        /// <summary>
        /// Field conditions of the object filter in the project settings.
        /// </summary>
        public FilterContainer InitialFilter { get; private set; }

        public DirectoryCollection DirectoryOptions
        {
            get { return m_directories; }
        }

        public FileNamePatterns FileNamePatterns
        {
            get { return m_fileNamePatterns; }
        }

        public List<SingleComment> CommentOptions
        {
            get { return m_comments; }
        }

        public DatabaseList ExternalDatabases
        {
            get { return m_externalDatabases; }
        }

        public SearchSettings SearchSettings
        {
            get { return m_searchSettings; }
        }

        public bool PrintStatements { get; set; }
        public bool ScriptHeader { get; set; }
        public bool UseComments { get; set; }
        public bool IncludeTransactionHandling { get; set; }
        public bool UseAdvancedProperties { get; set; }

        /// <summary>
        /// A project file marked RunNow="True" is analysed at once, without the settings dialog.
        /// </summary>
        public bool RunNowMode { get; private set; }

        public int DropWizSelectedOutput { get; set; }
        public bool DropWizDoBackup { get; set; }
        public bool DropWizSaveCopy { get; set; }
        public string DropWizFolderNameExecute { get; set; }
        public string DropWizFileNameExecute { get; set; }
        public bool DropWizUseDefaultBackupDir { get; set; }
        public bool DropWizSaveScript { get; set; }
        public string DropWizFolderCreate { get; set; }
        public string DropWizFileCreate { get; set; }

        public IEditorOptions DropWizEditorOptions
        {
            get { return m_editorOptions; }
        }

        /// <summary>
        /// DateTime.MinValue for a new project; stored as the root's LastProcessed attribute.
        /// </summary>
        public DateTime LastProcessedDate { get; set; }

        public string FileName { get; private set; }

        public bool IsNew
        {
            // A project is new until it has been opened from or saved to a file.
            get { return string.IsNullOrEmpty(FileName); }
        }

        /// <summary>
        /// Set by SetSession when the login changes; cleared by new, open and save.
        /// </summary>
        public bool IsDirty { get; set; }

        public bool IsProjectDirty
        {
            // Gives the same value as IsDirty.
            get { return IsDirty; }
        }

        public string ProjectName
        {
            get { return IsNew ? string.Empty : Path.GetFileNameWithoutExtension(FileName); }
        }

        public string DefaultProjectName
        {
            get { return GuiStrings.NewProjectFileNameCapitalizeP; }
        }

        public string ProjectFolder
        {
            // A new project has no folder of its own, so the output folder of the root options is
            // used.
            get { return IsNew ? CleanCommon.RootOptions.OutputDir : Path.GetDirectoryName(FileName); }
        }

        public List<string> RecentProjects
        {
            get { return m_recentProjects; }
        }

        /// <summary>
        /// The highest version of the server the project connects to, read once per connection.
        /// </summary>
        public SqlVersion MaxCompatibilityLevel
        {
            get
            {
                // GUI mode uses the session chosen in the settings; otherwise it uses
                // DatabaseInfo, which is assignable to CurrentSession.
                CurrentSession session = Startup.GuiMode ? m_session : DatabaseInfo;
                string connection = session.ConnectionString;
                // The server is asked again only when the connection string differs from the one
                // last read, so repeated reads do not reconnect.
                if (m_levelConnection != connection)
                {
                    m_level = ReadServerVersion(session);
                    m_levelConnection = connection;
                }
                return m_level;
            }
        }

        #endregion

        #region Session and server

        public void SetSession(AxConnectToDB connectControl)
        {
            // Confirming the same login again (a password that is not stored typed anew) is no
            // change to the project file.
            CurrentSession session = new CurrentSession(connectControl);
            // The password counts only when it is stored in the file; otherwise retyping it would
            // mark the project dirty.
            bool changed = session.ServerName != m_session.ServerName || session.DatabaseName != m_session.DatabaseName
                || session.Login != m_session.Login || session.TrustedConnection != m_session.TrustedConnection
                || session.StoreEncryptedPassword != m_session.StoreEncryptedPassword
                || (session.StoreEncryptedPassword && session.Password != m_session.Password);
            m_session.Clone(session);
            // Clearing Database makes the next list reload connect with the new login.
            Database = null;
            if (changed)
                IsDirty = true;
            // Raised whether or not anything changed.
            OnPropertyChanged("Session");
        }

        /// <summary>
        /// Number of objects of the type in the database, read through the scripting library.
        /// </summary>
        public long TotalObjectsCount(SqlObjectType type)
        {
            // Each call opens its own connection; the finally block closes it even when loading
            // throws.
            Database database = new Database(m_session);
            database.Connection.ConnectionString = database.DatabaseInfo.ConnectionString;
            database.Connect();
            try
            {
                SelsaRen.Common.Scripting.SqlObjClass cls = SqlObjectUtil.GetScriptingClassByObjectType(type);
                SelsaRen.Common.Scripting.Scripting scripting = new SelsaRen.Common.Scripting.Scripting();
                // Only the one object class is loaded, so the collection holds objects of that
                // type alone.
                scripting.FormatProvider.Options.Load[cls] = true;
                scripting.Init(database.Connection);
                scripting.ReloadObjectsList(cls);
                SelsaRen.Common.Scripting.IObjectsCollection objects = scripting.GetCollectionByObjectClass(cls);
                // When there is no collection for the class, the count is 0.
                return objects == null ? 0 : objects.Count;
            }
            finally
            {
                database.CloseConnection();
            }
        }

        /// <summary>
        /// Refills a filter list with the objects of its type on the server; objects already in
        /// the list keep their check state, new ones are checked.
        /// </summary>
        public void ReloadList(SqlObjectCollection collection)
        {
            // Old check states are keyed by SelectionKey so they can be matched after the reload
            // replaces the objects.
            Dictionary<string, bool> states = new Dictionary<string, bool>();
            foreach (SqlObject obj in collection)
                states[SelectionKey(obj)] = obj.Checked;

            Engine.CleanEngine.ReloadDatabaseObjectsList(this, collection);

            foreach (SqlObject obj in collection)
            {
                bool state;
                // Objects not in the list before are checked, and known ones keep their state. For
                // example, with a checked and b unchecked, a reload giving a, b and c leaves a and
                // c checked.
                obj.Checked = !states.TryGetValue(SelectionKey(obj), out state) || state;
            }
        }

        private static SqlVersion ReadServerVersion(CurrentSession session)
        {
            // Without a server name no connection is tried, and Sql2016 is returned.
            if (string.IsNullOrEmpty(session.ServerName))
                return SqlVersion.Sql2016;
            try
            {
                Database database = new Database(session);
                database.Connection.ConnectionString = database.DatabaseInfo.ConnectionString;
                database.Connect();
                try
                {
                    // Picks the largest SqlVersion whose value is not above
                    // database.ServerVersion; when none qualifies, Sql7 stays.
                    SqlVersion result = SqlVersion.Sql7;
                    foreach (SqlVersion version in Enum.GetValues(typeof(SqlVersion)))
                    {
                        if ((int)version <= database.ServerVersion && version > result)
                            result = version;
                    }
                    return result;
                }
                finally
                {
                    database.CloseConnection();
                }
            }
            catch (Exception)
            {
                // Without a connection all object types stay available.
                return SqlVersion.Sql2016;
            }
        }

        #endregion

        #region New, open, save

        public void CreateNewProject()
        {
            // SetDefaults covers the settings; the lines after it clear the rest: stored
            // selection, analysed objects, file name, run mode, date and connections.
            SetDefaults(LoadingPart.All);
            m_selection.Clear();
            foreach (SqlObjectCollection collection in m_objectCollections.Values)
                collection.Clear();
            FileName = null;
            RunNowMode = false;
            LastProcessedDate = DateTime.MinValue;
            Database = null;
            // A fresh DbInfo, so nothing of the previous project's database info remains.
            DatabaseInfo = new DbInfo(this);
            IsDirty = false;
        }

        public void OpenProjectFromFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(fileName);
                // A file with another root is rejected; the FormatException is wrapped below like
                // any other error.
                if (doc.DocumentElement == null || doc.DocumentElement.Name != ROOT_XML)
                    throw new FormatException(fileName);

                // The project is reset before reading. A failure after this point leaves a reset
                // or half-read project with FileName null.
                CreateNewProject();
                XmlElement root = doc.DocumentElement;
                ReadPart(root, LoadingPart.All);
                foreach (XmlElement item in root.SelectNodes(SELECTION_XML + "/Object"))
                    m_selection[item.GetAttribute("Key")] = item.GetAttribute("Checked") == bool.TrueString;
                RunNowMode = root.GetAttribute("RunNow") == bool.TrueString;
                if (root.HasAttribute("LastProcessed"))
                    LastProcessedDate = DateTime.Parse(root.GetAttribute("LastProcessed"), CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                // Every error from loading, the root check or parsing becomes a CleanException
                // with ErrorProjectFile and the inner message.
                throw new CleanException(string.Format(CultureInfo.CurrentCulture, "The project file '{0}' cannot be read: {1}", fileName, e.Message), CleanErrors.ErrorProjectFile);
            }
            // FileName is set and the dirty flag cleared only after the whole file was read.
            FileName = fileName;
            IsDirty = false;
        }

        /// <summary>
        /// Takes the object selection (types, object lists, patterns, results filter) from a
        /// project file.
        /// </summary>
        public bool LoadSelectionProfile(string fileName)
        {
            try
            {
                // The root name is not checked, so any XML file with ObjectTypes or ViewFilter
                // elements serves. FiltersViewer is reset first, so a file without them leaves the
                // program defaults. Any failure gives false, and IsDirty is left as it was.
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                ReadPart(doc.DocumentElement, LoadingPart.FiltersViewer);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Save()
        {
            if (IsNew)
            {
                // SaveAs's result is dropped, so Save gives no sign whether the user cancelled.
                SaveAs();
                return;
            }
            SaveToFile(FileName);
        }

        /// <summary>
        /// Asks for a file name and saves; false when the user cancels.
        /// </summary>
        public bool SaveAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "Save project as";
                dialog.Filter = FILE_FILTER;
                dialog.DefaultExt = "axcl";
                // A new project is offered the default name in the output folder; a saved one is
                // offered its own name and folder.
                dialog.FileName = IsNew ? DefaultProjectName : Path.GetFileName(FileName);
                dialog.InitialDirectory = ProjectFolder;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                // Exceptions from writing pass to the caller; true is returned only after a
                // completed save.
                SaveToFile(dialog.FileName);
            }
            return true;
        }

        private void SaveToFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(ROOT_XML);
            doc.AppendChild(root);
            root.SetAttribute("RunNow", RunNowMode.ToString());
            // The "s" format writes the sortable yyyy-MM-ddTHH:mm:ss form, free of
            // culture-dependent text.
            root.SetAttribute("LastProcessed", LastProcessedDate.ToString("s", CultureInfo.InvariantCulture));
            WritePart(root, LoadingPart.All);
            // The check state of the analysed objects (or the one read with the file, before an
            // analysis) goes with the project, for RestoreSelection after the next analysis.
            Dictionary<string, bool> selection = new Dictionary<string, bool>(m_selection);
            foreach (SqlObject obj in ObjectCollectionsAllItems)
                selection[SelectionKey(obj)] = obj.Checked;
            XmlElement objects = XmlValues.Add(root, SELECTION_XML);
            foreach (KeyValuePair<string, bool> pair in selection)
            {
                XmlElement item = XmlValues.Add(objects, "Object");
                item.SetAttribute("Key", pair.Key);
                item.SetAttribute("Checked", pair.Value.ToString());
            }
            doc.Save(fileName);

            // FileName, IsDirty and the FileSave event change only when doc.Save did not throw.
            FileName = fileName;
            IsDirty = false;
            if (FileSave != null)
                FileSave(fileName);
        }

        public void SetRecentProjects(List<string> recentFiles)
        {
            // Copied, so later changes to the caller's list do not reach the project.
            m_recentProjects = new List<string>(recentFiles);
            if (!IsNew)
            {
                // The open project's file ends up at the front exactly once, compared without
                // regard to case.
                m_recentProjects.RemoveAll(f => string.Equals(f, FileName, StringComparison.OrdinalIgnoreCase));
                m_recentProjects.Insert(0, FileName);
            }
        }

        #endregion

        #region Defaults

        /// <summary>
        /// Resets one part of the settings to the program's defaults.
        /// </summary>
        public void SetDefaults(LoadingPart part)
        {
            if (Includes(part, LoadingPart.Logon))
            {
                // Cloning a fresh session clears login and password before the local
                // trusted-connection default is set.
                m_session.Clone(new CurrentSession());
                m_session.ServerName = "(local)";
                m_session.TrustedConnection = true;
            }
            if (Includes(part, LoadingPart.ExternalDatabases))
            {
                m_externalDatabases.Clear();
            }
            if (Includes(part, LoadingPart.FileSelection))
            {
                m_directories.Clear();
                m_fileNamePatterns.Clear();
                // A new project searches *.sql files.
                m_fileNamePatterns.Add(new SingleFileNamePattern("*.sql", true));
                m_comments.Clear();
                foreach (SingleComment comment in SqlObjectUtil.SqlComment)
                    m_comments.Add(new SingleComment(comment));
                m_searchSettings.WholeWordSearch = true;
                m_searchSettings.CaseSensitive = false;
                m_searchSettings.ShowSystemDbs = true;
            }
            if (Includes(part, LoadingPart.FiltersViewer))
            {
                // Every type is analysed in full, its item filter is emptied and its name patterns
                // are cleared.
                foreach (SqlObjectType type in m_objectCollections.Keys)
                {
                    m_objectCollections[type].Analyze = true;
                    m_objectCollections[type].AnalyzeAllItems = true;
                    m_itemFilter[type].Clear();
                    m_itemFilter[type].Analyze = true;
                    m_itemFilter[type].AnalyzeAllItems = true;
                    m_patterns[type].Patterns = string.Empty;
                }
                // All result types and the "All objects" entry are shown again.
                foreach (FilterOptions options in FilterContainer.Options)
                    options.Checked = true;
                FilterContainer.AllObjectsFilter.Checked = true;
            }
            if (Includes(part, LoadingPart.Options))
            {
                // Only these four and IgnoreTrigger are reset; UseAdvancedProperties and the
                // DropWiz values keep their current values.
                PrintStatements = true;
                ScriptHeader = true;
                UseComments = true;
                IncludeTransactionHandling = true;
                m_searchSettings.IgnoreTrigger = true;
            }
        }

        /// <summary>
        /// Takes one part of the settings from the user's defaults file, or the program's
        /// defaults when there is none.
        /// </summary>
        public void SetMyDefaults(LoadingPart part)
        {
            // Without a defaults file, the program defaults are used.
            if (!File.Exists(MyDefaultsFile))
            {
                SetDefaults(part);
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(MyDefaultsFile);
            // ReadPart resets the part first, so anything the defaults file leaves out takes the
            // program default.
            ReadPart(doc.DocumentElement, part);
        }

        /// <summary>
        /// Stores one part of the current settings in the user's defaults file.
        /// </summary>
        public void SaveAsMyDefaults(LoadingPart part)
        {
            XmlDocument doc = new XmlDocument();
            // An existing file is loaded first so that parts saved earlier stay; only this part's
            // elements are removed and written anew.
            if (File.Exists(MyDefaultsFile))
                doc.Load(MyDefaultsFile);
            else
                doc.AppendChild(doc.CreateElement(ROOT_XML));

            XmlElement root = doc.DocumentElement;
            foreach (string name in PartElements(part))
            {
                // root[name] is the first child element with that name.
                XmlNode old = root[name];
                if (old != null)
                    root.RemoveChild(old);
            }
            WritePart(root, part);
            // The data folder is created when missing, before the file is saved.
            Directory.CreateDirectory(Path.GetDirectoryName(MyDefaultsFile));
            doc.Save(MyDefaultsFile);
        }

        private static string MyDefaultsFile
        {
            get { return Path.Combine(Utilities.ApexCleanDataFolder, "MyDefaults.axcl"); }
        }

        private static bool Includes(LoadingPart part, LoadingPart piece)
        {
            // Parts are single choices, not combinable flags: All covers every piece,
            // WithoutObjects every piece but FiltersViewer, and any other value only itself. For
            // example, Includes(WithoutObjects, Logon) is true, while Includes(WithoutObjects,
            // FiltersViewer) and Includes(Logon, Options) are false.
            return part == piece || part == LoadingPart.All || (part == LoadingPart.WithoutObjects && piece != LoadingPart.FiltersViewer);
        }

        private static List<string> PartElements(LoadingPart part)
        {
            // Root child names each piece writes, so SaveAsMyDefaults can remove exactly these;
            // FiltersViewer writes two.
            List<string> names = new List<string>();
            if (Includes(part, LoadingPart.Logon)) names.Add(CONNECTION_XML);
            if (Includes(part, LoadingPart.ExternalDatabases)) names.Add(EXTERNAL_DATABASES_XML);
            if (Includes(part, LoadingPart.FileSelection)) names.Add(FILES_XML);
            if (Includes(part, LoadingPart.FiltersViewer)) { names.Add(OBJECT_TYPES_XML); names.Add(VIEW_FILTER_XML); }
            if (Includes(part, LoadingPart.Options)) names.Add(OPTIONS_XML);
            return names;
        }

        #endregion

        #region Project file parts

        private void WritePart(XmlElement root, LoadingPart part)
        {
            if (Includes(part, LoadingPart.Logon))
            {
                XmlValues.WriteSession(XmlValues.Add(root, CONNECTION_XML), m_session, true);
            }
            if (Includes(part, LoadingPart.ExternalDatabases))
            {
                m_externalDatabases.SaveToXml(root.OwnerDocument, XmlValues.Add(root, EXTERNAL_DATABASES_XML));
            }
            if (Includes(part, LoadingPart.FileSelection))
            {
                XmlElement files = XmlValues.Add(root, FILES_XML);
                // Search settings are attributes of the Files element; directories, file name
                // patterns and comments are its three child lists.
                files.SetAttribute("WholeWordSearch", m_searchSettings.WholeWordSearch.ToString());
                files.SetAttribute("CaseSensitive", m_searchSettings.CaseSensitive.ToString());
                files.SetAttribute("ShowSystemDbs", m_searchSettings.ShowSystemDbs.ToString());
                XmlElement directories = XmlValues.Add(files, "Directories");
                foreach (SingleDirectory directory in m_directories)
                    directory.SaveToXml(root.OwnerDocument, directories);
                XmlElement patterns = XmlValues.Add(files, "FileNamePatterns");
                foreach (SingleFileNamePattern pattern in m_fileNamePatterns)
                    pattern.SaveToXml(root.OwnerDocument, patterns);
                XmlElement comments = XmlValues.Add(files, "Comments");
                foreach (SingleComment comment in m_comments)
                    comment.SaveToXml(root.OwnerDocument, comments);
            }
            if (Includes(part, LoadingPart.FiltersViewer))
            {
                XmlElement types = XmlValues.Add(root, OBJECT_TYPES_XML);
                // One ObjectType element per type holds the analysis flags, the name patterns and
                // the item filter's objects with their check states.
                foreach (SqlObjectType type in m_objectCollections.Keys)
                {
                    XmlElement element = XmlValues.Add(types, "ObjectType");
                    element.SetAttribute("Type", type.ToString());
                    element.SetAttribute("Analyze", m_objectCollections[type].Analyze.ToString());
                    element.SetAttribute("AnalyzeAllItems", m_objectCollections[type].AnalyzeAllItems.ToString());
                    element.SetAttribute("Patterns", m_patterns[type].Patterns ?? string.Empty);
                    foreach (SqlObject obj in m_itemFilter[type])
                    {
                        XmlElement item = XmlValues.Add(element, "Object");
                        item.SetAttribute("Key", obj.Key);
                        item.SetAttribute("Owner", obj.Owner);
                        item.SetAttribute("Name", obj.Name);
                        item.SetAttribute("Checked", obj.Checked.ToString());
                    }
                }
                // Stores the check state of each result type; AllObjectsFilter is not written.
                XmlElement filter = XmlValues.Add(root, VIEW_FILTER_XML);
                foreach (FilterOptions options in FilterContainer.Options)
                {
                    XmlElement element = XmlValues.Add(filter, "Type");
                    element.SetAttribute("Type", options.ObjectType.ToString());
                    element.SetAttribute("Checked", options.Checked.ToString());
                }
            }
            if (Includes(part, LoadingPart.Options))
            {
                XmlElement options = XmlValues.Add(root, OPTIONS_XML);
                // Stores the listed properties, IgnoreTrigger as an attribute, and the drop
                // wizard's editor choice as a child element.
                XmlValues.Write(options, this, s_optionValues);
                options.SetAttribute("IgnoreTrigger", m_searchSettings.IgnoreTrigger.ToString());
                XmlValues.Write(XmlValues.Add(options, "EditorOptions"), m_editorOptions);
            }
        }

        /// <summary>
        /// Sets the part to defaults, then takes what the file holds for it.
        /// </summary>
        private void ReadPart(XmlElement root, LoadingPart part)
        {
            // Resetting first means an absent element or attribute leaves the program default.
            SetDefaults(part);
            XmlElement e;
            if (Includes(part, LoadingPart.Logon) && (e = root[CONNECTION_XML]) != null)
            {
                XmlValues.ReadSession(e, m_session);
                // A loaded connection drops the old Database.
                Database = null;
            }
            if (Includes(part, LoadingPart.ExternalDatabases) && (e = root[EXTERNAL_DATABASES_XML]) != null)
            {
                m_externalDatabases.LoadFromXxml(e);
            }
            if (Includes(part, LoadingPart.FileSelection) && (e = root[FILES_XML]) != null)
            {
                // GetAttribute gives "" for a missing attribute, so "!= False" defaults to true
                // and "== True" to false. This matches SetDefaults: CaseSensitive false, the other
                // two true.
                m_searchSettings.WholeWordSearch = e.GetAttribute("WholeWordSearch") != bool.FalseString;
                m_searchSettings.CaseSensitive = e.GetAttribute("CaseSensitive") == bool.TrueString;
                m_searchSettings.ShowSystemDbs = e.GetAttribute("ShowSystemDbs") != bool.FalseString;
                // SetDefaults added *.sql and the default comments; the file's lists replace them,
                // so a Files element without patterns leaves none.
                m_fileNamePatterns.Clear();
                m_comments.Clear();
                foreach (XmlElement child in e.SelectNodes("Directories/*"))
                {
                    // Directories saved in the older element form go through LoadFromOldXml;
                    // entries that load as null are skipped.
                    SingleDirectory directory = child.Name == SingleDirectory.DIRECTORY_OLD_XML
                        ? SingleDirectory.LoadFromOldXml(child) : SingleDirectory.LoadFromXml(child);
                    if (directory != null)
                        m_directories.Add(directory);
                }
                foreach (XmlElement child in e.SelectNodes("FileNamePatterns/*"))
                    m_fileNamePatterns.Add(SingleFileNamePattern.LoadFromXml(child));
                foreach (XmlElement child in e.SelectNodes("Comments/*"))
                    m_comments.Add(SingleComment.LoadFromXml(child));
            }
            if (Includes(part, LoadingPart.FiltersViewer))
            {
                if ((e = root[OBJECT_TYPES_XML]) != null)
                {
                    foreach (XmlElement element in e.SelectNodes("ObjectType"))
                    {
                        // An unknown type name throws; known types that have no collection are
                        // skipped.
                        SqlObjectType type = (SqlObjectType)Enum.Parse(typeof(SqlObjectType), element.GetAttribute("Type"));
                        if (!m_objectCollections.ContainsKey(type))
                            continue;
                        m_objectCollections[type].Analyze = element.GetAttribute("Analyze") != bool.FalseString;
                        m_objectCollections[type].AnalyzeAllItems = element.GetAttribute("AnalyzeAllItems") != bool.FalseString;
                        m_patterns[type].Patterns = element.GetAttribute("Patterns");
                        foreach (XmlElement item in element.SelectNodes("Object"))
                        {
                            SqlObject obj = new SqlObject(item.GetAttribute("Key"), item.GetAttribute("Name"), item.GetAttribute("Owner"), type);
                            // A missing Checked attribute means checked.
                            obj.Checked = item.GetAttribute("Checked") != bool.FalseString;
                            m_itemFilter[type].Add(obj);
                        }
                    }
                }
                if ((e = root[VIEW_FILTER_XML]) != null)
                {
                    foreach (XmlElement element in e.SelectNodes("Type"))
                    {
                        SqlObjectType type = (SqlObjectType)Enum.Parse(typeof(SqlObjectType), element.GetAttribute("Type"));
                        // View filter entries for types without FilterOptions are ignored.
                        FilterOptions options = FilterContainer.Options.Find(o => o.ObjectType == type);
                        if (options != null)
                            options.Checked = element.GetAttribute("Checked") != bool.FalseString;
                    }
                }
            }
            if (Includes(part, LoadingPart.Options) && (e = root[OPTIONS_XML]) != null)
            {
                XmlValues.Read(e, this, s_optionValues);
                // A missing IgnoreTrigger attribute means true.
                m_searchSettings.IgnoreTrigger = e.GetAttribute("IgnoreTrigger") != bool.FalseString;
                XmlElement editor = e["EditorOptions"];
                if (editor != null)
                    XmlValues.Read(editor, m_editorOptions);
            }
        }

        #endregion

        #region Selection

        /// <summary>
        /// Remembers the check state of the analysed objects, e.g. before a new analysis.
        /// </summary>
        public void StoreSelection()
        {
            // A new dictionary, so states read from the file or stored earlier are dropped and
            // only the current objects' states remain.
            m_selection = new Dictionary<string, bool>();
            foreach (SqlObject obj in ObjectCollectionsAllItems)
                m_selection[SelectionKey(obj)] = obj.Checked;
        }

        /// <summary>
        /// Gives the objects found again the check state stored before.
        /// </summary>
        public void RestoreSelection()
        {
            foreach (SqlObject obj in ObjectCollectionsAllItems)
            {
                bool state;
                // Objects without a stored state keep their current one.
                if (m_selection.TryGetValue(SelectionKey(obj), out state))
                    obj.Checked = state;
            }
        }

        /// <summary>
        /// The analysed objects of each type as they stand now, for PutBackObjects.
        /// </summary>
        public Dictionary<SqlObjectType, SqlObject[]> KeepObjects()
        {
            Dictionary<SqlObjectType, SqlObject[]> kept = new Dictionary<SqlObjectType, SqlObject[]>();
            foreach (KeyValuePair<SqlObjectType, SqlObjectCollection> pair in m_objectCollections)
                kept.Add(pair.Key, pair.Value.ToArray());
            return kept;
        }

        /// <summary>
        /// Makes the analysed objects those that KeepObjects returned.
        /// </summary>
        public void PutBackObjects(Dictionary<SqlObjectType, SqlObject[]> kept)
        {
            foreach (KeyValuePair<SqlObjectType, SqlObject[]> pair in kept)
            {
                // Only the types in kept are replaced; a key missing from m_objectCollections
                // makes the indexer throw.
                m_objectCollections[pair.Key].Clear();
                m_objectCollections[pair.Key].AddRange(pair.Value);
            }
        }

        private static string SelectionKey(SqlObject obj)
        {
            // Case is folded so keys match across case changes. For example, owner dbo and name
            // Orders give the type's name, then "|dbo|orders", all in lower case.
            return string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}", obj.SqlObjectType, obj.Owner, obj.Name).ToLowerInvariant();
        }

        #endregion

        private void OnPropertyChanged(string name)
        {
            // SetSession is the only caller in this class.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// The editor chosen in the drop wizard.
        /// </summary>
        private class ProjectEditorOptions : IEditorOptions
        {
            public OpenEditor.EditorType CurrentEditorType { get; set; }
            public string OtherEditorArguments { get; set; }
            public string OtherEditorString { get; set; }
        }
    }

    /// <summary>
    /// Per object type, whether (and how) its objects are shown.
    /// </summary>
    public class FilterContainer
    {
        private readonly List<FilterOptions> m_options = new List<FilterOptions>();

        public FilterContainer()
        {
            // One entry per database type, all shown; AllObjectsFilter is kept apart with type
            // Unknown and is not part of Options.
            foreach (SqlObjectType type in SqlObjectUtil.DatabaseTypes)
            {
                FilterOptions options = new FilterOptions(type);
                options.Checked = true;
                m_options.Add(options);
            }
            AllObjectsFilter = new FilterOptions(SqlObjectType.Unknown);
            AllObjectsFilter.Checked = true;
        }

        public FilterOptions this[SqlObjectType type]
        {
            // Gives null for a type with no entry.
            get { return m_options.Find(o => o.ObjectType == type); }
        }

        /// <summary>
        /// The "All objects" entry above the types.
        /// </summary>
        public FilterOptions AllObjectsFilter { get; private set; }

        public List<FilterOptions> Options
        {
            get { return m_options; }
        }
    }
}
