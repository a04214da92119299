using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRen.Clean.Classes.Project;
using System.Xml;

namespace SelsaRen.Clean.Classes
{
	/// <summary>
	/// Represent the predefined <seealso cref="SqlEdition"/>
	/// </summary>
	public enum SqlEdition
	{
        /// <summary>
        /// SQL Server editions, including Azure.
        /// </summary>
        Enterprise,
        BusinessInteligence,
        Developer,
        Standard,
        Workgroup,
        Express,
        Azure
	}

    /// <summary>
	/// Enum for different kind of type of sql version .
	/// </summary>
	public enum SqlVersion
    {
        /// <summary>
        /// 0 - 110 evaluates to -110, which sorts below every on-premises version.
        /// </summary>
        SqlAzure = 0 - 110,
        /// <summary>
        /// The values grow with each release, e.g. Sql2005 (90) is less than Sql2008 (100), so
        /// versions can be compared numerically.
        /// </summary>
        Sql7 = 70,
        Sql2000 = 80,
        Sql2005 = 90,
        Sql2008 = 100,
        Sql2011 = 110,
        Sql2014 = 120,
        Sql2016 = 130
    }

	/// <summary>
	/// Represent the predefined object type regarding <seealso cref="SqlVersion"/>
	/// <remarks>If you are interested for all object type in particullary version, please visit
	/// 
	/// <ul>
	/// <li> MSDN for 2005 version: http://msdn.microsoft.com/en-us/library/ms181741(SQL.90).aspx  </li>
	/// <li> MSDN for 2008 version: http://msdn.microsoft.com/en-us/library/ms181741(SQL.100).aspx </li>
	/// </ul>
	/// </remarks>	/// 
	/// </summary>
	public enum SqlObjectType
	{
		/// <summary>
		///Unknown
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Datatype
		/// </summary>
		Datatype = 1,
		/// <summary>
		/// Default
		/// </summary>
		Default = 2,
		/// <summary>
		/// FullTextCatalog
		/// </summary>
		FullTextCatalog = 3,
		/// <summary>
		/// Function
		/// </summary>
		Function = 4,
		/// <summary>
		/// Procedure
		/// </summary> 
		Procedure = 5,
		/// <summary>
		/// Rolle
		/// </summary>
		Role = 6,
		/// <summary>
		///Rule
		/// </summary>
		Rule = 7,
        /// <summary>
        ///Table
        /// </summary>
        Table = 8,
		/// <summary>
		/// Trigger
		/// </summary>
		Trigger = 9,
		/// <summary>
		/// User
		/// </summary>
		User = 10,
        /// <summary>
        /// View
        /// </summary>
        View = 11,

        /* Sql Server 2005 specific */

        /// <summary>
        /// Assembly
        /// </summary>
        Assembly = 12,
        /// <summary>
        /// Asymmentric key
        /// </summary>
        AsymmetricKey = 13,
        /// <summary>
        /// Certificate
        /// </summary>
        Certificate = 14,
        /// <summary>
        /// Contract
        /// </summary>
        Contract = 15,
        /// <summary>
        /// Ddl trigger
        /// </summary>
        DdlTrigger = 16,
        /// <summary>
        /// Event notification
        /// </summary>
        EventNotification = 17,
        /// <summary>
        /// Message type
        /// </summary>
        MessageType = 18,
        /// <summary>
        /// Partition function
        /// </summary>
        PartitionFunction = 19,
        /// <summary>
        /// Partition scheme
        /// </summary>
        PartitionScheme = 20,
        /// <summary>
        /// Queue
        /// </summary> 
        Queue = 21,
        /// <summary>
        /// Remote service binding
        /// </summary>
        RemoteServiceBinding = 22,
        /// <summary>
        /// Route
        /// </summary>
        Route = 23,
        /// <summary>
        /// Schema
        /// </summary>
        Schema = 24,
        /// <summary>
        /// Service
        /// </summary>
        Service = 25,
        /// <summary>
        /// Symmetric key
        /// </summary>
        SymmetricKey = 26,
        /// <summary>
        /// Synonym
        /// </summary>
        Synonym = 27,
        /// <summary>
        /// Xml schema collection
        /// </summary>
        XmlSchemaCollection = 28,

        /* Utility types */ 

        /// <summary>
        /// Index
        /// </summary>
        Index = 29,
        /// <summary>
        /// Database
        /// </summary>
        Database = 30,
        /// <summary>
        /// Key
        /// </summary>
        Key = 31,
        /// <summary>
        /// SqlServer
        /// </summary>
        SqlServer = 32,
        /// <summary>
        /// Permission
        /// </summary>
        Permission = 33,


        /* Server objects for Sql Server 2008 and newer versions */

        /// <summary>
        /// Alert
        /// </summary>
        Alert = 34,
        /// <summary>
        /// Backup device
        /// </summary>
        BackupDevice = 35,
        /// <summary>
        /// Credential
        /// </summary>
        Credential = 36,
        /// <summary>
        /// Job 
        /// </summary>
        Job = 37,
        /// <summary>
        /// Linked server
        /// </summary>
        LinkedServer = 38,
        /// <summary>
        /// Login
        /// </summary>    
        Login = 39,
        /// <summary>
        /// Operator
        /// </summary>
        Operator = 40,
        /// <summary>
        /// Server role
        /// </summary>
        ServerRole = 41,
        /// <summary>
        /// Fulltext stop list
        /// </summary>
        FullTextStopList = 42,
        /// <summary>
        /// Sequence
        /// </summary>
        Sequence = 44,
        /// <summary>
        /// Search property list
        /// </summary>
        SearchPropertyList = 45,
        /// <summary>
        /// 43 has no member. Values are explicit, so adding members never shifts existing numbers.
        /// </summary>
        File = 46,        
        /// <summary>
        /// External data source 
        /// </summary>
        ExternalDataSource = 47,
        /// <summary>
        /// External file format
        /// </summary>
        ExternalFileFormat = 48
    }
}
