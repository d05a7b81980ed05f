/*
 * Reshapes in-memory DataTables for display. It adds string columns built from other fields,
 * inserts a leading empty row, moves a row, and renumbers or overwrites a column in every row.
 * Some methods call AcceptChanges and others do not, so the row states they leave behind differ.
 */
using DRAROVIO.Common;
using System; 
using System.Collections.Generic; 
using System.Data;
using System.Windows.Forms;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 对DataTable进行特殊分析的工具类。
    /// </summary> 
    public sealed class DataTableTools
    {
        public static void AddMergedColumn(DataTable dt, string mergedColumnName, string[] fields)
        {
            // The column is added only when it is missing, so a second call overwrites the values
            // in the column that already exists.
            if (dt.Columns[mergedColumnName] == null)
                dt.Columns.Add(mergedColumnName, System.Type.GetType("System.String"));
            string mergedString = string.Empty;
            foreach (DataRow row in dt.Rows)
            {
                mergedString = string.Empty;
                foreach (string field in fields)
                {
                    // The separator is only added once the string is non-empty, so if the first
                    // field converts to "" the next value starts the string with no leading " - ".
                    if (string.IsNullOrEmpty(mergedString))
                        mergedString = ConvertEx.ToString(row[field]);
                    else
                        mergedString += " - " + ConvertEx.ToString(row[field]);
                }
                // This overload never calls AcceptChanges, so the rows stay marked Modified.
                row[mergedColumnName] = mergedString;
            }
        }
        public static void AddMergedColumn(DataTable dt, string mergedColumnName, string nameField, string quoteField)
        {
            if (dt.Columns[mergedColumnName] == null)
                dt.Columns.Add(mergedColumnName, System.Type.GetType("System.String"));
            string mergedString = string.Empty;
            foreach (DataRow row in dt.Rows)
            {
                // This builds "Name (Quote)", for example "Cotton (C01)".
                mergedString = ConvertEx.ToString(row[nameField]) + " (" + ConvertEx.ToString(row[quoteField]) + ")";
                row[mergedColumnName] = mergedString;
            }
            dt.AcceptChanges();
        }

        /// <summary>
        /// 在最上面加一行空行。
        /// </summary>
        /// <param name="dt"></param>
        public static void AddFirstEmptyRow(DataTable dt)
        {
            // An empty table gets no blank row, and a table whose first row already has null in
            // its first column is taken to have one already.
            if (dt.Rows.Count == 0) return;
            if (dt.Rows[0].IsNull(0))
                return;
            DataRow row = dt.NewRow();
            dt.Rows.InsertAt(row, 0);
        }

        /// <summary>
        /// 把索引index1的行复制到索引index2的位置，并删除原来的行
        /// </summary>
        /// <param name="index1"></param>
        /// <param name="index2"></param>
        /// <param name="dt"></param>
        public static void SwapRow(int index1, int index2, DataTable dt)
        {
            // A copy of the row's values is inserted and the original is then removed by
            // reference, so its index shift does not matter. For [A,B,C] with SwapRow(0,2), the
            // copy is inserted to give [A,B,A',C], then removing A leaves the copy at index 1.
            DataRow newrow = dt.NewRow();
            DataRow oldrow = dt.Rows[index1];
            newrow.ItemArray = oldrow.ItemArray;
            dt.Rows.InsertAt(newrow, index2);
            dt.Rows.Remove(oldrow);

            dt.AcceptChanges();
        }
        #region Update

        public static void UpdateSortField(DataTable table, string sortField)
        {
            // Numbering starts at 1 in the table's current row order, and the changes are
            // committed afterwards.
            int i = 1;
            foreach (DataRow row in table.Rows)
            {
                row[sortField] = i;
                i++;
            }
            table.AcceptChanges();
        }
        public static void UpdateFieldValue(DataTable table, string field, object value)
        {
            // Every row gets the same value, and no AcceptChanges call follows.
            foreach (DataRow row in table.Rows)
                row[field] = value;
        }
        #endregion 
    }
}
