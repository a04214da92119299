/*
 * Wraps one SQL Server database session for the cleanup analysis. CreateObjectHierarchy loads the
 * non-system objects through Scripting into the project's per-type collections. CheckAllReferences
 * then links those objects by parsing the current database and any external ones, and falls back
 * to CheckAllReferencesTextSearch when parsing throws; CheckFileReferences counts mentions of the
 * objects in script files. The drop script, HTML and XML reports, and the static helpers that trim
 * a dependency-viewer SchemaItemCollection all read these results. State shared between calls
 * lives in the Project collections, in ExtObjects for objects in other databases, in Parser, and
 * in the progress counters that IncProgress reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Gui.Forms;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Db;
using SelsaRen.Common.Dependency;
using SelsaRen.Common.DependencyViewer;
using SelsaRen.Common.Logging;
using SelsaRen.Common.Misc;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Clean
{
	/// <summary>
	/// Encapsulate info about database for clean
	/// </summary>
	public class DbInfo : CurrentSession
	{
		/// <summary>
		/// delegate - general info analyze
		/// </summary>
		/// <param name="message">The message.</param>
		public delegate void AnalyzeDelegate(string message);
		/// <summary>
		/// Occurs when analyze was triggered.
		/// </summary>
		public event AnalyzeDelegate AnalyzeEvent;
		//The DbInfo Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="DbInfo"/> class
		/// </summary>
		/// <param name="project">Clean project</param>
		public DbInfo(CleanProject project)
		{
			Project = project;
			// ClearAll creates the empty ExtObjects collection that the reference, lookup and
			// schema-item helpers enumerate, so it has to run before any of them is called.
			ClearAll();
			// A fresh Database with no connection settings yet; Connect and CreateObjectHierarchy
			// copy this session's settings into it before opening it.
			m_database = new Database();
		}
		
		/// <summary>
		/// Server version threshold: a DBVersion above it turns on UseDecry2005 in Scripting and
		/// sets the last argument of ScriptHelper.ConnectToDatabase to true.
		/// </summary>
		private const int SQL_2000_VERSION = 80;

		/// <summary>
		/// Lists, for the assembly whose name replaces {0}, the names of the assemblies it
		/// references; CheckAllReferencesTextSearch doubles single quotes in the name before
		/// formatting it in and reads the name2 column.
		/// </summary>
		private const string ASSEMBLY_SELECT_STATEMENT = "select as1.name name1,as2.name name2 \r\n\t\t\tfrom sys.assembly_references as ar \r\n\t\t\tinner join sys.assemblies as1 on ar.assembly_id = as1.assembly_id \r\n\t\t\tinner join sys.assemblies as2 on \r\n\t\t\tar.referenced_assembly_id = as2.assembly_id \r\n\t\t\twhere as1.Name = '{0}'";

		/// <summary>
		/// Fixed database roles plus public; IsSystemRole matches names against this list ignoring
		/// case, so CreateObjectHierarchy never loads these roles as Role objects.
		/// </summary>
		private static readonly string[] s_systemRoles = new string[] { 
        		"db_accessadmin", 
        		"db_backupoperator", 
        		"db_datareader", 
        		"db_datawriter", 
        		"db_ddladmin", 
        		"db_denydatareader", 
        		"db_denydatawriter", 
        		"db_owner", 
        		"db_securityadmin", 
        		"public" 
                                            };

		/// <summary>
		/// Text-search target lists: each array names the object types CheckReferences searches
		/// when it looks for what a checked object of one source type uses. This one serves views.
		/// </summary>
		private static SqlObjectType[] s_viewObjects = { 
                                                  	SqlObjectType.Assembly,
                                                  	SqlObjectType.Default,
                                                  	SqlObjectType.Function,
                                                  	SqlObjectType.Procedure,
                                                  	SqlObjectType.Synonym,
                                                  	SqlObjectType.Table, 
                                                  	SqlObjectType.Trigger, 
                                                  	SqlObjectType.Datatype, 
                                                  	SqlObjectType.View 
                                                };
		
		/// <summary>
		/// Target types searched from the text of checked procedures.
		/// </summary>
		private static SqlObjectType[] s_procedureObjects = { 
		                                               	SqlObjectType.Assembly,
		                                               	SqlObjectType.Function, 
		                                               	SqlObjectType.Procedure,
		                                               	SqlObjectType.Rule, 
		                                               	SqlObjectType.Synonym, 
		                                               	SqlObjectType.Table, 
		                                               	SqlObjectType.Datatype, 
		                                               	SqlObjectType.View
		                                               };
		
		/// <summary>
		/// Target types searched from checked tables; the widest list, including partition,
		/// full-text and XML schema collection objects.
		/// </summary>
		private static SqlObjectType[] s_tableObjects = { 
		                                           	SqlObjectType.Assembly,
		                                           	SqlObjectType.Default, 
		                                           	SqlObjectType.Function, 
		                                           	SqlObjectType.PartitionFunction,
		                                           	SqlObjectType.PartitionScheme, 
		                                           	SqlObjectType.Procedure,
		                                           	SqlObjectType.Rule, 
		                                           	SqlObjectType.Synonym, 
		                                           	SqlObjectType.Table,
		                                           	SqlObjectType.Trigger, 
		                                           	SqlObjectType.Datatype, 
		                                           	SqlObjectType.View, 
		                                           	SqlObjectType.FullTextCatalog, 
		                                           	SqlObjectType.XmlSchemaCollection,
		                                           	SqlObjectType.SearchPropertyList
		                                           };
		
		/// <summary>
		/// Target types searched from checked triggers.
		/// </summary>
		private static SqlObjectType[] s_triggerObjects = { 
		                                             	SqlObjectType.Assembly,
		                                             	SqlObjectType.Function, 
		                                             	SqlObjectType.Procedure, 
		                                             	SqlObjectType.Synonym,
		                                             	SqlObjectType.Table, 
		                                             	SqlObjectType.Datatype, 
		                                             	SqlObjectType.View
		                                             };
		
		/// <summary>
		/// Target types searched from checked functions.
		/// </summary>
		private static SqlObjectType[] s_functionObjects = { 
		                                              	SqlObjectType.Assembly,
		                                              	SqlObjectType.Default, 
		                                              	SqlObjectType.Function, 
		                                              	SqlObjectType.Procedure,
		                                              	SqlObjectType.Synonym, 
		                                              	SqlObjectType.Table, 
		                                              	SqlObjectType.Datatype,
		                                              	SqlObjectType.View
		                                              };
		
		/// <summary>
		/// Target types searched from checked synonyms: only functions, procedures, tables and
		/// views.
		/// </summary>
		private static SqlObjectType[] s_synonymObjects = { 
		                                             	SqlObjectType.Function, 
		                                             	SqlObjectType.Procedure, 
		                                             	SqlObjectType.Table, 
		                                             	SqlObjectType.View 
		                                             };
		
		/// <summary>
		/// Partition schemes are searched only for the partition functions they use.
		/// </summary>
		private static SqlObjectType[] s_partitionSchemaObjects = { 
		                                                     	SqlObjectType.PartitionFunction
		                                                     };
		
		/// <summary>
		/// Target types searched from checked partition functions.
		/// </summary>
		private static SqlObjectType[] s_partitionFunctionObjects = { 
		                                                       	SqlObjectType.Assembly,
		                                                       	SqlObjectType.Function, 
		                                                       	SqlObjectType.Synonym,
		                                                       	SqlObjectType.Datatype
		                                                       };
		
		/// <summary>
		/// Contracts are searched only for message types.
		/// </summary>
		private static SqlObjectType[] s_contractObjects = { 
		                                              	SqlObjectType.MessageType
		                                              };
		
		/// <summary>
		/// Event notifications are searched only for services.
		/// </summary>
		private static SqlObjectType[] s_eventNotificationObjects = { 
		                                                       	SqlObjectType.Service
		                                                       };
		
		/// <summary>
		/// Message types are searched only for XML schema collections.
		/// </summary>
		private static SqlObjectType[] s_messageTypeObjects = { 
		                                                 	SqlObjectType.XmlSchemaCollection
		                                                 };
		/// <summary>
		/// Queues are searched only for procedures.
		/// </summary>
		private static SqlObjectType[] s_queueTypeObjects = { 
		                                               	SqlObjectType.Procedure
		                                               };
		
		/// <summary>
		/// Routes are searched only for services.
		/// </summary>
		private static SqlObjectType[] s_routeTypeObjects = { 
		                                               	SqlObjectType.Service
		                                               };
		
		/// <summary>
		/// Services are searched for queues and contracts.
		/// </summary>
		private static SqlObjectType[] s_serviceTypeObjects = { 
		                                                 	SqlObjectType.Queue, 
		                                                 	SqlObjectType.Contract
		                                                 };
		
		/// <summary>
		/// Target types searched from checked DDL triggers.
		/// </summary>
		private static SqlObjectType[] s_ddlTriggerTypeObjects = { 
		                                                   	SqlObjectType.Function, 
		                                                   	SqlObjectType.Procedure,
		                                                   	SqlObjectType.Synonym, 
		                                                   	SqlObjectType.Table, 
		                                                   	SqlObjectType.Datatype, 
		                                                   	SqlObjectType.View
		                                                   };
		
		/// <summary>
		/// Remote service bindings are searched only for services.
		/// </summary>
		private static SqlObjectType[] s_remoteServiceTypeObjects = { 
		                                                       	SqlObjectType.Service
		                                                       };
		
		/// <summary>
		/// Progress units per database in the first bar maximum CheckAllReferences sets: with two
		/// external databases that is (2 + 1) * 100 = 300. IncProgress likewise spreads 100 units
		/// over the objects of one stage.
		/// </summary>
		private const int PROGRESS_COUNT_FOR_ONE_DB = 100;

		// data members
		Database m_database;

		/// <summary>
		/// Progress sink saved by CheckAllReferences for IncProgress and the dependency loops; null
		/// means no progress is reported.
		/// </summary>
		IProgressInfo m_progressInfoForParse       = null;
		/// <summary>
		/// Denominator used by IncProgress; CheckAllReferences reassigns it at each stage to that
		/// stage's object count.
		/// </summary>
		int           m_maxCountForParseCurdDatabase = 0;
		/// <summary>
		/// How many objects of the current stage IncProgress has already counted; reset to zero
		/// whenever the stage maximum changes.
		/// </summary>
		int           m_curCountForParse           = 0;
		/// <summary>
		/// Number of external databases passed to the last CheckAllReferences call.
		/// </summary>
		int           m_countExternalDatabases     = 0;
		/// <summary>
		/// Parse failures counted by ErrorParser; ShowParseErrorMessage shows a warning when it is
		/// above zero.
		/// </summary>
		int           m_countParseErrors           = 0;

		/// <summary>
		/// Server name as the server reports it; empty until CheckAllReferences takes it from the
		/// scripting description.
		/// </summary>
		string m_realServerName = string.Empty;

		/// <summary>
		/// Gets the description server name.
		/// </summary>
		/// <value>Description server name.</value>
		public string DescriptionServerName { get; private set; }
		/// <summary>
		/// Gets the description database name.
		/// </summary>
		/// <value>Description database name.</value>
		public string DescriptionDatabaseName { get; private set; }
		/// <summary>
		/// Gets the scripting.
		/// </summary>
		/// <value>Scripting.</value>
		public Scripting Scripting { get; private set; }
		/// <summary>
		/// Gets the project.
		/// </summary>
		/// <value>project.</value>
		public CleanProject Project { get; private set; }
		/// <summary>
		/// Gets or sets the parser.
		/// </summary>
		/// <value>The parser.</value>
		public ServerParser Parser { get; set; }
		/// <summary>
		/// Gets a value indicating whether this instance is case insensitive.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is case insensitive; otherwise, <c>false</c>.
		/// </value>
		public bool IsCaseInsensitive { get; private set; }
		/// <summary>
		/// Gets the external objects.
		/// </summary>
		/// <value>The external objects.</value>
		public SqlObjectCollection ExtObjects { get; private set; }
		/// <summary>
		/// Gets or sets the name of the real server.
		/// </summary>
		/// <value>The name of the real server.</value>
		public string RealServerName
		{
			get 
			{ 
				// Falls back to the session's ServerName while no real name has been set, so
				// callers always get a name to compare with.
				if (string.IsNullOrEmpty(m_realServerName)) 
				{
					return ServerName;
				}
				else
				{
					return m_realServerName;
				}
			}
			set { m_realServerName = value; }
		}
		/// <summary>
		/// Gets the server version.
		/// </summary>
		/// <value>The server version.</value>
		public int ServerVersion { get { return m_database.ServerVersion; } }
		/// <summary>
		/// Gets the connection.
		/// </summary>
		/// <value>The connection.</value>
		public SqlConnection Connection { get { return m_database.Connection; } }
		/// <summary>
		/// Gets the base object count.
		/// </summary>
		/// <value>The base object count.</value>
		public int BaseObjectCount { 
			get { 
				// Sums only the five core types: tables, views, procedures, functions and
				// triggers.
				return Project.ObjectCollections[SqlObjectType.Table].Count + 
					Project.ObjectCollections[SqlObjectType.View].Count + 
					Project.ObjectCollections[SqlObjectType.Procedure].Count + 
					Project.ObjectCollections[SqlObjectType.Function].Count + 
					Project.ObjectCollections[SqlObjectType.Trigger].Count; 
			} 
		}
		/// <summary>
		/// Gets the count.
		/// </summary>
		/// <value>The count.</value>
		public int Count 
		{ 
			get 
			{ 
				int count = 0; 
				// Totals every collection in SqlObjectUtil.DatabaseTypes, so unlike
				// BaseObjectCount it covers all database object types.
				foreach (SqlObjectType type in SqlObjectUtil.DatabaseTypes)
				{ 
					count += Project.ObjectCollections[type].Count; 
				}
				return count; 
			} 
		}
		/// <summary>
		/// Gets the default backup folder.
		/// </summary>
		/// <value>The default backup folder.</value>
		private string DefaultBackupFolder
		{
			get
			{
				string backupFolder	= string.Empty;
				string sql2005			= string.Empty;

				// The batch reads the BackupDirectory value under the instance's registry key
				// through xp_instance_regread into @dir and returns it as a single scalar.
				sql2005 += "Declare @rc int, @dir nvarchar(4000); ";
				sql2005 += "exec @rc = master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE',N'Software\\Microsoft\\MSSQLServer\\MSSQLServer',N'BackupDirectory', @dir output, 'no_output'; ";
				sql2005 += "Select @dir";
 
				try
				{
					// Connects only when not already connected; this getter leaves the connection
					// open either way.
					if (!m_database.Connected)
					{
						m_database.Connect();
					}
				
					// Any failure, including a DBNull result that cannot be cast to string, is
					// caught below and yields an empty folder name.
					backupFolder = (string)m_database.ExecuteScalar(sql2005);
				}
				catch (Exception) { backupFolder = string.Empty; }

				return backupFolder;
			}
		}
		/// <summary>
		/// Executes the query.
		/// </summary>
		/// <param name="connectString">The connect string.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns></returns>
		public static DataSet ExecuteQuery(string connectString, string commandText)
		{
			DataSet data				= new DataSet();
			// The locale follows the current culture, which sets how the filled tables compare and
			// sort strings.
			data.Locale = System.Globalization.CultureInfo.CurrentCulture;
			// The adapter builds its own connection from the string; Fill opens it when closed and
			// closes it again afterwards, so no connection outlives this call.
			SqlDataAdapter adapter	= new SqlDataAdapter(commandText, connectString);
			adapter.Fill(data);

			return data;
		}
		/// <summary>
		/// Finds the in str with options.
		/// </summary>
		/// <param name="str">The target string.</param>
		/// <param name="substr">The substring to find.</param>
		/// <param name="startPosition">Start position.</param>
		/// <param name="searchSettings">Search settings.</param>
		/// <returns></returns>
		static public int FindInStrWithOptions(
                                              string str,
                                              string substr,
                                              int startPosition,
                                              SearchSettings searchSettings
                                              	)
		{
			// Searches repeatedly until a hit passes the whole-word test or no hit remains,
			// returning the index of the first accepted hit or -1.
			bool again = true;

			int substrLength     = substr.Length;
			int strLength        = str.Length;
			// startPosition must lie within str, since the IndexOf call in InStr throws for a
			// start beyond the end.
			int findFromPosition = startPosition;

			while (again)
			{

				// The case rule comes from the settings; InStr lowercases both strings when the
				// search is case-insensitive.
				int pos = InStr(str, substr, findFromPosition, searchSettings.CaseSensitive);

				again = false; // assume this is last loop
				if (pos != -1)
				{
					bool good = false;

					// Whole-word test: the characters right before and right after the hit must be
					// delimiters or the string edges. For str "order_id, id" and substr "id", the
					// hit at 6 follows '_' and is rejected, the search resumes at 8, and the hit
					// at 10 follows a space and reaches the end, so 10 is returned.
					if (searchSettings.WholeWordSearch)
					{
						bool first = false;
						bool last  = false;
						if (pos == 0)
							first = true;
						else if ( IsDelimiter(str[pos-1]))
							first = true;

						if (pos + substrLength >= strLength)
							last = true;
						else if (IsDelimiter(str[pos+substrLength]))
							last = true;
						
						if (first && last)
							good = true;
					}
					else
						good = true;
					
					if (good)
					{
						return pos;
					}
					else
					{
						// Resumes just past the rejected hit, so candidates that overlap it are
						// not tried.
						findFromPosition = pos + substrLength;
						again = true;
					}
				}
			}

			return -1;
		}

		/// <summary>
		/// This method Updates the object name if database is configured as unique object names
		/// </summary>
		/// <param name="objects">list to update</param>
		public static void UpdateParsedObjects(List<ParsedObject> objects)
		{
			// A null list is a no-op.
			if (null == objects)
				return;

			for (int i = 0; i < objects.Count; i++)
			{
				ParsedObject parsedObject = objects[i];
				// Objects of types that are not schema bound get the schema "*", and so do their
				// dependencies below, so matches against such objects do not depend on an owner.
				if (SelsaRen.Clean.Classes.SqlObjectUtil.IsNotSchemaBound(parsedObject.ObjectType))
				{
					parsedObject.SchemaName = "*";
				}

				for (int j = 0; j < parsedObject.Dependencies.Count; j++)
				{
					if (SelsaRen.Clean.Classes.SqlObjectUtil.IsNotSchemaBound(parsedObject.Dependencies[j].ObjectType))
					{
						parsedObject.Dependencies[j].SchemaName = "*";
					}
				}
			}
		}

		/// <summary>
		/// This method is used to update Item collection, aiming to have items which match exactly clean preferences configuration
		/// </summary>
		/// <param name="coll">Collection object to update</param>
		/// <param name="dbInfo">Current wrapper object</param>
		/// <param name="onlyChecked">if this is true the code will remove items which are not marked as checked</param>
		public static void UpdateSchemaItemCollection(SchemaItemCollection coll, DbInfo dbInfo, bool onlyChecked)
		{
			// Either argument null is a no-op. The order matters: AddRefs first creates items and
			// parent/child links for external objects, RemoveObjects then removes or hides local
			// items, and ExcludeExternalObjects last keeps only the external items still linked to
			// a local item left in the collection.
			if ((null == coll) || (null == dbInfo))
				return;
			
			// first add refs
			AddRefs(coll, dbInfo);
			
			// now clear what should not be seen
			RemoveObjects(coll, dbInfo, onlyChecked);
			
			// clear external objects
			ExcludeExternalObjects(coll, dbInfo);
		}

		/// <summary>
		/// Returns object by name and owner (tries any type from clean)
		/// </summary>
		/// <param name="owner">fullname of owner</param>
		/// <param name="name">name</param>
		/// <returns>is non-null object found in database</returns>
		public SqlObject[] Get(string owner, string name) 
		{ 
			// Uses the session's case rule with schema-aware matching and returns one hit for each
			// type that has a match, so objects of different types that share a name all come
			// back.
			return Get(owner, name, this.IsCaseInsensitive, false);
		}

		/// <summary>
		/// This function returns the particular object using its types
		/// </summary>
		/// <param name="owner">fullname of owner</param>
		/// <param name="name">name</param>
		/// <param name="ot">type</param>
		/// <param name="schemaless">does this object type support schema</param>
		/// <returns>is non-null object found in database, if found return that object</returns>
		public SqlObject Get(string owner, string name, SqlObjectType ot, bool schemaless) 
		{ 
			// Looks only in the collection for ot; returns null when that type has no collection
			// or no match.
			return Get(owner,name,ot,this.IsCaseInsensitive, schemaless);
		}

		/// <summary>
		/// This function returns drop statement
		/// </summary>
		/// <param name="dropObjects">text of sql statement</param>
		/// <param name="fileName">file name</param>
		/// <param name="doBackup">set to false to remove backup script</param>
		/// <param name="backupFolder">backup folder</param>
		/// <returns></returns>
		public string GetDropStatement(IEnumerable<SqlObject> dropObjects, string fileName, bool doBackup, string backupFolder)
		{
			Logger.Info("Generating drop script");
			// With no list given, every project object that nothing in the database references,
			// that is one with an empty RefsFrom.DbRefs, is dropped.
			if (null == dropObjects)
			{
				List<SqlObject> items = new List<SqlObject>();
				foreach(SqlObject sqlObject in Project.ObjectCollectionsAllItems)
				{
					if (0 == sqlObject.RefsFrom.DbRefs.Count)
						items.Add(sqlObject);
				}

				dropObjects = items;
			}

			StringBuilder tsql        = new StringBuilder();
			string        n           = Environment.NewLine;
			StringBuilder scriptHeader = new StringBuilder();
			
			// The USE and GO lines are written only when the target is not Azure SQL Database,
			// which does not support switching databases with USE.
			if (Project.MaxCompatibilityLevel != SqlVersion.SqlAzure)
			{
				//USE 'database name1' or USE 'database name2'
				tsql.AppendFormat("USE [{0}]{1}", DatabaseName, n);
				
				//GO
				tsql.AppendFormat("GO{0}", n);
			}
			
			//SET NOEXEC OFF
			tsql.AppendFormat("SET NOEXEC OFF{0}", n);

			//SET IMPLICIT_TRANSACTIONS OFF
			tsql.Append("SET IMPLICIT_TRANSACTIONS OFF");
			tsql.Append(StrUtils.SqlDelimiter);

			string harderror = string.Empty;
			string msg       = string.Empty;
			// The backup helper fills two strings: harderror, the backup script placed before the
			// drops, and msg, appended after them when backup is on.
			BackupHelper helper = new BackupHelper();

			if (doBackup)
			{
				// "d" asks the server for its default backup directory and "n" skips the backup
				// script; any other value is taken as the folder itself.
				if (backupFolder == "d")
				{
					backupFolder = DefaultBackupFolder;
				}

				if (backupFolder != "n")
				{
					helper.GetBackupScriptFolders(out harderror, out msg, backupFolder);
					tsql.Append(harderror);
					
					// With transaction handling, a failed backup turns NOEXEC ON so the server
					// compiles but skips every later statement; a fresh #error_status temp table
					// is then created, after dropping any copy already in tempdb.
					if (Project.IncludeTransactionHandling)
					{
						tsql.AppendFormat("IF @@ERROR<>0 BEGIN");
						if (!Startup.CleanOptionsScript.SuppressPrint)
							tsql.AppendFormat("\tPRINT 'Error Occurred while trying to backup database'");

						tsql.AppendFormat("\tSET NOEXEC ON END{0}", n);

						tsql.Append("IF EXISTS(SELECT * FROM tempdb..sysobjects WHERE id=OBJECT_ID('tempdb..#error_status'))\r\n");
						tsql.Append("DROP TABLE #error_status");
						tsql.Append(StrUtils.SqlDelimiter);
						
						tsql.Append("CREATE TABLE #error_status (has_error int)");
						tsql.Append(StrUtils.SqlDelimiter);
					}
				}
			}
			
			//BEGIN TRANSACTION
			if (Project.IncludeTransactionHandling)
			{
				// The transaction wraps every drop except the full-text objects written after the
				// COMMIT below.
				tsql.Append("BEGIN TRANSACTION");
				tsql.Append(StrUtils.SqlDelimiter);
			}

			StringBuilder objNames = new StringBuilder();
			
			//Dropping triggers first
			objNames     = new StringBuilder();
			// Each call fills objNames with the names it scripts, and
			// PreperingListOfObjectsInHeader turns them into that type's block in the header list.
			tsql.Append(GetTypeDropStatementForObjectType(dropObjects,SqlObjectType.Trigger,doBackup,objNames));
			scriptHeader.Append(PreperingListOfObjectsInHeader(objNames.ToString(), SqlObjectUtil.GetObjectTypeString(SqlObjectType.Trigger)));


			// The remaining types follow in DatabaseTypes order; each gets a new objNames builder
			// so the header blocks stay separate per type.
			foreach(SqlObjectType sqlObjectType in SqlObjectUtil.DatabaseTypes)
			{
				//Triggers and full-text objects are dropped separately

				if ((sqlObjectType == SqlObjectType.Trigger) ||
                   (sqlObjectType == SqlObjectType.FullTextCatalog) ||
				   (sqlObjectType == SqlObjectType.FullTextStopList)||
				   (sqlObjectType == SqlObjectType.SearchPropertyList))
					continue;

                    objNames     = new StringBuilder();
                    tsql.Append(GetTypeDropStatementForObjectType(dropObjects,sqlObjectType,doBackup,objNames));
                    scriptHeader.Append(PreperingListOfObjectsInHeader(objNames.ToString(), SqlObjectUtil.GetObjectTypeString(sqlObjectType)));
            }


			// COMMIT runs only if a transaction is still open, which it is not when NOEXEC ON
			// skipped the BEGIN.
			if (Project.IncludeTransactionHandling)
			{
				tsql.AppendLine("IF @@TRANCOUNT>0");
				tsql.Append("COMMIT");
				tsql.Append(StrUtils.SqlDelimiter);
			}

			//Full-text objects are dropped outside the transaction
			objNames     = new StringBuilder();
			// SQL Server does not allow full-text catalog DDL inside a user transaction, so these
			// three types are scripted after the COMMIT.
			tsql.Append(GetTypeDropStatementForObjectType(dropObjects, SqlObjectType.FullTextCatalog, doBackup, objNames));
			scriptHeader.Append(PreperingListOfObjectsInHeader(objNames.ToString(), SqlObjectUtil.GetObjectTypeString(SqlObjectType.FullTextCatalog)));

            objNames = new StringBuilder();
            tsql.Append(GetTypeDropStatementForObjectType(dropObjects, SqlObjectType.FullTextStopList, doBackup, objNames));
            scriptHeader.Append(PreperingListOfObjectsInHeader(objNames.ToString(), SqlObjectUtil.GetObjectTypeString(SqlObjectType.FullTextStopList)));

            objNames = new StringBuilder();
            tsql.Append(GetTypeDropStatementForObjectType(dropObjects, SqlObjectType.SearchPropertyList, doBackup, objNames));
            scriptHeader.Append(PreperingListOfObjectsInHeader(objNames.ToString(), SqlObjectUtil.GetObjectTypeString(SqlObjectType.SearchPropertyList)));

            //SET NOEXEC OFF
			tsql.Append("SET NOEXEC OFF");
			tsql.Append(StrUtils.SqlDelimiter);

			// msg stays empty unless the backup helper ran, so this adds nothing when backupFolder
			// was "n".
			if (doBackup)
			{
				tsql.Append(msg);
			}
			
			StringBuilder header = new StringBuilder();
			// The comment header is prepended only when the project asks for it; it embeds the
			// file name, the per-type object lists, the server and database names, the author and
			// legal text from options, and the current local time.
			if (Project.ScriptHeader)
			{
				header.AppendFormat ("/* ------------------------------------------------------------{0}", n);
				header.AppendFormat ("   FILE:         {0}{1}{1}", fileName, n);
				header.Append(scriptHeader.ToString() + n);
				header.AppendFormat ("   DESCRIPTION:  Drop statement(s) for un-referenced object(s) in [{1}].[{2}]:{0}{0}", n, m_database.DatabaseInfo.ServerName, m_database.DatabaseInfo.DatabaseName);
				header.AppendFormat ("   NOTES:\t\t\tPrior to execution{0}", n);
				header.AppendFormat ("                   1) Back up database{0}", n);
				header.AppendFormat ("                   2) Verify no other clients, databases etc. exist that reference selected SQL object(s){0}", n);
				header.AppendFormat ("                   3) Independently verify references to the selected object(s).{0}", n);
				header.AppendFormat ("                      User and/or application error may result in dropping referenced object(s).{0}", n);
				header.AppendFormat ("                      SelsaRen is not responsible for dropped object(s), lost data or any other{0}", n);
				header.AppendFormat ("                      damage/loss that may occur through use of this product{0}{0}", n);
				header.AppendFormat ("   AUTHOR:\t\t\t{0}{1}", CleanCommon.RootOptions.AuthorHeader, n);
				header.AppendFormat ("   DATE:\t\t\t{0}{1}", DateTime.Now.ToString(), n);
				header.AppendFormat ("   LEGAL:\t\t\t{0}{1}", CleanCommon.RootOptions.LegalHeader, n);
				header.AppendFormat ("   ------------------------------------------------------------ */{0}", n);
			}

			string result = header.ToString() + tsql.ToString();
			Logger.Info("Finished generating drop script");
			return result;
		}

		/// <summary>
		/// Build HTML reports
		/// </summary>
		public string GetHtmlStatement(MainForm fMain)
		{
			// Builds a whole HTML page as one string: inline styles, a title block with server,
			// database, date, author and legal text, then one table holding every filtered
			// object's rows.
			Logger.Info("Generating HTML report");
			// doChild true and a serial number shared by ref let each object's GetHtmlRows add
			// rows for its dependencies while the numbering runs on across objects.
			bool		doChild		= true;
			int			serial		= 1;
			StringBuilder		data		= new StringBuilder(string.Empty);

			data.Append ("<html>");
			data.Append(@"<style type='text/css'>
<!--
a  		{text-decoration: none; color: #0000FF}
a:hover {text-decoration: underline}
a:active {text-decoration: underline; color: #000080}
a:visited    { color: #800080 }
H1 			{font-family: Verdana, Arial, 'MS Sans Serif'; 
	font-size : 16pt; font-weight : bold;
	letter-spacing: -1; 
	margin-top: 0pt;
	margin-bottom: 0pt;
	padding: 5,0,5,5;
	color: #FFFFFF;
	background: #020280}

H3			{font-family: Verdana, Arial, 'MS Sans Serif';
			font-size: 10pt;
			font-weight: bold;
			text-align: left;
			margin-top: 0pt;
			margin-bottom: 4pt;
			color: #000000;
			background: #FFFFFF}

body         { font-family: Verdana, Arial, 'MS Sans Serif'; font-size: 8pt; font-weight: 
				normal; text-align: left; color: #000000; background-color: 
				#FFFFFF; background-repeat: repeat; background-attachment: 
				scroll; margin: 5pt; background-position: 0% }
.pheader{color: #FFFFFF; background: #000080}

td	{font-family: Verdana, Arial, 'MS Sans Serif';
	font-size: 8pt;
	font-weight: normal;
	text-align: left;
	font-weight: normal;}
-->
</style>
");
			string date = DateTime.Now.ToLongDateString();

			data.Append("<title>");
			data.AppendFormat("SelsaRen Clean report for {0}", date);
			data.Append("</title>");
			data.Append("<body>");
			// The server and database names go through string.Format first, and the result is then
			// used as the format string of AppendFormat.
			data.AppendFormat(string.Format(CultureInfo.InvariantCulture, @"<h1>SelsaRen Clean report for {0}.{1} on {2}</h1>", ServerName, DatabaseName, date));
			data.Append ("<h3>&nbsp;</h3>");
			data.AppendFormat(@"<table border=""0"" cellpadding=""4"" width=""90%"">
		<tr><td width=""21%""><h3>Database:&nbsp;</h3></td><td width=""79%"">[{0}].[{1}]</td></tr>
		<tr><td width=""21%""> <h3>Date:</h3></td> <td width=""79%"">{2}</td></tr>
		<tr><td width=""21%""><h3>Created&nbsp;by:</h3></td> <td width=""79%"">{3}</td></tr>
		<tr><td width=""21%""><h3>Legal:</h3></td><td width=""79%"">{4}</td> </tr>
	</table>", ServerName, DatabaseName, date, CleanCommon.RootOptions.AuthorHeader, CleanCommon.RootOptions.LegalHeader);
			data.Append("<h3>&nbsp;</h3>");
			data.Append(@"<table border=""1"" cellpadding=""4"" width=""100%"" bordercolordark=""#FFFFFF"">");

			// Each count option that is on adds one header cell, in the order internal refs, file
			// refs, children, parents.
			StringBuilder tdList = new StringBuilder();
			if (CleanCommon.RootOptions.HtmlReportOptions.ShowCountDbRefs)
				tdList.Append(@"<td width=""7%""><b>Internal refs</b></td>");
			if (CleanCommon.RootOptions.HtmlReportOptions.ShowCountFileRefs)
				tdList.Append(@"<td width=""7%""><b>File refs</b></td>");
			if (CleanCommon.RootOptions.HtmlReportOptions.ShowCountChildren)
				tdList.Append(@"<td width=""7%""><b>Children</b></td>");
			if (CleanCommon.RootOptions.HtmlReportOptions.ShowCountParents)
				tdList.Append(@"<td width=""7%""><b>Parents</b></td>");

			data.Append(@"<tr><td  height=""15""><b>Obj name</b></td><td width=""7%""><b>Obj type</b></td>");
			data.Append(tdList);

			// Dependency columns appear only when parents or children are shown; the two
			// column-level cells also need both ShowColumnLevelDependencies and ShowParents.
			if (CleanCommon.RootOptions.HtmlReportOptions.ShowParents || CleanCommon.RootOptions.HtmlReportOptions.ShowChildren)
			{ 
				string cols = string.Empty;
				if ((CleanCommon.RootOptions.HtmlReportOptions.ShowColumnLevelDependencies) && (CleanCommon.RootOptions.HtmlReportOptions.ShowParents))
				{
					cols = @"<td width=""7%""><b>Columns</b></td><td width=""7%""><b>Dep column type</b></td>";
				}
				data.Append(string.Format(CultureInfo.InvariantCulture, @"<td width=""7%""><b>Relationship</b></td><td width=""7%""><b>Dep type</b></td><td width=""7%""><b>Dep obj type</b></td><td><b>Dep obj name</b></td>{0}</tr>", cols));				
			}

			// Only the filtered items are listed, in the order the project yields them.
			foreach (SqlObject obj in Project.ObjectCollectionsAllFilteredItems)
				data.Append(obj.GetHtmlRows(ref serial, doChild));

			data.Append("</table>");
			data.Append("</body>");
			data.Append("</html>");
			
			string result = data.ToString();
			Logger.Info("Finished generating HTML report");
			return result;
		}

		/// <summary>
		/// Write Xml-reports
		/// </summary>
		/// <returns></returns>
		public string WriteXmlStatement()
		{
			Logger.Info("Generating Xml report");
			StringBuilder	builder;
			XmlTextWriter	writer;	
			StringWriter	sWriter;

			builder =  new StringBuilder();
			// The XmlTextWriter writes into the StringBuilder through a StringWriter, so the
			// document never touches a file.
			sWriter = new StringWriter(builder);
			writer  = new XmlTextWriter(sWriter);
			int serial = 1;
			bool doChild = true;

			writer.Formatting	= Formatting.Indented;
			
			// WriteStartDocument(true) writes the XML declaration with standalone="yes"; the root
			// and References elements wrap every object node.
			writer.WriteStartDocument(true);
			writer.WriteStartElement("ZalbeTro");
			writer.WriteStartElement("References");

			// Each filtered object writes its own node and those of its dependencies, sharing the
			// serial counter.
			foreach (SqlObject obj in Project.ObjectCollectionsAllFilteredItems)
				obj.WriteXmlNode(writer, ref serial, doChild);
			
			writer.WriteEndElement();
			writer.WriteEndElement();
			writer.WriteEndDocument();
			// Close flushes the writer, so the builder holds the complete document before it is
			// read.
			writer.Close();

			var result = builder.ToString();
			Logger.Info("Finished generating Xml report");
			return result;
		}

		/// <summary>
		/// This function retrieves the database structure.
		/// </summary>
		/// <param name="progressInfo">Progress info tion (Object)</param>
		/// <returns>bool flag whether the connect successed</returns>
		public bool CreateObjectHierarchy(CleanProgressInfo progressInfo)
		{
			// Returns false on a stop request or a load error and true once every analyzed type is
			// loaded. The finally block always closes the connection and resets progress, and
			// after a stop it also clears ExtObjects and Parser.
			try
			{
				if (progressInfo != null)
				{
					if (progressInfo.StopNeeded)
					{
						return false;
					}
					progressInfo.SetStepProgress("Retrieving database structure ...");

				}

				// connect to database
				m_database = new Database();
				// Copies this session's connection settings into the new Database before
				// connecting; a connect failure propagates to the caller after the finally block
				// runs.
				m_database.DatabaseInfo.Clone(this);
				m_database.Connect();

				// create scripting
				Scripting	= new Scripting();
				Scripting.UseDecry = true;
				// Decryption for newer servers is enabled only above SQL_2000_VERSION.
				Scripting.UseDecry2005 = m_database.DBVersion > SQL_2000_VERSION;
				Scripting.Init(m_database.Connection);
				// The scripting layer loads only the types whose collections are marked Analyze;
				// application roles follow the Role collection's flag.
				Scripting.FormatProvider.Options.LoadAppRoles = Project.ObjectCollections[SqlObjectType.Role].Analyze;
				foreach (SqlObjectType type in SqlObjectUtil.DatabaseTypes)
					Scripting.FormatProvider.Options.Load[SqlObjectUtil.GetScriptingClassByObjectType(type)] = Project.ObjectCollections[type].Analyze;

				try
				{
					// Reload reads the objects from the server; out-of-memory and any other error
					// are reported through progressInfo when it is present, and the load ends with
					// false.
					Scripting.Reload();
					this.IsCaseInsensitive = !IsCaseSensitive(Scripting);
				}
				catch(OutOfMemoryException)
				{
					if (progressInfo != null)
						progressInfo.ReportError(GuiStrings.ErrorOutOfMemoryHeader, GuiStrings.ErrorOutOfMemoryBody);
					return false;
				}
				catch (Exception ex)
				{
					if (progressInfo != null)
						progressInfo.ReportError("Error", ex.Message);
					return false;
				}

				//progress - maximum count of objects
				SetMaxCountObjects(progressInfo);

				//is any of the scoped objects checked
				bool filterOn = false;
				// filterOn becomes true as soon as any type has at least one filter item; only the
				// non-GUI branch below uses it.
				foreach (KeyValuePair<SqlObjectType, SqlObjectCollection> pair in Project.ObjectCollectionsItemFilter)
				{
					if (pair.Value.Count <= 0)
						continue;

					filterOn = true;
					break;
				}
					
				int count = 0;
				foreach (SqlObjectType type in SqlObjectUtil.DatabaseTypes)
				{					
					SqlObjectCollection items = Project.ObjectCollectionsItemFilter[type];
					// Each type's collection is emptied even when that type is not analyzed, so
					// switched-off types end up empty.
					Project.ObjectCollections[type].Clear();	// remove old items

					if (Project.ObjectCollections[type].Analyze == false)
						continue;
					IObjectsCollection collection = Scripting.GetCollectionByObjectClass(SqlObjectUtil.GetScriptingClassByObjectType(type));

					if (collection == null)
						continue;

					foreach(ISqlObject so in collection)
					{
						// System objects, the Microsoft.SqlServer.Types assembly and the roles in
						// s_systemRoles are never added.
						if (so.IsSystemObject)
							continue;
						if (type == SqlObjectType.Assembly && so.Name == "Microsoft.SqlServer.Types")
							continue;
						if (type == SqlObjectType.Role && IsSystemRole(so.Name))
							continue;
						
						if (progressInfo != null)
						{
							if (progressInfo.StopNeeded)
								return false;

							string name = Utilities.GetFullName(string.Empty, string.Empty, so.Owner, so.Name);
							progressInfo.SetText(string.Format(CultureInfo.InvariantCulture,"Loading MetaData for {0}s {1}", SqlObjectUtil.GetObjectTypeString(type), name));
						}

						// Additional info is built from the scripting object before the project
						// object is created from it.
						SqlObject.AdditionalInfo addInfo = SqlObject.FillAdditionalInfo(so);
						SqlObject sqlObj = new SqlObject(Project, so, this.ServerVersion, addInfo);
						
						//filter check
						SqlObject fObjS = null;
						// In GUI mode a filter item equal to the object supplies its Checked
						// state; a matched unchecked object is skipped unless AnalyzeAllItems is
						// set, and an object with no match is added with the Checked value the
						// constructor gave it.
						if (Startup.GuiMode)
						{
							fObjS = items.Find(s => s.Equals(sqlObj));
							if (fObjS != null)
							{
								sqlObj.Checked = fObjS.Checked;
								//skip the object when it is unchecked and
								//"analyze specified objects" is unchecked
								if (fObjS.Checked == false && false == Project.ObjectCollections[type].AnalyzeAllItems)
									continue;
							}
						}
						else
						{
							// Without a GUI, each filter item's name, with tabs and line breaks
							// removed, is a regular expression matched against the object name.
							// Any unchecked match excludes the object; otherwise a checked match
							// includes it, and no match excludes it too. With "^dbo_" checked and
							// "temp" unchecked, dbo_temp1 is excluded and dbo_orders is kept.
							if (filterOn)	// at least one of the filters is checked
							{
								sqlObj.Checked = false;
								foreach (SqlObject sqlo in items)
								{
									// first check simple match
									string filterRegEz = sqlo.Name.Replace("\t", "").Replace("\r", "").Replace("\n", "");
									// An invalid pattern makes Regex.IsMatch throw
									// ArgumentException, which nothing here catches, so it leaves
									// the method after the finally block runs.
									if (Regex.IsMatch(sqlObj.Name, filterRegEz))
									{
										if (sqlo.Checked == false)
										{
											sqlObj.Checked = false;
											break;
										}

										sqlObj.Checked = true;
									}
								}
								if (sqlObj.Checked == false)
									continue;
							}
						}

						// Only objects that passed the filters are added and advance the progress
						// bar.
						Project.ObjectCollections[type].Add(sqlObj);
						count++; 
						//progress 
						if (progressInfo != null)
						{
							progressInfo.Inc();
						}
					}
				}

				return true;
			}
			finally
			{
				// Runs on every exit path, including the early returns on a stop request.
				if (m_database != null)
				{
					m_database.CloseConnection();
				}

				if (progressInfo != null)
				{
					progressInfo.SetText(string.Empty);
					progressInfo.SetTo(0);
					if (progressInfo.StopNeeded)
						ClearAll();
				}
			}

		}

		/// <summary>
		/// This function connects to database.
		/// </summary>
		public void Connect()
		{
			try
			{
				// Closes any previous connection first, so calling Connect again reconnects with
				// the session's current settings.
				m_database.CloseConnection();

				m_database.DatabaseInfo.Clone(this);
				m_database.Connect();

				// The display names are recorded only after a successful connect.
				DescriptionServerName = m_database.DisplayServerName;
				DescriptionDatabaseName = m_database.DisplayName;
			}

			catch (Exception ex)
			{
				// Every failure, whatever its cause, is rethrown as CleanException with
				// ErrorServerNoExist and keeps only the original message.
				throw new CleanException(ex.Message, CleanErrors.ErrorServerNoExist);
			}
		}
		/// <summary>
		/// This function closes connection.
		/// </summary>
		public void CloseConnect()
		{
			m_database.CloseConnection();
		}
		/// <summary>
		/// This function checks for database existence
		/// </summary>
		/// <param name="dbName">database name</param>
		/// <returns>is found database</returns>
		public bool ExistDatabase(string dbName)
		{
			if (dbName == null)
			{
				// A null name is rejected before any server call.
				throw new ArgumentNullException("dbName");
			}

			foreach (string db in GetDatabasesList(false))
			{
				// Both sides are lowercased and trimmed, so " Sales " matches "sales"; the list
				// comes from GetDatabasesList with excludeSystem false.
				if (db.ToLower(CultureInfo.CurrentUICulture).Trim() == dbName.ToLower(CultureInfo.CurrentUICulture).Trim())
				{
					return true;
				}
			}

			return false;
		}

		///<summary>
		///Returns particular sql object
		///</summary>
		///<param name="ot">object type</param>
		///<param name="ownerFull">full name of owner</param>
		///<param name="name">object name</param>
		///<param name="location">optional parameter for returning object from database in which they don't belong</param>
		///<returns>is non-null object found in database</returns>
		public SqlObject GetSqlObject(SqlObjectType ot, string ownerFull, string name, string location)
		{
			// An empty location means the current database's own collections; location must not be
			// null.
			if (location.Length == 0)
			{
				if (!Project.ObjectCollections.ContainsKey(ot))
					return null;
				if (null == Project.ObjectCollections[ot])
					return null;
				return Project.ObjectCollections[ot].Get(ownerFull, name, IsCaseInsensitive, false);
			}

			// Otherwise scans ExtObjects for the object whose location string matches ignoring
			// case and whose name, owner and type match under the session's case rule.
			foreach (SqlObject obj in ExtObjects)
			{
				if (location.ToLower(CultureInfo.CurrentUICulture) == Utilities.GetLocation(obj.AdditionalInfoObject.Server, obj.AdditionalInfoObject.Database).ToLower(CultureInfo.CurrentUICulture) &&
					Utilities.IsEqualName(name, obj.Name, IsCaseInsensitive) &&
					Utilities.IsEqualName(ownerFull, obj.OwnerFull, IsCaseInsensitive) &&
					ot == obj.SqlObjectType)
					return obj;
			}
			return null;
		}

		/// <summary>
		/// This function checks all references.
		/// </summary>
		/// <param name="progressInfo">Progress info tion (Object)</param>
		/// <param name="searchSettings">Search Settings</param>
		/// <param name="extDbs">name of external databases (strings)</param>
		/// <returns>flag was this operation succesed</returns>
		public bool CheckAllReferences(
 			CleanProgressInfo progressInfo, 
			SearchSettings searchSettings,
			DatabaseList extDbs)
		{
			// cObj counts the loaded objects; with none the method returns true right after
			// clearing references.
			int cObj = 0;
			foreach (SqlObjectType type in SqlObjectUtil.DatabaseTypes)
			{
				cObj += Project.ObjectCollections[type].Count;
			}

			try
			{
				m_database.Connect();

				if (progressInfo != null)
					progressInfo.SetStepProgress("Creating dependencies...");

				// Old database and external references are cleared first, so each run rebuilds
				// them from scratch.
				ClearAllRefs();

				m_progressInfoForParse        = progressInfo;
				m_countExternalDatabases      = extDbs.Count;
				// First bar maximum: 100 units per database, the current one included.
				m_maxCountForParseCurdDatabase = (m_countExternalDatabases + 1) * PROGRESS_COUNT_FOR_ONE_DB;

				if (cObj == 0)
					return true;

				if (progressInfo != null)
				{
					progressInfo.SetMax(m_maxCountForParseCurdDatabase);
					progressInfo.SetTo(0);
				}

				try
				{
					//parse database
					Logger.Info("Parsing objects in database: {0}", m_database.DisplayName);
					this.Parser = new ServerParser();

					// The maximum is reset at each stage: here the loaded-object count, later the
					// parsed-object count of each database.
					m_maxCountForParseCurdDatabase = cObj;
					m_curCountForParse             = 0;

					m_countExternalDatabases = extDbs.Count;
					Parser.ForceTableDependOnTrigger = false;

					if (progressInfo != null)
						progressInfo.SetStepProgress(" Connecting to database ...");

					// One slot per requested external database; a database that is skipped or
					// fails to connect leaves its slot null, and the array goes to the parser as
					// it is.
					IScripting[] scriptings = new IScripting[extDbs.Count];
					int count = 0;
					foreach (string extDb in extDbs)
					{
						// The current database is not treated as external, compared ignoring case.
						if (String.Compare(extDb , m_database.DatabaseInfo.DatabaseName, StringComparison.OrdinalIgnoreCase) == 0)
						{
							continue;
						}

						IScripting sc = ScriptHelper.ConnectToDatabase(
							m_database.DatabaseInfo.ServerName,
							extDb,
							m_database.DatabaseInfo.Login,
							m_database.DatabaseInfo.Password,
							m_database.DatabaseInfo.TrustedConnection,
							m_database.DBVersion > SQL_2000_VERSION);
						if (sc != null)
						{
							scriptings[count] = sc;
							count++;
						}
					}

					Parser.ConnectToDatabases(scriptings);

					// The current database is connected separately; if that fails the method
					// returns false.
					IScripting scripting = ScriptHelper.ConnectToDatabase(
						m_database.DatabaseInfo.ServerName,
						m_database.DatabaseInfo.DatabaseName,
						m_database.DatabaseInfo.Login,
						m_database.DatabaseInfo.Password,
						m_database.DatabaseInfo.TrustedConnection,
						m_database.DBVersion > SQL_2000_VERSION);

					if (scripting == null)
						return false;

					Scripting scr = scripting as Scripting;
					// The server's own name is kept so dependencies naming it are accepted below
					// alongside the configured server name.
					RealServerName = scr.Description.ServerName;
					Parser.ConnectToDatabases(new IScripting[] { scripting });
					Parser.ProgressInfo = progressInfo;
					// ErrorParser counts each parse failure; the handler is detached in the
					// finally block below.
					Parser.OnParseError = new ServerParser.ParseError(ErrorParser);
					Parser.ParseDatabase(m_database.DatabaseInfo.DatabaseName);
					// Warns once after parsing when ErrorParser counted any failures.
					ShowParseErrorMessage();

					List<ParsedObject> parsedObjects = Parser.GetAllParsedObjects();
					m_maxCountForParseCurdDatabase = parsedObjects.Count;
					m_curCountForParse             = 0;

					if (progressInfo != null)
					{
						progressInfo.SetMax(m_maxCountForParseCurdDatabase);
						progressInfo.SetTo(0);
					}

					Logger.Info("Finished parsing objects in database: {0}", m_database.DisplayName);
					//check reffrences
					Logger.Info("Starting dependencies analysis");
					// Dependency analysis for the current database: each project object is matched
					// to its parsed counterpart by name, schema and item class, and that
					// dependency array goes to CheckReferencesTo. An exception for one object is
					// swallowed so the rest still run.
					foreach (SqlObject sqlObject in Project.ObjectCollectionsAllItems)
					{
						try
						{
							if (AnalyzeEvent != null)					
								AnalyzeEvent(String.Format(CultureInfo.InvariantCulture, CliStrings.AnalyzingObject, sqlObject.Fullname));

							ItemClass itemClass = SqlObjectUtil.GetParserItemClassByScriptingClass(SqlObjectUtil.GetScriptingClassByObjectType(sqlObject.SqlObjectType));

							if (m_progressInfoForParse != null)
							{
								// A stop request ends the method with false; the finally blocks
								// still close the connection and reset progress.
								if (m_progressInfoForParse.StopNeeded)
								{
									return false;
								}

								m_progressInfoForParse.SetText(string.Format(CultureInfo.InvariantCulture, GuiStrings.AnalyzingObject, sqlObject.Fullname));
								IncProgress();
							}

							DependencyArray array = null;
							try
							{
								// GetSchemaName turns the owner into "*" for types without
								// schemas, so the parsed object must carry the same marker to
								// match.
								string schemaName = GetSchemaName(sqlObject);

								for (int i = 0; i < parsedObjects.Count; i++)
								{
									ParsedObject obj = parsedObjects[i];
                                    
									// Event notifications without a queue carry no dependency
									// information, so the scan stops at once and the object is
									// skipped.
									if (itemClass == ItemClass.Event
									    && sqlObject.AdditionalInfoObject.EventNotificationQueue.Length == 0)
									{
										break; // no need to check dependency because we don't have dependency information
									}
									
									// Name and schema are compared with ==, so this match is
									// case-sensitive whatever the server's collation.
									if (obj.ObjectName == sqlObject.Name &&
										obj.SchemaName == schemaName &&
										obj.ObjectType == itemClass)
									{
										array = obj.Dependencies;
										break;
									}
								}

							}
							catch
							{
							}

							//datatypes without dependencies are skipped
							if (sqlObject.SqlObjectType == SqlObjectType.Datatype)
							{
								// A data type with an empty array is skipped just like one with
								// none.
								if (null == array || array.Count == 0)
									array = null;
							}


							if(null == array)
								continue;

							// Turns the parsed dependencies into references to other project
							// objects.
							sqlObject.CheckReferencesTo(array, this, searchSettings);
						}
						catch (Exception)
						{
						}
					}

					Logger.Info("Finished dependencies analysis");

					//check external databases
					foreach (string extDb in extDbs)
					{
                        Logger.Info(string.Format(CultureInfo.InvariantCulture, "Analyzing external database: {0}", extDb));
						if (AnalyzeEvent != null)
							AnalyzeEvent(string.Format(CultureInfo.InvariantCulture, "Analyzing external database: {0}", extDb));

						// The current database is skipped by name, ignoring case.
						if (extDb.ToLower(CultureInfo.CurrentUICulture) == Scripting.Description.Name.ToLower(CultureInfo.CurrentUICulture))
							continue;

						try
						{
							Scripting sc = new Scripting();
							// The external scripting loads every type, not only those analyzed in
							// the project, so any object that depends on the current database can
							// be found.
							sc.FormatProvider.Options.Load.UncheckAll();
							sc.FormatProvider.Options.LoadAppRoles = true;
							foreach (SqlObjectType type in SqlObjectUtil.DatabaseTypes)
								sc.FormatProvider.Options.Load[SqlObjectUtil.GetScriptingClassByObjectType(type)] = true;


							Database db = new Database();
							db.DatabaseInfo.Clone(this);
							db.DatabaseInfo.DatabaseName = extDb;
							try
							{
								// A database that can't be opened is skipped and the loop goes on
								// to the next one.
								db.Connect();
							}
							catch (Exception)
							{
								continue;
							}
							finally
							{
								db.CloseConnection();
							}
							sc.Init(db.Connection);
							sc.Reload();

							// The external database's own case rule is used for its lookups below.
							bool isCi = !IsCaseSensitive(sc);

							// Refreshes known external objects that live in this database; an
							// empty database or server on an external object stands for the
							// current one.
							foreach (SqlObject extObj in this.ExtObjects)
							{
								string extObjDb = extObj.AdditionalInfoObject.Database.ToLower(CultureInfo.CurrentUICulture);
								if (extObjDb.Length == 0)
								{
									extObjDb = Scripting.Description.Name.ToLower(CultureInfo.CurrentUICulture);
								}

								string extObjServer = extObj.AdditionalInfoObject.Server.ToLower(CultureInfo.CurrentUICulture);
								if (extObjServer.Length == 0)
								{
									extObjServer = Scripting.Description.ServerName.ToLower(CultureInfo.CurrentUICulture);
								}

								if (extObjDb == sc.Description.Name.ToLower(CultureInfo.CurrentUICulture))
								{
									if (extObjServer == sc.Description.ServerName.ToLower(CultureInfo.CurrentUICulture))
									{
										ISqlObject[] objs = GetsScriptingObject(
											extObj.Name,
											extObj.Owner,
											extObj.SqlObjectType,
											sc);

										// Only a single non-null match updates the stored object.
										if (objs.Length == 1 && null != objs[0]) 
										{
											// update all extended objects's data with known properties
											extObj.UpdateInfo(sc, objs[0]);}
									}
								}
							}

							m_maxCountForParseCurdDatabase = ((ICollection)sc.Objects).Count;
							m_curCountForParse = 0;
							this.Parser.ParseDatabase(extDb);
							List<ParsedObject> parsedObj = this.Parser.GetAllParsedObjects();

							m_maxCountForParseCurdDatabase = parsedObj.Count;
							m_curCountForParse             = 0;
							if (progressInfo != null)
							{
								progressInfo.SetMax(m_maxCountForParseCurdDatabase);
								progressInfo.SetTo(0);
							}

							// Each parsed object of the external database, except those the parser
							// assigns to the current database, is looked up in that database and
							// recorded in ExtObjects.
							for (int i = 0; i < parsedObj.Count; i++)
							{
								ParsedObject po = parsedObj[i];
								if (String.Compare(po.DatabaseName, m_database.DatabaseInfo.DatabaseName, StringComparison.OrdinalIgnoreCase) == 0)
									continue;

								ISqlObject obj = sc.GetObject(
									SqlObjectUtil.GetScriptingClassByParserItemClass(po.ObjectType),
									po.SchemaName, 
									po.ObjectName, 
									isCi);

								if (obj == null)
									continue;
							
								SqlObject.FillAdditionalInfo(obj);

								SqlObject fromObj = null;
								try
								{
									// Server and database are stored empty when they equal the
									// current ones, which is the empty-means-current rule used by
									// GetSqlObject and the schema-item helpers.
									string extServer = sc.Description.ServerName == Scripting.Description.ServerName ? 
										string.Empty : sc.Description.ServerName;
									string extDatabase = sc.Description.Name == Scripting.Description.Name ?
										string.Empty :sc.Description.Name;
									fromObj = SqlObjectCollection.FindOrAddToExternalObjects(obj.Name, obj.Owner, SqlObjectUtil.GetObjectTypeByScriptingClass(obj.ObjectClass), extDatabase, extServer, this.ExtObjects);
									fromObj.UpdateInfo(sc, obj);
								}
								catch (Exception)
								{
									// An object that can't be added or updated is skipped with all
									// its dependencies.
									continue;
								}

								for (int j = 0; j < po.Dependencies.Count; 
									j++)
								{
									Common.Dependency.Dependency dep = po.Dependencies[j];
									// Keeps only dependencies pointing into the current database:
									// a server name, when given, must match the configured or the
									// real server name ignoring case, and the database name must
									// match too.
									if (dep.ServerName.Length != 0 && String.Compare(dep.ServerName, m_database.DatabaseInfo.ServerName, StringComparison.OrdinalIgnoreCase) != 0 && String.Compare(dep.ServerName, RealServerName, StringComparison.OrdinalIgnoreCase) != 0)
										continue;

									if (dep.DatabaseName.ToLower(CultureInfo.CurrentUICulture) != m_database.DatabaseInfo.DatabaseName.ToLower(CultureInfo.CurrentUICulture))
										continue;
									
									// The target must resolve to exactly one project object across
									// all types; a missing or ambiguous name is skipped.
									SqlObject[] toObj = Get(dep.SchemaName, dep.ObjectName, isCi, false);

									if (toObj.Length != 1)
										continue;

									// With IgnoreTrigger set, dependencies of type DdlTrigger from
									// database or server DDL triggers onto a trigger are not
									// recorded.
									if (Project.SearchSettings.IgnoreTrigger && toObj[0].SqlObjectType == SqlObjectType.Trigger 
										&& dep.DependencyType == DependencyType.DdlTrigger
										&& (dep.ObjectType == ItemClass.DatabaseDDLTrigger
										|| dep.ObjectType == ItemClass.ServerDDLTrigger))
										continue;

									// The link is written on both sides: the target's RefsFrom and
									// the source's RefsTo, with column dependencies from
									// GetColDepCollection.
									toObj[0].AddRefsFrom(fromObj, dep.DependencyType);
									fromObj.RefsTo.DbRefs.Add(
										new Reference(toObj[0], dep.DependencyType, SqlObject.GetColDepCollection(dep, Scripting))
										);
								}

								if (m_progressInfoForParse != null)
								{
									if (m_progressInfoForParse.StopNeeded)
									{
										return false;
									}

									m_progressInfoForParse.SetText(string.Format(CultureInfo.InvariantCulture, GuiStrings.AnalyzingObject, fromObj.Fullname));
									IncProgress();
								}
							}
						}
						catch (ParsingException ex)
						{
							// A parse failure in one external database is shown, and the loop
							// moves on to the next database.
							Startup.ShowException(ex, this);
						}
						Logger.Info("Finished analyzing external database: {0}", extDb);
					}
				}
				catch (ParsingException ex)
				{
					// Parsing failed: the parser is discarded and the text search rebuilds the
					// references instead. In interactive runs with progress, a syntax error near
					// FOR is reported as missing rights before falling back; otherwise the
					// exception is shown and logged.
					this.Parser = null;
					if (!ConsoleHelper.IsBatchMode && ex.Message.Contains("Incorrect syntax near 'FOR'") 
						&& progressInfo != null)
					{
						progressInfo.ReportError(@"Parsing error", @"Insufficient database rights to parse database.");

						return CheckAllReferencesTextSearch(progressInfo, searchSettings);
					}
					Startup.ShowException(ex, this);
					Logger.Exception(ex);
					return CheckAllReferencesTextSearch(progressInfo, searchSettings);
				}
				finally
				{
					// Skipped when the catch above already set Parser to null.
					if (Parser != null)
						Parser.OnParseError = null;
				}
				return true;
			}
			catch (OutOfMemoryException ex)
			{
				// Out of memory anywhere in the analysis is shown and logged, and the method
				// returns false.
				CleanCommon.ShowExtendedMessageBoxRelatedException(ex, null);
				Logger.Exception(ex);
				return false;
			}
			finally
			{
				if (m_database != null)
				{
					m_database.CloseConnection();
				}

				if (progressInfo != null)
				{
					progressInfo.SetTo(0);
					progressInfo.SetText(string.Empty);
				}
			}
		}

		/// <summary>
		/// This function gets parsing error for logging
		/// </summary>
		/// <param name="exception">Exception - data about exception</param>
		public void ErrorParser(Exception exception)
		{
			// Only a ParsingException is logged with its script and counted; any other exception
			// passed in is ignored.
			ParsingException pe = exception as ParsingException;
			if (pe != null)
			{
				Logger.Exception(pe);
				Logger.Error("Parsing exception details Script:");
				Logger.Error(pe.Script);
				m_countParseErrors++;
			}
		}

		/// <summary>
		/// If parsing error count greater than 0, user need to be notified that object dependencies may not be fully correct
		/// </summary>
		public void ShowParseErrorMessage()
		{
			if (m_countParseErrors > 0)
			{
				// Shown once per call, whatever the count.
				MetroMessage.Warning(GuiStrings.ParserErrorMessage, MessageBoxButtons.OK);
			}
		}


		/// <summary>
		/// This function checks file references
		/// </summary>
		/// <param name="fileCount">number of files</param>
		/// <param name="progressInfo">for displaying progress</param>
		/// <param name="searchSettings">those are the options realted to text search</param>
		/// <param name="comments">comments which needs to be excluced from search</param>
		/// <param name="files">to search</param>
		/// <returns>whether search completed successfully</returns>
		public bool CheckFileReferences(
			 CleanProgressInfo progressInfo, 
			 IEnumerable<string> files, 
			 List<SingleComment> comments,
			 SearchSettings searchSettings,
			 int fileCount)
		{
			// ret becomes true once at least one file is read and searched; it stays false when
			// files is empty or every file is missing or fails.
			bool ret = false;

			if (progressInfo != null && fileCount > 0)
			{
				// The progress step is started only for a positive fileCount.
				progressInfo.StartStep("Checking file references ...", fileCount, false);
			}

			try
			{
				// File references from earlier runs are cleared on the project objects and on
				// ExtObjects.
				ClearFileRefs();
				foreach (string s in files)  //do search
				{
					// Progress advances before the checks, so skipped paths still count toward the
					// step.
					if (null != progressInfo)
						progressInfo.Inc();

					if (string.IsNullOrEmpty(s))
						continue;

					try
					{
						FileInfo info = new FileInfo(s);

						if (!info.Exists)
							continue;

						string content1 = System.IO.File.ReadAllText(s);

						if (AnalyzeEvent != null)
							AnalyzeEvent(string.Format(CultureInfo.InvariantCulture, "Analyzing file: {0}", s));

						// Comment text described by the comments list is removed before searching,
						// so names appearing only in comments are not counted.
						string content = Utilities.RemoveComments(content1, comments);

						foreach (KeyValuePair<SqlObjectType , SqlObjectCollection> pair in Project.ObjectCollections)
						{
							// content is passed by ref, so a collection may replace the text and
							// later collections see the replaced version.
							pair.Value.CountFileReferences(ref content, s, comments, searchSettings);
						}

						ret = true;
					}
					catch (Exception)
					{
						// An unreadable file is skipped and the loop goes on.
						continue;
					}
				}
				
			}
			catch (Exception)
			{
			}

			return ret;
		}

		#region helpers
		/// <summary>
		/// True when the name equals any entry of s_systemRoles ignoring case, for example
		/// "DB_OWNER".
		/// </summary>
		static bool IsSystemRole(string objectName)
		{
		    for (int i = 0; i < s_systemRoles.Length; i++)
			{
				if (String.Compare(objectName,s_systemRoles[i], StringComparison.OrdinalIgnoreCase) == 0)
					return true;
			}

			return false;
		}

		
		/// <summary>
		/// Handles items typed "OD": looks them up in ExtObjects by schema and name and, for each
		/// one whose server and database (empty meaning current) equal the item's ignoring case,
		/// replaces the item's type with the parser string of the real type. Returns true for every
		/// OD item, found or not, and false for other items or on any exception.
		/// </summary>
		static bool CheckOdObject(DbInfo dbInfo, SchemaItem item)
		{
			try
			{
				//if true need to update type 
				if (String.Compare(item.ObjectType, "OD", StringComparison.OrdinalIgnoreCase) != 0)
				{
					return false;
				}

				SqlObject[] objects = dbInfo.ExtObjects.GetAll(item.Schema,item.Object,dbInfo.IsCaseInsensitive);

				foreach (SqlObject dbObject in objects)
				{
					string server   = StringUtils.HasLength(dbObject.AdditionalInfoObject.Server)   ? dbObject.AdditionalInfoObject.Server : dbInfo.ServerName;
					string database = StringUtils.HasLength(dbObject.AdditionalInfoObject.Database) ? dbObject.AdditionalInfoObject.Database : dbInfo.DatabaseName;

					if ((server.ToLower(CultureInfo.CurrentUICulture) == item.Server.ToLower(CultureInfo.CurrentUICulture)) &&
					    (database.ToLower(CultureInfo.CurrentUICulture) == item.Database.ToLower(CultureInfo.CurrentUICulture)))
					{
					    item.ObjectType = SqlObjectUtil.GetParserStrByScriptingClass(SqlObjectUtil.GetScriptingClassByObjectType(dbObject.SqlObjectType));
					}
				}

				return true;
			}
			catch { }

			return false;
		}

		/// <summary>
		/// Walks the viewer items and, by item type, removes "CR" items and, when onlyChecked is
		/// set, items whose project object is unchecked; every other item found in the project gets
		/// its Visible flag from that object.
		/// </summary>
		static void RemoveObjects(SchemaItemCollection coll, DbInfo dbInfo, bool onlyChecked)
		{
			// Items are collected first and removed after the loop, so the collection is not
			// changed while it is enumerated.
			List<SchemaItem> itemsToRemove = new List<SchemaItem>();
			foreach (SchemaItem item in coll)
			{
				// File serves as the sentinel here: a type string that doesn't map, or throws
				// while mapping, leaves it, and the item is left untouched.
				SqlObjectType type = SqlObjectType.File;
				try
				{
					type = SqlObjectUtil.GetObjectTypeByScriptingClass(SqlObjectUtil.GetScriptingClassByParserStr(item.ObjectType));
				}
				// ReSharper disable EmptyGeneralCatchClause
				catch { }
				// ReSharper restore EmptyGeneralCatchClause

				if (type == SqlObjectType.File)
					continue;
				

				// Types without schemas get "*" as their schema on the item itself.
				if (!SqlObjectUtil.IsSchemaScoped(type))
					item.Schema = "*";
				
				//check OD object, and in case that is true we are refreshing item
				if (CheckOdObject(dbInfo, item))
					continue;

				// Items typed "CR" are always removed.
				if (String.Compare(item.ObjectType ,"CR", StringComparison.OrdinalIgnoreCase) == 0)
				{
					itemsToRemove.Add(item);
					continue;
				}

				// For "ct" and "ut" items on servers below version 90 the schema is ignored; "*"
				// becomes an empty owner for the lookup below.
				string schema = ((String.Compare(item.ObjectType, "ct", StringComparison.OrdinalIgnoreCase) == 0 ||
					String.Compare(item.ObjectType, "ut", StringComparison.OrdinalIgnoreCase) == 0) && dbInfo.ServerVersion < 90) ? 
					string.Empty :  item.Schema;

				SqlObject o = dbInfo.Get(schema == "*" ? string.Empty : schema, item.Object, type, true);

				// Items with no matching project object stay as they are.
				if (null == o)
					continue;

				if (onlyChecked && !o.Checked)
					itemsToRemove.Add(item);
				
				// Visibility follows the object's viewer flag.
				item.Visible = o.IsSelectedForViewerShow;
			}

			foreach (SchemaItem item in itemsToRemove)
				coll.Remove(item);
		}


		/// <summary>
		/// True when the server or the database differs from the session's, ignoring case.
		/// </summary>
		static bool IsExternalObject(string itemServerName, string itemDatabase, DbInfo dbInfo)
		{
			return ((String.Compare(itemServerName, dbInfo.ServerName, StringComparison.OrdinalIgnoreCase) != 0)
				|| (String.Compare(itemDatabase, dbInfo.DatabaseName, StringComparison.OrdinalIgnoreCase) != 0));
		}

		/// <summary>
		/// Returns false when any child or parent of the item lies in the current database and is
		/// still in the collection; neighbours in other databases don't count. True means the
		/// external item has no local link and can go.
		/// </summary>
		static bool DeleteItem(SchemaItemCollection coll, DbInfo dbInfo, SchemaItem item)
		{
			foreach (DependencyItem child in item.Children)
			{
				SchemaItem ch = child.SchemaItem;

				if (IsExternalObject(ch.Server, ch.Database, dbInfo))
					continue;

				if (coll[ch.Server, ch.Database, ch.Schema, ch.Object] != null)
					return false;
			}

			foreach (DependencyItem parent in item.Parents)
			{
				SchemaItem ch = parent.SchemaItem;

				if (IsExternalObject(ch.Server, ch.Database, dbInfo))
					continue;

				if (coll[ch.Server, ch.Database, ch.Schema, ch.Object] != null)
					return false;
			}

			return true;
		}

		static void ExcludeExternalObjects(SchemaItemCollection coll, DbInfo dbInfo)
		{
			List<SchemaItem> itemsToRemove = new List<SchemaItem>();
			foreach (SchemaItem item in coll)
			{
				// Items with a null ObjectType are left alone; external items are made visible,
				// and those with no local neighbour are removed after the loop.
				if (item.ObjectType != null && IsExternalObject(item.Server, item.Database, dbInfo))
				{
					item.Visible = true;
					if(DeleteItem(coll, dbInfo, item))
						itemsToRemove.Add(item);
				}
			}

			foreach (SchemaItem item in itemsToRemove)
				coll.Remove(item);
		}

		/// <summary>
		/// Adds viewer items for external objects that reference local ones and links each pair
		/// both ways.
		/// </summary>
		static void AddRefs(SchemaItemCollection coll, DbInfo dbInfo)
		{
			foreach (SqlObject extObj in dbInfo.ExtObjects)
			{
				if (extObj.RefsTo.Count <= 0)
					continue;
				
				foreach (Reference reference in extObj.RefsTo.DbRefs)
				{
					SqlObject sqlObject = reference.Dbo;
					if (null == sqlObject)
					{
						// Without a resolved target, the reference's data row supplies the owner
						// (index 5), name (index 0) and numeric type (index 4) for a typed lookup.
						object[] s = reference.GetDataRow(true);
						sqlObject  = dbInfo.Get(s[5].ToString(),s[0].ToString(), (SqlObjectType)(Convert.ToUInt32(s[4])), false);

					}
					if (null == sqlObject)
						continue;
					
					// An empty server or database on the external object falls back to the
					// collection's own, as elsewhere in this class.
					string server   = extObj.AdditionalInfoObject.Server.Length == 0 ? coll.Server : extObj.AdditionalInfoObject.Server;
					string database = extObj.AdditionalInfoObject.Database.Length == 0 ? coll.Database : extObj.AdditionalInfoObject.Database;

					SchemaItem extItem = coll[server, database, extObj.Owner, extObj.Name];

					if (null == extItem)
					{
						ItemClass itemClass = SqlObjectUtil.GetParserItemClassByScriptingClass(SqlObjectUtil.GetScriptingClassByObjectType(extObj.SqlObjectType));

						// A missing external item is created with the label "Other Database
						// Object" and added, so later references reuse it.
						extItem = new SchemaItem(server, database, extObj.Owner, extObj.Name, itemClass, "Other Database Object", extObj.IsSystemObject, extObj.Id);
						coll.Add(extItem);
					}


					// The local item is looked up in the collection's own server and database; a
					// reference to an object without an item is skipped.
					SchemaItem item = coll[coll.Server, coll.Database, sqlObject.Owner, sqlObject.Name];

					if (null == extItem || null == item)
						continue;

					// The external item gets the local object as parent and the local item gets
					// the external one as child, both with the reference's dependency type.
					DependencyItem depItem = new DependencyItem(item,reference.DependencyType);
					extItem.Parents.Add(depItem);

					depItem = new DependencyItem(extItem,reference.DependencyType);
					item.Children.Add(depItem);
				}
			}
		}
		#endregion helpers

		#region Link

		static bool IsCaseSensitive(Scripting scr)
		{
			// Inverts the description's flag, so callers negate the result again to get the
			// case-insensitive argument.
			return !scr.Description.IsCaseInsensitive;
		}

		static ISqlObject[] GetsScriptingObject(
			string name,
			string owner, 
			SqlObjectType ot,
			Scripting scr)
		{
			// For any type other than File, returns a one-element array from scr.GetObject; the
			// element is null when nothing matched.
			if (ot != SqlObjectType.File)
			{
				SqlObjClass	cl	= SqlObjectUtil.GetScriptingClassByObjectType(ot);
				ISqlObject	obj = scr.GetObject(cl, owner, name, !(IsCaseSensitive(scr)));

				return new[] {obj};
			}

			// File lookups scan every scripting object and keep all whose name and owner match,
			// lowercasing both sides when the database is case-insensitive; the result may be
			// empty or hold several objects.
			bool	caseSens = IsCaseSensitive(scr);

			// search for file object
			if (!caseSens)
			{
				name = name.ToLower(CultureInfo.CurrentUICulture);
				owner = owner.ToLower(CultureInfo.CurrentUICulture);
			}

			ArrayList list = new ArrayList();	// store objects to return
			foreach (ISqlObject current in scr.Objects)	// iterate objects
			{
				string curName = current.Name;
				string curOwner = current.Owner;

				if (!caseSens)
				{
					curName = curName.ToLower(CultureInfo.CurrentUICulture);
					curOwner = curOwner.ToLower(CultureInfo.CurrentUICulture);
				}

				// second comparision only for files
				if (name == curName &&
					owner == curOwner)
					list.Add(current);
			}

			ISqlObject[] ret = new ISqlObject[list.Count];	// add objects to array
			int i = 0;
			foreach (ISqlObject current in list)
			{
				ret[i] = current;
				i++;
			}

			return ret;
		}

		static string GetSchemaName(SqlObject sqlObject)
		{
			string owner = sqlObject.Owner;
			// Types without schemas use "*" instead of their owner, so they match parsed objects
			// that carry the same marker.
			switch (sqlObject.SqlObjectType)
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
					owner = "*";
					break; 
			}

			return owner;
		}

		
        /// <summary>
        /// Concatenates the drop statements of the objects of one type in the order dropObjects
        /// yields them; each object's GetDropStatement also appends its name to objNames.
        /// </summary>
        static string GetTypeDropStatementForObjectType(IEnumerable<SqlObject> dropObjects, SqlObjectType type, bool doBackup, StringBuilder objNames)
		{
			StringBuilder typeObjects = new StringBuilder();
			foreach (SqlObject item in dropObjects)
			{
				if(item.SqlObjectType == type)
				{
					typeObjects.Append(item.GetDropStatement(doBackup,objNames));
				}
			}
			return typeObjects.ToString();
		}

        /// <summary>
        /// Formats the comma-joined names collected for one type into header lines: a "type:" line,
        /// then chunks cut at commas about every 80 characters, each on its own tab-indented line.
        /// Empty input gives an empty string. For "a,b," and type Table one chunk line "a,b," is
        /// built, and the final Trim and Trim(',') strip the leading tab and trailing comma, giving
        /// "Table:\r\n\ta,b\r\n".
        /// </summary>
        static string PreperingListOfObjectsInHeader(string strObjects, string type)
		{
			StringBuilder ret = new StringBuilder();
			int MaxLengthOneGl = 80;
			if (strObjects.Length == 0)
				return ret.ToString();

			int begin , end, last;
			try
			{
				ret.Append("\t" + type + ":\r\n");
				for (begin = 0; begin < strObjects.Length;)
				{
					end = begin;
					last = end;
					// Hops from comma to comma; last keeps the position just past the previous
					// comma, and hopping stops when no comma remains or the position reaches begin
					// + 80.
					for (; end < (begin + MaxLengthOneGl); end++)
					{
						last = end;
						end = strObjects.IndexOf(',', end);
						if (end == -1)
							break;
					}
					if (end != last)
						end = last;

					if (end == -1)
                        end = strObjects.Length ;

					if (end <= 0 ||end < begin)
						break;

					ret.Append("\t" + strObjects.Substring(begin, end - begin) + "\r\n");
					begin = end + 1;
				}
			}
			catch(Exception)
			{
				// If a substring call throws, the whole list goes on one line under the type.
				ret = new StringBuilder();
				ret.Append("\t" + type + ":\r\n");
				ret.Append("\t" + strObjects + "\r\n");
			}
			string str = ret.ToString().Trim().Trim(new char[] { ',' });
			return str + "\r\n";
		}

		/// <summary>
		/// Case-insensitive search lowercases both strings with the UI culture; the sensitive
		/// branch uses a current-culture comparison.
		/// </summary>
		static int InStr(string str, string substr, int findFromPosition, bool caseSensitive)
		{
			if (caseSensitive)
				return str.IndexOf(substr, findFromPosition, StringComparison.CurrentCulture);

			return str.ToLower(CultureInfo.CurrentUICulture).IndexOf(substr.ToLower(CultureInfo.CurrentUICulture), findFromPosition);
		}

		static bool IsDelimiter(char c)
		{
			// Underscore, ASCII digits and any Unicode letter count as word characters; everything
			// else, including spaces, brackets and dots, is a delimiter.
			if (c == '_' || (c >= '0' && c <= '9') || char.IsLetter(c))
				return false;

			return true;
		}
		#endregion Link

		#region public methods helpers
		/// <summary>
		/// Searches every database type's collection and returns all hits, at most one per type;
		/// callers such as the external-dependency loop require exactly one.
		/// </summary>
		SqlObject[] Get(string owner, string name, bool isCi, bool schemaless)
		{
			ArrayList retObjDat = new ArrayList();

			foreach (SqlObjectType objType in SqlObjectUtil.DatabaseTypes)
			{
				SqlObject o = Project.ObjectCollections[objType].Get(owner, name, isCi, schemaless);

				if (null != o) 
				{
					retObjDat.Add(o);
				}
			}
			SqlObject[] retObj = new SqlObject[retObjDat.Count];

			int ndx = 0;
			foreach (SqlObject c in retObjDat)
			{
				retObj[ndx] = c;
				ndx++;
			}
			return retObj;
		}

		SqlObject Get(string owner,string name, SqlObjectType ot, bool isCi, bool schemaless) 
		{
			// Returns null both when the type has no collection and when it has no match.
			if (Project.ObjectCollections.ContainsKey(ot))
			{
				SqlObject obj = Project.ObjectCollections[ot].Get(owner, name, isCi, schemaless);
				if (null != obj)
					return obj;
			}
			return null;
		}

		#endregion

		#region fields and methods

		/// <summary>
		/// Sets the bar maximum to 1 plus the object count of every analyzed scripting collection,
		/// so it is at least 1 even when nothing is analyzed; a null progressInfo is a no-op.
		/// </summary>
		void SetMaxCountObjects(CleanProgressInfo progressInfo)
		{
			if (progressInfo != null)
			{

				// objects
				int	countObj = 1;
				foreach(SqlObjectType type in SqlObjectUtil.DatabaseTypes)
				{
					if (Project.ObjectCollections[type].Analyze)
					{
						IObjectsCollection coll = Scripting.GetCollectionByObjectClass(
							SqlObjectUtil.GetScriptingClassByObjectType(type));
						if (null != coll)
						{
							countObj += coll.Count;
						}
					}
				}

				progressInfo.SetMax(countObj);
			}
		}

		string[] GetDatabasesList(bool excludeSystem) 
		{
			// Returns just the names, with excludeSystem negated as it is passed down.
			DBName[] namesDb = m_database.GetDatabasesList(!excludeSystem);
			string[] ns      = new string[namesDb.Length];
			for(int i = 0; i < namesDb.Length; i++) 
			{
				ns[i] = namesDb[i].Name;
			}
			return ns;
		}

		/// <summary>
		/// Clears references on every project collection and on ExtObjects.
		/// </summary>
		void ClearAllRefs()
		{
			foreach (SqlObjectType type in SqlObjectUtil.DatabaseTypes)
			{
				Project.ObjectCollections[type].ClearRefs();
			}
			ExtObjects.ClearRefs();
		}

		/// <summary>
		/// Clears file references only, leaving database references in place.
		/// </summary>
		void ClearFileRefs()
		{
			foreach (SqlObjectType type in SqlObjectUtil.DatabaseTypes)
			{
				Project.ObjectCollections[type].ClearFileRefs();
			}
			ExtObjects.ClearFileRefs();
		}

		/// <summary>
		/// Searches the checked object's text for objects of each listed type except File, stopping
		/// at the first false from CheckReferencesTo. With progress, it then pumps the message
		/// queue, and a stop request or a failing Inc returns false.
		/// </summary>
		bool CheckReferences(
			SqlObject obj, 
			SqlObjectType[] types, 
			IProgressInfo progressInfo,
			SearchSettings searchSettings)
		{
			if (progressInfo != null)
				progressInfo.SetText(string.Format(CultureInfo.InvariantCulture, GuiStrings.AnalyzingObject, obj.Fullname));

			bool ret = true;
			foreach (SqlObjectType objType in types)
			{
				if (objType != SqlObjectType.File)
				{
					ret = obj.CheckReferencesTo(Project.ObjectCollections[objType], progressInfo,searchSettings);
					if (!ret)
						break;
				}
			}

			if (progressInfo != null)
			{
				// Application.DoEvents processes pending window messages so the UI can react,
				// including a stop request, during the long search.
				Application.DoEvents();

				if (progressInfo.StopNeeded)
				{
					return false;
				}

				try
				{
					progressInfo.Inc();
				}
				catch (Exception)
				{
					return false;
				}
			}
			return ret;
		}

		void IncProgress()
		{
			try
			{
				// Spreads 100 progress units over the stage's objects by taking the difference of
				// truncated running totals. With a maximum of 400 each step is 0.25, so the calls
				// for objects 0 to 2 add nothing and the call for object 3 adds one Inc; with 50
				// every call adds two. Exceptions are swallowed.
				double           oneStepSize    = 100.0 / m_maxCountForParseCurdDatabase;
				int   progressFromPrevStep = (int)(m_curCountForParse * oneStepSize);
				int   progressCurrentStep  = (int)((m_curCountForParse + 1) * oneStepSize) - progressFromPrevStep;
            
				for(int i = 0; i < progressCurrentStep; i++)
				{
					m_progressInfoForParse.Inc();
				}
            
				m_curCountForParse++;
			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// Fallback reference builder: walks each type's checked objects and searches their text
		/// for the types in that type's s_ array, except assemblies, which are linked through the
		/// catalog query. Returns false on a stop request or a progress failure; the connection is
		/// closed and progress reset on every exit.
		/// </summary>
		bool CheckAllReferencesTextSearch(IProgressInfo progressInfo, SearchSettings searchSettings)
		{
			try
			{
				//max count = VIEW + PROCEDURE + TABLE + TRIGGER + FUNCTION
				m_database.Connect();
				int countObj = Project.ObjectCollections[SqlObjectType.Table].Count + Project.ObjectCollections[SqlObjectType.Default].Count +
					Project.ObjectCollections[SqlObjectType.Function].Count + Project.ObjectCollections[SqlObjectType.Procedure].Count + 
					Project.ObjectCollections[SqlObjectType.Rule].Count + Project.ObjectCollections[SqlObjectType.Trigger].Count + 
					Project.ObjectCollections[SqlObjectType.Datatype].Count + Project.ObjectCollections[SqlObjectType.View].Count;

				if (progressInfo != null) 
					progressInfo.SetText(string.Empty);

				// Existing references are cleared first, so the text search rebuilds them from
				// scratch.
				ClearAllRefs();

				// The bar maximum covers the types walked below; unchecked objects don't advance
				// the bar.
				countObj = Project.ObjectCollections[SqlObjectType.Table].Count + Project.ObjectCollections[SqlObjectType.Function].Count + 
					Project.ObjectCollections[SqlObjectType.Procedure].Count +	Project.ObjectCollections[SqlObjectType.Trigger].Count + 
					Project.ObjectCollections[SqlObjectType.View].Count + 
					Project.ObjectCollections[SqlObjectType.Synonym].Count + 
					Project.ObjectCollections[SqlObjectType.PartitionScheme].Count + 
					Project.ObjectCollections[SqlObjectType.PartitionFunction].Count +
					Project.ObjectCollections[SqlObjectType.Assembly].Count +
					Project.ObjectCollections[SqlObjectType.Contract].Count + 
					Project.ObjectCollections[SqlObjectType.EventNotification].Count + 
					Project.ObjectCollections[SqlObjectType.MessageType].Count + 
					Project.ObjectCollections[SqlObjectType.Queue].Count + 
					Project.ObjectCollections[SqlObjectType.Route].Count + 
					Project.ObjectCollections[SqlObjectType.Service].Count + 
					Project.ObjectCollections[SqlObjectType.RemoteServiceBinding].Count + 
					Project.ObjectCollections[SqlObjectType.DdlTrigger].Count;

				// No objects means nothing to search, and the method returns true.
				if (countObj == 0)
					return true;

				if (progressInfo != null)
				{
					progressInfo.SetMax(countObj);
					progressInfo.SetTo(0);
				}
				//check views
				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.View])
				{
					// Only checked objects are searched; the first false from CheckReferences ends
					// the whole pass with false.
					if (currentObject.Checked)
						if (!CheckReferences(currentObject, s_viewObjects, progressInfo, searchSettings))
							return false;
				}
				//check  procedures
				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.Procedure])
				{
					if (currentObject.Checked)
						if (!CheckReferences(currentObject, s_procedureObjects, progressInfo, searchSettings))
							return false;
				}
				//check  tables
				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.Table])
				{
					if (currentObject.Checked)
						if (!CheckReferences(currentObject, s_tableObjects, progressInfo, searchSettings))
							return false;
				}
				//check  triggers
				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.Trigger])
				{
					if (currentObject.Checked)
						if (!CheckReferences(currentObject, s_triggerObjects, progressInfo, searchSettings))
							return false;
				}
				//check  functions
				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.Function])
				{
					if (currentObject.Checked)
						if (!CheckReferences(currentObject, s_functionObjects, progressInfo, searchSettings))
							return false;
				}
				//check Synonym
				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.Synonym])
				{
					if (currentObject.Checked)
						if (!CheckReferences(currentObject, s_synonymObjects, progressInfo, searchSettings))
							return false;
				}
				//check Scheme
				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.PartitionScheme])
				{
					if (currentObject.Checked)
						if (!CheckReferences(currentObject, s_partitionSchemaObjects, progressInfo, searchSettings))
							return false;
				}

				//check partitionfunction
				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.PartitionFunction])
				{
					if (currentObject.Checked)
						if (!CheckReferences(currentObject, s_partitionFunctionObjects, progressInfo, searchSettings))
							return false;
				}

				//check Assemblies
				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.Assembly])
				{
					if (currentObject.Checked)
					{
						if (progressInfo != null)
							progressInfo.SetText(string.Format(CultureInfo.InvariantCulture, GuiStrings.AnalyzingObject, currentObject.Fullname));

						// The assembly name has its single quotes doubled before it goes into the
						// query; a null name becomes empty.
						DataTable data = m_database.ExecuteQuery(
							string.Format(CultureInfo.InvariantCulture, 
								ASSEMBLY_SELECT_STATEMENT, (currentObject.Name ?? string.Empty).Replace("'", "''")));

						if (data.Rows.Count > 0)
						{
							foreach (DataRow dr in data.Rows)
							{
								string name = dr["name2"].ToString();

								// Referenced assemblies are found by name with an empty owner; the
								// first hit is linked both ways, with the default dependency type,
								// only when it is checked.
								SqlObject[] obj = this.Get(string.Empty, name);
								if (obj != null && obj.Length > 0 && obj[0].Checked)
								{
									currentObject.RefsTo.DbRefs.Add(new Reference(obj[0], default(DependencyType), null));
									obj[0].AddRefsFrom(currentObject, default(DependencyType));
								}
							}
						}

						if (progressInfo != null)
						{
							// Same stop and progress handling as CheckReferences, done inline for
							// assemblies.
							Application.DoEvents();

							if (progressInfo.StopNeeded)
							{
								return false;
							}

							try
							{
								progressInfo.Inc();
							}
							catch (Exception)
							{
								return false;
							}
						}
					}
				}
				
				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.Contract])
				{
					if (currentObject.Checked)
					{
						if (!CheckReferences(currentObject, s_contractObjects, progressInfo, searchSettings))
							return false;
					}
				}

				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.EventNotification])
				{
					if (currentObject.Checked)
					{
						if (!CheckReferences(currentObject, s_eventNotificationObjects, progressInfo, searchSettings))
							return false;
					}
				}

				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.MessageType])
				{
					if (currentObject.Checked)
					{
						if (!CheckReferences(currentObject, s_messageTypeObjects, progressInfo, searchSettings))
							return false;
					}
				}

				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.Queue])
				{
					if (currentObject.Checked)
					{
						if (!CheckReferences(currentObject, s_queueTypeObjects, progressInfo, searchSettings))
							return false;
					}
				}

				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.Route])
				{
					if (currentObject.Checked)
					{
						if (!CheckReferences(currentObject, s_routeTypeObjects, progressInfo, searchSettings))
							return false;
					}
				}

				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.Service])
				{
					if (currentObject.Checked)
					{
						if (!CheckReferences(currentObject, s_serviceTypeObjects, progressInfo, searchSettings))
							return false;
					}
				}

				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.DdlTrigger])
				{
					if (currentObject.Checked)
					{
						if (!CheckReferences(currentObject, s_ddlTriggerTypeObjects, progressInfo, searchSettings))
							return false;
					}
				}

				foreach (SqlObject currentObject in Project.ObjectCollections[SqlObjectType.RemoteServiceBinding])
				{
					if (currentObject.Checked)
					{
						if (!CheckReferences(currentObject, s_remoteServiceTypeObjects, progressInfo, searchSettings))
							return false;
					}
				}

				return true;
			}
			finally
			{
				// Runs on every exit, including the early false returns from the loops.
				m_database.CloseConnection();
				if (progressInfo != null)
				{
					progressInfo.SetTo(0);
					progressInfo.SetText(string.Empty);
				}
			}
		}
		#endregion fields and methods

		#region object access 
		void ClearAll()
		{
			// A new empty collection of type Unknown replaces any external objects from earlier
			// runs, and the parser is dropped; the project collections are not touched.
			ExtObjects           = new SqlObjectCollection(SqlObjectType.Unknown);
			Parser               = null;
		}
		#endregion
	}
}
