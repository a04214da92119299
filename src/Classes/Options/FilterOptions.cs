using System.ComponentModel;
using System.Globalization;
using System.Text;
using Janus.Data;

namespace SelsaRen.Clean.Classes.Options
{
    /// <summary>
    /// Filter of one object type (SqlObjectType.Unknown for "all objects"): whether the type is
    /// shown, and an optional condition on the objects' fields that keeps (IncludeFilter) or
    /// leaves out the objects it matches.
    /// </summary>
    public class FilterOptions : INotifyPropertyChanged
    {
        private bool m_checked;

        public FilterOptions(SqlObjectType objectType)
        {
            ObjectType = objectType;
            IncludeFilter = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SqlObjectType ObjectType { get; private set; }

        public bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked == value)
                    return;
                m_checked = value;
                OnPropertyChanged("Checked");
            }
        }

        /// <summary>
        /// The condition, or null for none. Setting it notifies nobody; call NotifyUpdate.
        /// </summary>
        public FieldComparer FilterCondition { get; set; }

        public bool IncludeFilter { get; set; }

        /// <summary>
        /// Tells listeners that the condition was edited.
        /// </summary>
        public void NotifyUpdate()
        {
            OnPropertyChanged("FilterCondition");
        }

        /// <summary>
        /// The condition as text, e.g. "NOT (Name Contains 'tmp' OR Schema Equal 'test')"; empty
        /// when there is none.
        /// </summary>
        public string FormatFilterCondition()
        {
            if (FilterCondition == null)
                return string.Empty;
            string text = Format(FilterCondition);
            return IncludeFilter ? text : "NOT (" + text + ")";
        }

        private static string Format(FieldComparer comparer)
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(comparer.Field))
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0} {1} '{2}'", comparer.Field, comparer.ComparisonOp, comparer.Value);
            foreach (FieldComparer child in comparer.Conditions)
            {
                if (sb.Length > 0)
                    sb.Append(child.LogicalOp == LogicalOperator.Or ? " OR " : " AND ");
                string text = Format(child);
                sb.Append(child.Conditions.Count > 0 ? "(" + text + ")" : text);
            }
            return sb.ToString();
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
