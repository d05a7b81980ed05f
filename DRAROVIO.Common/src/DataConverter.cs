/*
 * Maps between DataRow values and object properties through reflection. DataRowToObject and
 * SetValueOfObject both pass values through ChangeType, which turns DBNull into a default and
 * reads bool from 'Y'/'1'/'true' text. It converts strings through ConvertEx, enums by name or
 * number, and everything else through Convert.ChangeType; CloneObject makes a property-by-property
 * copy.
 */
using System;
using System.Data;
using System.Reflection;

namespace DRAROVIO.Common
{
    /// <summary>
    /// 对象与数据行之间的转换、对象属性的赋值和复制
    /// </summary>
    public static class DataConverter
    {
        /// <summary>
        /// 把数据行中与属性同名的列赋给新建对象的属性
        /// </summary>
        public static object DataRowToObject(DataRow row, Type type)
        {
            // The type needs a public parameterless constructor; the new() constraint on
            // ModelConverter ensures this for that caller.
            object obj = Activator.CreateInstance(type);
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Read-only properties, and properties with no column of the same name, are
                // skipped and keep whatever value the constructor set.
                if (!p.CanWrite || !row.Table.Columns.Contains(p.Name)) continue;
                p.SetValue(obj, ChangeType(row[p.Name], p.PropertyType), null);
            }
            return obj;
        }

        /// <summary>
        /// 给对象的属性赋值，值先转换为属性的类型
        /// </summary>
        public static void SetValueOfObject(object obj, string propertyName, object value)
        {
            PropertyInfo p = obj.GetType().GetProperty(propertyName);
            // Type.GetProperty matches the name case-sensitively; an unknown or read-only property
            // is ignored without error.
            if (p == null || !p.CanWrite) return;
            p.SetValue(obj, ChangeType(value, p.PropertyType), null);
        }

        /// <summary>
        /// 复制对象：新建同类型的对象并复制所有可读写的公共属性
        /// </summary>
        public static object CloneObject(object obj)
        {
            if (obj == null) return null;
            object clone = Activator.CreateInstance(obj.GetType());
            foreach (PropertyInfo p in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers are excluded because they need arguments. Values are assigned as they
                // are, so a reference-type property such as a list refers to the same object in
                // both the original and the clone.
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    p.SetValue(clone, p.GetValue(obj, null), null);
            }
            return clone;
        }

        /// <summary>
        /// 转换为指定类型。DBNull/null为该类型的默认值，bool接受'Y'/'N'。
        /// </summary>
        public static object ChangeType(object value, Type type)
        {
            // For Nullable<X>, t is X, so an int? target converts like int.
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            // A value already of type t is returned as is; a boxed int bound for int? also passes
            // here, because t is int.
            if (t.IsInstanceOfType(value)) return value;
            if (t == typeof(bool)) return ConvertEx.ToBoolean(value);
            if (t == typeof(string)) return ConvertEx.ToString(value);
            // Enum.Parse accepts a member name or numeric text; an unknown name throws
            // ArgumentException.
            if (t.IsEnum) return Enum.Parse(t, value.ToString());
            // Values that Convert.ChangeType cannot convert, such as "abc" to int, throw from here
            // and are not caught.
            return Convert.ChangeType(value, t);
        }
    }
}
