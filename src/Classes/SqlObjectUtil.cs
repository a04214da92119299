/*
 * Central lookup and conversion helpers for SQL object kinds. Four parallel vocabularies
 * (SqlObjectType, the scripting SqlObjClass, the dependency ItemClass and short parser type codes)
 * are translated into each other through switch statements. Each SqlObjectType can also be turned
 * into a display name, a plural, an image or an integer index. Four static lists (all types,
 * database types, server types and SQL comment markers) are built on first property access and
 * then returned as the same instances. Smaller formatters turn dependency flags, job settings,
 * login attributes and owner/name pairs into user-facing text or bracketed identifiers.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;

using Crainiate.Diagramming;

using SelsaRen.Common.Scripting;

using SelsaRen.Clean.Classes.Options;

namespace SelsaRen.Clean.Classes
{
    /// <summary>
    /// Every member is static, and the only state is four lazily filled lists. Mappings into
    /// another enum, and lookups from a name, throw for values that have no case; most text and
    /// image helpers return a fallback value instead.
    /// </summary>
    static public class SqlObjectUtil
    {
        /// <summary>
        /// Cache behind SqlComment; null until the property is first read.
        /// </summary>
        static private List<SingleComment> s_sqlComments;
        /// <summary>
        /// Cache behind ServerTypes, filled inside the getter itself rather than by a Create
        /// method.
        /// </summary>
        static private List<SqlObjectType> s_serverTypes;
        /// <summary>
        /// Cache behind DatabaseTypes, filled once by CreateDatabaseTypes.
        /// </summary>
        static private List<SqlObjectType> s_databaseTypes;
        /// <summary>
        /// Cache behind AllTypes, filled once by CreateAllTypes.
        /// </summary>
        static private List<SqlObjectType> s_allTypes;
        /// <summary>
        /// Builds a new ArrayList on each read by walking every SqlObjectType value and keeping
        /// only the eleven listed kinds. Enum.GetValues returns values sorted by underlying value,
        /// so the result follows that order, not the order of the case labels. The list is never
        /// cached, so a caller may change it without affecting anyone else.
        /// </summary>
        static public ArrayList Sql2000ObjectTypes
        {
            get
            {
                ArrayList list = new ArrayList();
                // Enum.GetValues gives an untyped Array; the foreach cast unboxes each element
                // back to SqlObjectType.
                Array vals = Enum.GetValues(typeof(SqlObjectType));
                foreach (SqlObjectType ot in vals)
                {
                    // Values without a matching case fall through the switch and are simply
                    // skipped.
                    switch (ot)
                    {
                        case SqlObjectType.Datatype:
                        case SqlObjectType.Default:
                        case SqlObjectType.Function:
                        case SqlObjectType.Procedure:
                        case SqlObjectType.Role:
                        case SqlObjectType.Rule:
                        case SqlObjectType.Table:
                        case SqlObjectType.Trigger:
                        case SqlObjectType.User:
                        case SqlObjectType.View:
                        case SqlObjectType.FullTextCatalog:
                            {
                                list.Add(ot);
                                break;
                            }
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// Derives the later-version set as DatabaseTypes minus Sql2000ObjectTypes, so it inherits
        /// every exclusion of DatabaseTypes: server-level kinds, Index, Key, Permission and the
        /// like never appear. Example: Table is dropped because it is in the older list, while
        /// Synonym survives. Each read builds fresh lists.
        /// </summary>
        static public ArrayList Sql2005ObjectTypes
        {
            get
            {
                ArrayList sql2005List = new ArrayList();
                // A new Sql2000ObjectTypes list is built here on every read and is used only for
                // the Contains tests below.
                ArrayList sql2000List = Sql2000ObjectTypes;
                foreach (SqlObjectType ot in DatabaseTypes)
                {
                    // ArrayList.Contains compares the boxed enum values with Equals, so membership
                    // is decided by value, not by reference identity.
                    if (!sql2000List.Contains(ot))
                    {
                        sql2005List.Add(ot);
                    }
                }
                return sql2005List;
            }
        }
        /// <summary>
        /// Returns the shared list built by CreateAllTypes. The same instance comes back on every
        /// later read, so anything a caller adds or removes through ICollection is seen by all
        /// later callers. Unlike DatabaseTypes, the contents are a fixed hand-written list, so a
        /// new SqlObjectType member appears here only if CreateAllTypes is edited.
        /// </summary>
        static public ICollection<SqlObjectType> AllTypes
        {
            get
            {
                // The null test defers construction until first use; CreateAllTypes repeats the
                // test itself.
                if (s_allTypes == null)
                {
                    CreateAllTypes();
                }
                return s_allTypes;
            }
        }
        /// <summary>
        /// Uses the same lazy, shared-instance pattern as AllTypes. The list comes from
        /// CreateDatabaseTypes, which keeps every enum value except an exclusion list, so new enum
        /// members show up here automatically unless they are excluded there.
        /// </summary>
        static public ICollection<SqlObjectType> DatabaseTypes
        {
            get
            {
                if (s_databaseTypes == null)
                {
                    CreateDatabaseTypes();
                }
                return s_databaseTypes;
            }
        }
        /// <summary>
        /// Built inline on first read with eight server-level kinds, and callers see them in the
        /// order they are added below. IsServerObjectType accepts the same eight kinds,
        /// GetServerObjectTypes lists the same eight, and GetBitSetForServerObjectType gives each
        /// of them a distinct bit. Adding a server kind therefore means editing all four places to
        /// keep them in step.
        /// </summary>
        static public ICollection<SqlObjectType> ServerTypes
        {
            get
            {
                if (s_serverTypes == null)
                {
                    // The list is assigned to the field before it is filled, and the getter
                    // returns the same instance on every later read.
                    s_serverTypes = new List<SqlObjectType>();
                    s_serverTypes.Add(SqlObjectType.Login);
                    s_serverTypes.Add(SqlObjectType.ServerRole);
                    s_serverTypes.Add(SqlObjectType.Job);
                    s_serverTypes.Add(SqlObjectType.Credential);
                    s_serverTypes.Add(SqlObjectType.Alert);
                    s_serverTypes.Add(SqlObjectType.Operator);
                    s_serverTypes.Add(SqlObjectType.BackupDevice);
                    s_serverTypes.Add(SqlObjectType.LinkedServer);
                }
                return s_serverTypes;
            }
        }

        static public List<SingleComment> SqlComment
        {
            get
            {
                if (s_sqlComments == null)
                {
                    s_sqlComments = new List<SingleComment>();
                    // The order of the two entries is kept in the list, so any consumer that walks
                    // it meets the block form first.
                    s_sqlComments.Add(new SingleComment("/*", "*/", true));
                    s_sqlComments.Add(new SingleComment("--", string.Empty, false));
                }
                return s_sqlComments;
            }
        }

        /// <summary>
        /// Maps each of the four column dependency kinds to a fixed label. Any other value, such as
        /// one combining several kinds, yields an empty string rather than an exception.
        /// </summary>
        static public string ColumnTypeString(Common.Dependency.ColumnDependencyType tp)
        {
            switch (tp)
            {
                case global::SelsaRen.Common.Dependency.ColumnDependencyType.AllColumns:
                    return "All columns";
                case global::SelsaRen.Common.Dependency.ColumnDependencyType.IdColumn:
                    return "Identity column";
                case global::SelsaRen.Common.Dependency.ColumnDependencyType.RowGuidColumn:
                    return "ROWGUID column";
                case global::SelsaRen.Common.Dependency.ColumnDependencyType.StandardColumn:
                    return "Regular column";
            }
            return string.Empty;
        }
        /// <summary>
        /// Treats DependencyType as a bit set. Each known flag is tested in a fixed order, and the
        /// label of every flag fully present in tp is appended, separated by ", ". Example: a value
        /// combining Select and Update yields "Select, Update"; Select comes first because it is
        /// tested first, whatever its bit position. When nothing matches, the text " Unknown" is
        /// returned.
        /// </summary>
        static public string DependencyTypeToString(Common.Dependency.DependencyType tp)
        {
            StringBuilder sb = new StringBuilder();
            // Casting to long lets the mask work whatever the enum's underlying integer type is.
            // Comparing the masked result with the flag itself, not with zero, requires every bit
            // of a multi-bit flag to be set.
            if (((long)tp & (long)Common.Dependency.DependencyType.Create) == (long)Common.Dependency.DependencyType.Create)
            {
                // A separator is prepended only when the builder already holds a label, so the
                // first label has no leading comma.
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Create");

            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Execute) == (long)Common.Dependency.DependencyType.Execute)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Execute");

            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Insert) == (long)Common.Dependency.DependencyType.Insert)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Insert");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Delete) == (long)Common.Dependency.DependencyType.Delete)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Delete");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Select) == (long)Common.Dependency.DependencyType.Select)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Select");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Update) == (long)Common.Dependency.DependencyType.Update)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Update");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.ConstraintRelation) == (long)Common.Dependency.DependencyType.ConstraintRelation)
            {
                // ConstraintRelation is shown as "DRI" rather than under its member name.
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "DRI");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Trigger) == (long)Common.Dependency.DependencyType.Trigger)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Trigger");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.UserDataType) == (long)Common.Dependency.DependencyType.UserDataType)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "User data type");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.BoundRule) == (long)Common.Dependency.DependencyType.BoundRule)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Bound rule");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Administer) == (long)Common.Dependency.DependencyType.Administer)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Administer");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.XMLModel) == (long)Common.Dependency.DependencyType.XMLModel)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "XML model");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Queue) == (long)Common.Dependency.DependencyType.Queue)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Queue");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Assembly) == (long)Common.Dependency.DependencyType.Assembly)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Assembly");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.AggregateObject) == (long)Common.Dependency.DependencyType.AggregateObject)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Aggregate object");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Type) == (long)Common.Dependency.DependencyType.Type)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Type");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.AppRole) == (long)Common.Dependency.DependencyType.AppRole)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "App role");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Certifcate) == (long)Common.Dependency.DependencyType.Certifcate)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Certificate object");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Security) == (long)Common.Dependency.DependencyType.Security)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Security object");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Schema) == (long)Common.Dependency.DependencyType.Schema)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Schema");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.ContractObject) == (long)Common.Dependency.DependencyType.ContractObject)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Contract object");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.MessageObject) == (long)Common.Dependency.DependencyType.MessageObject)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Message object");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.ServiceBindObject) == (long)Common.Dependency.DependencyType.ServiceBindObject)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Service bind object");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Route) == (long)Common.Dependency.DependencyType.Route)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Route");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Service) == (long)Common.Dependency.DependencyType.Service)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Service");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.Synonim) == (long)Common.Dependency.DependencyType.Synonim)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Synonym");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.PartitionFunction) == (long)Common.Dependency.DependencyType.PartitionFunction)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Partition function");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.PartitionSchemaObject) == (long)Common.Dependency.DependencyType.PartitionSchemaObject)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Partition schema object");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.EventObject) == (long)Common.Dependency.DependencyType.EventObject)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Event object");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.XMLSchema) == (long)Common.Dependency.DependencyType.XMLSchema)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "XML schema");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.DDLTrigger) == (long)Common.Dependency.DependencyType.DDLTrigger)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Trigger");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.RunTimeEvaluated) == (long)Common.Dependency.DependencyType.RunTimeEvaluated)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Runtime evaluated");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.FullText) == (long)Common.Dependency.DependencyType.FullText)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Full text");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.ObjectTypeMember) == (long)Common.Dependency.DependencyType.ObjectTypeMember)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Object type member");
            }
            if (((long)tp & (long)Common.Dependency.DependencyType.BoundDefault) == (long)Common.Dependency.DependencyType.BoundDefault)
            {
                sb.Append((sb.Length > 0 ? ", " : string.Empty) + "Bound default");
            }

            // The builder is still empty only when none of the tested flags is fully contained in
            // tp.
            if (sb.Length == 0)
            {
                sb.Append(" Unknown");
            }

            return sb.ToString();
        }
        /// <summary>
        /// Reduces a path to its file name with StrUtils.ExtractFileName, then cuts the name at its
        /// last dot. The backward search starts at the final character and covers last characters,
        /// so it examines positions last down to 1 and never position 0. Example: "report.v2.sql"
        /// has its last dot at 9 and becomes "report.v2", while ".config" finds no dot and comes
        /// back whole.
        /// </summary>
        static public string ExtractFileNameWithoutExt(string fullFileName)
        {
            string fileName = Common.Misc.StrUtils.ExtractFileName(fullFileName);
            // Returning early on an empty name also keeps the LastIndexOf call below from
            // receiving a negative start index.
            if (!StringUtils.HasLength(fileName))
            {
                return string.Empty;
            }
            int last = fileName.Length - 1;
            // For a one-character name, last is 0, so the count is 0 and -1 comes back; the name
            // is returned unchanged.
            int dotPos = fileName.LastIndexOf(".", last, last, StringComparison.Ordinal);
            if (dotPos == -1)
            {
                return fileName;
            }
            return fileName.Substring(0, dotPos);
        }
        /// <summary>
        /// Turns a plural display name back into a type by dropping exactly one trailing character
        /// and passing the rest to GetObjectTypeByName. This reverses GetObjectTypeStringPlural for
        /// the names that just gain an "s", and it reverses Assembly through the special case.
        /// Example: "Tables" becomes "Table" and then Table. An empty string makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        static public SqlObjectType GetObjectTypeByNamePlural(string type)
        {
            type = type.Substring(0, type.Length - 1);
            // "Assemblies" loses its "s" and becomes "Assemblie". That text is replaced with
            // "assembly" so GetObjectTypeByName can match it. The test uses lower-cased text, so
            // any letter case of the input matches.
            if (type.ToLower(CultureInfo.CurrentCulture) == "assemblie")
            {
                type = "assembly";
            }
            return GetObjectTypeByName(type);
        }
        /// <summary>
        /// One-way map from the dependency ItemClass to SqlObjectType, with each listed kind
        /// mapping to exactly one type. ItemClass values without a case fall out of the switch,
        /// among them Role, User, Schema, ApplicationRole, Certificate, Datatype and
        /// InlineTableValuedFunction.
        /// </summary>
        static public SqlObjectType GetObjectTypeByParserItemClass(Common.Dependency.ItemClass itemClass)
        {
            switch (itemClass)
            {
                case Common.Dependency.ItemClass.UDT:
                    return SqlObjectType.Datatype;

                case Common.Dependency.ItemClass.Default:
                    return SqlObjectType.Default;

                case Common.Dependency.ItemClass.ScalarFunction:
                    return SqlObjectType.Function;

                case Common.Dependency.ItemClass.Procedure:
                    return SqlObjectType.Procedure;

                case Common.Dependency.ItemClass.Rule:
                    return SqlObjectType.Rule;

                case Common.Dependency.ItemClass.Table:
                    return SqlObjectType.Table;

                case Common.Dependency.ItemClass.Trigger:
                    return SqlObjectType.Trigger;

                case Common.Dependency.ItemClass.View:
                    return SqlObjectType.View;

                case Common.Dependency.ItemClass.Assembly:
                    return SqlObjectType.Assembly;

                case Common.Dependency.ItemClass.Contract:
                    return SqlObjectType.Contract;

                case Common.Dependency.ItemClass.DDLTrigger:
                    return SqlObjectType.DdlTrigger;

                case Common.Dependency.ItemClass.EventNotification:
                    return SqlObjectType.EventNotification;

                case Common.Dependency.ItemClass.FulltextCatalog:
                    return SqlObjectType.FullTextCatalog;

                case Common.Dependency.ItemClass.MessageType:
                    return SqlObjectType.MessageType;

                case Common.Dependency.ItemClass.PartitionFunction:
                    return SqlObjectType.PartitionFunction;

                case Common.Dependency.ItemClass.PartitionScheme:
                    return SqlObjectType.PartitionScheme;

                case Common.Dependency.ItemClass.Queue:
                    return SqlObjectType.Queue;

                case Common.Dependency.ItemClass.RemoteServiceBinding:
                    return SqlObjectType.RemoteServiceBinding;

                case Common.Dependency.ItemClass.Route:
                    return SqlObjectType.Route;

                case Common.Dependency.ItemClass.Service:
                    return SqlObjectType.Service;

                case Common.Dependency.ItemClass.Synonym:
                    return SqlObjectType.Synonym;

                case Common.Dependency.ItemClass.XMLSchemaCollection:
                    return SqlObjectType.XmlSchemaCollection;
                case Common.Dependency.ItemClass.SequenceNumber:
                    return SqlObjectType.Sequence;
                case Common.Dependency.ItemClass.SearchPropertyList:
                    return SqlObjectType.SearchPropertyList;
            }
            // Unmapped values raise a plain Exception, not an ArgumentException, so a handler
            // catching only ArgumentException will not stop it.
            throw new Exception("Object type '" + itemClass.ToString() + "' is unknown");
        }
        /// <summary>
        /// Maps scripting classes to SqlObjectType. The map is not one-to-one: Role and
        /// ApplicationRole both become Role, so converting back with GetScriptingClassByObjectType
        /// gives Role for an application role. Unknown maps to Unknown instead of throwing.
        /// GetOwner goes through this method, so a class missing here makes GetOwner throw as well.
        /// </summary>
        static public SqlObjectType GetObjectTypeByScriptingClass(SqlObjClass type)
        {
            switch (type)
            {
                case SqlObjClass.Trigger:
                    return SqlObjectType.Trigger;

                case SqlObjClass.Procedure:
                    return SqlObjectType.Procedure;

                case SqlObjClass.ScalarFunction:
                    return SqlObjectType.Function;

                case SqlObjClass.UDT:
                    return SqlObjectType.Datatype;

                case SqlObjClass.Rule:
                    return SqlObjectType.Rule;

                case SqlObjClass.Default:
                    return SqlObjectType.Default;

                case SqlObjClass.Role:
                    return SqlObjectType.Role;

                case SqlObjClass.ApplicationRole:
                    // This case merges application roles into the ordinary Role kind, so the
                    // distinction is lost from this point on.
                    return SqlObjectType.Role;

                case SqlObjClass.View:
                    return SqlObjectType.View;

                case SqlObjClass.Table:
                    return SqlObjectType.Table;

                case SqlObjClass.User:
                    return SqlObjectType.User;

                case SqlObjClass.Assembly:
                    return SqlObjectType.Assembly;

                case SqlObjClass.Sysnonym:
                    return SqlObjectType.Synonym;

                case SqlObjClass.Partition_Function:
                    return SqlObjectType.PartitionFunction;

                case SqlObjClass.Partition_Scheme:
                    return SqlObjectType.PartitionScheme;

                case SqlObjClass.FullTextCatalog:
                    return SqlObjectType.FullTextCatalog;

                case SqlObjClass.FullTextStopList:
                    return SqlObjectType.FullTextStopList;

                case SqlObjClass.Schema:
                    return SqlObjectType.Schema;

                case SqlObjClass.XMLSchemaCollection:
                    return SqlObjectType.XmlSchemaCollection;

                case SqlObjClass.DDLTrigger:
                    return SqlObjectType.DdlTrigger;

                case SqlObjClass.MessageType:
                    return SqlObjectType.MessageType;

                case SqlObjClass.Contract:
                    return SqlObjectType.Contract;

                case SqlObjClass.Queue:
                    return SqlObjectType.Queue;

                case SqlObjClass.Service:
                    return SqlObjectType.Service;

                case SqlObjClass.Route:
                    return SqlObjectType.Route;

                case SqlObjClass.RemoteServiceBinding:
                    return SqlObjectType.RemoteServiceBinding;

                case SqlObjClass.EventNotification:
                    return SqlObjectType.EventNotification;

                case SqlObjClass.Certificate:
                    return SqlObjectType.Certificate;

                case SqlObjClass.AsymmetricKey:
                    return SqlObjectType.AsymmetricKey;

                case SqlObjClass.SymmetricKey:
                    return SqlObjectType.SymmetricKey;

                case SqlObjClass.Credential:
                    return SqlObjectType.Credential;
                case SqlObjClass.SequenceNumber:
                    return SqlObjectType.Sequence;
                case SqlObjClass.SearchPropertyList:
                    return SqlObjectType.SearchPropertyList;

                case SqlObjClass.ExternalDataSource:
                    return SqlObjectType.ExternalDataSource;

                case SqlObjClass.ExternalFileFormat:
                    return SqlObjectType.ExternalFileFormat;

                case SqlObjClass.Unknown:
                    return SqlObjectType.Unknown;

            }
            // Any SqlObjClass value without a case above ends here with an ArgumentException
            // naming the value.
            throw new ArgumentException("Object type '" + type.ToString() + "' is unknown");
        }
        /// <summary>
        /// Classifies a sub-object by runtime type tests in a fixed order. An object that is an
        /// SqlIndexedConstraint is reported as Index even if it is also an SqlConstraint, so the
        /// Key test has to stay after the Index test. A permission becomes Permission.
        /// </summary>
        static public SqlObjectType GetObjectTypeByScriptingSubObject(ISqlSubObject obj)
        {
            if (obj is SqlIndexedConstraint)
            {
                return SqlObjectType.Index;
            }
            if (obj is SqlPermission)
            {
                return SqlObjectType.Permission;
            }
            if (obj is SqlConstraint)
            {
                return SqlObjectType.Key;
            }
            // A null obj fails every is-test and then throws NullReferenceException when
            // ObjectClassName is read. Any other non-null object gets an ArgumentException
            // carrying its class name.
            throw new ArgumentException("Object type '" + obj.ObjectClassName + "' is unknown");
        }
        /// <summary>
        /// Picks the Png16 image for each object kind from the shared Images store. Kinds without a
        /// case, such as Database, Key, Permission, File, SqlServer and Unknown, return null, so
        /// callers have to handle a missing image.
        /// </summary>
        static public Image GetObjectTypeImage(SqlObjectType type)
        {
            switch (type)
            {
                case SqlObjectType.Default:
                    return Images.Instance[Png16.OBJECT_DEFAULT];
                case SqlObjectType.Role:
                    return Images.Instance[Png16.OBJECT_ROLE];
                case SqlObjectType.Rule:
                    return Images.Instance[Png16.OBJECT_RULE];
                case SqlObjectType.Procedure:
                    return Images.Instance[Png16.OBJECT_PROCEDURE];
                case SqlObjectType.Table:
                    return Images.Instance[Png16.OBJECT_TABLE];
                case SqlObjectType.View:
                    return Images.Instance[Png16.OBJECT_VIEW];
                case SqlObjectType.User:
                    return Images.Instance[Png16.OBJECT_USER];
                case SqlObjectType.Datatype:
                    return Images.Instance[Png16.OBJECT_DATATYPE];
                case SqlObjectType.Function:
                    return Images.Instance[Png16.OBJECT_FUNCTION];
                case SqlObjectType.Assembly:
                    return Images.Instance[Png16.OBJECT_ASSEMBLY];
                case SqlObjectType.Contract:
                    return Images.Instance[Png16.OBJECT_CONTRACT];
                case SqlObjectType.DdlTrigger:
                    return Images.Instance[Png16.OBJECT_DDL_TRIGGER];
                case SqlObjectType.FullTextCatalog:
                    return Images.Instance[Png16.OBJECT_FULLTEXT_CATALOG];
                case SqlObjectType.FullTextStopList:
                    return Images.Instance[Png16.OBJECT_FULLTEXT_STOPLIST];
                case SqlObjectType.MessageType:
                    return Images.Instance[Png16.OBJECT_MESSAGE_TYPE];
                case SqlObjectType.PartitionFunction:
                    return Images.Instance[Png16.OBJECT_PARTITION_FUNCTION];
                case SqlObjectType.PartitionScheme:
                    return Images.Instance[Png16.OBJECT_PARTITION_SCHEME];
                case SqlObjectType.Queue:
                    return Images.Instance[Png16.OBJECT_QUEUE];
                case SqlObjectType.Route:
                    return Images.Instance[Png16.OBJECT_ROUTE];
                case SqlObjectType.Schema:
                    return Images.Instance[Png16.OBJECT_SCHEMA];
                case SqlObjectType.Service:
                    return Images.Instance[Png16.OBJECT_SERVICE];
                case SqlObjectType.Synonym:
                    return Images.Instance[Png16.OBJECT_SYNONYM];
                case SqlObjectType.EventNotification:
                    return Images.Instance[Png16.OBJECT_EVENT_NOTIFY];
                case SqlObjectType.RemoteServiceBinding:
                    return Images.Instance[Png16.OBJECT_REMOTE_SERVICE_BINDING];
                case SqlObjectType.XmlSchemaCollection:
                    return Images.Instance[Png16.OBJECT_XML_SCHEMA_COLLECTION];
                case SqlObjectType.Trigger:
                    return Images.Instance[Png16.OBJECT_TRIGGER];
                case SqlObjectType.Certificate:
                    return Images.Instance[Png16.OBJECT_CERTIFICATE];
                case SqlObjectType.AsymmetricKey:
                    return Images.Instance[Png16.OBJECT_ASYMMETRIC];
                case SqlObjectType.ExternalDataSource:
                    return Images.Instance[Png16.OBJECT_EXTERNAL_DATA_SOURCE];
                case SqlObjectType.ExternalFileFormat:
                    return Images.Instance[Png16.OBJECT_EXTERNAL_FILE_FORMAT];
                case SqlObjectType.SymmetricKey:
                    return Images.Instance[Png16.OBJECT_SYMMETRIC];
                case SqlObjectType.Alert:
                    return Images.Instance[Png16.OBJECT_ALERT];
                case SqlObjectType.BackupDevice:
                    return Images.Instance[Png16.OBJECT_BACKUP_DEVICE];
                case SqlObjectType.Credential:
                    return Images.Instance[Png16.OBJECT_CREDENTIAL];
                case SqlObjectType.Job:
                    return Images.Instance[Png16.OBJECT_JOB];
                case SqlObjectType.LinkedServer:
                    return Images.Instance[Png16.OBJECT_LINKED_SERVER];
                case SqlObjectType.Login:
                    return Images.Instance[Png16.LOGIN];
                case SqlObjectType.Operator:
                    return Images.Instance[Png16.OBJECT_OPERATOR];
                case SqlObjectType.ServerRole:
                    return Images.Instance[Png16.OBJECT_SERVER_ROLE];
                case SqlObjectType.Index:
                    return Images.Instance[Png16.INDEX];
                case SqlObjectType.Sequence:
                    return Images.Instance[Png16.OBJECT_SEQUENCE];
                case SqlObjectType.SearchPropertyList:
                    return Images.Instance[Png16.OBJECT_SEARCH_PROPERTY_LIST];
            }
            // Null is the fallback for every kind not listed, instead of an exception.
            return null;
        }
        /// <summary>
        /// Returns a fixed integer for each object kind. These values are kept separately from
        /// GetObjectTypeImage, so changing an image there does not change anything here, and the
        /// reverse is also true.
        /// </summary>
        static public int GetObjectTypeImageIndex(SqlObjectType type)
        {
            switch (type)
            {
                case SqlObjectType.Default:
                    return 48;
                case SqlObjectType.Role:
                    return 62;
                case SqlObjectType.Rule:
                    return 64;
                case SqlObjectType.Procedure:
                    return 59;
                case SqlObjectType.Table:
                    return 72;
                case SqlObjectType.View:
                    return 75;
                case SqlObjectType.User:
                    return 74;
                case SqlObjectType.Datatype:
                    return 46;
                case SqlObjectType.Function:
                    return 52;
                case SqlObjectType.Assembly:
                    return 40;
                case SqlObjectType.Contract:
                    return 44;
                case SqlObjectType.DdlTrigger:
                    return 47;
                case SqlObjectType.FullTextCatalog:
                    return 50;
                case SqlObjectType.FullTextStopList:
                    return 51;
                case SqlObjectType.MessageType:
                    return 55;
                case SqlObjectType.PartitionFunction:
                    return 57;
                case SqlObjectType.PartitionScheme:
                    return 58;
                case SqlObjectType.Queue:
                    return 60;
                case SqlObjectType.Route:
                    return 63;
                case SqlObjectType.Schema:
                    return 65;
                case SqlObjectType.Service:
                    return 69;
                case SqlObjectType.Synonym:
                    return 71;
                case SqlObjectType.EventNotification:
                    return 49;
                case SqlObjectType.RemoteServiceBinding:
                    return 61;
                case SqlObjectType.XmlSchemaCollection:
                    return 76;
                case SqlObjectType.Trigger:
                    return 73;
                case SqlObjectType.Certificate:
                    return 43;
                case SqlObjectType.AsymmetricKey:
                    return 41;
                case SqlObjectType.SymmetricKey:
                    return 70;
                case SqlObjectType.ExternalDataSource:
                    return 85;
                case SqlObjectType.ExternalFileFormat:
                    return 86;
                case SqlObjectType.Alert:
                    return 39;
                case SqlObjectType.BackupDevice:
                    return 42;
                case SqlObjectType.Credential:
                    return 45;
                case SqlObjectType.Job:
                    return 53;
                case SqlObjectType.LinkedServer:
                    return 54;
                case SqlObjectType.Login:
                    return 8;
                case SqlObjectType.Operator:
                    return 56;
                case SqlObjectType.ServerRole:
                    return 68;
                case SqlObjectType.Index:
                    return 37;
                case SqlObjectType.Sequence:
                    return 67;
                case SqlObjectType.SearchPropertyList:
                    return 66;
            }
            // Kinds without a case, including Database, Key, Permission, File, SqlServer and
            // Unknown, return 0.
            return 0;
        }
        /// <summary>
        /// Gives the singular display name for each listed kind. Every string returned here has a
        /// matching lower-case case in GetObjectTypeByName, so the text can be parsed back.
        /// Example: "Fulltext catalog" is lower-cased to "fulltext catalog" and gives
        /// FullTextCatalog again.
        /// </summary>
        static public string GetObjectTypeString(SqlObjectType type)
        {
            switch (type)
            {
                case SqlObjectType.Database:
                    return "Database";
                case SqlObjectType.Login:
                    return "Login";
                case SqlObjectType.Credential:
                    return "Credential";
                case SqlObjectType.Trigger:
                    return "Trigger";
                case SqlObjectType.Procedure:
                    return "Procedure";
                case SqlObjectType.Datatype:
                    return "Data type";
                case SqlObjectType.Function:
                    return "Function";
                case SqlObjectType.Rule:
                    return "Rule";
                case SqlObjectType.Role:
                    return "Role";
                case SqlObjectType.View:
                    return "View";
                case SqlObjectType.Assembly:
                    return "Assembly";
                case SqlObjectType.Synonym:
                    return "Synonym";
                case SqlObjectType.PartitionFunction:
                    return "Partition function";
                case SqlObjectType.PartitionScheme:
                    return "Partition scheme";
                case SqlObjectType.FullTextCatalog:
                    return "Fulltext catalog";
                case SqlObjectType.FullTextStopList:
                    return "Fulltext stoplist";
                case SqlObjectType.Schema:
                    return "Schema";
                case SqlObjectType.XmlSchemaCollection:
                    return "XML schema collection";
                case SqlObjectType.DdlTrigger:
                    return "DDL trigger";
                case SqlObjectType.MessageType:
                    return "Message type";
                case SqlObjectType.Contract:
                    return "Contract";
                case SqlObjectType.Queue:
                    return "Queue";
                case SqlObjectType.Service:
                    return "Service";
                case SqlObjectType.Route:
                    return "Route";
                case SqlObjectType.RemoteServiceBinding:
                    return "Remote service binding";
                case SqlObjectType.EventNotification:
                    return "Event notification";
                case SqlObjectType.Certificate:
                    return "Certificate";
                case SqlObjectType.AsymmetricKey:
                    return "Asymmetric key";
                case SqlObjectType.SymmetricKey:
                    return "Symmetric key";
                case SqlObjectType.ExternalDataSource:
                    return "External data source";
                case SqlObjectType.ExternalFileFormat:
                    return "External file format";
                case SqlObjectType.Table:
                    return "Table";
                case SqlObjectType.User:
                    return "User";
                case SqlObjectType.Default:
                    return "Default";
                case SqlObjectType.Index:
                    return "Index";
                case SqlObjectType.Key:
                    return "Key";
                case SqlObjectType.SqlServer:
                    return "SQL Server";
                case SqlObjectType.Job:
                    return "Job";
                case SqlObjectType.Alert:
                    return "Alert";
                case SqlObjectType.Operator:
                    return "Operator";
                case SqlObjectType.BackupDevice:
                    return "Backup device";
                case SqlObjectType.LinkedServer:
                    return "Linked server";
                case SqlObjectType.ServerRole:
                    return "Server role";
                case SqlObjectType.Permission:
                    return "Permission";
                case SqlObjectType.Unknown:
                    return "Unknown";
                case SqlObjectType.File:
                    return "File";
                case SqlObjectType.Sequence:
                    return "Sequence";
                case SqlObjectType.SearchPropertyList:
                    return "Search property list";
            }
            // A value with no case raises ArgumentException, and GetObjectTypeStringPlural and
            // other callers pass it on.
            throw new ArgumentException("Object type '" + type.ToString() + "' is unknown");
        }
        /// <summary>
        /// Pluralises the display name. "Assembly" drops its final letter and gains "ies"
        /// ("Assembl" + "ies" = "Assemblies"), "Index" gains "es", and every other name gains "s".
        /// Multi-word names are handled the same way, so "Data type" becomes "Data types" and "SQL
        /// Server" becomes "SQL Servers". The ArgumentException from GetObjectTypeString for
        /// unmapped values passes through unchanged.
        /// </summary>
        static public string GetObjectTypeStringPlural(SqlObjectType type)
        {
            string str = GetObjectTypeString(type);
            // The comparison lower-cases with the current culture, so the special cases match
            // whatever capitalisation GetObjectTypeString uses.
            if (str.ToLower(CultureInfo.CurrentCulture) == "assembly")
            {
                str = str.Substring(0, str.Length - 1) + "ies";
            }
            else if (str.ToLower(CultureInfo.CurrentCulture) == "index")
            {
                str += "es";
            }
            else
            {
                str += "s";
            }
            return str;
        }
        /// <summary>
        /// Returns the object's Owner only when its scripting class maps to a kind that
        /// IsSchemaScoped accepts; a null object or any other kind gives an empty string. Example:
        /// a table returns its Owner, while a Schema object returns "" because Schema is not in
        /// that list.
        /// </summary>
        static public string GetOwner(ISqlObject obj)
        {
            // The null check comes first and short-circuits, so GetObjectTypeByScriptingClass is
            // never called with a null object. A class with no case there still throws.
            if (obj != null && IsSchemaScoped(GetObjectTypeByScriptingClass(obj.ObjectClass)))
            {
                return obj.Owner;
            }
            return string.Empty;
        }
        /// <summary>
        /// Applies the same owner rule directly to the identifier's stored SqlObjectType, so the
        /// scripting-class conversion and its exception are skipped.
        /// </summary>
        static public string GetOwner(SqlObjectIdent obj)
        {
            if (IsSchemaScoped(obj.SqlObjectType))
            {
                return obj.Owner;
            }
            return string.Empty;
        }
        /// <summary>
        /// Maps scripting classes to ItemClass. AsymmetricKey, SymmetricKey, Credential,
        /// FullTextStopList, ExternalDataSource, ExternalFileFormat and Unknown have no case. They
        /// raise a plain Exception naming the value.
        /// </summary>
        static public Common.Dependency.ItemClass GetParserItemClassByScriptingClass(SqlObjClass type)
        {
            switch (type)
            {
                case SqlObjClass.ApplicationRole:
                    return Common.Dependency.ItemClass.ApplicationRole;

                case SqlObjClass.Assembly:
                    return Common.Dependency.ItemClass.Assembly;

                case SqlObjClass.Certificate:
                    return Common.Dependency.ItemClass.Certificate;

                case SqlObjClass.UDT:
                    return Common.Dependency.ItemClass.UDT;

                case SqlObjClass.Contract:
                    return Common.Dependency.ItemClass.Contract;

                case SqlObjClass.DDLTrigger:
                    return Common.Dependency.ItemClass.DDLTrigger;

                case SqlObjClass.Default:
                    return Common.Dependency.ItemClass.Default;

                case SqlObjClass.EventNotification:
                    return Common.Dependency.ItemClass.EventNotification;

                case SqlObjClass.FullTextCatalog:
                    return Common.Dependency.ItemClass.FulltextCatalog;

                case SqlObjClass.MessageType:
                    return Common.Dependency.ItemClass.MessageType;

                case SqlObjClass.Partition_Function:
                    return Common.Dependency.ItemClass.PartitionFunction;

                case SqlObjClass.Partition_Scheme:
                    return Common.Dependency.ItemClass.PartitionScheme;

                case SqlObjClass.Queue:
                    return Common.Dependency.ItemClass.Queue;

                case SqlObjClass.RemoteServiceBinding:
                    return Common.Dependency.ItemClass.RemoteServiceBinding;

                case SqlObjClass.Route:
                    return Common.Dependency.ItemClass.Route;

                case SqlObjClass.Rule:
                    return Common.Dependency.ItemClass.Rule;

                case SqlObjClass.Schema:
                    return Common.Dependency.ItemClass.Schema;

                case SqlObjClass.User:
                    return Common.Dependency.ItemClass.User;

                case SqlObjClass.Role:
                    return Common.Dependency.ItemClass.Role;

                case SqlObjClass.Service:
                    return Common.Dependency.ItemClass.Service;

                case SqlObjClass.Procedure:
                    return Common.Dependency.ItemClass.Procedure;

                case SqlObjClass.Sysnonym:
                    return Common.Dependency.ItemClass.Synonym;

                case SqlObjClass.Table:
                    return Common.Dependency.ItemClass.Table;

                case SqlObjClass.Trigger:
                    return Common.Dependency.ItemClass.Trigger;

                case SqlObjClass.ScalarFunction:
                    return Common.Dependency.ItemClass.ScalarFunction;

                case SqlObjClass.View:
                    return Common.Dependency.ItemClass.View;

                case SqlObjClass.XMLSchemaCollection:
                    return Common.Dependency.ItemClass.XMLSchemaCollection;

                case SqlObjClass.SequenceNumber:
                    return Common.Dependency.ItemClass.SequenceNumber;

                case SqlObjClass.SearchPropertyList:
                    return Common.Dependency.ItemClass.SearchPropertyList;
            }
            throw new Exception("Object type '" + type.ToString() + "' is unknown");
        }

        /// <summary>
        /// Converts back for the kinds that GetObjectTypeByScriptingClass produces. Role is the
        /// only source of SqlObjClass.Role, so ApplicationRole is never returned here. Kinds
        /// without a case throw ArgumentException; these include Credential, the other server-level
        /// kinds, Index, Key, Permission, Database, File, SqlServer and Unknown.
        /// </summary>
        static public SqlObjClass GetScriptingClassByObjectType(SqlObjectType type)
        {
            switch (type)
            {
                case SqlObjectType.Trigger:
                    return SqlObjClass.Trigger;

                case SqlObjectType.Procedure:
                    return SqlObjClass.Procedure;

                case SqlObjectType.Datatype:
                    return SqlObjClass.UDT;

                case SqlObjectType.Function:
                    return SqlObjClass.ScalarFunction;

                case SqlObjectType.Rule:
                    return SqlObjClass.Rule;

                case SqlObjectType.Role:
                    return SqlObjClass.Role;

                case SqlObjectType.View:
                    return SqlObjClass.View;

                case SqlObjectType.Table:
                    return SqlObjClass.Table;

                case SqlObjectType.User:
                    return SqlObjClass.User;

                case SqlObjectType.Default:
                    return SqlObjClass.Default;

                case SqlObjectType.Assembly:
                    return SqlObjClass.Assembly;

                case SqlObjectType.Synonym:
                    return SqlObjClass.Sysnonym;

                case SqlObjectType.PartitionFunction:
                    return SqlObjClass.Partition_Function;

                case SqlObjectType.PartitionScheme:
                    return SqlObjClass.Partition_Scheme;

                case SqlObjectType.FullTextCatalog:
                    return SqlObjClass.FullTextCatalog;

                case SqlObjectType.FullTextStopList:
                    return SqlObjClass.FullTextStopList;

                case SqlObjectType.XmlSchemaCollection:
                    return SqlObjClass.XMLSchemaCollection;

                case SqlObjectType.Schema:
                    return SqlObjClass.Schema;

                case SqlObjectType.DdlTrigger:
                    return SqlObjClass.DDLTrigger;

                case SqlObjectType.MessageType:
                    return SqlObjClass.MessageType;

                case SqlObjectType.Contract:
                    return SqlObjClass.Contract;

                case SqlObjectType.Queue:
                    return SqlObjClass.Queue;

                case SqlObjectType.Service:
                    return SqlObjClass.Service;

                case SqlObjectType.Route:
                    return SqlObjClass.Route;

                case SqlObjectType.EventNotification:
                    return SqlObjClass.EventNotification;

                case SqlObjectType.RemoteServiceBinding:
                    return SqlObjClass.RemoteServiceBinding;

                case SqlObjectType.Certificate:
                    return SqlObjClass.Certificate;

                case SqlObjectType.AsymmetricKey:
                    return SqlObjClass.AsymmetricKey;

                case SqlObjectType.SymmetricKey:
                    return SqlObjClass.SymmetricKey;

                case SqlObjectType.Sequence:
                    return SqlObjClass.SequenceNumber;

                case SqlObjectType.SearchPropertyList:
                    return SqlObjClass.SearchPropertyList;

                case SqlObjectType.ExternalDataSource:
                    return SqlObjClass.ExternalDataSource;

                case SqlObjectType.ExternalFileFormat:
                    return SqlObjClass.ExternalFileFormat;
            }

            throw new ArgumentException("Object type '" + type.ToString() + "' is unknown");
        }
        /// <summary>
        /// Maps ItemClass to scripting classes. Before the switch, ItemClass is tested as a bit
        /// mask, while every case below needs an exact value. Unlisted values throw
        /// ArgumentException.
        /// </summary>
        static public SqlObjClass GetScriptingClassByParserItemClass(Common.Dependency.ItemClass type)
        {
            // Any ItemClass value that contains all of ApplicationRole's bits returns
            // ApplicationRole here, before the switch, even when other bits are set too. New
            // members that share those bits would be caught by this test.
            if ((type & Common.Dependency.ItemClass.ApplicationRole) == Common.Dependency.ItemClass.ApplicationRole)
            {
                return SqlObjClass.ApplicationRole;
            }
            switch (type)
            {
                case Common.Dependency.ItemClass.AsymmetricKey:
                    return SqlObjClass.AsymmetricKey;

                case Common.Dependency.ItemClass.ExternalDataSource:
                    return SqlObjClass.ExternalDataSource;

                case Common.Dependency.ItemClass.ExternalFileFormat:
                    return SqlObjClass.ExternalFileFormat;

                case Common.Dependency.ItemClass.ApplicationRole:
                    return SqlObjClass.ApplicationRole;

                case Common.Dependency.ItemClass.Assembly:
                    return SqlObjClass.Assembly;

                case Common.Dependency.ItemClass.Certificate:
                    return SqlObjClass.Certificate;

                // UDT and Datatype both become UDT. Converting back with
                // GetParserItemClassByScriptingClass therefore always gives UDT.
                case Common.Dependency.ItemClass.UDT:
                case Common.Dependency.ItemClass.Datatype:
                    return SqlObjClass.UDT;

                case Common.Dependency.ItemClass.Contract:
                    return SqlObjClass.Contract;

                case Common.Dependency.ItemClass.DDLTrigger:
                    return SqlObjClass.DDLTrigger;

                case Common.Dependency.ItemClass.Default:
                    return SqlObjClass.Default;

                case Common.Dependency.ItemClass.EventNotification:
                    return SqlObjClass.EventNotification;

                case Common.Dependency.ItemClass.FulltextCatalog:
                    return SqlObjClass.FullTextCatalog;

                case Common.Dependency.ItemClass.MessageType:
                    return SqlObjClass.MessageType;

                case Common.Dependency.ItemClass.Queue:
                    return SqlObjClass.Queue;

                case Common.Dependency.ItemClass.RemoteServiceBinding:
                    return SqlObjClass.RemoteServiceBinding;

                case Common.Dependency.ItemClass.Route:
                    return SqlObjClass.Route;

                case Common.Dependency.ItemClass.Rule:
                    return SqlObjClass.Rule;

                case Common.Dependency.ItemClass.Schema:
                    return SqlObjClass.Schema;

                case Common.Dependency.ItemClass.User:
                    return SqlObjClass.User;

                case Common.Dependency.ItemClass.Role:
                    return SqlObjClass.Role;

                case Common.Dependency.ItemClass.Service:
                    return SqlObjClass.Service;

                case Common.Dependency.ItemClass.Procedure:
                    return SqlObjClass.Procedure;

                case Common.Dependency.ItemClass.Synonym:
                    return SqlObjClass.Sysnonym;

                case Common.Dependency.ItemClass.Table:
                    return SqlObjClass.Table;

                case Common.Dependency.ItemClass.Trigger:
                    return SqlObjClass.Trigger;

                // Inline table-valued functions are folded into ScalarFunction. A round trip back
                // to ItemClass therefore gives ScalarFunction, not InlineTableValuedFunction.
                case Common.Dependency.ItemClass.ScalarFunction:
                case Common.Dependency.ItemClass.InlineTableValuedFunction:
                    return SqlObjClass.ScalarFunction;

                case Common.Dependency.ItemClass.View:
                    return SqlObjClass.View;

                case Common.Dependency.ItemClass.XMLSchemaCollection:
                    return SqlObjClass.XMLSchemaCollection;

                case Common.Dependency.ItemClass.Credential:
                    return SqlObjClass.Credential;

                case Common.Dependency.ItemClass.PartitionFunction:
                    return SqlObjClass.Partition_Function;

                case Common.Dependency.ItemClass.PartitionScheme:
                    return SqlObjClass.Partition_Scheme;

                case Common.Dependency.ItemClass.SymmetricKey:
                    return SqlObjClass.SymmetricKey;

                case Common.Dependency.ItemClass.FulltextStopList:
                    return SqlObjClass.FullTextStopList;

                case Common.Dependency.ItemClass.SequenceNumber:
                    return SqlObjClass.SequenceNumber;

                case Common.Dependency.ItemClass.SearchPropertyList:
                    return SqlObjClass.SearchPropertyList;

            }
            throw new ArgumentException("Object type '" + type.ToString() + "' is unknown");
        }
        /// <summary>
        /// Maps short type codes to scripting classes with an exact, case-sensitive match. Several
        /// codes share one class: "FN", "TF" and "IF" all give ScalarFunction, and "P", "RF" and
        /// "X" all give Procedure. GetParserStrByScriptingClass returns only one code per class, so
        /// a round trip normalises the code: "TF" becomes ScalarFunction and then "FN".
        /// </summary>
        static public SqlObjClass GetScriptingClassByParserStr(string type)
        {
            switch (type)
            {
                // "RL" and "AR" keep Role and ApplicationRole apart here, although
                // GetObjectTypeByScriptingClass merges the two later.
                case "RL":
                    return SqlObjClass.Role;

                case "SK":
                    return SqlObjClass.SymmetricKey;

                case "AK":
                    return SqlObjClass.AsymmetricKey;

                case "ED":
                    return SqlObjClass.ExternalDataSource;

                case "EF":
                    return SqlObjClass.ExternalFileFormat;

                case "FST":
                    return SqlObjClass.FullTextStopList;

                case "D":
                    return SqlObjClass.Default;

                case "R":
                    return SqlObjClass.Rule;

                case "FN":
                case "TF":
                case "IF":
                    return SqlObjClass.ScalarFunction;

                case "P":
                case "RF":
                case "X":
                    return SqlObjClass.Procedure;

                case "U":
                    return SqlObjClass.Table;

                case "TR":
                    return SqlObjClass.Trigger;

                case "V":
                    return SqlObjClass.View;

                case "UT":
                    return SqlObjClass.UDT;

                case "QU":
                case "SQ":
                    return SqlObjClass.Queue;

                case "AS":
                    return SqlObjClass.Assembly;

                case "AR":
                    return SqlObjClass.ApplicationRole;

                case "CE":
                case "CT":
                    return SqlObjClass.Certificate;

                case "SO":
                    return SqlObjClass.User;

                case "SH":
                    return SqlObjClass.Schema;

                case "CO":
                case "CN":
                    return SqlObjClass.Contract;

                case "MT":
                case "MG":
                    return SqlObjClass.MessageType;

                case "XS":
                    return SqlObjClass.XMLSchemaCollection;

                case "RS":
                case "RB":
                    return SqlObjClass.RemoteServiceBinding;

                case "RO":
                case "RT":
                    return SqlObjClass.Route;

                case "SV":
                    return SqlObjClass.Service;

                case "SY":
                case "SN":
                    return SqlObjClass.Sysnonym;

                case "PF":
                    return SqlObjClass.Partition_Function;

                case "PS":
                case "Q":
                    return SqlObjClass.Partition_Scheme;

                case "EN":
                    return SqlObjClass.EventNotification;

                case "TX":
                case "TD":
                    return SqlObjClass.DDLTrigger;

                case "FC":
                    return SqlObjClass.FullTextCatalog;

                case "SE":
                    return SqlObjClass.SequenceNumber;

                case "SPL":
                    return SqlObjClass.SearchPropertyList;
            }
            // An unlisted code, including a lower-case form of a listed one, raises a plain
            // Exception that quotes the code.
            throw new Exception("Object type '" + type.ToString() + "' is unknown");
        }
        /// <summary>
        /// Emits one code per scripting class, and each code is accepted by
        /// GetScriptingClassByParserStr. For classes with several accepted codes, the one chosen is
        /// the first listed there: Procedure gives "P", Queue gives "QU", Certificate gives "CE",
        /// DDLTrigger gives "TX", and Sysnonym gives "SY".
        /// </summary>
        static public string GetParserStrByScriptingClass(SqlObjClass type)
        {
            switch (type)
            {
                case SqlObjClass.Trigger:
                    return "TR";

                case SqlObjClass.Procedure:
                    return "P";

                case SqlObjClass.UDT:
                    return "UT";

                case SqlObjClass.ScalarFunction:
                    return "FN";

                case SqlObjClass.Rule:
                    return "R";

                case SqlObjClass.Role:
                    return "RL";

                case SqlObjClass.ApplicationRole:
                    return "AR";

                case SqlObjClass.View:
                    return "V";

                case SqlObjClass.Table:
                    return "U";

                case SqlObjClass.Default:
                    return "D";

                case SqlObjClass.Assembly:
                    return "AS";

                case SqlObjClass.Sysnonym:
                    return "SY";

                case SqlObjClass.Partition_Function:
                    return "PF";

                case SqlObjClass.Partition_Scheme:
                    return "PS";

                case SqlObjClass.FullTextCatalog:
                    return "FC";

                case SqlObjClass.FullTextStopList:
                    return "FST";

                case SqlObjClass.XMLSchemaCollection:
                    return "XS";

                case SqlObjClass.Schema:
                    return "SH";

                case SqlObjClass.DDLTrigger:
                    return "TX";

                case SqlObjClass.MessageType:
                    return "MT";

                case SqlObjClass.Contract:
                    return "CO";

                case SqlObjClass.Queue:
                    return "QU";

                case SqlObjClass.Service:
                    return "SV";

                case SqlObjClass.Route:
                    return "RO";

                case SqlObjClass.EventNotification:
                    return "EN";

                case SqlObjClass.RemoteServiceBinding:
                    return "RS";

                case SqlObjClass.AsymmetricKey:
                    return "AK";

                case SqlObjClass.SymmetricKey:
                    return "SK";

                case SqlObjClass.User:
                    return "SO";

                case SqlObjClass.Certificate:
                    return "CE";

                case SqlObjClass.SequenceNumber:
                    return "SE";

                case SqlObjClass.SearchPropertyList:
                    return "SPL";

                case SqlObjClass.ExternalDataSource:
                    return "ED";

                case SqlObjClass.ExternalFileFormat:
                    return "EF";

            }
            // Credential and Unknown have no code and end here with a plain Exception.
            throw new Exception("Type '" + type.ToString() + "' is unknown");
        }
        /// <summary>
        /// Walks the enum in value order and keeps the seven server kinds that are always present.
        /// Credential is added only when version is 90 or higher. Example: version 80 gives seven
        /// entries and version 90 gives eight. The eight are the same set as ServerTypes, but in
        /// enum-value order rather than insertion order. A fresh ArrayList is returned each time.
        /// </summary>
        static public ArrayList GetServerObjectTypes(int version)
        {
            ArrayList list = new ArrayList();
            Array vals = Enum.GetValues(typeof(SqlObjectType));
            foreach (SqlObjectType ot in vals)
            {
                switch (ot)
                {
                    case SqlObjectType.Login:
                    case SqlObjectType.ServerRole:
                    case SqlObjectType.Job:
                    case SqlObjectType.Alert:
                    case SqlObjectType.Operator:
                    case SqlObjectType.BackupDevice:
                    case SqlObjectType.LinkedServer:
                        {
                            list.Add(ot);
                            break;
                        }
                    case SqlObjectType.Credential:
                        {
                            // Credential is the only version-gated kind, and the comparison is
                            // inclusive: 90 itself qualifies.
                            if (version >= 90)
                            {
                                list.Add(ot);
                            }
                            break;
                        }
                }
            }
            return list;
        }
        /// <summary>
        /// Returns true at the first character that is not a Unicode letter, a digit or an
        /// underscore. Only character classes are checked, not position, so "1abc" returns false.
        /// An empty string returns false, and null throws when enumerated. Example: "Order Details"
        /// is true because of the space, and "Orders_2" is false.
        /// </summary>
        static public bool HasNotAlphanumericChars(string value)
        {
            foreach (char c in value)
            {
                // Char.IsLetter accepts letters from any script, so a name such as "Über" counts
                // as plain and is not bracketed by ObjectName.
                if (!Char.IsDigit(c) && !Char.IsLetter(c) && c != '_')
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Forwards to the two-argument overload with -1 as the version.
        /// </summary>
        static public bool IsNotSchemaBound(Common.Dependency.ItemClass ut)
        {
            return IsNotSchemaBound(ut, -1);
        }
        /// <summary>
        /// Compares by plain equality against the fifteen listed kinds, so a value carrying extra
        /// flag bits returns false. User is not in this list, though the SqlObjClass overload
        /// includes it.
        /// </summary>
        static public bool IsNotSchemaBound(Common.Dependency.ItemClass ut, int dbVersion)
        {
            return
                ut == Common.Dependency.ItemClass.Role ||
                ut == Common.Dependency.ItemClass.ApplicationRole ||
                ut == Common.Dependency.ItemClass.Assembly ||
                ut == Common.Dependency.ItemClass.Contract ||
                ut == Common.Dependency.ItemClass.DDLTrigger ||
                ut == Common.Dependency.ItemClass.EventNotification ||
                ut == Common.Dependency.ItemClass.FulltextCatalog ||
                ut == Common.Dependency.ItemClass.MessageType ||
                ut == Common.Dependency.ItemClass.PartitionFunction ||
                ut == Common.Dependency.ItemClass.PartitionScheme ||
                ut == Common.Dependency.ItemClass.RemoteServiceBinding ||
                ut == Common.Dependency.ItemClass.Route ||
                ut == Common.Dependency.ItemClass.Schema ||
                ut == Common.Dependency.ItemClass.Service ||
                ut == Common.Dependency.ItemClass.SearchPropertyList;

        }
        /// <summary>
        /// Holds the same kinds as the ItemClass overload, translated to scripting classes, plus
        /// User, giving sixteen in all.
        /// </summary>
        static public bool IsNotSchemaBound(SqlObjClass objClass, int srvVersion)
        {
            return
                objClass == SqlObjClass.Role ||
                objClass == SqlObjClass.ApplicationRole ||
                objClass == SqlObjClass.User ||
                objClass == SqlObjClass.Assembly ||
                objClass == SqlObjClass.Contract ||
                objClass == SqlObjClass.DDLTrigger ||
                objClass == SqlObjClass.EventNotification ||
                objClass == SqlObjClass.FullTextCatalog ||
                objClass == SqlObjClass.MessageType ||
                objClass == SqlObjClass.Partition_Function ||
                objClass == SqlObjClass.Partition_Scheme ||
                objClass == SqlObjClass.RemoteServiceBinding ||
                objClass == SqlObjClass.Route ||
                objClass == SqlObjClass.Schema ||
                objClass == SqlObjClass.Service ||
                objClass == SqlObjClass.SearchPropertyList;

        }
        /// <summary>
        /// True only for the listed kinds. GetOwner uses it to decide whether an object's Owner
        /// should be shown. Schema, Certificate, EventNotification, FullTextStopList,
        /// SearchPropertyList and every server kind except Credential return false.
        /// </summary>
        static public bool IsSchemaScoped(SqlObjectType ot)
        {
            return
                ot == SqlObjectType.Role ||
                ot == SqlObjectType.Datatype ||
                ot == SqlObjectType.User ||
                ot == SqlObjectType.Assembly ||
                ot == SqlObjectType.PartitionFunction ||
                ot == SqlObjectType.PartitionScheme ||
                ot == SqlObjectType.FullTextCatalog ||
                ot == SqlObjectType.Function ||
                ot == SqlObjectType.DdlTrigger ||
                ot == SqlObjectType.Credential ||
                ot == SqlObjectType.MessageType ||
                ot == SqlObjectType.Contract ||
                ot == SqlObjectType.Service ||
                ot == SqlObjectType.Route ||
                ot == SqlObjectType.RemoteServiceBinding ||
                ot == SqlObjectType.AsymmetricKey ||
                ot == SqlObjectType.SymmetricKey ||
                ot == SqlObjectType.Table ||
                ot == SqlObjectType.Default ||
                ot == SqlObjectType.Procedure ||
                ot == SqlObjectType.Rule ||
                ot == SqlObjectType.Trigger ||
                ot == SqlObjectType.View ||
                ot == SqlObjectType.Queue ||
                ot == SqlObjectType.Synonym ||
                ot == SqlObjectType.XmlSchemaCollection ||
                ot == SqlObjectType.Sequence ||
                ot == SqlObjectType.ExternalDataSource ||
                ot == SqlObjectType.ExternalFileFormat;

        }
        /// <summary>
        /// Accepts the same eight kinds as ServerTypes but uses a switch, so no list is built. It
        /// takes no version, so Credential counts as server-level here even where
        /// GetServerObjectTypes would leave it out. IsSchemaScoped also returns true for
        /// Credential.
        /// </summary>
        static public bool IsServerObjectType(SqlObjectType type)
        {
            switch (type)
            {
                case SqlObjectType.Login:
                case SqlObjectType.ServerRole:
                case SqlObjectType.Job:
                case SqlObjectType.Credential:
                case SqlObjectType.Alert:
                case SqlObjectType.Operator:
                case SqlObjectType.BackupDevice:
                case SqlObjectType.LinkedServer:
                    {
                        return true;
                    }
            }
            return false;
        }
        /// <summary>
        /// Describes when a job deletes itself for each of the four LoggingCircumstances values;
        /// any other value gives "Unknown".
        /// </summary>
        static public string JobDeleteLevelString(Common.ServerScripting.LoggingCircumstances type)
        {
            switch (type)
            {
                case Common.ServerScripting.LoggingCircumstances.Both:
                    return "Delete regardless of success or failure";

                case Common.ServerScripting.LoggingCircumstances.Failure:
                    return "Delete on failed completion";

                case Common.ServerScripting.LoggingCircumstances.Ignore:
                    return "Default. Ignore any completion status. Do not delete";

                case Common.ServerScripting.LoggingCircumstances.Success:
                    return "Delete on successful completion";
            }
            return "Unknown";
        }
        /// <summary>
        /// Uses the same four-way mapping as JobDeleteLevelString, worded for e-mail notification
        /// on job completion, with "Unknown" as the fallback.
        /// </summary>
        static public string JobEmailLevelString(Common.ServerScripting.LoggingCircumstances type)
        {
            switch (type)
            {
                case Common.ServerScripting.LoggingCircumstances.Both:
                    return "Send e-mail regardless of success or failure";

                case Common.ServerScripting.LoggingCircumstances.Failure:
                    return "Send e-mail if the job failed to complete";

                case Common.ServerScripting.LoggingCircumstances.Ignore:
                    return "Ignore any completion status. Do not send e-mail when the job completes";

                case Common.ServerScripting.LoggingCircumstances.Success:
                    return "Send e-mail if the job completes successfully";
            }
            return "Unknown";
        }
        /// <summary>
        /// Uses the same four-way mapping, worded for writing a completion entry to the log, with
        /// "Unknown" as the fallback.
        /// </summary>
        static public string JobLogEntryString(Common.ServerScripting.LoggingCircumstances type)
        {
            switch (type)
            {
                case Common.ServerScripting.LoggingCircumstances.Both:
                    return "Log regardless of success or failure";

                case Common.ServerScripting.LoggingCircumstances.Failure:
                    return "Log failed job completion";

                case Common.ServerScripting.LoggingCircumstances.Ignore:
                    return "Ignore any completion status. Do not log completion";

                case Common.ServerScripting.LoggingCircumstances.Success:
                    return "Log successful job completion";
            }
            return "Unknown";
        }
        /// <summary>
        /// Uses the same four-way mapping, worded for network messages to the operator, with
        /// "Unknown" as the fallback.
        /// </summary>
        static public string JobNetSendLevelString(Common.ServerScripting.LoggingCircumstances type)
        {
            switch (type)
            {
                case Common.ServerScripting.LoggingCircumstances.Both:
                    return "Send network message to operator regardless of success or failure";

                case Common.ServerScripting.LoggingCircumstances.Failure:
                    return "Send network message to operator when job fails to complete successfully";

                case Common.ServerScripting.LoggingCircumstances.Ignore:
                    return "Ignore any completion status. Do not send network message to operator";

                case Common.ServerScripting.LoggingCircumstances.Success:
                    return "Send network message to operator on successful completion";
            }
            return "Unknown";
        }
        /// <summary>
        /// Uses the same four-way mapping, worded for paging the operator, with "Unknown" as the
        /// fallback.
        /// </summary>
        static public string JobPageLevelString(Common.ServerScripting.LoggingCircumstances type)
        {
            switch (type)
            {
                case Common.ServerScripting.LoggingCircumstances.Both:
                    return "Page operator regardless of success or failure";

                case Common.ServerScripting.LoggingCircumstances.Failure:
                    return "Page operator when job fails to complete successfully";

                case Common.ServerScripting.LoggingCircumstances.Ignore:
                    return "Ignore any completion status. Do not page operator";

                case Common.ServerScripting.LoggingCircumstances.Success:
                    return "Page operator on successful completion";
            }
            return "Unknown";
        }
        /// <summary>
        /// JobType.Unknown has its own description, so the "Unknown" fallback below is returned
        /// only for values outside the three cases.
        /// </summary>
        static public string JobTypeString(Common.ServerScripting.JobType type)
        {
            switch (type)
            {
                case Common.ServerScripting.JobType.LOCAL:
                    return "Job will execute on an instance of SQL Server on which the job is stored";

                case Common.ServerScripting.JobType.MULTI:
                    return "Job will execute on one or more target servers";

                case Common.ServerScripting.JobType.Unknown:
                    return "Job is bad or invalid";
            }
            return "Unknown";
        }

        /// <summary>
        /// Upper-cases the code with the current culture before comparing, so "mk" and "MK" both
        /// give "Encrypted by master key". A null key throws on ToUpper.
        /// </summary>
        static public string KeyEncryptionTypeDescription(string key)
        {
            string head = key.ToUpper(CultureInfo.CurrentCulture);
            if (head == "NA")
            {
                return "No private key";
            }
            else if (head == "MK")
            {
                return "Encrypted by master key";
            }
            else if (head == "PW")
            {
                return "Encrypted by password";
            }
            else if (head == "SK")
            {
                return "Encrypted by service master key";
            }
            // An unrecognised code is returned exactly as passed, in its original case, not
            // upper-cased.
            return key;
        }
        
        /// <summary>
        /// Only Windows logins (isNt) report a grant or a deny; for any other login deny is
        /// ignored. Example: deny true and isNt false gives "N/A".
        /// </summary>
        static public string LoginAccessTypeString(bool deny, bool isNt)
        {
            string str = "Unknown";
            if (isNt)
            {
                if (deny)
                {
                    str = "Explicit deny";
                }
                else
                {
                    str = "Explicit grant";
                }
            }
            else
            {
                str = "N/A";
            }

            return str;
        }
        /// <summary>
        /// Decides in priority order. A non-empty certificateName, or one of four fixed login
        /// names, makes the login certificate-based regardless of the Windows flags. Otherwise, no
        /// Windows flag means a standard login. Otherwise isNtGroup wins over isNtUser: both true
        /// gives "Windows security group".
        /// </summary>
        static public string LoginTypeString(string name, bool isNtGroup, bool isNtUser, string certificateName)
        {
            string str = string.Empty;
            // The || chain short-circuits. certificateName.Length is read only when name matches
            // none of the four fixed names, and then a null certificateName throws.
            if (name == "##MS_SQLResourceSigningCertificate##" ||
                name == "##MS_SQLReplicationSigningCertificate##" ||
                name == "##MS_SQLAuthenticatorCertificate##" ||
                name == "##MS_AgentSigningCertificate##" ||
                certificateName.Length > 0)
            {
                str = "Certificate-based SQL Server logins";
            }
            else if (!isNtUser && !isNtGroup)
            {
                str = "SQL Server standard login";
            }
            else if (isNtGroup)
            {
                str = "Windows security group";
            }
            else
            {
                str = "Windows user";
            }
            return str;
        }
        /// <summary>
        /// Formats a single identifier. showDefaultOwner always applies EncloseInBrackets.
        /// Otherwise brackets are added only when HasNotAlphanumericChars finds a character outside
        /// letters, digits and underscore. Example: "Orders" stays "Orders" unless showDefaultOwner
        /// is set, and "Order Details" is always bracketed.
        /// </summary>
        static public string ObjectName(bool showDefaultOwner, string name)
        {
            if (StringUtils.HasLength(name))
            {
                if (showDefaultOwner)
                {
                    return Common.Misc.StrUtils.EncloseInBrackets(name);
                }
                // Without the flag, plain identifiers are returned bare and any other identifier
                // is bracketed.
                if (HasNotAlphanumericChars(name))
                {
                    return Common.Misc.StrUtils.EncloseInBrackets(name);
                }
                // A name for which StringUtils.HasLength is false skips all of this and yields
                // string.Empty.
                return name;
            }
            return string.Empty;
        }
        /// <summary>
        /// Builds owner-qualified text. Nulls are replaced with empty strings first, so HasLength,
        /// AreEqual and EncloseInBrackets below never receive null. With showDefaultOwner set, both
        /// parts are always bracketed and the owner is left out only when it is empty. Without it,
        /// the owner is also dropped when it equals "dbo", and each part is bracketed only if it
        /// contains a character outside letters, digits and underscore.
        /// </summary>
        static public string ObjectName(bool showDefaultOwner, string owner, string name)
        {
            if (owner == null)
            {
                owner = string.Empty;
            }
            if (name == null)
            {
                name = string.Empty;
            }
            if (showDefaultOwner)
            {
                string head = string.Empty;
                if (StringUtils.HasLength(owner))
                {
                    // With showDefaultOwner, even "dbo" is kept and bracketed, followed by ".",
                    // and then the bracketed name.
                    head = Common.Misc.StrUtils.EncloseInBrackets(owner) + ".";
                }
                return head + Common.Misc.StrUtils.EncloseInBrackets(name);
            }
            // schema stays empty unless a non-dbo owner supplies a prefix ending in ".".
            string schema = string.Empty;
            if (StringUtils.HasLength(owner))
            {
                // Equality with "dbo" is judged by StringUtils.AreEqual. When it matches, the
                // owner is omitted: owner "dbo" with name "Orders" gives just "Orders".
                if (!StringUtils.AreEqual(owner, "dbo"))
                {
                    if (HasNotAlphanumericChars(owner))
                    {
                        schema = Common.Misc.StrUtils.EncloseInBrackets(owner) + ".";
                    }
                    else
                    {
                        schema = owner + ".";
                    }
                }
            }
            // Example: owner "sales" with name "Order Details" gives "sales." followed by the
            // bracketed name. An empty name yields only the prefix, such as "sales.".
            if (HasNotAlphanumericChars(name))
            {
                return schema + Common.Misc.StrUtils.EncloseInBrackets(name);
            }
            return schema + name;
        }
        
        /// <summary>
        /// Trims and upper-cases the code before matching, so " pc " gives "CLR stored procedure".
        /// Codes not listed give "Unknown type", and null throws on Trim.
        /// </summary>
        static public string StoredTypeString(string type)
        {
            type = type.Trim().ToUpper(CultureInfo.CurrentCulture);
            switch (type)
            {
                case "X":
                    return "Extended";

                case "RF":
                    return "Replication filter";

                case "P":
                    return "Standard T-SQL";

                case "PC":
                    return "CLR stored procedure";

            }
            return "Unknown type";
        }
        /// <summary>
        /// Matches the code exactly as given, without the trimming and case folding that
        /// StoredTypeString applies. "fn" or a code with trailing spaces therefore gives "Unknown".
        /// </summary>
        static public string UdfTypeString(string type)
        {
            switch (type)
            {
                case "FN":
                    return "Scalar";

                case "TF":
                    return "Table";

                case "IF":
                    return "Inline";

                case "AF":
                    return "CLR aggregate function";

                case "FS":
                    return "CLR function";

            }
            return "Unknown";
        }

        /// <summary>
        /// Gives each server-level kind its own power of two, so several kinds can be OR-ed into
        /// one long mask and tested with AND. Example: Job | Login = 8 | 32 = 40, and 40 &amp; 16
        /// is 0, so LinkedServer is not in that mask. Any other kind returns 0 and adds nothing to
        /// a mask. Changing a value changes the meaning of any mask built with the old one.
        /// </summary>
        static internal long GetBitSetForServerObjectType(SqlObjectType type)
        {
            switch (type)
            {
                case SqlObjectType.Alert:
                    return 1;
                case SqlObjectType.BackupDevice:
                    return 2;
                case SqlObjectType.Credential:
                    return 4;
                case SqlObjectType.Job:
                    return 8;
                case SqlObjectType.LinkedServer:
                    return 16;
                case SqlObjectType.Login:
                    return 32;
                case SqlObjectType.Operator:
                    return 64;
                case SqlObjectType.ServerRole:
                    return 128;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Parses a display or type name. Many kinds accept both a spaced and a joined spelling,
        /// such as "backup device" and "backupdevice", but some accept only one. "data type" is
        /// listed and "datatype" is not. Example: "  Data Type " is normalised to "data type" and
        /// gives Datatype. GetObjectTypeByNamePlural is the public caller in this class.
        /// </summary>
        static internal SqlObjectType GetObjectTypeByName(string type)
        {
            // Lower-casing runs before trimming, so surrounding whitespace and letter case are
            // both ignored in the match below.
            type = type.ToLower(CultureInfo.CurrentCulture).Trim();
            switch (type)
            {
                case "symmetric key":
                    return SqlObjectType.SymmetricKey;
                case "asymmetric key":
                    return SqlObjectType.AsymmetricKey;
                case "external data source":
                    return SqlObjectType.ExternalDataSource;
                case "external file format":
                    return SqlObjectType.ExternalFileFormat;
                case "database":
                    return SqlObjectType.Database;

                case "login":
                    return SqlObjectType.Login;

                case "credential":
                    return SqlObjectType.Credential;

                case "trigger":
                    return SqlObjectType.Trigger;

                case "procedure":
                    return SqlObjectType.Procedure;

                case "data type":
                    return SqlObjectType.Datatype;

                case "function":
                    return SqlObjectType.Function;

                case "rule":
                    return SqlObjectType.Rule;

                case "role":
                    return SqlObjectType.Role;

                case "view":
                    return SqlObjectType.View;

                case "assembly":
                    return SqlObjectType.Assembly;

                case "synonym":
                    return SqlObjectType.Synonym;

                case "partitionfunction":
                    return SqlObjectType.PartitionFunction;

                case "partitionscheme":
                    return SqlObjectType.PartitionScheme;

                case "fulltextcatalog":
                    return SqlObjectType.FullTextCatalog;
                case "fulltext catalog":
                    return SqlObjectType.FullTextCatalog;

                case "fulltextstoplist":
                    return SqlObjectType.FullTextStopList;
                case "fulltext stoplist":
                    return SqlObjectType.FullTextStopList;

                case "schema":
                    return SqlObjectType.Schema;

                case "xmlschemacollection":
                    return SqlObjectType.XmlSchemaCollection;

                case "ddltrigger":
                    return SqlObjectType.DdlTrigger;

                case "messagetype":
                    return SqlObjectType.MessageType;

                case "contract":
                    return SqlObjectType.Contract;

                case "queue":
                    return SqlObjectType.Queue;

                case "service":
                    return SqlObjectType.Service;

                case "route":
                    return SqlObjectType.Route;

                case "remoteservicebinding":
                    return SqlObjectType.RemoteServiceBinding;

                case "eventnotification":
                    return SqlObjectType.EventNotification;

                case "table":
                    return SqlObjectType.Table;

                case "user":
                    return SqlObjectType.User;

                case "default":
                    return SqlObjectType.Default;

                case "certificate":
                    return SqlObjectType.Certificate;

                case "asymmetrickey":
                    return SqlObjectType.AsymmetricKey;

                case "symmetrickey":
                    return SqlObjectType.SymmetricKey;

                case "index":
                    return SqlObjectType.Index;

                case "key":
                    return SqlObjectType.Key;

                case "sqlserver":
                case "sql server":
                    return SqlObjectType.SqlServer;

                case "job":
                    return SqlObjectType.Job;

                case "alert":
                    return SqlObjectType.Alert;

                case "operator":
                    return SqlObjectType.Operator;

                case "backupdevice":
                case "backup device":
                    return SqlObjectType.BackupDevice;

                case "linkedserver":
                case "linked server":
                    return SqlObjectType.LinkedServer;

                case "serverrole":
                case "server role":
                    return SqlObjectType.ServerRole;

                case "permission":
                    return SqlObjectType.Permission;

                case "message type":
                    return SqlObjectType.MessageType;

                case "partition function":
                    return SqlObjectType.PartitionFunction;

                case "partition scheme":
                    return SqlObjectType.PartitionScheme;

                case "xml schema collection":
                    return SqlObjectType.XmlSchemaCollection;

                case "remote service binding":
                    return SqlObjectType.RemoteServiceBinding;

                case "event notification":
                    return SqlObjectType.EventNotification;

                case "ddl trigger":
                    return SqlObjectType.DdlTrigger;
                case "unknown":
                    return SqlObjectType.Unknown;
                case "file":
                    return SqlObjectType.File;
                case "sequence":
                    return SqlObjectType.Sequence;
                case "search property list":
                    return SqlObjectType.SearchPropertyList;
            }

            // The message quotes the normalised text (lower-cased and trimmed), not the caller's
            // original string.
            throw new ArgumentException("Object type '" + type + "' is unknown");
        }
        /// <summary>
        /// Fills s_allTypes once with a fixed list of thirty-three kinds, kept in the order
        /// written. Because the list is written by hand, a new enum member appears in AllTypes only
        /// if it is added here.
        /// </summary>
        static private void CreateAllTypes()
        {
            // The early return keeps a second call from replacing the list instance that callers
            // may already hold.
            if (s_allTypes != null)
            {
                return;
            }
            s_allTypes = new List<SqlObjectType>();
            s_allTypes.Add(SqlObjectType.Datatype);
            s_allTypes.Add(SqlObjectType.Default);
            s_allTypes.Add(SqlObjectType.FullTextCatalog);
            s_allTypes.Add(SqlObjectType.FullTextStopList);
            s_allTypes.Add(SqlObjectType.Function);
            s_allTypes.Add(SqlObjectType.Procedure);
            s_allTypes.Add(SqlObjectType.Role);
            s_allTypes.Add(SqlObjectType.Rule);
            s_allTypes.Add(SqlObjectType.Table);
            s_allTypes.Add(SqlObjectType.Trigger);
            s_allTypes.Add(SqlObjectType.User);
            s_allTypes.Add(SqlObjectType.View);
            s_allTypes.Add(SqlObjectType.Assembly);
            s_allTypes.Add(SqlObjectType.AsymmetricKey);
            s_allTypes.Add(SqlObjectType.Certificate);
            s_allTypes.Add(SqlObjectType.Contract);
            s_allTypes.Add(SqlObjectType.DdlTrigger);
            s_allTypes.Add(SqlObjectType.EventNotification);
            s_allTypes.Add(SqlObjectType.ExternalDataSource);
            s_allTypes.Add(SqlObjectType.ExternalFileFormat);
            s_allTypes.Add(SqlObjectType.MessageType);
            s_allTypes.Add(SqlObjectType.PartitionFunction);
            s_allTypes.Add(SqlObjectType.PartitionScheme);
            s_allTypes.Add(SqlObjectType.Queue);
            s_allTypes.Add(SqlObjectType.RemoteServiceBinding);
            s_allTypes.Add(SqlObjectType.Route);
            s_allTypes.Add(SqlObjectType.Schema);
            s_allTypes.Add(SqlObjectType.Service);
            s_allTypes.Add(SqlObjectType.SymmetricKey);
            s_allTypes.Add(SqlObjectType.Synonym);
            s_allTypes.Add(SqlObjectType.XmlSchemaCollection);
            s_allTypes.Add(SqlObjectType.Sequence);
            s_allTypes.Add(SqlObjectType.SearchPropertyList);
        }

  
        /// <summary>
        /// Builds s_databaseTypes by exclusion, keeping every SqlObjectType value in enum-value
        /// order except the fifteen listed. Those are Unknown, Database, SqlServer, Index, Key,
        /// Permission, File and the eight server-level kinds, Credential among them. Any enum
        /// member added later lands here by default unless it is added to the exclusion cases.
        /// Sql2005ObjectTypes is derived from this list.
        /// </summary>
        static private void CreateDatabaseTypes()
        {
            if (s_databaseTypes != null)
            {
                return;
            }
            s_databaseTypes = new List<SqlObjectType>();
            // Enumerating the enum, rather than listing kinds, is what lets new members flow into
            // DatabaseTypes without editing this method.
            Array vals = Enum.GetValues(typeof(SqlObjectType));
            foreach (SqlObjectType ot in vals)
            {
                switch (ot)
                {
                    case SqlObjectType.Unknown:
                    case SqlObjectType.Database:
                    case SqlObjectType.Index:
                    case SqlObjectType.Login:
                    case SqlObjectType.Key:
                    case SqlObjectType.SqlServer:
                    case SqlObjectType.Job:
                    case SqlObjectType.Alert:
                    case SqlObjectType.Operator:
                    case SqlObjectType.BackupDevice:
                    case SqlObjectType.LinkedServer:
                    case SqlObjectType.Credential:
                    case SqlObjectType.Permission:
                    case SqlObjectType.ServerRole:
                    case SqlObjectType.File:
                        {
                            break;
                        }
                    default:
                        {
                            // Everything not excluded above is added, including kinds that
                            // AllTypes leaves out if they are ever added to the enum.
                            s_databaseTypes.Add(ot);
                            break;
                        }
                }
            }
        }
    }
}
