/*
 * Maps field names to display captions using a DataTable that has FieldName and DisplayName
 * columns. Unknown names fall back to the field name itself.
 */
using System;
using System.Linq;
using System.Data;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 字段的显示描述
    /// </summary>
    public class FieldCaption
    {
        /// <summary>
        /// 根据字段定义表获取字段的显示描述
        /// </summary>
        /// <param name="fieldDef">字段定义表，包含FieldName及DisplayName列</param>
        public FieldCaption(DataTable fieldDef)
        {
            _fieldDef = fieldDef;
        }

        /// <summary>
        ///获取字段的描述
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public string GetCaption(string fieldName)
        {
            // Single quotes are doubled so the DataTable.Select filter stays a valid string
            // literal; for example, "a'b" becomes FieldName='a''b'. A null name is searched as an
            // empty string, and only the first matching row's DisplayName is used.
            DataRow[] rows = _fieldDef.Select("FieldName='" + (fieldName ?? "").Replace("'", "''") + "'");
            if (rows.Length > 0)
                return rows[0]["DisplayName"].ToString();
            else
                return fieldName;
        }

        /// <summary>
        /// 字段的数量
        /// </summary>
        public int Count
        {
            get
            {
                // Counts every row in the definition table, whether or not its FieldName is
                // unique.
                return _fieldDef.Rows.Count;
            }
        }



        private DataTable _fieldDef;
    }
}
