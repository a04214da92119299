// Stand-in for the maker's scripting library: object classes (bit flags, also used as the /o bitmask) and levels.
using System;

namespace SelsaRen.Common.Scripting
{
    [Flags]
    public enum SqlObjClass : long
    {
        Unknown = 0,
        Table = 1L << 0,
        View = 1L << 1,
        Procedure = 1L << 2,
        ScalarFunction = 1L << 3,
        Trigger = 1L << 4,
        UDT = 1L << 5,
        Rule = 1L << 6,
        Default = 1L << 7,
        Role = 1L << 8,
        ApplicationRole = 1L << 9,
        User = 1L << 10,
        Schema = 1L << 11,
        Sysnonym = 1L << 12,
        Assembly = 1L << 13,
        Partition_Function = 1L << 14,
        Partition_Scheme = 1L << 15,
        FullTextCatalog = 1L << 16,
        FullTextStopList = 1L << 17,
        XMLSchemaCollection = 1L << 18,
        DDLTrigger = 1L << 19,
        MessageType = 1L << 20,
        Contract = 1L << 21,
        Queue = 1L << 22,
        Service = 1L << 23,
        Route = 1L << 24,
        RemoteServiceBinding = 1L << 25,
        EventNotification = 1L << 26,
        Certificate = 1L << 27,
        AsymmetricKey = 1L << 28,
        SymmetricKey = 1L << 29,
        Credential = 1L << 30,
        SequenceNumber = 1L << 31,
        SearchPropertyList = 1L << 32,
        ExternalDataSource = 1L << 33,
        ExternalFileFormat = 1L << 34,
        DatabaseRole = 1L << 35
    }

    public enum ScriptCompatibilityLevel
    {
        SqlServer2005 = 90
    }
}
