// Stand-in for DevExpress: helpers shared by the stand-in's controls (reading rows and fields of any data source
// the way WinForms data binding does). Internal; no DevExpress type of its own.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.StandIn
{
    internal static class ListSource
    {
        /// <summary>The list that a DataSource/DataMember pair names (DataTable, DataView, DataSet member, IList).</summary>
        public static IList GetList(object dataSource, string dataMember)
        {
            if (dataSource == null) return new object[0];
            if (dataSource is System.Data.DataSet ds && string.IsNullOrEmpty(dataMember))
                return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : (IList)new object[0];
            object list = ListBindingHelper.GetList(dataSource, string.IsNullOrEmpty(dataMember) ? null : dataMember);
            return list as IList ?? new object[0];
        }

        public static object GetField(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is System.Data.DataRowView drv)
                return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            if (row is System.Data.DataRow dr)
                return dr.Table.Columns.Contains(field) ? dr[field] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(field, true);
            return pd?.GetValue(row);
        }

        public static void SetField(object row, string field, object value)
        {
            if (row == null || string.IsNullOrEmpty(field)) return;
            if (value == null) value = DBNull.Value;
            if (row is System.Data.DataRowView drv)
            {
                if (drv.Row.Table.Columns.Contains(field)) drv.Row[field] = ConvertTo(value, drv.Row.Table.Columns[field].DataType);
                return;
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(field, true);
            if (pd != null && !pd.IsReadOnly) pd.SetValue(row, value is DBNull ? null : ConvertTo(value, pd.PropertyType));
        }

        public static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull || type.IsInstanceOfType(value)) return value;
            if (value is string s && s.Length == 0 && type != typeof(string)) return DBNull.Value;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            try { return Convert.ChangeType(value, target, CultureInfo.CurrentCulture); }
            catch (Exception) { return value; }
        }

        /// <summary>Equal values, also when one is a number or text of another type (5m and 5, "5" and 5).</summary>
        public static bool ValuesEqual(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            if (ToDecimal(a, out decimal da) && ToDecimal(b, out decimal db)) return da == db;
            return Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
        }

        private static bool ToDecimal(object v, out decimal d)
        {
            d = 0;
            if (v is string s) return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d);
            if (!(v is IConvertible c) || v is bool || v is char || v is DateTime) return false;
            try { d = c.ToDecimal(CultureInfo.InvariantCulture); return true; }
            catch (Exception) { return false; }
        }
    }
}
