/*
 * Draws a flat 13-pixel check box centred in an area, shown as checked, unchecked, or checked and
 * inactive for a partial state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRAROVIO.Library.CommonClass
{
    public partial class ColumnHeaderCheckBox
    {
        /// <summary>
        /// 在区域中央画复选框；grayed为部分勾选
        /// </summary>
        protected void DrawCheckBox(Graphics g, Rectangle r, bool isChecked, bool grayed)
        {
            const int size = 13;
            // For a 20x17 area at (0,0) the box starts at (3,2); integer division drops odd
            // remainders.
            Rectangle box = new Rectangle(r.X + (r.Width - size) / 2, r.Y + (r.Height - size) / 2, size, size);
            ButtonState state = grayed ? ButtonState.Checked | ButtonState.Inactive : (isChecked ? ButtonState.Checked : ButtonState.Normal);
            ControlPaint.DrawCheckBox(g, box, state | ButtonState.Flat);
        }
    }
}
