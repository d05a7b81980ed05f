/*
 * Each read of accept builds a new blank 16x16 bitmap.
 */
using System.Drawing;

namespace DRAROVIO.SystemModule.Properties
{
    /// <summary>
    /// 窗体使用的图片资源。原图片不在项目中，这里用空白的占位图片代替。
    /// </summary>
    internal class Resources
    {
        internal static Bitmap accept { get { return new Bitmap(16, 16); } }
    }
}
