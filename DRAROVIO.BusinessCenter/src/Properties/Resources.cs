/*
 * Image resources used by the forms: each property read builds a new empty 48 by 48 bitmap,
 * nothing is cached, and every bitmap returned is a separate object.
 */
using System.Drawing;

namespace DRAROVIO.BusinessCenter.Properties
{
    /// <summary>
    /// 窗体使用的图片资源。原图片不在项目中，这里用空白的占位图片代替。
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        internal static Bitmap Search_48px_1187237_easyicon_net { get { return Blank(48, 48); } }

        internal static Bitmap Truck_Right_Green_48px { get { return Blank(48, 48); } }

        internal static Bitmap alarm_clock_48px { get { return Blank(48, 48); } }

        internal static Bitmap analytics_48px { get { return Blank(48, 48); } }

        internal static Bitmap user1_48px { get { return Blank(48, 48); } }
    }
}
