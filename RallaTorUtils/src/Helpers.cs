using System;
using System.Data;
using System.Globalization;

namespace RallaTor.Utils
{
    /// <summary>
    /// Conversions the screens and the business layer share: database values to plain values, SQL
    /// literals for QueryParams, and merging a BLL result into the caller's typed DataSet.
    /// </summary>
    public static class Helpers
    {
        /// <summary>The document and the customer the report and filter toolbars are limited to.</summary>
        public static string pdocumento;
        public static string psocio;

        private static bool IsNull(object value)
        {
            return value == null || value == DBNull.Value;
        }

        /// <summary>The value, or the default when it is null or DBNull.</summary>
        public static object Nvl(this object value, object defaultValue)
        {
            return IsNull(value) ? defaultValue : value;
        }

        /// <summary>Null when the value equals the other one, else the value.</summary>
        public static object NullIf(object value, object other)
        {
            return Equals(value, other) ? null : value;
        }

        public static string ObjToStr(this object value)
        {
            return IsNull(value) ? "" : value.ToString();
        }

        public static long ObjToInt64(object value)
        {
            return IsNull(value) || value.ToString().Trim() == "" ? 0 : Convert.ToInt64(value);
        }

        public static int StringToInt(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : 0;
        }

        public static long StringToLong(string value)
        {
            return StringToLong(value, 0);
        }

        public static long StringToLong(string value, long defaultValue)
        {
            long result;
            return long.TryParse(value, out result) ? result : defaultValue;
        }

        public static float StringToFloat(string value)
        {
            float result;
            return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result)
                || float.TryParse(value, out result) ? result : 0;
        }

        /// <summary>Each word with its first letter upper case and the rest lower case.</summary>
        public static string InitCap(string value)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(ObjToStr(value).ToLower());
        }

        /// <summary>The text as a SQL string literal: in single quotes, its own quotes doubled.</summary>
        public static string scm(string value)
        {
            return value == null ? "NULL" : "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>Whether a value of the column goes into SQL as a quoted literal.</summary>
        public static bool IsQuoted(DataColumn column)
        {
            return column != null && (column.DataType == typeof(string) || column.DataType == typeof(char) || column.DataType == typeof(DateTime));
        }

        /// <summary>Merges the rows of a BLL result into the target DataSet; a query that did not run gives none.</summary>
        public static void Merge(DataSet source, DataSet target)
        {
            if (source != null)
                target.Merge(source);
        }
    }
}
