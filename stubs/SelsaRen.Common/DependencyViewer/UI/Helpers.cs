// Stand-in for the maker's dependency viewer library: object type codes and the viewer's history entries.
using System;
using SelsaRen.Common.DependencyViewer.Shared;

namespace SelsaRen.Common.DependencyViewer.UI
{
    // Parser type codes: the first code of each entry is the one the object filter uses,
    // the others are the parser's other spellings; after the colon the ItemType for shape options.
    internal static class TypeCodes
    {
        static readonly string[] s_table =
        {
            "UT:Datatype", "D:Default", "FN IF TF:Function", "P RF X:Procedure", "R:Rule", "RL:Role", "AR:Role", "U:Table",
            "TR:Trigger", "SO:User", "V:View", "AS:Assembly", "AK:AsymetricKey", "CT:Certificate", "CE:Certificate",
            "CN CO:Contract", "EN:EventNotification", "ED:ExternalDataSource", "EF:ExternalFileFormat", "FC:FilegroupConstraint",
            "FST:FTSL", "MG MT:MessageType", "PF:PartitionFunction", "Q PS:PartitionSchema", "SQ QU:Queue", "RT RO:Route",
            "TD TX:DDLTrigger", "RB RS:RemoteServiceBinding", "SV:Service", "SE:Sequence", "SPL:SearchPropertyList",
            "SK:SymetricKey", "SN SY:Synonym", "XS:XMLSchemaCollection", "SH:", "OD:"
        };

        public static string[] Codes
        {
            get
            {
                string[] codes = new string[s_table.Length];
                for (int i = 0; i < codes.Length; i++)
                    codes[i] = s_table[i].Split(' ', ':')[0];
                return codes;
            }
        }

        static string[] Find(string code)
        {
            foreach (string entry in s_table)
            {
                string[] parts = entry.Split(':');
                foreach (string c in parts[0].Split(' '))
                {
                    if (string.Equals(c, code, StringComparison.OrdinalIgnoreCase))
                        return new[] { parts[0].Split(' ')[0], parts[1] };
                }
            }
            return null;
        }

        public static string Canonical(string code)
        {
            string[] entry = Find(code);
            return entry == null ? code : entry[0];
        }

        // (int)ItemType of the code, or -1 when the kind has no shape options.
        public static int GetItemType(string code)
        {
            string[] entry = Find(code);
            return entry == null || entry[1].Length == 0 ? -1 : (int)Enum.Parse(typeof(ItemType), entry[1]);
        }
    }
}

namespace SelsaRen.Common.DependencyViewer.UI
{
    // What the viewer shows: the main objects (null for all) and how far from them.
    internal class ViewState
    {
        public ViewState(string[] roots, DependencyDisplayType displayType)
        {
            Roots = roots;
            DisplayType = displayType;
        }

        public string[] Roots { get; private set; }
        public DependencyDisplayType DisplayType { get; private set; }
    }
}
