// Stand-in for the maker's T-SQL dependency parser library: parser type codes of the item classes.
namespace SelsaRen.Common.Dependency
{
    static class ParserCodes
    {
        public static string GetCode(ItemClass cls)
        {
            switch (cls)
            {
                case ItemClass.UDT:
                case ItemClass.Datatype: return "UT";
                case ItemClass.Default: return "D";
                case ItemClass.ScalarFunction: return "FN";
                case ItemClass.InlineTableValuedFunction: return "IF";
                case ItemClass.Procedure: return "P";
                case ItemClass.Rule: return "R";
                case ItemClass.Table: return "U";
                case ItemClass.Trigger: return "TR";
                case ItemClass.View: return "V";
                case ItemClass.Assembly: return "AS";
                case ItemClass.Contract: return "CO";
                case ItemClass.DDLTrigger: return "TX";
                case ItemClass.EventNotification: return "EN";
                case ItemClass.FulltextCatalog: return "FC";
                case ItemClass.FulltextStopList: return "FST";
                case ItemClass.MessageType: return "MT";
                case ItemClass.PartitionFunction: return "PF";
                case ItemClass.PartitionScheme: return "PS";
                case ItemClass.Queue: return "QU";
                case ItemClass.RemoteServiceBinding: return "RS";
                case ItemClass.Route: return "RO";
                case ItemClass.Service: return "SV";
                case ItemClass.Synonym: return "SY";
                case ItemClass.XMLSchemaCollection: return "XS";
                case ItemClass.SequenceNumber: return "SE";
                case ItemClass.SearchPropertyList: return "SPL";
                case ItemClass.ApplicationRole: return "AR";
                case ItemClass.Certificate: return "CE";
                case ItemClass.Schema: return "SH";
                case ItemClass.User: return "SO";
                case ItemClass.Role: return "RL";
                case ItemClass.AsymmetricKey: return "AK";
                case ItemClass.SymmetricKey: return "SK";
                case ItemClass.ExternalDataSource: return "ED";
                case ItemClass.ExternalFileFormat: return "EF";
            }
            return "OD";
        }
    }
}
