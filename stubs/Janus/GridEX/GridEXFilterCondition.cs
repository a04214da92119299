// Stand-in for the Janus WinForms control suite: GridEX filter conditions.
using System;
using System.Collections.Generic;
using System.Globalization;
using Janus.Data;

namespace Janus.Windows.GridEX
{
    /// <summary>
    /// A condition on one column (Column, ConditionOperator, Value1) and/or a list of child conditions; each child
    /// joins the result so far by its own LogicalOperator. Negation inverts the whole result.
    /// </summary>
    public class GridEXFilterCondition
    {
        private readonly List<GridEXFilterCondition> m_conditions = new List<GridEXFilterCondition>();

        public GridEXFilterCondition()
        {
        }

        public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
        {
            Column = column;
            ConditionOperator = conditionOperator;
            Value1 = value1;
        }

        public GridEXColumn Column { get; set; }
        public ConditionOperator ConditionOperator { get; set; }
        public LogicalOperator LogicalOperator { get; set; }
        public object Value1 { get; set; }
        public bool Negation { get; set; }

        public void AddCondition(GridEXFilterCondition condition)
        {
            m_conditions.Add(condition);
        }

        public GridEXFilterCondition Clone()
        {
            GridEXFilterCondition c = new GridEXFilterCondition(Column, ConditionOperator, Value1);
            c.LogicalOperator = LogicalOperator;
            c.Negation = Negation;
            foreach (GridEXFilterCondition child in m_conditions)
                c.AddCondition(child.Clone());
            return c;
        }

        internal bool Evaluate(GridEXRow row)
        {
            bool? result = null;
            if (Column != null)
                result = Test(row, Column, ConditionOperator, Value1);
            foreach (GridEXFilterCondition child in m_conditions)
            {
                bool v = child.Evaluate(row);
                if (result == null)
                    result = v;
                else if (child.LogicalOperator == LogicalOperator.Or)
                    result = result.Value || v;
                else
                    result = result.Value && v;
            }
            bool r = result ?? true;
            return Negation ? !r : r;
        }

        internal static bool Test(GridEXRow row, GridEXColumn column, ConditionOperator op, object value)
        {
            if (row.m_table != column.m_table)
                return true;
            object cell = row.Cells[column].Value;
            string text = GridData.Format(cell);
            string val = GridData.Format(value);
            switch (op)
            {
                case ConditionOperator.Equal: return GridData.ValuesEqual(cell, value);
                case ConditionOperator.NotEqual: return !GridData.ValuesEqual(cell, value);
                case ConditionOperator.Contains: return text.IndexOf(val, StringComparison.CurrentCultureIgnoreCase) >= 0;
                case ConditionOperator.NotContains: return text.IndexOf(val, StringComparison.CurrentCultureIgnoreCase) < 0;
                case ConditionOperator.BeginsWith: return text.StartsWith(val, true, CultureInfo.CurrentCulture);
                case ConditionOperator.EndsWith: return text.EndsWith(val, true, CultureInfo.CurrentCulture);
            }
            if (GridData.IsEmpty(cell) || GridData.IsEmpty(value))
                return false;
            int c = GridData.Compare(cell, value);
            switch (op)
            {
                case ConditionOperator.GreaterThan: return c > 0;
                case ConditionOperator.GreaterThanOrEqualTo: return c >= 0;
                case ConditionOperator.LessThan: return c < 0;
                default: return c <= 0;
            }
        }
    }
}
