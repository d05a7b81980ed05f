/*
 * Replaces a grid's navigator buttons with custom ones. One custom button is added for each hint,
 * with the hint's position as its image index, and the form's handler is attached to the
 * navigator's ButtonClick.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 明细表格导航条的自定义按钮：按钮的ImageIndex依次为0（新增一行）、1（插入一行）、2（删除当前行）……，
    /// 与各窗体OnEmbeddedNavigatorButtonClick的判断对应
    /// </summary>
    internal static class DetailGridButtons
    {
        public static void Add(GridControl grid, NavigatorButtonClickEventHandler buttonClick, params string[] hints)
        {
            // 只显示这些按钮：各窗体的处理对每个按钮都置Handled，导航条自带的按钮不起作用
            NavigatorButtons b = grid.EmbeddedNavigator.Buttons;
            foreach (NavigatorButton button in new[] { b.First, b.PrevPage, b.Prev, b.Next, b.NextPage, b.Last, b.Append, b.Remove, b.Edit, b.EndEdit, b.CancelEdit })
                button.Visible = false;
            // The order of the hints decides the index that the form's handler tests.
            for (int i = 0; i < hints.Length; i++)
                grid.EmbeddedNavigator.Buttons.CustomButtons.Add(new NavigatorCustomButton(i, hints[i]));
            grid.UseEmbeddedNavigator = true;
            grid.EmbeddedNavigator.ButtonClick += buttonClick;
        }
    }
}
