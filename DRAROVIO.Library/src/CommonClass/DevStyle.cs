/*
 * Applies a shared selection look to tree lists.
 */
using System.Drawing;
using DevExpress.XtraTreeList;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 控件的统一外观
    /// </summary>
    public static class DevStyle
    {
        /// <summary>
        /// 树形列表：整行选择，焦点行与失去焦点后的选择行同色
        /// </summary>
        public static void SetTreeListSelectStyle(TreeList treeList)
        {
            // Without the focused-cell look, the whole focused row uses the FocusedNode colours.
            treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList.OptionsSelection.EnableAppearanceFocusedRow = true;
            treeList.Appearance.FocusedNode.BackColor = SystemColors.Highlight;
            treeList.Appearance.FocusedNode.ForeColor = SystemColors.HighlightText;
            // HideSelectionRow applies after the list loses focus; matching FocusedNode keeps the
            // selected row looking the same.
            treeList.Appearance.HideSelectionRow.BackColor = SystemColors.Highlight;
            treeList.Appearance.HideSelectionRow.ForeColor = SystemColors.HighlightText;
        }
    }
}
