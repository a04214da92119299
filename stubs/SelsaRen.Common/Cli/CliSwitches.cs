// Stand-in for the maker's console framework (SelsaRen.Common.Cli): the switch kinds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// A command-line switch, given as /short or /full, with ":value" where it takes one.
    /// </summary>
    public abstract class CliSwitch
    {
        protected CliSwitch(string shortName, string fullName, string help)
        {
            ShortName = shortName;
            FullName = fullName;
            Help = help;
        }

        public string ShortName { get; private set; }

        public string FullName { get; private set; }

        public string Help { get; private set; }

        /// <summary>
        /// A hidden switch is parsed but left out of the usage listing.
        /// </summary>
        public bool Hidden { get; set; }

        public bool IsApplied { get; private set; }

        public abstract object Value { get; }

        /// <summary>
        /// Whether further arguments that are not switches are more values of this one.
        /// </summary>
        internal virtual bool TakesManyValues
        {
            get { return false; }
        }

        /// <summary>
        /// How the value is written, for the usage listing.
        /// </summary>
        internal virtual string Syntax
        {
            get { return ":<value>"; }
        }

        /// <summary>
        /// Lines listing the allowed values, for the usage listing.
        /// </summary>
        internal virtual IEnumerable<string> ValueLines
        {
            get { return new string[0]; }
        }

        /// <summary>
        /// Applies the switch; value is what follows the colon, or null when there is no colon.
        /// </summary>
        internal void Apply(string value)
        {
            if (IsApplied)
                throw Error("The switch /{0} is given more than once.", FullName);
            SetValue(value);
            IsApplied = true;
        }

        internal virtual void AddValue(string value)
        {
            throw Error("Unexpected argument '{0}' after /{1}.", value, FullName);
        }

        protected abstract void SetValue(string value);

        protected string RequireValue(string value, bool allowEmpty)
        {
            if (value == null || (value.Length == 0 && !allowEmpty))
                throw Error("The switch /{0} needs a value, e.g. /{1}:<value>.", FullName, ShortName);
            return value;
        }

        internal static CliException Error(string format, params object[] args)
        {
            return new CliException((int)CliExitCodes.InvalidArgument, string.Format(CultureInfo.InvariantCulture, format, args));
        }
    }

    public class CliStringSwitch : CliSwitch
    {
        private readonly string m_default;
        private string m_value;
        private bool m_allowEmpty;

        public CliStringSwitch(string shortName, string fullName, string help)
            : this(shortName, fullName, help, null)
        {
        }

        public CliStringSwitch(string shortName, string fullName, string help, string defaultValue)
            : base(shortName, fullName, help)
        {
            m_default = defaultValue;
        }

        public void SetAllowEmptyValues(bool allow)
        {
            m_allowEmpty = allow;
        }

        public override object Value
        {
            get { return IsApplied ? m_value : m_default; }
        }

        protected override void SetValue(string value)
        {
            m_value = RequireValue(value, m_allowEmpty);
        }
    }

    /// <summary>
    /// A string switch whose value may be left out: "/x" gives DefaultValue, "/x:" or no switch gives NoneValue.
    /// </summary>
    public class CliStringSwitchEx : CliSwitch
    {
        private string m_value;

        public CliStringSwitchEx(string shortName, string fullName, string help)
            : base(shortName, fullName, help)
        {
        }

        public string DefaultValue { get; set; }

        public string NoneValue { get; set; }

        public override object Value
        {
            get { return IsApplied ? m_value : NoneValue; }
        }

        internal override string Syntax
        {
            get { return "[:<value>]"; }
        }

        protected override void SetValue(string value)
        {
            if (value == null)
                m_value = DefaultValue;
            else if (value.Length == 0)
                m_value = NoneValue;
            else
                m_value = value;
        }
    }

    /// <summary>
    /// A switch that is on when given; it takes no value.
    /// </summary>
    public class CliBooleanSwitch : CliSwitch
    {
        public CliBooleanSwitch(string shortName, string fullName, string help)
            : base(shortName, fullName, help)
        {
        }

        public bool BooleanValue
        {
            get { return IsApplied; }
        }

        public override object Value
        {
            get { return BooleanValue; }
        }

        internal override string Syntax
        {
            get { return string.Empty; }
        }

        protected override void SetValue(string value)
        {
            if (value != null)
                throw Error("The switch /{0} takes no value.", FullName);
        }
    }

    /// <summary>
    /// A switch with one or more values: "/x:a b c" (the values are separate arguments).
    /// </summary>
    public class CliMultiStringSwitch : CliSwitch
    {
        private readonly List<string> m_values = new List<string>();

        public CliMultiStringSwitch(string shortName, string fullName, string help)
            : base(shortName, fullName, help)
        {
        }

        public override object Value
        {
            get { return m_values.ToArray(); }
        }

        internal override bool TakesManyValues
        {
            get { return true; }
        }

        internal override string Syntax
        {
            get { return ":<value> [<value> ...]"; }
        }

        internal override void AddValue(string value)
        {
            m_values.Add(value);
        }

        protected override void SetValue(string value)
        {
            m_values.Add(RequireValue(value, false));
        }
    }

    /// <summary>
    /// A switch whose value is an enum value given by its [CliAlias]; a [Flags] enum takes several ("/x:a b").
    /// </summary>
    public class CliEnumSwitch : CliSwitch
    {
        private readonly Type m_enumType;
        private readonly object m_default;
        private readonly List<object> m_values = new List<object>();

        public CliEnumSwitch(string shortName, string fullName, string help, Type enumType, object defaultValue)
            : base(shortName, fullName, help)
        {
            m_enumType = enumType;
            m_default = defaultValue;
        }

        public bool IsMultipleValue
        {
            get { return m_enumType.IsDefined(typeof(FlagsAttribute), false); }
        }

        public object[] AppliedValues
        {
            get { return m_values.ToArray(); }
        }

        public override object Value
        {
            get
            {
                if (!IsApplied)
                    return m_default;
                if (!IsMultipleValue)
                    return m_values[0];
                long flags = 0;
                foreach (object value in m_values)
                    flags |= Convert.ToInt64(value, CultureInfo.InvariantCulture);
                return Enum.ToObject(m_enumType, flags);
            }
        }

        internal override bool TakesManyValues
        {
            get { return IsMultipleValue; }
        }

        internal override string Syntax
        {
            get { return IsMultipleValue ? ":<value> [<value> ...]" : ":<value>"; }
        }

        internal override IEnumerable<string> ValueLines
        {
            get
            {
                foreach (FieldInfo member in m_enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    CliAliasAttribute alias = (CliAliasAttribute)Attribute.GetCustomAttribute(member, typeof(CliAliasAttribute));
                    if (alias == null)
                        continue;
                    CliDescriptionAttribute description = (CliDescriptionAttribute)Attribute.GetCustomAttribute(member, typeof(CliDescriptionAttribute));
                    string text = description != null ? description.Description : string.Empty;
                    if (m_default != null && member.GetValue(null).Equals(m_default))
                        text += " (default)";
                    yield return string.Format(CultureInfo.InvariantCulture, "{0,-6} {1}", alias.Alias, text);
                }
            }
        }

        internal override void AddValue(string value)
        {
            if (!IsMultipleValue)
                base.AddValue(value);
            m_values.Add(Parse(value));
        }

        protected override void SetValue(string value)
        {
            m_values.Add(Parse(RequireValue(value, false)));
        }

        private object Parse(string alias)
        {
            List<string> known = new List<string>();
            foreach (FieldInfo member in m_enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                CliAliasAttribute attribute = (CliAliasAttribute)Attribute.GetCustomAttribute(member, typeof(CliAliasAttribute));
                if (attribute == null)
                    continue;
                if (string.Equals(attribute.Alias, alias, StringComparison.OrdinalIgnoreCase))
                    return member.GetValue(null);
                known.Add(attribute.Alias);
            }
            throw Error("'{0}' is not a valid value for /{1}. Valid values: {2}.", alias, FullName, string.Join(", ", known.ToArray()));
        }
    }
}
