/*
 * Supplies a caption and a clear action to GridViewAddPopupMenuBase. The action sets the focused
 * row's value in the column held by the clicked item's Tag to DBNull, but only while the view is
 * editable.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;

namespace DRAROVIO.Library
{
    public class GridViewCreateNewCellItem : GridViewAddPopupMenuBase
    {
        public GridViewCreateNewCellItem(GridView View)
            : base(View, "清除[Caption]")
        {
            DoEvent += DoClear;
            PopType = PopModel.当前列编辑状态;
        }

        void DoClear(object sender, EventArgs e)
        {
            if (!_View.OptionsBehavior.Editable)
                return;

            // The item's Tag must hold a GridColumn, or this cast throws.
            DevExpress.XtraGrid.Columns.GridColumn col = (DevExpress.XtraGrid.Columns.GridColumn)((DevExpress.Utils.Menu.DXMenuItem)sender).Tag;
            col.View.SetRowCellValue(col.View.FocusedRowHandle, col, DBNull.Value);
        }
    }
}
