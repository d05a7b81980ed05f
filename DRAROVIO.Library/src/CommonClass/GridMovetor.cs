/*
 * Turns Enter into a move to the next cell during grid data entry, wrapping to the first visible
 * column of the next row.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 表格录入时用回车键移动单元格
    /// </summary>
    public static class GridMovetor
    {
        /// <summary>
        /// 回车移到下一个可见列，最后一列时移到下一行的第一列
        /// </summary>
        public static void OnGridViewKeyDown(GridView view, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || view.VisibleColumns.Count == 0) return;

            // With no focused column the index is -1, so Enter focuses the first visible column.
            int index = view.FocusedColumn == null ? -1 : view.VisibleColumns.IndexOf(view.FocusedColumn);
            if (index < view.VisibleColumns.Count - 1)
            {
                view.FocusedColumn = view.VisibleColumns[index + 1];
            }
            else if (view.FocusedRowHandle < view.RowCount - 1)
            {
                // On the last column of the last row nothing moves, but the key is still marked
                // handled.
                view.FocusedRowHandle = view.FocusedRowHandle + 1;
                view.FocusedColumn = view.VisibleColumns[0];
            }
            e.Handled = true;
        }
    }
}
