/*
 * Converts loosely typed values into dates and decimals that can be stored, and returns a fixed
 * fallback instead of throwing when the input is null, unparseable or out of range. A separate
 * reflection helper collects public fields along a type's inheritance chain. The helpers keep no
 * state, so callers may use them in any order.
 */
using System;

namespace DRAROVIO.DB
{
	/// <summary>
	/// 数据库操作的通用方法
	/// </summary>
	public static class CommonMethods
	{
        /// <summary>
        /// 可以被SQLServer保存的最小时间
        /// </summary>
        internal static DateTime MinSqlDate
        {
            get
            {
                // The value is parsed again on every read. It is later than the 1753 floor that
                // ToSqlDateTime uses, so the two lower bounds are not interchangeable.
                return DateTime.Parse("1901-01-01 00:00");
            }
        }

        /// <summary>
        /// 将一个对象转换为SQLServer接受的日期格式
        /// SQLServer只能保存1753年1月1日至9999年12月31日之间的日期值
        /// 该函数将超出此范围的对象转为1753年1月1日值返回
        /// </summary>
        /// <param name="o">转换对象</param>
        /// <returns>SQLServer可保存日期</returns>
        public static DateTime ToSqlDateTime(object o)
        {
            DateTime minSqlDateTime = System.DateTime.Parse("1753-01-01 00:00:00");
            DateTime maxSqlDateTime = System.DateTime.Parse("9999-12-31 23:59:59");

            if (o == null)
            {
                return minSqlDateTime;
            }

            DateTime d;
            // Every input, even a DateTime, goes through its ToString form and TryParse. A parsed
            // year 1600 falls below the floor and returns 1753-01-01. So does 9999-12-31
            // 23:59:59.5, because it is later than the upper bound.
            if (DateTime.TryParse(o.ToString(), out d))
            {
                if (d < minSqlDateTime || d > maxSqlDateTime)
                {
                    return minSqlDateTime;
                }
                return d;
            }

            return minSqlDateTime;
        }

        public static decimal ToDecimal(object o)
        {
            if (o == null)
            {
                return 0.0m;
            }
            try
            {
                // The value goes through its string form into Convert.ToDecimal, and any failure
                // yields zero. For example "abc" gives 0, and an overflowing value such as "1e40"
                // gives 0.
                return Convert.ToDecimal(o.ToString());
            }
            catch
            {
                return 0.0m;
            }
        }

        /// <summary>
        /// Walks up through BaseType until it reaches null, so the fields of the base-most type
        /// come first in the result and the fields declared closer to T come last.
        /// </summary>
        internal static System.Reflection.FieldInfo[] GetAllInfos(System.Type T)
        {
            System.Reflection.FieldInfo[] fieldinfo = null;
            System.Reflection.FieldInfo[] fieldA = T.GetFields();
            System.Reflection.FieldInfo[] fieldB = null;
            if (T.BaseType != null)
            {
                fieldB = GetAllInfos(T.BaseType);
            }
            if (fieldB == null || fieldB.Length == 0)
            {
                fieldinfo = fieldA;
            }
            else
            {
                int i = fieldB.Length;
                // Grows the base array by the length of fieldA, then copies fieldA in starting at
                // the old length i. With 2 base fields and 3 own fields, fieldA lands at indexes 2
                // to 4.
                Array.Resize<System.Reflection.FieldInfo>(ref fieldB, fieldB.Length + fieldA.Length);
                fieldA.CopyTo(fieldB, i);
                fieldinfo = fieldB;
            }
            return fieldinfo;
        }
    }
}
