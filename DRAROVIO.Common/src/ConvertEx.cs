/*
 * Lenient conversions of database values that treat null and DBNull as an empty or zero result.
 * Decimal and SQL date conversion are passed on to DRAROVIO.DB.CommonMethods, while the other
 * conversions parse text themselves; the class also formats dates as compact or SQL-comparable
 * strings.
 */
using System;

namespace DRAROVIO.Common
{
    /// <summary>
    /// 数据类型转换，转换失败时返回默认值而不抛出异常
    /// </summary>
    public static class ConvertEx
    {
        /// <summary>
        /// null和DBNull转为空字符串
        /// </summary>
        public static string ToString(object o)
        {
            if (o == null || o == DBNull.Value) return "";
            return o.ToString();
        }

        /// <summary>
        /// 不能转换的值返回0，带小数的文本按四舍五入取整
        /// </summary>
        public static int ToInt(object o)
        {
            if (o == null || o == DBNull.Value) return 0;
            int i;
            // The integer parse is tried first, so "42" converts exactly; the decimal route is
            // used only when that parse fails.
            if (int.TryParse(o.ToString(), out i)) return i;
            decimal d;
            // Example: "2.5" becomes 3 and "-2.5" becomes -3, because midpoints round away from
            // zero.
            if (decimal.TryParse(o.ToString(), out d)) return (int)Math.Round(d, MidpointRounding.AwayFromZero);
            return 0;
        }

        /// <summary>
        /// 不能转换的值返回0（DRAROVIO.DB的规则）
        /// </summary>
        public static decimal ToDecimal(object o)
        {
            // Only DBNull is answered here; every other value, including null, is passed on
            // unchanged.
            if (o == DBNull.Value) return 0.0m;
            return DRAROVIO.DB.CommonMethods.ToDecimal(o);
        }

        /// <summary>
        /// 转换为SQLServer可保存的日期（DRAROVIO.DB的规则）
        /// </summary>
        public static DateTime ToSqlDateTime(object o)
        {
            return DRAROVIO.DB.CommonMethods.ToSqlDateTime(o);
        }

        /// <summary>
        /// 'Y'、'1'、'true'（不分大小写）为真，其余为假
        /// </summary>
        public static bool ToBoolean(object o)
        {
            // Through ToString, null and DBNull become empty text and so false; spaces and case
            // are ignored, so " y " is true, while "N", "0", "false" and "yes" are false.
            string s = ToString(o).Trim().ToUpper();
            return s == "Y" || s == "1" || s == "TRUE";
        }

        /// <summary>
        /// 不能转换的值返回DateTime.MinValue
        /// </summary>
        public static DateTime ToDateTimeEx(object o)
        {
            // A boxed DateTime is returned unchanged, which skips text parsing with the current
            // culture's formats.
            if (o is DateTime) return (DateTime)o;
            DateTime d;
            // Null and DBNull become empty text, fail to parse, and give MinValue.
            if (DateTime.TryParse(ToString(o), out d)) return d;
            return DateTime.MinValue;
        }

        /// <summary>
        /// 日期转为yyyyMMdd格式的字符串，如20240131
        /// </summary>
        public static string ToCharYYYYMMDD(this DateTime date)
        {
            // This is an extension method, so it can be called as date.ToCharYYYYMMDD().
            return date.ToString("yyyyMMdd");
        }

        /// <summary>
        /// 日期时间转为yyyy-MM-dd HH:mm:ss格式的字符串，可直接在SQL中与日期字段比较
        /// </summary>
        public static string ToCharYYYYMMDDLong(DateTime date)
        {
            // The invariant culture keeps separators and digits fixed whatever the machine's
            // regional settings are; HH is the 24-hour clock, so 3:05 pm gives "15:05:00".
            return date.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
