// Stand-in for the Janus WinForms control suite: how the GridEX stand-in reads and writes bound data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    internal static class GridData
    {
        /// <summary>The list of items a data source and member name stand for (DataSet table, DataTable view, list).</summary>
        internal static IEnumerable ResolveList(object source, string member)
        {
            if (source == null)
                return new object[0];
            DataSet ds = source as DataSet;
            if (ds != null)
            {
                if (!string.IsNullOrEmpty(member) && ds.Tables.Contains(member))
                    return ds.Tables[member].DefaultView;
                return ds.Tables.Count > 0 ? (IEnumerable)ds.Tables[0].DefaultView : new object[0];
            }
            IListSource ls = source as IListSource;
            object list = ls != null ? ls.GetList() : source;
            if (!string.IsNullOrEmpty(member) && !(list is IEnumerable))
                list = GetValue(list, member);
            IEnumerable e = list as IEnumerable;
            if (e == null || list is string)
                return list == null ? new object[0] : new object[] { list };
            return e;
        }

        internal static object KeyOf(object item)
        {
            DataRowView drv = item as DataRowView;
            return drv != null ? drv.Row : item;
        }

        internal static object GetValue(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member))
                return null;
            DataRowView drv = item as DataRowView;
            if (drv != null)
            {
                DataRow row = drv.Row;
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                    return null;
                if (row.Table.Columns.Contains(member))
                    return row[member];
                if (row.Table.ChildRelations.Contains(member))
                    return drv.CreateChildView(member);
                return null;
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(member, true);
            return pd == null ? null : pd.GetValue(item);
        }

        internal static void SetValue(object item, string member, object value)
        {
            DataRowView drv = item as DataRowView;
            if (drv != null)
            {
                DataColumn col = drv.Row.Table.Columns[member];
                if (col == null)
                    throw new ArgumentException("No field '" + member + "' in the bound row.");
                drv.Row[col] = value == null ? DBNull.Value : Convert(value, col.DataType);
                return;
            }
            PropertyDescriptor pd = item == null ? null : TypeDescriptor.GetProperties(item).Find(member, true);
            if (pd == null || pd.IsReadOnly)
                throw new ArgumentException("The field '" + member + "' cannot be written.");
            pd.SetValue(item, Convert(value, pd.PropertyType));
        }

        internal static object Convert(object value, Type type)
        {
            if (value == null || value == DBNull.Value)
                return null;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value))
                return value;
            string s = value as string;
            if (s != null)
                return TypeDescriptor.GetConverter(t).ConvertFromString(null, CultureInfo.CurrentCulture, s);
            return System.Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }

        internal static bool IsEmpty(object value)
        {
            return value == null || value == DBNull.Value;
        }

        internal static bool ValuesEqual(object a, object b)
        {
            if (IsEmpty(a) || IsEmpty(b))
                return IsEmpty(a) && IsEmpty(b);
            return a.Equals(b) || Compare(a, b) == 0;
        }

        /// <summary>Orders two cell values: empty first, then by value when both have one type, by number when both are numbers, else by text.</summary>
        internal static int Compare(object a, object b)
        {
            if (IsEmpty(a))
                return IsEmpty(b) ? 0 : -1;
            if (IsEmpty(b))
                return 1;
            if (a.GetType() == b.GetType() && a is IComparable)
                return ((IComparable)a).CompareTo(b);
            double da, db;
            if (TryNumber(a, out da) && TryNumber(b, out db))
                return da.CompareTo(db);
            return string.Compare(Format(a), Format(b), StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool TryNumber(object o, out double d)
        {
            d = 0;
            if (o is int || o is long || o is short || o is byte || o is double || o is float || o is decimal || o is uint || o is ulong || o is ushort || o is sbyte)
            {
                d = System.Convert.ToDouble(o, CultureInfo.InvariantCulture);
                return true;
            }
            string s = o as string;
            return s != null && double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d);
        }

        internal static string Format(object value)
        {
            if (IsEmpty(value))
                return string.Empty;
            return System.Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>Fills an empty table with one column per field of the items, and (at the top level) one child table per list field.</summary>
        internal static void RetrieveStructure(GridEXTable table, IEnumerable items, bool withChildren)
        {
            DataView view = items as DataView;
            if (view != null)
            {
                RetrieveStructure(table, view.Table, withChildren);
                return;
            }
            Type itemType = ListBindingHelper.GetListItemType(items);
            if (itemType == null || itemType == typeof(object))
            {
                foreach (object o in items)
                {
                    if (o != null)
                    {
                        itemType = o.GetType();
                        break;
                    }
                }
            }
            if (itemType == null || itemType == typeof(object))
                return;
            RetrieveStructure(table, itemType, withChildren);
        }

        private static void RetrieveStructure(GridEXTable table, DataTable dt, bool withChildren)
        {
            foreach (DataColumn dc in dt.Columns)
                table.Columns.Add(NewColumn(dc.ColumnName, dc.DataType));
            if (!withChildren)
                return;
            foreach (DataRelation rel in dt.ChildRelations)
            {
                GridEXTable child = new GridEXTable();
                child.Key = rel.RelationName;
                child.DataMember = rel.RelationName;
                table.ChildTables.Add(child);
                RetrieveStructure(child, rel.ChildTable, false);
            }
        }

        private static void RetrieveStructure(GridEXTable table, Type itemType, bool withChildren)
        {
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(itemType))
            {
                Type t = pd.PropertyType;
                if (t == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(t))
                {
                    table.Columns.Add(NewColumn(pd.Name, t));
                    continue;
                }
                Type childType = ElementType(t);
                if (!withChildren || childType == null || childType == typeof(object) || childType == typeof(string) || !childType.IsClass)
                    continue;
                GridEXTable child = new GridEXTable();
                child.Key = pd.Name;
                child.DataMember = pd.Name;
                table.ChildTables.Add(child);
                RetrieveStructure(child, childType, false);
            }
        }

        private static Type ElementType(Type listType)
        {
            if (listType.IsArray)
                return listType.GetElementType();
            List<Type> types = new List<Type>(listType.GetInterfaces());
            types.Add(listType);
            foreach (Type i in types)
                if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    return i.GetGenericArguments()[0];
            return null;
        }

        private static GridEXColumn NewColumn(string name, Type type)
        {
            GridEXColumn c = new GridEXColumn(name);
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(bool))
                c.m_type = ColumnType.CheckBox;
            else if (typeof(System.Drawing.Image).IsAssignableFrom(t))
                c.m_type = ColumnType.Image;
            return c;
        }
    }
}
