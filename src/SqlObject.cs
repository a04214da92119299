/*
 * Models one database object in a dependency-cleanup project: its identity, its link to a
 * scripting object, and a two-way reference graph between objects. References come either from
 * searching each object's scripted CREATE text for other objects' names or from parser dependency
 * records; each local match is stored twice, in RefsTo of the referencing object and in RefsFrom
 * of the referenced one. That graph drives every output here: grid rows, HTML and XML report
 * fragments, and DROP scripts, which are produced only for checked, non-system objects without
 * incoming references. Report and script formatting read global options from
 * CleanCommon.RootOptions and per-project switches from the owning CleanProject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Controls.Project;

using SelsaRen.Common.Dependency;
using SelsaRen.Common.Dependency.Analyzer;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Common.Db;

using CleanCommon = SelsaRen.Clean.CleanCommon;
using SelsaRen.Common.Misc;

namespace SelsaRen.Clean
{
    /// <summary>
    /// Key, type, name and owner live in the SqlObjectIdent base and are fixed at construction.
    /// Several members dereference m_project, m_scriptingObject or m_additionalInfo, which only
    /// some constructors set, so an instance built from names alone needs Project assigned,
    /// UpdateInfo called and AdditionalInfoObject set before members such as Server, Text, Id,
    /// Fullname or GetDropStatement are used.
    /// </summary>
    public class SqlObject : SqlObjectIdent
    {

        #region Inner Class

        /// <summary>
        /// Per-object facts gathered by FillAdditionalInfo: the location parts used by Fullname and
        /// the column-level grid rows, whether the drop statement must say AGGREGATE, and the queue
        /// an event notification is bound to. The copy constructor shares one instance between
        /// source and copy, so a change made through either is seen by both.
        /// </summary>
        public class AdditionalInfo
        {

            #region Fields

            /// <summary>
            /// When true, GetDropTypeName returns AGGREGATE before looking at the object type at
            /// all.
            /// </summary>
            private bool m_isAggregate;

            /// <summary>
            /// FillAdditionalInfo sets server and database to empty strings; Utilities.GetFullName
            /// and Utilities.GetLocation receive them unchanged.
            /// </summary>
            private string m_database;
            /// <summary>
            /// GetDropStatement reads Length on this value for event notifications, so it must hold
            /// a string; FillAdditionalInfo stores either the parent queue's qualified name or an
            /// empty string.
            /// </summary>
            private string m_eventNotificationQueue;
            private string m_server;

            #endregion

            #region Properties

            public string Database
            {
                get { return m_database; }
                set { m_database = value; }
            }

            public string EventNotificationQueue
            {
                get { return m_eventNotificationQueue; }
                set { m_eventNotificationQueue = value; }
            }

            public bool IsAggregate
            {
                get { return m_isAggregate; }
                set { m_isAggregate = value; }
            }

            public string Server
            {
                get { return m_server; }
                set { m_server = value; }
            }

            #endregion

        }

        #endregion

        #region Fields

        /// <summary>
        /// Stays null for objects built by the key-based, identity-based or bare scripting-object
        /// constructors until the property setter assigns it.
        /// </summary>
        private AdditionalInfo m_additionalInfo;

        /// <summary>
        /// Starts true, so new objects are selected by default. Unchecked objects produce no drop
        /// statement, can be left out of reports, and are skipped as targets by the parser-based
        /// CheckReferencesTo.
        /// </summary>
        private bool m_isChecked = true;
        private bool m_systemObject;
        private bool m_isFiltered;
        /// <summary>
        /// Holds the requested drop selection only; IsSelectedRealDrop overrides it for system or
        /// referenced objects.
        /// </summary>
        private bool m_selectedRealDrop = true;
        private bool m_selectedForViewerShow = true;
        /// <summary>
        /// Tri-state cache for IsEncrypted: null means not yet evaluated.
        /// </summary>
        private bool? m_isEncrypted = null;

        /// <summary>
        /// Collects the columns that other objects depend on. The parser-based CheckReferencesTo
        /// appends one batch per referencing object, so the same column name can appear several
        /// times when several objects use it.
        /// </summary>
        private List<CleanColumnDependency> m_columns = new List<CleanColumnDependency>();
        /// <summary>
        /// Objects and files that reference this one; reports label these entries Child, and a
        /// non-zero count blocks dropping.
        /// </summary>
        private References m_refsFrom = new References();
        /// <summary>
        /// Objects and files this object references; reports label these entries Parent.
        /// </summary>
        private References m_refsTo = new References();

        private CleanProject m_project;

        private Database m_database;

        /// <summary>
        /// Source for Text, Id, PageName, OwnerFull, IsEncrypted and for some drop scripts; set
        /// only by the scripting-object constructors, the copy constructor and UpdateInfo.
        /// </summary>
        private ISqlObject m_scriptingObject;
        /// <summary>
        /// GetDropStatement compares this against 90 to choose between stored-procedure and DROP
        /// statement forms, and the parser-based CheckReferencesTo passes it to
        /// SqlObjectUtil.IsNotSchemaBound.
        /// </summary>
        private int m_dbVersion;

        /// <summary>
        /// Set by the copy constructor to the object it copied from.
        /// </summary>
        private SqlObject m_clonedSqlObject;

        private string m_createDate;
        /// <summary>
        /// Lazy cache of the CREATE script; null means not yet produced, and UpdateInfo sets it
        /// back to null.
        /// </summary>
        private string m_text;

        #endregion

        #region Properties

        public AdditionalInfo AdditionalInfoObject
        {
            get { return m_additionalInfo; }
            set { m_additionalInfo = value; }
        }

        /// <summary>
        /// Checked
        /// </summary>
        public bool Checked
        {
            get { return m_isChecked; }
            set { m_isChecked = value; }
        }

        /// <summary>
        /// ClonedSqlObject
        /// </summary>
        public SqlObject ClonedSqlObject
        {
            get { return m_clonedSqlObject; }
            set { m_clonedSqlObject = value; }
        }

        /// <summary>
        /// Columns
        /// </summary>
        public List<CleanColumnDependency> Columns
        {
            get { return m_columns; }
            set { m_columns = value; }
        }

        /// <summary>
        /// CreateDate
        /// </summary>
        public string CreateDate
        {
            get { return m_createDate; }
            set { m_createDate = value; }
        }

        /// <summary>
        /// Database
        /// </summary>
        public string Database
        {
            // Comes from the project's session, unlike Fullname, which uses the server and
            // database stored in AdditionalInfoObject.
            get { return m_project.Session.DatabaseName; }
        }

        /// <summary>
        /// DbVersion
        /// </summary>
        public int DbVersion
        {
            get { return m_dbVersion; }
            set { m_dbVersion = value; }
        }

        /// <summary>
        /// Fullname
        /// </summary>
        public string Fullname
        {
            // Builds the name from AdditionalInfoObject's server and database plus Owner and Name;
            // for objects filled by FillAdditionalInfo the server and database parts are empty
            // strings.
            get { return Utilities.GetFullName(AdditionalInfoObject.Server, AdditionalInfoObject.Database, Owner, Name); }
        }

        public int Id
        {
            // Read from the scripting object on every call, not cached; PageName formats the same
            // value.
            get { return m_scriptingObject.Id; }
        }

        public bool IsEncrypted
        {
            get
            {
                // m_isEncrypted starts as null, so the scripting object is consulted on the first
                // read and again after UpdateInfo has reset it to null. The result is cached from then on.
                if (!m_isEncrypted.HasValue)
                {
                    SqlCommentedObject commentedObj = m_scriptingObject as SqlCommentedObject;

                    if (commentedObj != null && commentedObj.Body != null)
                        m_isEncrypted = commentedObj.Body.IsEncrypted;
                    else
                        m_isEncrypted = false;
                }

                return m_isEncrypted.Value;
            }
        }

        /// <summary>
        /// IsFiltered
        /// </summary>
        public bool IsFiltered
        {
            get { return m_isFiltered; }
            set { m_isFiltered = value; }
        }

        public bool IsSelectedForViewerShow
        {
            get { return m_selectedForViewerShow; }
            set { m_selectedForViewerShow = value; }
        }

        /// <summary>
        /// IsSelectedRealDrop
        /// </summary>
        public bool IsSelectedRealDrop
        {
            get
            {
                // System objects and objects with any incoming reference always read false here,
                // whatever value was stored.
                if (IsSystemObject || (RefsFrom != null && RefsFrom.Count > 0))
                    return false;
                return m_selectedRealDrop;
            }
            set
            {
                // For a system or referenced object the stored value is overwritten with false, so
                // it stays false even after ClearRefs empties RefsFrom. Example: setting true
                // while one reference exists stores false; after ClearRefs the getter still
                // returns false until the value is set to true again.
                if (IsSystemObject || (RefsFrom != null && RefsFrom.Count > 0))
                    m_selectedRealDrop = false;
                else
                    m_selectedRealDrop = value;
            }
        }

        /// <summary>
        /// IsSystem
        /// </summary>
        public bool IsSystem
        {
            // IsSystem and IsSystemObject read and write the same field and are interchangeable.
            get { return m_systemObject; }
            set { m_systemObject = value; }
        }

        /// <summary>
        /// IsSystemObject
        /// </summary>
        public bool IsSystemObject
        {
            get { return m_systemObject; }
            set { m_systemObject = value; }
        }

        /// <summary>
        /// IsUnreferenced
        /// </summary>
        public bool IsUnreferenced
        {
            // True exactly when RefsFrom.Count is zero; RefsObject returns the opposite value.
            get { return RefsFrom.Count == 0; }
        }

        /// <summary>
        /// ObjectTypeString
        /// </summary>
        public string ObjectTypeString
        {
            get { return SqlObjectUtil.GetObjectTypeString(SqlObjectType); }
        }

        /// <summary>
        /// OwnerFull
        /// </summary>
        public string OwnerFull
        {
            // Computed from the scripting object on each read through SqlObjectUtil.GetOwner,
            // whereas Owner is the value passed to the base constructor.
            get { return SqlObjectUtil.GetOwner(m_scriptingObject); }
        }

        /// <summary>
        /// PageName
        /// </summary>
        public string PageName
        {
            // Invariant culture keeps the id free of locale group separators, so id 1234 always
            // becomes "1234".
            get { return m_scriptingObject.Id.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Project
        /// </summary>
        public CleanProject Project
        {
            get { return m_project; }
            set { m_project = value; }
        }

        /// <summary>
        /// RefsFrom
        /// </summary>
        public References RefsFrom
        {
            get { return m_refsFrom; }
        }

        /// <summary>
        /// RefsTo
        /// </summary>
        public References RefsTo
        {
            get { return m_refsTo; }
        }

        public ISqlObject ScriptingObject
        {
            get { return m_scriptingObject; }
        }

        /// <summary>
        /// Server
        /// </summary>
        public string Server
        {
            get { return m_project.Session.ServerName; }
        }

        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get
            {
                // The first read scripts the CREATE text through ScriptCreate and caches it.
                // Without a scripting object the cached value is an empty string, and it stays
                // empty until UpdateInfo resets the cache; the text-based CheckReferencesTo then
                // finds no references in this object.
                if (m_text == null)
                {
                    if (m_scriptingObject == null)
                        m_text = string.Empty;
                    else
                        m_scriptingObject.ScriptCreate(out m_text);
                }

                return m_text;
            }
        }

        private bool IsView
        {
            // Used by both CheckReferencesTo overloads to decide whether a trigger's reference to
            // this object is skipped.
            get { return (SqlObjectType == SqlObjectType.View); }
        }

        private bool IsWithoutPrefix
        {
            get
            {
                // Types listed here are printed by ToString without the owner prefix. Example: a
                // Role named r with owner dbo becomes "[r]", while a Table named T becomes
                // "[dbo].[T]".
                switch (SqlObjectType)
                {
                    case SqlObjectType.FullTextCatalog:
                    case SqlObjectType.Role:
                    case SqlObjectType.AsymmetricKey:
                    case SqlObjectType.Certificate:
                    case SqlObjectType.Contract:
                    case SqlObjectType.EventNotification:
                    case SqlObjectType.MessageType:
                    case SqlObjectType.RemoteServiceBinding:
                    case SqlObjectType.Route:
                    case SqlObjectType.Service:
                    case SqlObjectType.SymmetricKey:
                    case SqlObjectType.FullTextStopList:
                    case SqlObjectType.SearchPropertyList:
					case SqlObjectType.ExternalDataSource:
					case SqlObjectType.ExternalFileFormat:
                        return true;
                    default: 
                        return false;
                }
            }
        }

        private bool IsTable
        {
            get { return (SqlObjectType == SqlObjectType.Table); }
        }

        private bool IsTrigger
        {
            get { return (SqlObjectType == SqlObjectType.Trigger); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Builds an object from catalog values only: empty key, no project and no scripting
        /// object, so project- and script-based members need those assigned before use.
        /// </summary>
        public SqlObject(string name, string ownerFull, SqlObjectType objectType, string createDate, int serverVersion, bool isSystem, AdditionalInfo additionalInfo)
            : base(string.Empty, objectType, name, ownerFull)
        {
            m_additionalInfo = additionalInfo;
            m_createDate = createDate;
            m_dbVersion = serverVersion;
            m_systemObject = isSystem;        
        }

        /// <summary>
        /// Chains to the project and scripting-object constructor, then fills the version and
        /// additional info that constructor leaves at their defaults.
        /// </summary>
        public SqlObject(CleanProject project, ISqlObject sqlObject, int serverVersion, AdditionalInfo additionalInfo)
            : this(project, sqlObject)
        {
            m_dbVersion = serverVersion;
            m_additionalInfo = additionalInfo;
        }

        /// <summary>
        /// Identity only; all other state keeps field defaults, including a null
        /// AdditionalInfoObject and Checked set to true.
        /// </summary>
        public SqlObject(string key, string name, string owner, SqlObjectType objectType)
            : base(key, objectType, name, owner)
        {
        }

        /// <summary>
        /// Key, name and owner are read from the scripting object, and the object type is mapped
        /// from its ObjectClass through SqlObjectUtil.GetObjectTypeByScriptingClass.
        /// </summary>
        public SqlObject(CleanProject project, ISqlObject sqlObject) : base(
            sqlObject.Key,
            SqlObjectUtil.GetObjectTypeByScriptingClass(sqlObject.ObjectClass),
            sqlObject.Name,
            SqlObjectUtil.GetOwner(sqlObject))
		{
            m_scriptingObject = sqlObject;
            m_project = project;
            
            // The system flag is copied once here; UpdateInfo refreshes it when the scripting
            // object changes.
            if (m_scriptingObject != null)
                m_systemObject = m_scriptingObject.IsSystemObject;
        }

        /// <summary>
        /// Copies identity only; project, scripting object and additional info stay null.
        /// </summary>
        public SqlObject(SqlObjectIdent sqlObjectIdent)
            : base(sqlObjectIdent)
        {
            
        }

        /// <summary>
        /// Copies scalar state and shares the AdditionalInfo and scripting-object references with
        /// the source. References, columns, project and the drop, viewer and filter flags are not
        /// copied: the copy starts with empty References, an empty column list, a null project and
        /// default flags, and it re-evaluates IsEncrypted on first read.
        /// </summary>
        public SqlObject(SqlObject obj) : base(obj)
        {
            m_createDate = obj.m_createDate;
            m_text = obj.m_text;
            m_dbVersion = obj.m_dbVersion;
            m_systemObject = obj.m_systemObject;
            m_additionalInfo = obj.m_additionalInfo;
            m_scriptingObject = obj.m_scriptingObject;
        
            m_isChecked = obj.Checked;
            m_clonedSqlObject = obj;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Retreives meta info for SqlObject
        /// </summary>
        /// <param name="obj">ISqlObject</param>
        /// <returns>AdditionalInfo</returns>
        
        public static AdditionalInfo FillAdditionalInfo(ISqlObject obj)
        {
            // Server and database are always empty here. IsAggregate is a runtime type test
            // against Sql2005Aggregate, and the queue is the qualified name of an event
            // notification's Parent, or empty otherwise. A null argument fails both type tests and
            // yields IsAggregate false and an empty queue.
            AdditionalInfo foundAdditionalInfo = new AdditionalInfo();

            foundAdditionalInfo.Server = string.Empty;
            foundAdditionalInfo.Database = string.Empty;
            
            Sql2005Aggregate aggregate = obj as Sql2005Aggregate;
            foundAdditionalInfo.IsAggregate = (aggregate != null);
            
            Sql2005EventNotification evtNotification = obj as Sql2005EventNotification;

            if (evtNotification != null && evtNotification.Parent != null)
                foundAdditionalInfo.EventNotificationQueue = evtNotification.Parent.QualifiedName;
            else
                foundAdditionalInfo.EventNotificationQueue = string.Empty;        

            return foundAdditionalInfo;
        }

        /// <summary>
        /// Turns a parser dependency's column list into CleanColumnDependency entries, marking each
        /// one as identity or rowguid by looking it up in the scripted table or view. A timestamp
        /// entry in the dependency is replaced by every scripted column not already listed. Returns
        /// an empty list when the dependency has no columns, and null when that expansion throws.
        /// </summary>
        public static List<CleanColumnDependency> GetColDepCollection(Common.Dependency.Dependency obj, Scripting scr)
        {
            List<CleanColumnDependency> list = new List<CleanColumnDependency>();

            // This is the dependency's own list, not a copy, so the RemoveAt further down also
            // changes obj.Columns.
            ColumnDependencyList columns = obj.Columns;

            if (obj.Columns != null && obj.Columns.Count > 0)
            {
                // Null for types other than table and view, or when the scripting lookup finds no
                // table or view; every column then keeps the Default type.
                ColumnsCollection wantColumns = GetScriptingColumnsCollection(obj, scr);

                //check if object has timestamp in dependency
                int indexTimestamp = -1;
                // The list is built in the same order as columns, so index i in both refers to the
                // same column; the paired RemoveAt calls rely on that.
                for (int i = 0; i < columns.Count; i++)
                {
                    ColumnDependencyType columnDependencyType = ColumnDependencyType.Default;

                    if (wantColumns != null)
                    {
                        foreach (SqlColumn col in wantColumns)
                        {
                            // Names are compared with ==, which is ordinal and case-sensitive, so
                            // a dependency column "ID" does not match a scripted column "Id".
                            if (col.Name == columns[i].Name)
                            {
                                // A column counts as identity when flagged, or when both increment
                                // and seed are positive; rowguid is checked only when the column
                                // is not identity. Example: IdentSeed 1 and IdentIncr 1 with
                                // IsIdentity false still gives SqlIdentity.
                                if (col.IsIdentity || (col.IdentIncr > 0 && col.IdentSeed > 0))
                                    columnDependencyType = ColumnDependencyType.SqlIdentity;
                                else if (col.IsRowGuidCol)
                                    columnDependencyType = ColumnDependencyType.SqlRowguid;
                            }
                                
                        }
                    }

                    list.Add(new CleanColumnDependency(columns[i].Name, columnDependencyType));
                    // With several timestamp entries only the last index is kept, so only that
                    // entry is replaced.
                    if (columns[i].Type == ColumnDependencyType.Timestamp)
                        indexTimestamp = i;
                }

                //add timestamp column from scripting object
                if (indexTimestamp > -1)
                {
                    try
                    {
                        // Repeats the lookup that produced wantColumns; inside this try block a
                        // failure returns null instead of propagating.
                        ColumnsCollection cols = GetScriptingColumnsCollection(obj, scr);

                        if (cols != null)
                        {
                            // Removing at the same index from both lists keeps them aligned before
                            // new entries are appended.
                            columns.RemoveAt(indexTimestamp);
                            list.RemoveAt(indexTimestamp);

                            // Example: the dependency lists Id and RowVer (timestamp) and the
                            // table has Id, Name and RowVer. After removal columns holds Id; Name
                            // and RowVer are not found there and are appended, giving Id, Name,
                            // RowVer.
                            foreach (SqlColumn col in cols)
                            {
                                bool isFound = false;

                                foreach (ColumnDependency item in columns)
                                {
                                    if (item.Name == col.Name)
                                    {
                                        isFound = true;
                                        break;
                                    }
                                }

                                if (!isFound)
                                {
                                    ColumnDependencyType columnDependencyType = ColumnDependencyType.Default;

                                    if (col.IsIdentity || (col.IdentIncr > 0 && col.IdentSeed > 0))
                                        columnDependencyType = ColumnDependencyType.SqlIdentity;
                                    else if (col.IsRowGuidCol)
                                        columnDependencyType = ColumnDependencyType.SqlRowguid;

                                    list.Add(new CleanColumnDependency(col.Name, columnDependencyType));
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Any exception discards the whole result, including columns already
                        // collected; the parser-based CheckReferencesTo accepts null, stores it in
                        // the Reference and skips the AddRange.
                        return null; //There is problem in retiriving all columns 
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Add reference from object
        /// </summary>
        /// <param name="obj">SqlObject</param>
        /// <param name="dtype">DependencyType</param>
        
        public void AddRefsFrom(SqlObject obj, DependencyType dtype)
        {
            // No duplicate check: each call adds a new entry, and every entry raises
            // RefsFrom.Count.
            RefsFrom.DbRefs.Add(new Reference(obj, dtype, null));
        }

        public void AddRefsFromFile(string fileName)
        {
            // A file reference carries the file name and SqlObjectType.File; the reports test that
            // type to print the raw name instead of owner.name.
            RefsFrom.Files.Add(new Reference(string.Empty, fileName, string.Empty, string.Empty,
                                             SqlObjectType.File, 0, null));
        }

        /// <summary>
        /// Check objects in SqlObjectCollection as references to this object using as dependency text search
        /// </summary>
        /// <param name="objs">SqlObjectCollection</param>
        /// <param name="pi">IProgressInfo</param>
        /// <param name="searchSettings">SearchSettings</param>
        /// <returns>bool - True if completed, false if stopped..</returns>

        public bool CheckReferencesTo(SqlObjectCollection objs, IProgressInfo pi, SearchSettings searchSettings)
        {
            // Text-based search: every candidate name is looked for in this object's Text, which
            // is scripted on first access.
            foreach (SqlObject refsFrom in objs)
            {
                // Stopping returns false at once; links already added in this pass stay in place.
                if (pi != null && pi.StopNeeded)
                    return false;
                
                // Matching uses the candidate's Name only, so same-named objects under different
                // owners all match; Equals keeps the object from linking to itself.
                if (!Equals(refsFrom) && Utilities.FindInStringWithOptions(Text, refsFrom.Name, SqlObjectUtil.SqlComment, searchSettings))
                {
                    
                    // Reads IgnoreTrigger from the project's SearchSettings, not from the
                    // searchSettings argument; with it on, a trigger's textual matches to tables
                    // and views are not recorded.
                    if (m_project.SearchSettings.IgnoreTrigger && IsTrigger && (refsFrom.IsTable || refsFrom.IsView))
                        continue;
                    
                    // Each match is recorded on both sides with dependency type 0 and no column
                    // list.
                    RefsTo.DbRefs.Add(new Reference(refsFrom, 0, null));
                    refsFrom.AddRefsFrom(this, 0);
                }
            }

            return true;
        }


        /// <summary>
        /// Parser-based search: each dependency is resolved to an object either in the current
        /// database or in the external object set, and column usage is attached to the link.
        /// </summary>
        public bool CheckReferencesTo(DependencyArray arr, DbInfo dbInfo, SearchSettings searchSettings)
        {
            for (int iter = 0; iter < arr.Count; iter++)
            {
                Common.Dependency.Dependency dep = arr[iter];

                string schemaName = dep.SchemaName;

                // For types that are not schema-bound, and for the wildcard schema "*", the schema
                // is cleared so the lookup below ignores it.
                bool isNotSchemaBound =
                        SqlObjectUtil.IsNotSchemaBound(dep.ObjectType, DbVersion);
                
                if (isNotSchemaBound)
                    schemaName = string.Empty;
                //for *.*
                if (schemaName == "*")
                    schemaName = string.Empty;
                
                // A dependency naming a server or database that differs, case-insensitively, from
                // the current connection is treated as external; empty server or database parts
                // count as local. Example: database "Sales" against a connection to "sales"
                // resolves locally.
                if ((dep.ServerName.Length > 0 && dbInfo.RealServerName.ToLower(CultureInfo.CurrentUICulture) != dep.ServerName.ToLower(CultureInfo.CurrentUICulture))
                    ||
                    (dep.DatabaseName.Length > 0 && dbInfo.DatabaseName.ToLower(CultureInfo.CurrentUICulture) != dep.DatabaseName.ToLower(CultureInfo.CurrentUICulture))
                    )
                {
                    // Stays File when the parser type cannot be mapped to an object type.
                    SqlObjectType typeAddOnly = SqlObjectType.File;

                    try
                    {
                        typeAddOnly =
                            SqlObjectUtil.GetObjectTypeByScriptingClass(
                                SqlObjectUtil.GetScriptingClassByParserItemClass(dep.ObjectType));
                    }
                    catch (Exception)
                    {
                        //skip errors ...
                    }
                    
                    // Looks up or creates the entry in dbInfo.ExtObjects, so repeated references
                    // to one external name share an instance. Only this object's RefsTo gets an
                    // entry; the external object receives no back-link.
                    SqlObject extObject = SqlObjectCollection.FindOrAddToExternalObjects(
                        dep.ObjectName,
                        schemaName,
                        typeAddOnly,
                        dep.DatabaseName,
                        dep.ServerName,
                        dbInfo.ExtObjects);

                    // GetColDepCollection can remove entries from dep.Columns while building this
                    // list.
                    RefsTo.DbRefs.Add(new Reference(extObject, dep.DependencyType, GetColDepCollection(dep, dbInfo.Scripting)));
                }
                else
                {
                    // Any exception inside this block skips only the current dependency; steps
                    // already done for it stay in place.
                    try
                    {
                        SqlObjectType type;
                        
                        try
                        {
                            // A parser type with no mapped object type skips the dependency
                            // instead of defaulting to File as the external branch does.
                            type = SqlObjectUtil.GetObjectTypeByScriptingClass(SqlObjectUtil.GetScriptingClassByParserItemClass(dep.ObjectType));
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        
                        // A null result covers dependencies that match no object in dbInfo, such
                        // as references resolved to files.
                        SqlObject obj = dbInfo.Get(schemaName, dep.ObjectName, type, isNotSchemaBound);

                        //skip file
                        if (obj == null)
                            continue;

                        //skip unchecked child objects
                        if (!obj.Checked)
                            continue;

                        // Self-references are not recorded.
                        if (Equals(obj))
                            continue;

                        // Unlike the text-based overload, this uses the searchSettings argument
                        // and skips only schema-type dependencies from triggers to tables or
                        // views.
                        if (searchSettings.IgnoreTrigger && IsTrigger && arr[iter].DependencyType == DependencyType.Schema)
                        {
                            if (obj.IsTable || obj.IsView)
                                continue;
                        }

                        // The same list object goes to the Reference, and its items are appended
                        // to the target's m_columns, which is how column-level data reaches the
                        // target's GetDataRowColumnLevel.
                        List<CleanColumnDependency> list = GetColDepCollection(dep, dbInfo.Scripting);
                        
                        RefsTo.DbRefs.Add(new Reference(obj, dep.DependencyType, list));

                        if (list != null)
                            obj.m_columns.AddRange(list);

                        // The back-link makes this object appear in the target's RefsFrom, which
                        // marks the target as referenced and blocks its drop.
                        obj.AddRefsFrom(this, dep.DependencyType);
                    }
                    catch
                    {
                        //skip ...
                    }
                }
            }

            // Always true; there is no stop check in this overload.
            return true;
        }

        /// <summary>
        /// Removes all file refferences for this object
        /// </summary>
        
        public void ClearFileRefs()
        {
            // Affects RefsFrom only; file entries in RefsTo remain.
            m_refsFrom.ClearFileRefs();
        }

        /// <summary>
        /// Clear all references from and to
        /// </summary>
        public void ClearRefs()
        {
            // Replaces both collections with new instances. Other objects are not touched, so a
            // target still lists this object in its RefsFrom.
            m_refsFrom = new References();
            m_refsTo = new References();
        }

        /// <summary>
        /// DotedString
        /// </summary>
        public string DotedString()
        {
            // Unbracketed form that ignores IsWithoutPrefix, unlike ToString. Example: owner dbo
            // and name Orders give "dbo.Orders"; an empty owner gives "Orders".
            if (Owner.Length > 0)
                return String.Format(CultureInfo.InvariantCulture,"{0}.{1}", Owner, Name);

            return String.Format(CultureInfo.InvariantCulture,"{0}", Name);
        }

        /// <summary>
        /// GetDataRow
        /// </summary>
        public object[] GetDataRow()
        {
            // Positional row of 19 values whose order must match the consuming grid: selection,
            // names and type; then the ">0"/"0" flags for incoming database, file, external,
            // database+file, all incoming and outgoing references; then the numeric type and the
            // matching counts; and finally OwnerFull.
            return new object[] { Checked, Name, Owner, SqlObjectUtil.GetObjectTypeString(SqlObjectType),
                                  RefsFrom.Count == 0, RefsFrom.DbRefs.Count > 0 ? ">0" : "0",
                                  RefsFrom.Files.Count > 0 ? ">0" : "0",
                                  RefsFrom.CountExternalRefs > 0 ? ">0" : "0",
                                  (RefsFrom.DbRefs.Count + RefsFrom.Files.Count) > 0 ? ">0" : "0",
                                  RefsFrom.Count > 0 ? ">0" : "0",
                                  RefsTo.Count > 0 ? ">0" : "0",
                                  Convert.ToInt32(SqlObjectType),
                                  RefsFrom.DbRefs.Count, RefsFrom.Files.Count,
                                  RefsFrom.CountExternalRefs + RefsTo.CountExternalRefs + RefsFrom.Files.Count,
                                  RefsFrom.DbRefs.Count + RefsFrom.Files.Count,
                                  RefsFrom.Count,
                                  RefsTo.Count,
                                  OwnerFull
                                };
        }

        /// <summary>
        /// GetDataRowColumnLevel
        /// </summary>
        public List<CleanDataSet.MainObjectsColumnsRow> GetDataRowColumnLevel()
        {
            // Rows come from a throwaway table through NewMainObjectsColumnsRow, so they are
            // detached and are returned only through this list.
            List<CleanDataSet.MainObjectsColumnsRow> tableRows = new List<CleanDataSet.MainObjectsColumnsRow>();

            CleanDataSet.MainObjectsColumnsDataTable tableSet = new CleanDataSet.MainObjectsColumnsDataTable();

            // m_columns starts as an empty list but the Columns setter accepts null, hence this
            // guard.
            if (m_columns == null)
                return tableRows;

            for (int iter = 0; iter < m_columns.Count; iter++)
            {
                CleanDataSet.MainObjectsColumnsRow row = tableSet.NewMainObjectsColumnsRow();

                row.Name = Name;
                row.Owner = Owner;
                row.Type = SqlObjectUtil.GetObjectTypeString(SqlObjectType);
                row.Location = Utilities.GetLocation(AdditionalInfoObject.Server, AdditionalInfoObject.Database);
                // One row per collected column entry, so a column recorded by two referencing
                // objects yields two rows.
                row.Column = m_columns[iter].ToString();
                row.DepType = SqlObjectUtil.ColumnTypeString(m_columns[iter].Type);
                row.OwnerFull = OwnerFull;
                row.TypeNum = (int)SqlObjectType;

                tableRows.Add(row);
            }

            return tableRows;
        }

        /// <summary>
        /// Returns drop statement for current object
        /// </summary>

        public string GetDropStatement(bool doBackup, StringBuilder objNames)
        {
            // Unselected, system and referenced objects produce an empty string and add nothing to
            // objNames.
            if (!IsSelectedRealDrop || IsSystemObject || !Checked)
                return string.Empty;

            StringBuilder sqlDropStatement = new StringBuilder();
            string brk = Environment.NewLine;

            //get drop object type name
            string typename = GetDropTypeName();

            //get object name with formating
            string objName = ToString();

            //build sql drop statement
            if (m_project.UseComments)
                sqlDropStatement.AppendFormat("-- DROP {0} {1}{2}", typename, objName, brk);

            // objNames gets the ToString form before the type switch, so the Assembly branch's
            // owner-less rewrite does not reach it.
            objNames.Append(objName + ", ");

            //build drop
            switch (SqlObjectType)
            {
                // Below version 90 user types are removed through sp_droptype with the bare name
                // in brackets.
                case SqlObjectType.Datatype:
                    if (DbVersion < 90)
                        sqlDropStatement.AppendFormat("EXEC sp_droptype [{0}]", Name);
                    else
                        sqlDropStatement.AppendFormat("DROP {0} {1}", typename, objName);
                    break;
                case SqlObjectType.User:
                    // Below version 90 the script comes from the scripting object's own drop
                    // script, with line breaks removed by RetreiveSql2000DropScript.
                    if (DbVersion < 90)
                    {
                        string str = RetreiveSql2000DropScript(m_scriptingObject);
                        sqlDropStatement.Append(str);
                    }
                    else
                        sqlDropStatement.AppendFormat("DROP {0} {1}", typename, objName);
                    break;
                // Roles: the scripting object's drop below version 90, DROP APPLICATION ROLE for
                // application roles, and otherwise member removal before the DROP ROLE.
                case SqlObjectType.Role:
                    if (DbVersion < 90)
                    {
                        string str = RetreiveSql2000DropScript(m_scriptingObject);
                        sqlDropStatement.Append(str);
                    } 
                    else if(m_scriptingObject.ObjectClass == SqlObjClass.ApplicationRole)
                        sqlDropStatement.AppendFormat("DROP APPLICATION {0} {1}", typename, objName);
                    else
                    {
                        // Each member is removed with sp_droprolemember first, because SQL Server
                        // refuses to drop a role that still has members.
                        SqlRole role = m_scriptingObject as SqlRole;

                        if (role != null)
                        {
                            foreach (KeyValuePair<string, string> member in role.Members)
                            {
                                // The "\n" in the format plus AppendLine leaves an empty line
                                // after each member call; the member name comes from the
                                // dictionary value.
                                sqlDropStatement.AppendFormat("EXEC sp_droprolemember @rolename = {0}, @membername = {1}\n", objName, member.Value);
                                sqlDropStatement.AppendLine();
                            }
                        }
                        sqlDropStatement.AppendFormat("DROP {0} {1}", typename, objName);
                    }
                    break;
                //dropping schema is same for all versions
                case SqlObjectType.Assembly:
                    // Assemblies are named without an owner prefix here, even though ToString
                    // would include one.
                    objName = string.Format(CultureInfo.InvariantCulture, "[{0}]", Name);
                    sqlDropStatement.AppendFormat("DROP {0} {1}", typename, objName);
                    break;
                case SqlObjectType.FullTextCatalog:
                    if (DbVersion < 90)
                    {
                        // Single quotes are doubled for the literal: a catalog named O'Brien
                        // becomes 'O''Brien'.
                        sqlDropStatement.AppendFormat("EXEC sp_fulltext_catalog '{0}', 'drop'", Name.Replace("'", "''"));
                    }
                    else
                        sqlDropStatement.AppendFormat("DROP {0} {1}", typename, objName);
                    break;
                case SqlObjectType.DdlTrigger:
                    // Database-level DDL triggers need ON DATABASE in their DROP statement.
                    sqlDropStatement.AppendFormat("DROP {0} {1} ON DATABASE", typename, objName);
                    break;
                case SqlObjectType.EventNotification:
                    objName = ToString();
                    sqlDropStatement.AppendFormat("DROP {0} {1}", typename, objName);
                    // An event notification is dropped from its queue when FillAdditionalInfo
                    // found one, and from the database otherwise.
                    if(AdditionalInfoObject.EventNotificationQueue.Length > 0)
                        sqlDropStatement.AppendFormat("{0}ON QUEUE {1}", brk,  AdditionalInfoObject.EventNotificationQueue);
                    else
                        sqlDropStatement.AppendFormat("{0}ON DATABASE", brk);
                    break;

                case SqlObjectType.FullTextStopList:
                case SqlObjectType.SearchPropertyList:
                    // These two types get a terminating semicolon that the other DROP forms do
                    // not.
                    sqlDropStatement.AppendFormat("DROP {0} {1};", typename, objName);
                    break;

                default:
                    sqlDropStatement.AppendFormat("DROP {0} {1}", typename, objName);
                    break;
            }

            //protect single quotes
            objName = objName.Replace("'", "''");

            // The delimiter text from StrUtils.SqlDelimiter is appended as a format string and
            // ends the statement.
            sqlDropStatement.AppendFormat(StrUtils.SqlDelimiter);

            StringBuilder printString = new StringBuilder();
            StringBuilder errprint = new StringBuilder();

            // objName has had its quotes doubled at this point, so it can sit inside PRINT
            // literals; the DROP text above was built before that escaping.
            if (m_project.PrintStatements)
            {
                printString.AppendFormat("\r\nELSE PRINT '{0} {1} DROPPED'\r\n", typename, objName);
                errprint.AppendFormat("PRINT 'Error Occurred when dropping {0}: {1}'", typename, objName);
            }

            //build transactions
            if (m_project.IncludeTransactionHandling && SqlObjectType != SqlObjectType.FullTextCatalog && SqlObjectType != SqlObjectType.FullTextStopList)
            {
                // With a backup, the rollback path also records an error row in the #error_status
                // temporary table.
                string backup = doBackup ? string.Format("{0}\t\tINSERT INTO #error_status (has_error) VALUES (1)", brk) : string.Empty;

                // Format slots: {0} the error PRINT, {2} the backup insert after ROLLBACK, {1} the
                // ELSE PRINT. Example for [dbo].[T] with printing on and no backup: DROP TABLE
                // [dbo].[T], the delimiter, then IF @@ERROR<>0 OR @@TRANCOUNT=0 BEGIN PRINT 'Error
                // Occurred when dropping TABLE: [dbo].[T]' IF @@TRANCOUNT>0 BEGIN ROLLBACK END SET
                // NOEXEC ON END ELSE PRINT 'TABLE [dbo].[T] DROPPED'.
                sqlDropStatement.AppendFormat("IF @@ERROR<>0 OR @@TRANCOUNT=0 \r\nBEGIN\r\n\t{0}\r\n\tIF @@TRANCOUNT>0\r\n\t\tBEGIN\r\n\t\t\tROLLBACK{2}\r\n\t\tEND\r\n\tSET NOEXEC ON\r\nEND{1}", errprint.ToString(), printString.ToString(), backup);

                sqlDropStatement.AppendFormat(StrUtils.SqlDelimiter);
            }
            return sqlDropStatement.ToString();
        }

        /// <summary>
        /// GetHtmlRows
        /// </summary>
        public string GetHtmlRows(ref int number, bool addNonRefs)
        {
            // Produces this object's table rows for the HTML report and advances number by the
            // count of reference rows emitted; that count becomes the rowspan of the object's own
            // cells. Unreferenced objects are skipped unless addNonRefs is set.
            if (RefsFrom.Count == 0 & !addNonRefs)
                return string.Empty;

            if (CleanCommon.RootOptions.HtmlReportOptions.IncludeSelectedOnly && !Checked)
                return string.Empty;

            // The first reference row shares the tr opened in firstRow, so only later rows open
            // their own tr.
            bool first = true;

            // The starting value of number; the difference number - prevNum is the count of
            // reference rows this object produced.
            int prevNum = number;

            StringBuilder refRow = new StringBuilder(string.Empty);

            if (CleanCommon.RootOptions.HtmlReportOptions.ShowChildren)
            {
                foreach (Reference wantProp in RefsFrom.DbRefs)
                {
                    // From how the values are used below: index 0 is the name, 1 the owner, 2 the
                    // type text, 3 a location prefix, 4 the numeric object type.
                    object[] objr = wantProp.GetDataRow(true);

                    if (first)
                        first = false;
                    else
                        refRow.Append("<tr>");

                    refRow.Append("<td>");
                    refRow.Append("Child");
                    refRow.Append("</td>");

                    refRow.Append("<td>");
                    refRow.Append(wantProp.DependencyTypeString);
                    refRow.Append("</td>");

                    refRow.Append("<td>");
                    refRow.Append(objr[2].ToString());
                    refRow.Append("</td>");

                    refRow.Append("<td>");

                    string name;

                    // File references print their raw name; database references may be prefixed
                    // with owner and then location when ShowOwner is on.
                    if (Convert.ToInt32(objr[4]) == Convert.ToInt32(SqlObjectType.File))
                        name = objr[0].ToString();
                    else
                    {
                        if (objr[1].ToString().Length > 0 && CleanCommon.RootOptions.HtmlReportOptions.ShowOwner)
                            name = String.Format(CultureInfo.InvariantCulture, "{0}.{1}", objr[1].ToString(), objr[0].ToString());
                        else
                            name = String.Format(CultureInfo.InvariantCulture, "{0}", objr[0].ToString());
                    
                        if (objr[3].ToString().Length > 0 && CleanCommon.RootOptions.HtmlReportOptions.ShowOwner)
                            name = objr[3].ToString() + "." + name;
                    }

                    if (name.Length == 0) 
                        name = "&nbsp; ";

                    refRow.Append(name);

                    refRow.Append("</td>");

					// Two empty cells fill the column-level columns so child rows line up with
					// parent rows that list columns.
					if (CleanCommon.RootOptions.HtmlReportOptions.ShowColumnLevelDependencies
						&& CleanCommon.RootOptions.HtmlReportOptions.ShowParents)
					{
						
						refRow.Append("<td>");
						refRow.Append("&nbsp;");
						refRow.Append("</td>");

						refRow.Append("<td>");
						refRow.Append("&nbsp;");
						refRow.Append("</td>");
					}

                    refRow.Append("</tr>");
                    refRow.Append(Environment.NewLine);

                    number++;
                }

                foreach (Reference wantProp in RefsFrom.Files)
                {
                    object[] objr = wantProp.GetDataRow(true);

                    if (first)
                        first = false;
                    else
                        refRow.Append("<tr>");

                    refRow.Append("<td>");
                    refRow.Append("Child");
                    refRow.Append("</td>");

                    refRow.Append("<td>");
                    refRow.Append("File");
                    refRow.Append("</td>");

                    refRow.Append("<td>");
                    refRow.Append(objr[2].ToString());
                    refRow.Append("</td>");

                    refRow.Append("<td>");

                    string name = string.Empty;

                    if (Convert.ToInt32(objr[4]) == Convert.ToInt32(SqlObjectType.File))
                        name = objr[0].ToString();
					else if (CleanCommon.RootOptions.HtmlReportOptions.ShowOwner)
                        name = String.Format(CultureInfo.InvariantCulture, "{0}.{1}", objr[1].ToString(), objr[0].ToString());
					else
                        name = String.Format(CultureInfo.InvariantCulture, "{0}", objr[0].ToString());

                    if (name.Length == 0)
                        name = "&nbsp; ";

                    refRow.Append(name);

                    refRow.Append("</td>");

					if (CleanCommon.RootOptions.HtmlReportOptions.ShowColumnLevelDependencies
						&& CleanCommon.RootOptions.HtmlReportOptions.ShowParents)
					{
						refRow.Append("<td>");
						refRow.Append("&nbsp;");
						refRow.Append("</td>");

						refRow.Append("<td>");
						refRow.Append("&nbsp;");
						refRow.Append("</td>");
					}

                    refRow.Append("</tr>");
                    refRow.Append(Environment.NewLine);

                    number++;
                }
            }
            if (CleanCommon.RootOptions.HtmlReportOptions.ShowParents)
            {
                foreach (Reference wantProp in RefsTo.DbRefs)
                {
                    object[] objr = wantProp.GetDataRow(true);

                    if (first)
                        first = false;
                    else
                        refRow.Append("<tr>");

                    // Counts column rows for this parent; the parent's cells span that many rows,
                    // and number advances by it instead of by one.
                    int localRowSpanForParentsColumns = 0;

                    StringBuilder tempColumns = new StringBuilder();

					if (CleanCommon.RootOptions.HtmlReportOptions.ShowColumnLevelDependencies)
					{
						
						// In each column-level row, index 4 is the column name and index 5 its
						// dependency type.
						object[] objC =	wantProp.GetDataRowColumnLevelWithType();
						
						foreach (object[] row in objC)
						{

							// Column rows after the first open their own tr; the first one
							// continues the parent's row.
							if (localRowSpanForParentsColumns > 0)
								tempColumns.Append("<tr>");

							tempColumns.Append("<td>");
							tempColumns.Append(row[4].ToString());
							tempColumns.Append("</td>");

							tempColumns.Append("<td>");
							tempColumns.Append(row[5].ToString());
							tempColumns.Append("</td>");

							tempColumns.Append("</tr>");

							localRowSpanForParentsColumns++;
						}

						// A parent with no column entries gets two empty cells so its row keeps
						// the same width.
						if (localRowSpanForParentsColumns == 0)
						{
							tempColumns.Append("<td>");
							tempColumns.Append("&nbsp;");
							tempColumns.Append("</td>");

							tempColumns.Append("<td>");
							tempColumns.Append("&nbsp;");
							tempColumns.Append("</td>");
						}
					}

                    // Math.Max keeps rowspan at least 1. Example: a parent with three columns gets
                    // rowspan=3 and advances number by three.
                    refRow.Append(string.Format(CultureInfo.InvariantCulture, "<td rowspan={0} valign=top>", Math.Max(1, localRowSpanForParentsColumns)));
                    refRow.Append("Parent");
                    refRow.Append("</td>");

                    refRow.Append(string.Format(CultureInfo.InvariantCulture, "<td rowspan={0} valign=top>", Math.Max(1, localRowSpanForParentsColumns)));
                    refRow.Append(wantProp.DependencyTypeString);
                    refRow.Append("</td>");

                    refRow.Append(string.Format(CultureInfo.InvariantCulture, "<td rowspan={0} valign=top>", Math.Max(1, localRowSpanForParentsColumns)));
                    // A parent resolved only as type File is shown as Unknown.
                    if (objr[2].ToString().ToLower(CultureInfo.CurrentUICulture) == SqlObjectUtil.GetObjectTypeString(SqlObjectType.File).ToLower(CultureInfo.CurrentUICulture))
                        refRow.Append("Unknown");
                    else
                        refRow.Append(objr[2].ToString());
                    refRow.Append("</td>");

                    refRow.Append(string.Format(CultureInfo.InvariantCulture, "<td rowspan={0} valign=top>", Math.Max(1, localRowSpanForParentsColumns)));

                    string name = String.Empty;

                    if (Convert.ToInt32(objr[4]) == Convert.ToInt32(SqlObjectType.File))
                        name = objr[0].ToString();
                    else
                    {
                        if (objr[1].ToString().Length > 0 && CleanCommon.RootOptions.HtmlReportOptions.ShowOwner)
                            name = String.Format(CultureInfo.InvariantCulture, "{0}.{1}", objr[1].ToString(), objr[0].ToString());
                        else
                            name = String.Format(CultureInfo.InvariantCulture, "{0}", objr[0].ToString());
                        
                        if (objr[3].ToString().Length > 0 && CleanCommon.RootOptions.HtmlReportOptions.ShowOwner)
                            name = objr[3].ToString() + "." + name;
                    }

                    if (name.Length == 0) 
                        name = "&nbsp; ";

                    refRow.Append(name);
                    refRow.Append("</td>");
					refRow.Append(tempColumns.ToString());

                    // Without column rows the parent row is closed here and counts once; with
                    // column rows each column row already closed itself.
                    if (localRowSpanForParentsColumns == 0)
                    {
                        refRow.Append("</tr>");
                        number++;
                    }
                    else
                        number += localRowSpanForParentsColumns;

                    refRow.Append(Environment.NewLine);
                }

                foreach (Reference wantProp in RefsTo.Files)
                {
                    object[] objr = wantProp.GetDataRow(true);

                    if (first)
                        first = false;
                    else
                        refRow.Append("<tr>");

                    refRow.Append("<td>");
                    refRow.Append("Parent");
                    refRow.Append("</td>");

                    refRow.Append("<td>");
                    refRow.Append("File");
                    refRow.Append("</td>");

                    refRow.Append("<td>");
                    refRow.Append(objr[2].ToString());
                    refRow.Append("</td>");

                    refRow.Append("<td>");

                    string name = String.Empty;

                    if (Convert.ToInt32(objr[4]) == Convert.ToInt32(SqlObjectType.File))
                        name = objr[0].ToString();
                    else if (CleanCommon.RootOptions.HtmlReportOptions.ShowOwner)
                        name = String.Format(CultureInfo.InvariantCulture, "{0}.{1}", objr[1].ToString(), objr[0].ToString());
                    else
                        name = String.Format(CultureInfo.InvariantCulture, "{0}", objr[0].ToString());

                    if (name.Length == 0) 
                        name = "&nbsp; ";

                    refRow.Append(name);
                    refRow.Append("</td>");

					if (CleanCommon.RootOptions.HtmlReportOptions.ShowColumnLevelDependencies
						&& CleanCommon.RootOptions.HtmlReportOptions.ShowParents)
					{
						
						refRow.Append("<td>");
						refRow.Append("&nbsp;");
						refRow.Append("</td>");
						
						refRow.Append("<td>");
						refRow.Append("&nbsp;");
						refRow.Append("</td>");
					}

                    refRow.Append("</tr>");
                    refRow.Append(Environment.NewLine);

                    number++;
                }
            }

            StringBuilder firstRow = new StringBuilder(string.Empty);

            firstRow.Append("<tr>");
            // Example: two child database references plus one parent with three columns advance
            // number by five, so the name and type cells get rowspan=5.
            firstRow.Append(string.Format(CultureInfo.InvariantCulture, "<td rowspan={0} valign=top>", number - prevNum));

            if (CleanCommon.RootOptions.HtmlReportOptions.ShowOwner)
                firstRow.Append(DotedString());
            else
                firstRow.Append(Name);

            firstRow.Append("</td>");
            firstRow.Append(string.Format(CultureInfo.InvariantCulture, "<td rowspan={0} valign=top>", number - prevNum));
            firstRow.Append(string.Format(CultureInfo.InvariantCulture, "{0}", SqlObjectUtil.GetObjectTypeString(SqlObjectType)));
            firstRow.Append("</td>");

            if (CleanCommon.RootOptions.HtmlReportOptions.ShowCountDbRefs)
            {
                firstRow.Append(string.Format(CultureInfo.InvariantCulture, "<td rowspan={0} valign=top>", number - prevNum));
                firstRow.Append(GetCountString(RefsFrom.DbRefs.Count));
                firstRow.Append("</td>");
            }

            if (CleanCommon.RootOptions.HtmlReportOptions.ShowCountFileRefs)
            {
                firstRow.Append(string.Format(CultureInfo.InvariantCulture, "<td rowspan={0} valign=top>", number - prevNum));
                firstRow.Append(GetCountString(RefsFrom.Files.Count));
                firstRow.Append("</td>");
            }

            if (CleanCommon.RootOptions.HtmlReportOptions.ShowCountChildren)
            {
                firstRow.Append(string.Format(CultureInfo.InvariantCulture, "<td rowspan={0} valign=top>", number - prevNum));
                firstRow.Append(GetCountString(RefsFrom.Count));
                firstRow.Append("</td>");
            }

            if (CleanCommon.RootOptions.HtmlReportOptions.ShowCountParents)
            {
                firstRow.Append(string.Format(CultureInfo.InvariantCulture, "<td rowspan={0} valign=top>", number - prevNum));
                firstRow.Append(GetCountString(RefsTo.Count));
                firstRow.Append("</td>");
            }

            firstRow.Append(refRow);

            // When no reference rows were emitted, empty cells stand in for the relationship,
            // dependency type, type and name columns, plus the two column-level columns when those
            // are shown, and the row is closed here.
            if (number - prevNum == 0)
            {
                if (CleanCommon.RootOptions.HtmlReportOptions.ShowParents || CleanCommon.RootOptions.HtmlReportOptions.ShowChildren)
                {
                    firstRow.Append("<td>");
                    firstRow.Append("&nbsp;");
                    firstRow.Append("</td>");
                    firstRow.Append("<td>");
                    firstRow.Append("&nbsp;");
                    firstRow.Append("</td>");
                    firstRow.Append("<td>");
                    firstRow.Append("&nbsp;");
                    firstRow.Append("</td>");
                    firstRow.Append("<td>");
                    firstRow.Append("&nbsp;");
                    firstRow.Append("</td>");

                }
                if (CleanCommon.RootOptions.HtmlReportOptions.ShowParents && CleanCommon.RootOptions.HtmlReportOptions.ShowColumnLevelDependencies)
                {
                    firstRow.Append("<td>");
                    firstRow.Append("&nbsp;");
                    firstRow.Append("</td>");
                    firstRow.Append("<td>");
                    firstRow.Append("&nbsp;");
                    firstRow.Append("</td>");
                }
                firstRow.Append("</tr>");
            }

            firstRow.Append(Environment.NewLine);

            return firstRow.ToString();
        }

        /// <summary>
        /// Checks if this objects has any references
        /// </summary>
        /// <returns>bool - True if has, false if not..</returns>
        
        public bool RefsObject()
        {
            // Same test as IsUnreferenced, inverted.
            if (RefsFrom.Count > 0)
                return true;
    
            return false;
        }

        /// <summary>
        /// To string
        /// </summary>
        /// <returns>string - Object as string..</returns>

        public override string ToString()
        {
            // Brackets each part without escaping. Example: owner dbo and name Orders give
            // "[dbo].[Orders]"; an empty owner, or a type from IsWithoutPrefix, gives "[Orders]".
            if (Owner.Length > 0 && !IsWithoutPrefix)
                return String.Format(CultureInfo.InvariantCulture, "[{0}].[{1}]", Owner, Name);

            return String.Format(CultureInfo.InvariantCulture, "[{0}]", Name);
        }

        /// <summary>
        /// Updates object info
        /// </summary>
        /// <param name="scr">Clean scripting</param>
        /// <param name="obj">Scripting object</param>
        
        public void UpdateInfo(Scripting scr, ISqlObject obj)
        {
            // Resetting both caches makes Text and IsEncrypted read from the new scripting object;
            // the system flag and version are refreshed from the new object and the scripting
            // description.
            m_text = null; 
            m_isEncrypted = null; 
            m_scriptingObject = obj;
            m_systemObject = m_scriptingObject.IsSystemObject;
            m_dbVersion = scr.Description.Version;
        }

        /// <summary>
        /// Writes Xml document
        /// </summary>
        /// <param name="xwriter">Xml writer</param>
        /// <param name="number">number of objects</param>
        /// <param name="addNonRefs"> add non references</param>
        
        public bool WriteXmlNode(XmlWriter xwriter, ref int number, bool addNonRefs)
        {
            // Returns false without writing anything when the object is skipped; otherwise writes
            // one Object element and advances number by one for each Reference element.
            if (RefsFrom.Count == 0 & !addNonRefs)
                return false;

            if (CleanCommon.RootOptions.XmlReportOptions.IncludeSelectedOnly && !Checked)
                return false;

            // Object attributes: Name (owner-qualified when ShowOwner is on), Type and the
            // optional counts; Reference elements follow as children.
            xwriter.WriteStartElement("Object");

            if (CleanCommon.RootOptions.XmlReportOptions.ShowOwner)
                xwriter.WriteAttributeString("Name", DotedString());
            else
                xwriter.WriteAttributeString("Name", Name);

            string objlocation = String.Format(CultureInfo.InvariantCulture, "{0}", SqlObjectUtil.GetObjectTypeString(SqlObjectType));
            xwriter.WriteAttributeString("Type", objlocation);

            if (CleanCommon.RootOptions.XmlReportOptions.ShowCountDbRefs)
                xwriter.WriteAttributeString("CountDbRefs", GetCountString(RefsFrom.DbRefs.Count));

            if (CleanCommon.RootOptions.XmlReportOptions.ShowCountFileRefs)
                xwriter.WriteAttributeString("CountFileRefs", GetCountString(RefsFrom.Files.Count));

            if (CleanCommon.RootOptions.XmlReportOptions.ShowCountChildren)
                xwriter.WriteAttributeString("CountChildren", GetCountString(RefsFrom.Count));

            if (CleanCommon.RootOptions.XmlReportOptions.ShowCountParents)
                xwriter.WriteAttributeString("CountParents", GetCountString(RefsTo.Count));

            if (CleanCommon.RootOptions.XmlReportOptions.ShowChildren)
            {
                foreach (Reference wantProp in RefsFrom.DbRefs)
                {
                    object[] objr = wantProp.GetDataRow(true);

                    xwriter.WriteStartElement("Reference");

                    xwriter.WriteStartElement("Type");
                    xwriter.WriteString(objr[2].ToString());
                    xwriter.WriteEndElement();

                    xwriter.WriteStartElement("Relationship");
                    xwriter.WriteString("Child");
                    xwriter.WriteEndElement();

                    xwriter.WriteStartElement("DepType");
                    xwriter.WriteString(wantProp.DependencyTypeString);
                    xwriter.WriteEndElement();

                    xwriter.WriteStartElement("Name");

                    // Unlike the HTML rows, the location is not prefixed to the name here but
                    // written as its own Location element below.
                    if (Convert.ToInt32(objr[4], CultureInfo.CurrentCulture) == Convert.ToInt32(SqlObjectType.File, CultureInfo.CurrentCulture))
                        xwriter.WriteString(objr[0].ToString());
                    else if (objr[1].ToString().Length > 0 && CleanCommon.RootOptions.XmlReportOptions.ShowOwner)
                        xwriter.WriteString(String.Format(CultureInfo.InvariantCulture, "{0}.{1}", objr[1].ToString(), objr[0].ToString()));
                    else
                        xwriter.WriteString(String.Format(CultureInfo.InvariantCulture, "{0}", objr[0].ToString()));

                    xwriter.WriteEndElement();

                    xwriter.WriteStartElement("Location");
                    xwriter.WriteString(objr[3].ToString());
                    xwriter.WriteEndElement();

                    xwriter.WriteEndElement();

                    number++;
                }

                foreach (Reference wantProp in RefsFrom.Files)
                {
                    object[] objr = wantProp.GetDataRow(true);

                    xwriter.WriteStartElement("Reference");

                    xwriter.WriteStartElement("Type");
                    xwriter.WriteString(objr[2].ToString());
                    xwriter.WriteEndElement();

                    xwriter.WriteStartElement("Relationship");
                    xwriter.WriteString("Child");
                    xwriter.WriteEndElement();

                    xwriter.WriteStartElement("Name");

                    if (Convert.ToInt32(objr[4]) == Convert.ToInt32(SqlObjectType.File))
                        xwriter.WriteString(objr[0].ToString());
                    else if (CleanCommon.RootOptions.XmlReportOptions.ShowOwner)
                        xwriter.WriteString(String.Format(CultureInfo.InvariantCulture, "{0}.{1}", objr[1].ToString(), objr[0].ToString()));
                    else
                        xwriter.WriteString(String.Format(CultureInfo.InvariantCulture, "{0}", objr[0].ToString()));

                    xwriter.WriteEndElement();

                    xwriter.WriteEndElement();

                    number++;
                }
            }
            if (CleanCommon.RootOptions.XmlReportOptions.ShowParents)
            {
                foreach (Reference wantProp in RefsTo.DbRefs)
                {
                    object[] objr = wantProp.GetDataRow(true);

                    xwriter.WriteStartElement("Reference");
                    xwriter.WriteStartElement("Type");
                    // A parent resolved only as type File is written with type Unknown.
                    if (objr[2].ToString().ToLower(CultureInfo.CurrentUICulture) == SqlObjectUtil.GetObjectTypeString(SqlObjectType.File).ToLower(CultureInfo.CurrentUICulture))
                        xwriter.WriteString("Unknown");
                    else
                        xwriter.WriteString(objr[2].ToString());
                    xwriter.WriteEndElement();

                    xwriter.WriteStartElement("Relationship");
                    xwriter.WriteString("Parent");
                    xwriter.WriteEndElement();

                    xwriter.WriteStartElement("DepType");
                    xwriter.WriteString(wantProp.DependencyTypeString);
                    xwriter.WriteEndElement();

                    xwriter.WriteStartElement("Name");
                    if (Convert.ToInt32(objr[4]) == Convert.ToInt32(SqlObjectType.File))
                        xwriter.WriteString(objr[0].ToString());
                    else if (objr[1].ToString().Length > 0 && CleanCommon.RootOptions.XmlReportOptions.ShowOwner)
                        xwriter.WriteString(String.Format(CultureInfo.InvariantCulture, "{0}.{1}", objr[1].ToString(), objr[0].ToString()));
                    else
                        xwriter.WriteString(String.Format(CultureInfo.InvariantCulture, "{0}", objr[0].ToString()));
                    xwriter.WriteEndElement();

                    xwriter.WriteStartElement("Location");
                    xwriter.WriteString(objr[3].ToString());
                    xwriter.WriteEndElement();

					// Column-level details are written only for parent database references, as
					// Columns/Column elements with Name and DependencyType taken from indexes 4
					// and 5.
					if (CleanCommon.RootOptions.XmlReportOptions.ShowColumnLevelDependencies)
					{
						xwriter.WriteStartElement("Columns");

						object[] objC = wantProp.GetDataRowColumnLevelWithType();

						foreach (object[] row in objC)
						{
							xwriter.WriteStartElement("Column");

							xwriter.WriteStartElement("Name");
							xwriter.WriteString(row[4].ToString());
							xwriter.WriteEndElement();

							xwriter.WriteStartElement("DependencyType");
							xwriter.WriteString(row[5].ToString());
							xwriter.WriteEndElement();

							xwriter.WriteEndElement();
						}

						xwriter.WriteEndElement();
					}

                    xwriter.WriteEndElement();

                    number++;
                }

                foreach (Reference wantProp in RefsTo.Files)
                {
                    object[] objr = wantProp.GetDataRow(true);

                    xwriter.WriteStartElement("Reference");

                    xwriter.WriteStartElement("Type");
                    xwriter.WriteString(objr[2].ToString());
                    xwriter.WriteEndElement();

                    xwriter.WriteStartElement("Relationship");
                    xwriter.WriteString("Parent");
                    xwriter.WriteEndElement();

                    xwriter.WriteStartElement("Name");

                    if (Convert.ToInt32(objr[4]) == Convert.ToInt32(SqlObjectType.File))
                        xwriter.WriteString(objr[0].ToString());
                    else if (CleanCommon.RootOptions.XmlReportOptions.ShowOwner)
                        xwriter.WriteString(String.Format(CultureInfo.InvariantCulture, "{0}.{1}", objr[1].ToString(), objr[0].ToString()));
                    else
                        xwriter.WriteString(String.Format(CultureInfo.InvariantCulture, "{0}", objr[0].ToString()));

                    xwriter.WriteEndElement();

                    xwriter.WriteEndElement();

                    number++;
                }
            }

            // Closes the Object element opened at the start.
            xwriter.WriteEndElement();

            return true;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Returns the scripted column collection of the table or view a dependency names, or null
        /// for other types, for a dependency without columns, or when the lookup returns neither a
        /// table nor a view. The wildcard schema "*" is turned into an empty schema for the lookup.
        /// </summary>
        private static ColumnsCollection GetScriptingColumnsCollection(Common.Dependency.Dependency obj, Scripting scr)
        {
            //get referenced columns names
            ColumnsCollection scriptingColumns = null;

            if (obj.Columns != null && obj.Columns.Count > 0)
            {
                SqlObjClass scriptingObjectType = SqlObjectUtil.GetScriptingClassByParserItemClass(obj.ObjectType);

                if (scriptingObjectType == SqlObjClass.Table || scriptingObjectType == SqlObjClass.View)
                { 
                    string schemaName = obj.SchemaName;
                    schemaName = schemaName == "*" ? string.Empty : schemaName;

                    ISqlObject wantObject = scr.GetObject(scriptingObjectType, schemaName, obj.ObjectName);

                    SqlTable t = wantObject as SqlTable;
                    if (t != null)
                        scriptingColumns = t.Columns;
                    else
                    {
                        SqlView v = wantObject as SqlView;
                        if (v != null)
                            scriptingColumns = v.Columns;
                    }
                }
            }

            return scriptingColumns;
        }

        private string GetCountString(int objectCount)
        {
            // Positive counts use the current culture; zero becomes an empty cell when
            // UseBlankCell is set, and "0" otherwise.
            if (objectCount > 0)
                return objectCount.ToString(CultureInfo.CurrentCulture);
            else if (CleanCommon.RootOptions.UseBlankCell)
                return string.Empty;

            return objectCount.ToString();
        }

        /// <summary>
        /// Returns string of drop object type name
        /// </summary>

        private string GetDropTypeName()
        {
            // The aggregate flag is checked first because aggregates have their own DROP keyword.
            // DdlTrigger maps to TRIGGER like Trigger, and unlisted types fall back to "DEFAULT".
            if (AdditionalInfoObject.IsAggregate)
                return "AGGREGATE";

            switch (SqlObjectType)
            {
                case SqlObjectType.Table:
                    return "TABLE";
                case SqlObjectType.Procedure:
                    return "PROCEDURE";
                case SqlObjectType.Function:
                    return "FUNCTION";
                case SqlObjectType.Datatype:
                    return "TYPE";
                case SqlObjectType.Trigger:
                    return "TRIGGER";
                case SqlObjectType.View:
                    return "VIEW";
                case SqlObjectType.Rule:
                    return "RULE";
                case SqlObjectType.Assembly:
                    return "ASSEMBLY";
                case SqlObjectType.Synonym:
                    return "SYNONYM";
                case SqlObjectType.PartitionFunction:
                    return "PARTITION FUNCTION";
                case SqlObjectType.PartitionScheme:
                    return "PARTITION SCHEME";
                case SqlObjectType.Contract:
                    return "CONTRACT";
                case SqlObjectType.EventNotification:
                    return "EVENT NOTIFICATION";
                case SqlObjectType.FullTextCatalog:
                    return "FULLTEXT CATALOG";
                case SqlObjectType.FullTextStopList:
                    return "FULLTEXT STOPLIST";
                case SqlObjectType.MessageType:
                    return "MESSAGE TYPE";
                case SqlObjectType.Queue:
                    return "QUEUE";
                case SqlObjectType.Route:
                    return "ROUTE";
                case SqlObjectType.DdlTrigger:
                    return "TRIGGER";
                case SqlObjectType.RemoteServiceBinding:
                    return "REMOTE SERVICE BINDING";
                case SqlObjectType.Service:
                    return "SERVICE";
                case SqlObjectType.XmlSchemaCollection:
                    return "XML SCHEMA COLLECTION";
                case SqlObjectType.Certificate:
                    return "CERTIFICATE";
                case SqlObjectType.AsymmetricKey:
                    return "ASYMMETRIC KEY";
                case SqlObjectType.SymmetricKey:
                    return "SYMMETRIC KEY";
                case SqlObjectType.Role:
                    return "ROLE";
                case SqlObjectType.Schema:
                    return "SCHEMA";
                case SqlObjectType.User:
                    return "USER";
                case SqlObjectType.Sequence:
                    return "SEQUENCE";
                case SqlObjectType.SearchPropertyList:
                    return "SEARCH PROPERTY LIST";
				case SqlObjectType.ExternalDataSource:
					return "EXTERNAL DATA SOURCE";
				case SqlObjectType.ExternalFileFormat:
					return "EXTERNAL FILE FORMAT";
                default:
                    return "DEFAULT";
            }

        }

        private string RetreiveSql2000DropScript(ISqlObject sqlObject)
        {
            string ret = string.Empty;
            // The formatter's blank-delimiter option is turned on only for this script and then
            // put back to its earlier value.
            bool addDelimiter = sqlObject.Formater.Options.UseBlankDelimiter;

            sqlObject.Formater.Options.UseBlankDelimiter = true;
            sqlObject.ScriptDrop(out ret);
            sqlObject.Formater.Options.UseBlankDelimiter = addDelimiter;
            // Removes every CRLF, so a multi-line drop script becomes a single line; the pattern
            // contains no letters, so IgnoreCase has no effect.
            ret = Regex.Replace(ret, "\r\n", string.Empty, RegexOptions.IgnoreCase);
            return ret;
        }
        #endregion
    }
}
