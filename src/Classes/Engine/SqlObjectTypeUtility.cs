/*
 * Maps each SQL object type to the lowest server version that supports it, and marks which types
 * count as common. GetVersionForType returns a fixed version per type; for most types, if the
 * caller passes SqlAzure, it returns SqlAzure instead. IsCommonObjectType returns true for the
 * same 18 types that GetVersionForType maps to Sql2000 outside Azure.
 */
using System;

namespace SelsaRen.Clean.Classes.Engine
{
    public static class SqlObjectTypeUtility
    {
        /// <summary>
        /// Gets the version for type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="version">The version.</param>
        /// <returns></returns>
        public static SqlVersion GetVersionForType(SqlObjectType type, SqlVersion version)
        {
            // The version argument is only checked against SqlAzure; any other value is ignored
            // and the result depends on the type alone. For example, Table with Sql2008 gives
            // Sql2000, and Table with SqlAzure gives SqlAzure.
            switch (type)
            {
                case SqlObjectType.Job:
                    // Job has no Azure branch, so SqlAzure input still yields Sql2000.
                    return SqlVersion.Sql2000;
                case SqlObjectType.Alert:
                case SqlObjectType.BackupDevice:
                case SqlObjectType.LinkedServer:
                case SqlObjectType.Login:
                case SqlObjectType.Operator:
                case SqlObjectType.ServerRole:
                case SqlObjectType.Datatype:
                case SqlObjectType.Default:
                case SqlObjectType.FullTextCatalog:
                case SqlObjectType.Function:
                case SqlObjectType.Procedure:
                case SqlObjectType.Role:
                case SqlObjectType.Rule:
                case SqlObjectType.Table:
                case SqlObjectType.Trigger:
                case SqlObjectType.User:
                case SqlObjectType.View:
                    // The ternary passes SqlAzure through unchanged and replaces every other
                    // version with the group's fixed minimum; the same pattern repeats in the
                    // later groups.
                    return version != SqlVersion.SqlAzure ? SqlVersion.Sql2000 : version;
                case SqlObjectType.Credential:
                case SqlObjectType.Assembly:
                case SqlObjectType.AsymmetricKey:
                case SqlObjectType.Certificate:
                case SqlObjectType.DdlTrigger:
                case SqlObjectType.Schema:
                    return version != SqlVersion.SqlAzure ? SqlVersion.Sql2005 : version;
                case SqlObjectType.Contract:
                case SqlObjectType.EventNotification:
                case SqlObjectType.MessageType:
                case SqlObjectType.Queue:
                case SqlObjectType.RemoteServiceBinding:
                case SqlObjectType.Route:
                case SqlObjectType.Service:
                    // These types also skip the Azure check, so they return Sql2005 even when
                    // version is SqlAzure.
                    return SqlVersion.Sql2005;
                case SqlObjectType.FullTextStopList:
                    return version != SqlVersion.SqlAzure ? SqlVersion.Sql2008 : version;
                case SqlObjectType.PartitionFunction:
                case SqlObjectType.PartitionScheme:
                    return version != SqlVersion.SqlAzure ? SqlVersion.Sql2005 : version;
                case SqlObjectType.Sequence:
                case SqlObjectType.SearchPropertyList:
                    return version != SqlVersion.SqlAzure ? SqlVersion.Sql2011 : version;
                case SqlObjectType.SymmetricKey:
                case SqlObjectType.Synonym:
                case SqlObjectType.XmlSchemaCollection:
                    return version != SqlVersion.SqlAzure ? SqlVersion.Sql2005 : version;
                case SqlObjectType.ExternalFileFormat:
                    // ExternalFileFormat returns Sql2016 for any input, while ExternalDataSource
                    // just below passes SqlAzure through.
                    return SqlVersion.Sql2016;
                case SqlObjectType.ExternalDataSource:
                    return version != SqlVersion.SqlAzure ? SqlVersion.Sql2016 : version;
                default:
                    // Any enum value without a case here throws, so a new SqlObjectType member
                    // needs a case added to this switch.
                    throw new Exception("Unknown type");
            };
        }

        /// <summary>
        /// Determines whether the specified type is common object type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public static bool IsCommonObjectType(SqlObjectType type)
        {
            // The true set matches exactly the types that GetVersionForType maps to Sql2000, so
            // the two switches must be kept in step.
            switch (type)
            {
                case SqlObjectType.Datatype:
                case SqlObjectType.Default:
                case SqlObjectType.FullTextCatalog:
                case SqlObjectType.Function:
                case SqlObjectType.Procedure:
                case SqlObjectType.Role:
                case SqlObjectType.Rule:
                case SqlObjectType.Table:
                case SqlObjectType.Trigger:
                case SqlObjectType.User:
                case SqlObjectType.View:
                case SqlObjectType.Alert:
                case SqlObjectType.BackupDevice:
                case SqlObjectType.Job:
                case SqlObjectType.LinkedServer:
                case SqlObjectType.Login:
                case SqlObjectType.Operator:
                case SqlObjectType.ServerRole:
                    return true;
                default:
                    return false;
            };
        }
    }
}
