using System;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Cli;

namespace SelsaRen.Clean
{
    /// <summary>
    /// Represent all possible error codes that could be returned.
    /// </summary>
    public enum CleanErrors
    {
        /// <summary>
        /// Successful execution
        /// </summary>
        Success = 0,
        /// <summary>
        /// There is an unspecified error which could not be attributed to other than general error code
        /// </summary>
        ErrorGeneral = 1,
        /// <summary>
        /// The combination of sent parameters creates a conflict (i.e. Send a backup folder as a switch while not sending option to backup before completion)
        /// </summary>
        ErrorArgumentCombination = 2,
        /// <summary>
        /// The parameter value is not within the valid range 
        /// (i.e. minutes to stay connected on cloud service is a negative number or a value greater than 34560)
        /// </summary>
        ErrorArgumentValue = 3,
        /// <summary>
        /// There is an error in accessing the input or output file
        /// </summary>
        ErrorIo = 4,
        /// <summary>
        /// The caller has not enough permissions to access the file or registry
        /// (i.e. to write to the HKEY_LOCAL_MACHINE registry, while running w/o administrative privileges
        /// </summary>
        ErrorPermission = 5,

        /// <summary>
        /// Script, report or video name has not been specified
        /// </summary>
        ErrorNoName = 100,
        /// <summary>
        /// Prerequisites are missing. 
        /// Installing them should be offered to the user. 
        /// User decides whether to open the download URL. 
        /// CLI returns this code if the user refuses to install or if they need to be installed manually
        /// </summary>
        ErrorPrerequisites = 101,
        /// <summary>
        /// Open the input profile for writing, while it has read-only attribute turned on
        /// </summary>
        ErrorReadOnly = 102,
        /// <summary>
        /// Product activation error
        /// </summary>
        ErrorActivation = 103,
        /// <summary>
        /// Parse argument error
        /// </summary>
        ErrorParseArgument = 104,
        /// <summary>
        /// The specified database does not exist on the specified SQL Server instance.
        /// </summary>
        ErrorDatabaseNoExist = 105,
        /// <summary>
        /// The SQL Server instance does not exist
        /// </summary>
        ErrorServerNoExist = 106,
        /// <summary>
        /// The project file cannot be processed or not not exist
        /// </summary>
        ErrorProjectFile = 107,
        /// <summary>
        /// The argument file cannot be processed or not not on the right place
        /// </summary>
        ErrorArgumentFile = 108,
        /// <summary>
        /// Error incorrect bitwise operation
        /// </summary>
        ErrorBitwise = 109
    }
}

namespace SelsaRen.Clean.Classes
{
    /// <summary>
    /// Represent the output format type 
    /// </summary>
    public enum OutputFormatType
    {
        /// <summary>
        /// Represent a XML output format
        /// </summary>
        [CliAlias("x")]
        [CliDescription("XmlHelp", typeof (CliStrings))]
        Xml,
        /// <summary>
        /// Represent a SQL script output format
        /// </summary>
        [CliAlias("s")]
        [CliDescription("SqlHelp", typeof (CliStrings))]
        SqlDrop,
        /// <summary>
        /// Represent a HTML output format
        /// </summary>
        [CliAlias("h")]
        [CliDescription("HtmlHelp", typeof (CliStrings))]
        Html,
        /// <summary>
        /// Represent a bitmap output format
        /// </summary>
        [CliAlias("b")]
        [CliDescription("BmpHelp", typeof (CliStrings))]
        Bmp,
        /// <summary>
        /// Represent a JPEG output format
        /// </summary>
        [CliAlias("j")]
        [CliDescription("JpgHelp", typeof (CliStrings))]
        Jpg,
        /// <summary>
        /// Represent a PNG output format
        /// </summary>
        [CliAlias("p")]
        [CliDescription("PngHelp", typeof (CliStrings))]
        Png,
        /// <summary>
        /// Represent a GIF output format
        /// </summary>
        [CliAlias("g")]
        [CliDescription("GifHelp", typeof (CliStrings))]
        Gif
    }
    /// <summary>
    /// Represent a set of flags for dependency layout type
    /// </summary>
    internal enum CliDependencyLayout
    {
        /// <summary>
        /// Flag to indicate circular view
        /// </summary>
        [CliAlias("c")]
        [CliDescription("CircularHelp", typeof (CliStrings))]
        CircularLayout,
        /// <summary>
        /// Flag to indicate force directed layout view
        /// </summary>
        [CliAlias("f")]
        [CliDescription("ForceDirectedHelp", typeof (CliStrings))]
        ForceDirectedLayout,
        /// <summary>
        /// Flag to indicate hierarchical layout view
        /// </summary>
        [CliAlias("h")]
        [CliDescription("HierarchicalHelp", typeof (CliStrings))]
        HierarchicalLayout,
        /// <summary>
        /// Flag to indicate orthogonal layout view
        /// </summary>
        [CliAlias("o")]
        [CliDescription("OrthogonalHelp", typeof (CliStrings))]
        OrthogonalLayout,
    }
    /// <summary>
    /// Represent a set of flags for dependency viewer type
    /// </summary>
    internal enum CliDependencyType
    {
        /// <summary>
        /// Flag to indicate children only type (indicator is '->'' on diagram)
        /// </summary>
        [CliAlias("co")]
        [CliDescription("ChildrenOnlyHelp", typeof (CliStrings))]
        ChildrenOnly,
        /// <summary>
        /// Flag to indicate descendants type (indicator is '....->' on diagram)
        /// </summary>
        [CliAlias("ds")]
        [CliDescription("DescendentsHelp", typeof (CliStrings))]
        Descendents,
        /// <summary>
        /// Flag to indicate parents and children only type (indicator is '<->' on diagram)
        /// </summary>
        [CliAlias("pc")]
        [CliDescription("ParentsAndChildrenOnlyHelp", typeof (CliStrings))]
        ParentsAndChildrenOnly,
        /// <summary>
        /// Flag to indicate parents and descendants type (indicator is '...-<->' on diagram)
        /// </summary>
        [CliAlias("pd")]
        [CliDescription("ParentsAndDescendentsHelp", typeof (CliStrings))]
        ParentsAndDescendents
    }
    /// <summary>
    /// Represent a set of flags for dependency reports
    /// </summary>
    [Flags]
    internal enum CliReports
    {
        /// <summary>
        /// Flag to indicate all children dependencies on script generation
        /// </summary>
        [CliAlias("ic")]
        [CliDescription("IncludeChildrenHelp", typeof (CliStrings))]
        IncludeChildren = 1,
        /// <summary>
        /// Flag to indicate all parents dependencies on script generation
        /// </summary>
        [CliAlias("ip")]
        [CliDescription("IncludeParentsHelp", typeof (CliStrings))]
        IncludeParents = 2,
        /// <summary>
        /// Flag to indicate all column level dependencies on script generation
        /// </summary>
        [CliAlias("ilp")]
        [CliDescription("IncludeColumnLevelDependeciesHelp", typeof (CliStrings))]
        IncludeColumnLevelDependecies = 4,
        /// <summary>
        /// Flag to indicate the owner of each dependency on script generation
        /// </summary>
        [CliAlias("io")]
        [CliDescription("IncludeOwnersHelp", typeof (CliStrings))]
        IncludeOwners = 8,
        /// <summary>
        /// Flag to indicate count of children dependencies on script generation
        /// </summary>
        [CliAlias("icc")]
        [CliDescription("IncludeCountOfChildrenHelp", typeof (CliStrings))]
        IncludeCountOfChildren = 16,
        /// <summary>
        /// Flag to indicate count of parents dependencies on script generation
        /// </summary>
        [CliAlias("icp")]
        [CliDescription("IncludeCountOfParentsHelp", typeof (CliStrings))]
        IncludeCountOfParents = 32,
        /// <summary>
        /// Flag to indicate count of external dependencies from other database on script generation
        /// </summary>
        [CliAlias("icd")]
        [CliDescription("IncludeCountOfDatabaseReferencesHelp", typeof (CliStrings))]
        IncludeCountOfDatabaseReferences = 64,
        /// <summary>
        /// Flag to indicate count of external dependencies from other files on script generation
        /// </summary>
        [CliAlias("icf")]
        [CliDescription("IncludeCountOfFileReferencesHelp", typeof (CliStrings))]
        IncludeCountOfFileReferences = 128,
        /// <summary>
        /// Default flag set
        /// </summary>
        [CliAlias("d")]
        [CliDescription("DefaultValueHelp", typeof (CliStrings))]
        Default = IncludeChildren | IncludeParents | IncludeColumnLevelDependecies |
                  IncludeOwners | IncludeCountOfChildren | IncludeCountOfParents |
                  IncludeCountOfDatabaseReferences | IncludeCountOfFileReferences,
        /// <summary>
        /// None flag is set
        /// </summary>
        [CliAlias("n")]
        [CliDescription("NoneValueHelp", typeof (CliStrings))]
        None = 0
    }
    /// <summary>
    /// Represent a set of flags for script options
    /// </summary>
    [Flags]
    internal enum CliScriptOptions
    {
        /// <summary>
        /// Flag to indicate header script type
        /// </summary>
        [CliAlias("hdr")]
        [CliDescription("IncludeHeaderHelp", typeof (CliStrings))]
        IncludeHeader = 1,
        /// <summary>
        /// Flag to indicate comment script type
        /// </summary>
        [CliAlias("cmt")]
        [CliDescription("IncludeCommentsHelp", typeof (CliStrings))]
        IncludeComments = 2,
        /// <summary>
        /// Flag to indicate print script type
        /// </summary>
        [CliAlias("prt")]
        [CliDescription("InclidePrintHelp", typeof (CliStrings))]
        InclidePrint = 4,
        /// <summary>
        /// Flag to indicate transaction handling script type
        /// </summary>
        [CliAlias("trn")]
        [CliDescription("IncludeTransactionHandlingHelp", typeof (CliStrings))]
        IncludeTransactionHandling = 8,
        /// <summary>
        /// Default flag set
        /// </summary>
        [CliAlias("d")]
        [CliDescription("DefaultValueHelp", typeof (CliStrings))]
        Default = IncludeHeader | IncludeComments | InclidePrint | IncludeTransactionHandling,
        /// <summary>
        /// None flag is set
        /// </summary>
        [CliAlias("n")]
        [CliDescription("NoneValueHelp", typeof (CliStrings))]
        None = 0
    }
    /// <summary>
    /// Represent a set of flags for search filter
    /// </summary>
    [Flags]
    internal enum CliSearchSettings
    {
        /// <summary>
        /// Flag to indicate whole word as a filter pattern
        /// </summary>
        [CliAlias("w")]
        [CliDescription("WholeWordSearchHelp", typeof (CliStrings))]
        WholeWordSearch = 1,
        /// <summary>
        /// Flag to indicate trigger object type
        /// </summary>
        [CliAlias("t")]
        [CliDescription("IgnoreTriggerHelp", typeof (CliStrings))]
        IgnoreTrigger = 2,
        /// <summary>
        /// Flag to indicate case sensitive filter pattern
        /// </summary>
        [CliAlias("c")]
        [CliDescription("CaseSensitiveHelp", typeof (CliStrings))]
        CaseSensitive = 4,
        /// <summary>
        /// Default flag set
        /// </summary>
        [CliAlias("d")]
        [CliDescription("DefaultValueHelp", typeof (CliStrings))]
        Default = WholeWordSearch,
        /// <summary>
        /// None flag is set
        /// </summary>
        [CliAlias("n")]
        [CliDescription("NoneValueHelp", typeof (CliStrings))]
        None = 0
    }
}
