/*
 * Sets grid column captions from the field definitions of a named table, and hides every column
 * whose field has no definition there.
 */
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DRAROVIO.Common;
using System.Data;
using DRAROVIO.Business;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 列宽度工具类
    /// </summary>
    public class ColumnFieldTool
    {
        /// <summary>
        /// 设置列标题
        /// </summary>
        /// <param name="view"></param>
        /// <param name="bindingTableName"></param>
        public static void SetColumnFieldTitle(GridView view, string bindingTableName)
        {
            // With no bound data source the columns are left unchanged.
            if (view.GridControl.DataSource == null)
            {
                return;
            }
            DataTable dt = CommonData.GetTableFieldsDef(bindingTableName, true);
            // Caption and visibility changes are batched between BeginInit and EndInit.
            view.BeginInit();
            foreach (GridColumn col in view.Columns)
            {
                // Single quotes are doubled to escape them inside the Select filter literal, and a
                // null FieldName is matched as an empty string.
                DataRow[] findRows = dt.Select("FieldName='" + (col.FieldName ?? "").Replace("'", "''") + "'");
                if (findRows.Length > 0)
                {
                    col.Caption = ConvertEx.ToString(findRows[0]["DisplayName"]);
                }
                else
                {
                    // VisibleIndex -1 hides the column.
                    col.VisibleIndex = -1;
                }
            }
            view.EndInit();
        }
    }
}
