// Stand-in for the maker's scripting library: loading and scripting options.
using System.Collections.Generic;

namespace SelsaRen.Common.Scripting
{
    public class FormatProvider
    {
        readonly ScriptingOptions m_options = new ScriptingOptions();

        public ScriptingOptions Options
        {
            get { return m_options; }
        }
    }

    public class ScriptingOptions
    {
        readonly LoadOptions m_load = new LoadOptions();

        public ScriptingOptions()
        {
            ScriptCompatibility = ScriptCompatibilityLevel.SqlServer2005;
        }

        // Which object classes Reload reads.
        public LoadOptions Load
        {
            get { return m_load; }
        }

        public bool LoadAppRoles { get; set; }
        public bool LoadSystemObjects { get; set; }
        public bool LoadCLRObjects { get; set; }
        public bool AlwaysLoadUsersAndSchemas { get; set; }
        public bool IgnorePrimaryKeys { get; set; }
        public bool IgnoreANSIOptions { get; set; }
        public bool UseBlankDelimiter { get; set; }
        public ScriptCompatibilityLevel ScriptCompatibility { get; set; }
    }

    public class LoadOptions
    {
        readonly HashSet<SqlObjClass> m_classes = new HashSet<SqlObjClass>();

        public bool this[SqlObjClass cls]
        {
            get { return m_classes.Contains(cls); }
            set
            {
                if (value)
                    m_classes.Add(cls);
                else
                    m_classes.Remove(cls);
            }
        }

        public void UncheckAll()
        {
            m_classes.Clear();
        }
    }
}
