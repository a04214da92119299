using System.Collections.Generic;
using Janus.Data;
using Janus.Windows.GridEX;

namespace SelsaRen.Clean.Classes
{
    /// <summary>
    /// One condition of an object filter: Field (a column key such as "Name" or "Schema") compared
    /// with Value, plus child conditions that each join the result so far by their LogicalOp.
    /// A comparer without a Field only groups its children.
    /// </summary>
    public class FieldComparer
    {
        private readonly List<FieldComparer> m_conditions = new List<FieldComparer>();

        public string Field { get; set; }
        public ConditionOperator ComparisonOp { get; set; }
        public LogicalOperator LogicalOp { get; set; }
        public object Value { get; set; }

        public List<FieldComparer> Conditions
        {
            get { return m_conditions; }
        }
    }
}
