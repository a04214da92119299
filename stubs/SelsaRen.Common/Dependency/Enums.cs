// Stand-in for the maker's T-SQL dependency parser library: item, dependency and column-dependency kinds.
using System;

namespace SelsaRen.Common.Dependency
{
    [Flags]
    public enum ItemClass : long
    {
        UDT = 1L << 0,
        Datatype = 1L << 1,
        Default = 1L << 2,
        ScalarFunction = 1L << 3,
        InlineTableValuedFunction = 1L << 4,
        Procedure = 1L << 5,
        Rule = 1L << 6,
        Table = 1L << 7,
        Trigger = 1L << 8,
        View = 1L << 9,
        Assembly = 1L << 10,
        Contract = 1L << 11,
        DDLTrigger = 1L << 12,
        EventNotification = 1L << 13,
        FulltextCatalog = 1L << 14,
        FulltextStopList = 1L << 15,
        MessageType = 1L << 16,
        PartitionFunction = 1L << 17,
        PartitionScheme = 1L << 18,
        Queue = 1L << 19,
        RemoteServiceBinding = 1L << 20,
        Route = 1L << 21,
        Service = 1L << 22,
        Synonym = 1L << 23,
        XMLSchemaCollection = 1L << 24,
        SequenceNumber = 1L << 25,
        SearchPropertyList = 1L << 26,
        ApplicationRole = 1L << 27,
        Certificate = 1L << 28,
        Schema = 1L << 29,
        User = 1L << 30,
        Role = 1L << 31,
        AsymmetricKey = 1L << 32,
        SymmetricKey = 1L << 33,
        Credential = 1L << 34,
        ExternalDataSource = 1L << 35,
        ExternalFileFormat = 1L << 36,
        // Second spellings used by DbInfo.
        Event = EventNotification,
        DatabaseDDLTrigger = DDLTrigger,
        ServerDDLTrigger = DDLTrigger
    }

    [Flags]
    public enum DependencyType : long
    {
        Create = 1L << 0,
        Execute = 1L << 1,
        Insert = 1L << 2,
        Delete = 1L << 3,
        Select = 1L << 4,
        Update = 1L << 5,
        ConstraintRelation = 1L << 6,
        Trigger = 1L << 7,
        UserDataType = 1L << 8,
        BoundRule = 1L << 9,
        Administer = 1L << 10,
        XMLModel = 1L << 11,
        Queue = 1L << 12,
        Assembly = 1L << 13,
        AggregateObject = 1L << 14,
        Type = 1L << 15,
        AppRole = 1L << 16,
        Certifcate = 1L << 17,
        Security = 1L << 18,
        Schema = 1L << 19,
        ContractObject = 1L << 20,
        MessageObject = 1L << 21,
        ServiceBindObject = 1L << 22,
        Route = 1L << 23,
        Service = 1L << 24,
        Synonim = 1L << 25,
        PartitionFunction = 1L << 26,
        PartitionSchemaObject = 1L << 27,
        EventObject = 1L << 28,
        XMLSchema = 1L << 29,
        DDLTrigger = 1L << 30,
        RunTimeEvaluated = 1L << 31,
        FullText = 1L << 32,
        ObjectTypeMember = 1L << 33,
        BoundDefault = 1L << 34,
        DdlTrigger = DDLTrigger
    }

    public enum ColumnDependencyType
    {
        StandardColumn = 0,
        IdColumn = 1,
        RowGuidColumn = 2,
        AllColumns = 3,
        // Names used by SqlObject for the same kinds.
        Default = StandardColumn,
        SqlIdentity = IdColumn,
        SqlRowguid = RowGuidColumn,
        Timestamp = AllColumns
    }
}
