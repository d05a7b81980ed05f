/*
 * Adds one item to a grid view's row context menu each time the menu opens. Derived classes set
 * PopType and subscribe to DoEvent, and the clicked item carries the column under the cursor in
 * its Tag.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 表格右键菜单增加一项
    /// </summary>
    public abstract class GridViewAddPopupMenuBase
    {
        /// <summary>
        /// 菜单项何时出现
        /// </summary>
        public enum PopModel
        {
            /// <summary>
            /// 当前列可编辑时
            /// </summary>
            当前列编辑状态,
            /// <summary>
            /// 总是出现
            /// </summary>
            查看状态
        }

        protected GridView _View;

        private string _Caption;

        /// <summary>
        /// 菜单项点击事件，sender为菜单项，其Tag为右键所在的列
        /// </summary>
        protected event EventHandler DoEvent;

        /// <summary>
        /// Defaults to the first enum member, so the item needs an editable column unless a
        /// subclass changes it.
        /// </summary>
        protected PopModel PopType { get; set; }

        /// <param name="View">表格</param>
        /// <param name="caption">菜单标题，[Caption]替换为列标题</param>
        public GridViewAddPopupMenuBase(GridView View, string caption)
        {
            _View = View;
            _Caption = caption;
            View.PopupMenuShowing += OnPopupMenuShowing;
        }

        private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Row) return;

            GridColumn column = e.HitInfo.Column;
            if (PopType == PopModel.当前列编辑状态)
            {
                if (column == null || !_View.OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly)
                    return;
            }

            // "[Caption]" is replaced by the column caption; for example, "复制[Caption]" over
            // column "数量" gives "复制数量". Without a column the placeholder is simply removed.
            DXMenuItem item = new DXMenuItem(_Caption.Replace("[Caption]", column == null ? "" : column.Caption));
            item.Tag = column;
            // DoEvent is read at click time, so handlers added after construction still run.
            item.Click += (s, args) => DoEvent?.Invoke(s, args);
            e.Menu.Items.Add(item);
        }
    }
}
