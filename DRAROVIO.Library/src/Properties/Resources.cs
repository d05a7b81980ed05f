/*
 * Supplies the bitmaps that forms use as images. Every property builds a new blank bitmap of a
 * fixed size on each read, so two reads never return the same object, and each caller owns the
 * bitmap it gets.
 */
using System.Drawing;

namespace DRAROVIO.Library.Properties
{
    /// <summary>
    /// 窗体使用的图片资源。原图片不在项目中，这里用空白的占位图片代替。
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank(int width, int height)
        {
            // Pixels keep their initial value. Width and height must be positive or the Bitmap
            // constructor throws.
            return new Bitmap(width, height);
        }

        /// <summary>
        /// 48 by 48 pixels, like _2009011340768021; command_prompt_24px_1082683_easyicon_net and
        /// _24_customer are 24 by 24, the rest 16 by 16.
        /// </summary>
        internal static Bitmap cs { get { return Blank(48, 48); } }

        internal static Bitmap CustomizeGrid_16x16 { get { return Blank(16, 16); } }

        internal static Bitmap command_prompt_24px_1082683_easyicon_net { get { return Blank(24, 24); } }

        internal static Bitmap accept { get { return Blank(16, 16); } }

        internal static Bitmap remove { get { return Blank(16, 16); } }

        internal static Bitmap Lock1 { get { return Blank(16, 16); } }

        internal static Bitmap _14 { get { return Blank(16, 16); } }

        internal static Bitmap _16_Close { get { return Blank(16, 16); } }

        internal static Bitmap _2009011340768021 { get { return Blank(48, 48); } }

        internal static Bitmap _24_customer { get { return Blank(24, 24); } }
    }
}
