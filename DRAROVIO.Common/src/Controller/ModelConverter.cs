/*
 * Turns every row of a DataTable into a new T by handing each row to
 * DataConverter.DataRowToObject, which fills the properties whose names match column names.
 */
using System.Collections.Generic;
using System.Data;

namespace DRAROVIO.Common.Controller
{
    /// <summary>
    /// 把数据表的每一行转为一个模型对象（列名与属性名相同）
    /// </summary>
    public class ModelConverter<T> where T : new()
    {
        public List<T> FillModel(DataTable table)
        {
            List<T> list = new List<T>();
            // A null table returns an empty list instead of throwing.
            if (table == null) return list;
            foreach (DataRow row in table.Rows)
                list.Add((T)DataConverter.DataRowToObject(row, typeof(T)));
            return list;
        }
    }
}
