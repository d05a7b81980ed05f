using System;
using System.ComponentModel;
using System.Data.Common;
using System.Reflection;

namespace DRAROVIO.DB.Common
{
    /// <summary>
    /// Maps reader columns onto the properties of T by name, ignoring case.
    /// </summary>
    public static class DataConvert
    {
        public static T Convert2Object<T>(this DbDataReader row)
           where T : new()
        {
            T model = new T();
            Type type = typeof(T);

            string name;
            object drow;
            for (int i = 0; i < row.FieldCount; i++)
            {
                name = row.GetName(i);
                drow = row.GetValue(i);
                // Columns with no matching public property are skipped. If two columns differ only
                // by case, the later one overwrites the property.
                PropertyInfo p = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p != null)
                {
                    object value = null;
                    //如果是数组属性，直接将数据赋给属性，这样排除使用convert出现的错误

                    if (p.PropertyType.IsArray)
                    {
                        // Array properties receive the raw value. A DBNull in the column gives null,
                        // because DBNull cannot be assigned to an array.
                        p.SetValue(model, drow is DBNull ? null : drow, null);
                    }
                    else
                    {
                        // DBNull and empty strings both give the type's default, so an empty
                        // string column on a string property becomes null.
                        if (string.IsNullOrEmpty(drow.ToString()))
                        {
                            value = p.PropertyType.IsValueType ? Activator.CreateInstance(p.PropertyType) : null;
                        }
                        else
                        {
                            // Values already of the property's type are assigned directly. Others are
                            // converted through their ToString text. Dates and decimals
                            // therefore round-trip through the current culture's format, and a
                            // value that will not parse throws FormatException.
                            value = p.PropertyType.IsInstanceOfType(drow)
                                ? drow
                                : TypeDescriptor.GetConverter(p.PropertyType).ConvertFromString(drow.ToString());
                        }
                        p.SetValue(model, value, null);
                    }
                }
            }
            return model;
        }
    }
}
