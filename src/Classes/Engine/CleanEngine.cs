/*
 * Runs the clean analysis of a project's database and supports the views built on its results.
 * Analyze builds the object hierarchy, checks database and optional file references, removes
 * duplicate columns by name and marks each object checked when nothing refers to it.
 * ReloadDatabaseObjectsList refills one object collection through the shared static scripting
 * instance, closing the connection in every case. The ShowDependencyViewer overloads all end in
 * the string-array overload, which turns names into server.database.schema.name keys, loads
 * dependencies and opens the viewer.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Collections.Specialized;
using System.Windows.Forms;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Common.Logging;
using SelsaRen.Common.DependencyViewer;
using SelsaRen.Clean.Gui.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Properties;

namespace SelsaRen.Clean.Classes.Engine
{
    public static class CleanEngine
	{
		#region Private Fields Fields
        /// <summary>
        /// Shared by every ReloadDatabaseObjectsList call; its Load flags are only ever set to true
        /// here, so a class enabled by one reload stays enabled for later ones.
        /// </summary>
        private static SelsaRen.Common.Scripting.Scripting s_dbScripting = new SelsaRen.Common.Scripting.Scripting();

		#endregion

        #region Analyze
        
        /// <summary>
        /// Returns true on success, and false when building the hierarchy or checking references
        /// returns false, or when a rights or SQL error is caught and reported. Any other exception
        /// reaches the caller. progressInfo may be null; errors then go to the console warning
        /// helper.
        /// </summary>
        public static bool Analyze(CleanProject project, CleanProgressInfo progressInfo)
        {
            try
            {
                // Only GUI mode calls Clone with the session; console mode uses DatabaseInfo as it
                // is.
                if (Startup.GuiMode)
                    project.DatabaseInfo.Clone(project.Session);

                Logger.Info("Starting clean analysis for database: {0}", project.DatabaseInfo.DatabaseName);

                // Creates a database metadata information
                if (progressInfo != null)
                    progressInfo.StartStep("Connecting ...", 100, false);

                // A false result returns at once, leaving the started step unfinished.
                if (!project.DatabaseInfo.CreateObjectHierarchy(progressInfo))
                    return false;

                if (progressInfo != null)
                {
                    progressInfo.FinishStep();
                    // The first step is closed before the reference check opens a second one with
                    // the same 100-unit maximum; the FinishStep after the object loop closes it.
                    progressInfo.StartStep("Connecting ...", 100, false);
                }

                if (!project.DatabaseInfo.CheckAllReferences(progressInfo, project.SearchSettings, project.ExternalDatabases))
                    return false;

                // Goes through external files and checks what's inside
                if (project.DirectoryOptions.Count > 0)
                {
                    Logger.Info("Checking file references");
                    project.DatabaseInfo.CheckFileReferences(progressInfo, project.DirectoryOptions.SelectedFiles(project.FileNamePatterns),
                        project.CommentOptions, project.SearchSettings, project.DirectoryOptions.FileCount);
                    Logger.Info("Finished checking file references");
                }

                foreach (SqlObject dbo in project.ObjectCollectionsAllItems)
                {
                    if (dbo.Columns.Count > 0)
                    {
                        // Columns with the same Name are collapsed, keeping the first. The Where
                        // filter runs lazily during the loop, so it sees keys added earlier:
                        // columns A, B, A give A and B, and the second A is skipped.
                        Dictionary<string,CleanColumnDependency> temp = new Dictionary<string,CleanColumnDependency>();
                        foreach (CleanColumnDependency col in dbo.Columns.Where(c => !temp.ContainsKey(c.Name)))
                        {
                            temp.Add(col.Name, col);								
						}
                        dbo.Columns = temp.Values.ToList();
					}

                    // Checked is true exactly when RefsFrom is empty; an object referenced by even
                    // one other object is unchecked.
                    dbo.Checked = (dbo.RefsFrom.Count == 0);

                    // SelsaRen Clean console can't exclude dbo and guest users
                    if (!Startup.GuiMode)
                    {
                        // In console mode users named dbo or guest, in any letter case such as
                        // "DBO", are always unchecked, whatever their references.
                        if ((dbo.SqlObjectType == SqlObjectType.User && dbo.Name.Equals(@"dbo", StringComparison.OrdinalIgnoreCase)) ||
                            (dbo.SqlObjectType == SqlObjectType.User && dbo.Name.Equals(@"guest", StringComparison.OrdinalIgnoreCase)))
                        {
                            dbo.Checked = false;
                        }
                    }
                }

                if (progressInfo != null)
                    progressInfo.FinishStep();

                Logger.Info("Finished clean analysis");
                return true;
            }
            catch (SelsaRen.Common.Scripting.NotEnoughRightsException ee)
            {
                if (progressInfo != null)
                    progressInfo.ReportError(@"Error", ee.Message);
                else
                    CleanCommon.ShowWarningSupportConsole(ee.Message);
                Logger.Info("Analysis finished with error");
                Logger.Exception(ee);
            }
            catch (System.Data.SqlClient.SqlException se)
            {
                if (progressInfo != null)
                    progressInfo.ReportError(@"Error", se.Message);
                else
                    CleanCommon.ShowWarningSupportConsole(se.Message);
                Logger.Info("Analysis finished with error");
                Logger.Exception(se);
            }
            return false;
        }

        #endregion

        #region ReloadDatabaseObjectsList

        /// <summary>
        /// Lazily creates the project's Database on first use, reloads objects of the collection's
        /// type, then clears and refills the collection. Four scripting exceptions become a
        /// ReloadException with an empty message and the original as inner exception; the
        /// connection is closed in every case.
        /// </summary>
        public static void ReloadDatabaseObjectsList(CleanProject project, SqlObjectCollection collection)
        {
            try
            {
                if (project.Database == null)
                {
                    project.Database = new SelsaRen.Common.Db.Database(project.Session);
                    // The connection string comes from the new Database's own DatabaseInfo.
                    project.Database.Connection.ConnectionString = project.Database.DatabaseInfo.ConnectionString;
                }

                project.Database.Connect();
                s_dbScripting.UseDecry = true;
                s_dbScripting.FormatProvider.Options.IgnoreANSIOptions = false;
                s_dbScripting.FormatProvider.Options.LoadCLRObjects = true;
                s_dbScripting.FormatProvider.Options.AlwaysLoadUsersAndSchemas = true;
                s_dbScripting.FormatProvider.Options.LoadAppRoles = true;
                // Enables loading for the scripting class that matches the collection's type;
                // roles also enable DatabaseRole.
                s_dbScripting.FormatProvider.Options.Load[SqlObjectUtil.GetScriptingClassByObjectType(collection.Type)] = true;
                if (collection.Type == SqlObjectType.Role)
                    s_dbScripting.FormatProvider.Options.Load[SelsaRen.Common.Scripting.SqlObjClass.DatabaseRole] = true;

                s_dbScripting.Init(project.Database.Connection);
                s_dbScripting.ReloadObjectsList(SqlObjectUtil.GetScriptingClassByObjectType(collection.Type));

                // Clearing happens only after ReloadObjectsList returned, so a failed reload
                // leaves the old items in place.
                collection.Clear();
                SqlObject dbo;
                foreach (SelsaRen.Common.Scripting.SqlObject sqlObject in s_dbScripting.GetCollectionByObjectClass(SqlObjectUtil.GetScriptingClassByObjectType(collection.Type)))
                {
                    dbo = new SqlObject(project, sqlObject);
                    // Contains skips items equal to ones already added, so duplicates from the
                    // scripting layer are not stored twice.
                    if (!collection.Contains(dbo))
                        collection.Add(dbo);
                }

                // Roles get a second reload for the DatabaseRole class, then the collection's own
                // class is enumerated again with the same duplicate check.
                if (collection.Type == SqlObjectType.Role)
                {
                    s_dbScripting.ReloadObjectsList(SelsaRen.Common.Scripting.SqlObjClass.DatabaseRole);
                    foreach (SelsaRen.Common.Scripting.SqlObject sqlObject in s_dbScripting.GetCollectionByObjectClass(SqlObjectUtil.GetScriptingClassByObjectType(collection.Type)))
                    {
                        dbo = new SqlObject(project, sqlObject);
                        if (!collection.Contains(dbo))
                            collection.Add(dbo);
                    }
                }
            }
            catch (SelsaRen.Common.Scripting.IncreaseCompatibilityLevelException ee)
            {
                // Callers only see ReloadException for these four cases; other exceptions pass
                // through unwrapped after the finally block runs.
                throw new ReloadException(string.Empty, ee);
            }
            catch (SelsaRen.Common.Scripting.NotEnoughRightsException ee)
            {
                throw new ReloadException(string.Empty, ee);
            }
            catch (SelsaRen.Common.Scripting.OpenConnectionException ee)
            {
                throw new ReloadException(string.Empty, ee);
            }
            catch (SelsaRen.Common.Scripting.ReloadingErrorException ee)
            {
                throw new ReloadException(string.Empty, ee);
            }
            finally
            {
                project.Database.CloseConnection();
            }
        }

        #endregion

        #region ShowDependencyViewer
        
        /// <summary>
        /// Null entries are skipped. A null array does nothing; an array of only nulls reaches the
        /// main overload with empty arrays and shows the no-objects warning.
        /// </summary>
        public static void ShowDependencyViewer(CleanProject project, SqlObject[] dboCollection, bool onlyChecked)
        {
            if (dboCollection != null)
            {
                List<string> n = new List<string>();
                List<string> o = new List<string>();
                string name = string.Empty;
                string owner = string.Empty;
                foreach (SqlObject dbo in dboCollection)
                {
                    if (dbo != null)
                    {
                        ExtractNameAndOwner(project, dbo, out name, out owner);
                        n.Add(name);
                        o.Add(owner);
                    }
                }
                ShowDependencyViewer(project, n.ToArray(), o.ToArray(), onlyChecked);
            }
        }

        /// <summary>
        /// Checked is forced true for the call and then restored. Only the owner from
        /// ExtractNameAndOwner is used; the name passed is dbo.Name.
        /// </summary>
        public static void ShowDependencyViewer(CleanProject project, SqlObject dbo, bool onlyChecked)
        {
            if (dbo != null)
            {
                bool allowUpdate = dbo.Checked;
                dbo.Checked = true;

                string owner = string.Empty;
                string name = string.Empty;
                ExtractNameAndOwner(project, dbo, out name, out owner);
                ShowDependencyViewer(project, dbo.Name, owner, onlyChecked);

                dbo.Checked = allowUpdate;
            }
        }

        /// <summary>
        /// A null name becomes a null name array, which makes the main overload use every checked
        /// object; the schema array is then ignored.
        /// </summary>
        public static void ShowDependencyViewer(CleanProject project, string name, string schema, bool onlyChecked)
        {
            if (name != null)
                ShowDependencyViewer(project, new string[] { name }, new string[] { schema }, onlyChecked);
            else
                ShowDependencyViewer(project, (string[])null, new string[] { schema }, onlyChecked);
        }

        /// <summary>
        /// With names given, schema must be at least as long as name; empty names are skipped and
        /// an empty schema becomes "*". Example: name "Orders", schema "" gives "*.Orders", then
        /// "Srv.Db.*.Orders" after prefixing with server Srv and database Db.
        /// </summary>
        public static void ShowDependencyViewer(CleanProject project, string[] name, string[] schema, bool onlyChecked)
        {
            try
            {
                Logger.Info("Calculating visual dependency");
                List<string> t = new List<string>();
                StringCollection oNames = new StringCollection();
                if (name != null)
                {
                    for (int i = 0; i < name.Length; i++)
                    {
                        if (name[i].Length > 0)
                            oNames.Add((schema[i].Length == 0 ? @"*" : schema[i]) + @"." + name[i]);
                    }
                }
                else
                {
                    string nSchema;
                    foreach (SqlObject dbo in project.ObjectCollectionsAllItems)
                    {
                        if (dbo.Checked)
                        {
                            // Same owner rule as ExtractNameAndOwner: for type value 0 on a server
                            // whose ServerVersion is below 90 the schema is "dbo", otherwise the
                            // object's Owner.
                            nSchema = dbo.SqlObjectType == 0 && project.DatabaseInfo.ServerVersion < 90 ? @"dbo" : dbo.Owner;
                            // The listed types always get the "*" wildcard in place of their
                            // owner.
                            switch (dbo.SqlObjectType)
                            {
                                case SqlObjectType.FullTextCatalog:
                                case SqlObjectType.Role:
                                case SqlObjectType.Assembly:
                                case SqlObjectType.AsymmetricKey:
                                case SqlObjectType.Certificate:
                                case SqlObjectType.Contract:
                                case SqlObjectType.DdlTrigger:
                                case SqlObjectType.EventNotification:
                                case SqlObjectType.MessageType:
                                case SqlObjectType.PartitionFunction:
                                case SqlObjectType.PartitionScheme:
                                case SqlObjectType.RemoteServiceBinding:
                                case SqlObjectType.Route:
                                case SqlObjectType.Schema:
                                case SqlObjectType.Service:
                                case SqlObjectType.SymmetricKey:
                                case SqlObjectType.ExternalDataSource:
                                case SqlObjectType.ExternalFileFormat:
                                    nSchema = @"*";
                                    break;

                                default:
                                    break;
                            }

                            oNames.Add((nSchema.Length == 0 ? @"*" : nSchema) + @"." + dbo.Name);
                        }
                    }
                }

                if (oNames.Count > 0)
                {
                    // Each key is prefixed with server and database name; t is only used as the
                    // viewer's object list.
                    t.AddRange(oNames.Cast<string>().Select(t1 => project.DatabaseInfo.ServerName + @"." + project.DatabaseInfo.DatabaseName + @"." + t1));
                    // The parser's objects are passed to UpdateParsedObjects before dependencies
                    // are loaded from them.
                    List<SelsaRen.Common.Dependency.ParsedObject> pObjects = project.DatabaseInfo.Parser.GetAllParsedObjects();
                    DbInfo.UpdateParsedObjects(pObjects);
                    SchemaItemCollection schemaDependecy = null;
                    try
                    {
                        schemaDependecy = SqlLoader.LoadDependencies(project.DatabaseInfo.ServerName, project.DatabaseInfo.DatabaseName,
                            project.DatabaseInfo.ConnectionString, pObjects, true);
                    }
                    catch (SelsaRen.Common.Dependency.ParsingException ee)
                    {
                        // A parsing failure only warns; schemaDependecy stays null and the method
                        // returns below without opening the viewer.
                        MetroMessage.Warning(
                            string.Format(CultureInfo.CurrentCulture,
                                          GuiStrings.ParsingException, ee.Message),
                            MessageBoxButtons.OK);
                    }

                    if (schemaDependecy == null)
                        return;

                    // onlyChecked is passed on so the collection is adjusted against the analysis
                    // results before display.
                    DbInfo.UpdateSchemaItemCollection(schemaDependecy, project.DatabaseInfo, onlyChecked);

                    Logger.Info("Finished calculating visual dependecy");
                    // The last argument is true only when the whole checked set is shown rather
                    // than named objects.
                    SelsaRen.Clean.Forms.DependencyViewerForm.ShowDependencyViewer(MainForm.CleanMainForm, project, schemaDependecy, t.ToArray(),
                        name == null);
                }
                else
                    MetroMessage.Warning(GuiStrings.NoObjectsSelected, MessageBoxButtons.OK);
            }
            catch (System.Data.SqlClient.SqlException se)
            {
                // Only SqlException is caught here and shown to the user; other exceptions reach
                // the caller.
                MetroMessage.Exception(se);
            }
        }

        /// <summary>
        /// Sets name to dbo.Name and owner by the same rules as the loop in the main overload, with
        /// "*" for the listed types.
        /// </summary>
        static void ExtractNameAndOwner(CleanProject project, SqlObject dbo, out string name, out string owner)
        {
            owner = dbo.SqlObjectType == 0 && project.DatabaseInfo.ServerVersion < 90 ? @"dbo" : dbo.Owner;
            switch (dbo.SqlObjectType)
            {
                case SqlObjectType.FullTextCatalog:
                case SqlObjectType.Role:
                case SqlObjectType.Assembly:
                case SqlObjectType.AsymmetricKey:
                case SqlObjectType.Certificate:
                case SqlObjectType.Contract:
                case SqlObjectType.DdlTrigger:
                case SqlObjectType.EventNotification:
                case SqlObjectType.MessageType:
                case SqlObjectType.PartitionFunction:
                case SqlObjectType.PartitionScheme:
                case SqlObjectType.RemoteServiceBinding:
                case SqlObjectType.Route:
                case SqlObjectType.Schema:
                case SqlObjectType.Service:
                case SqlObjectType.SymmetricKey:
                case SqlObjectType.ExternalDataSource:
                case SqlObjectType.ExternalFileFormat:
                    owner = @"*";
                    break;

                default:
                    break;
            }
            name = dbo.Name;
        }
        #endregion
    }
}
