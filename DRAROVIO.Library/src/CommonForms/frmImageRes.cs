/*
 * Supplies blank placeholder images: a form holding a 16×16 ImageList for grid check-menu icons,
 * and a static class that lazily creates one shared 50×50 image.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 图像资源的容器（表格勾选菜单的图标），图像是空白的占位图
    /// </summary>
    public class frmImageRes : XtraForm
    {
        /// <summary>
        /// Owns the ImageList, so disposing the form disposes the list too.
        /// </summary>
        private IContainer components = new Container();

        public ImageList imgCheck;

        public frmImageRes()
        {
            this.imgCheck = new ImageList(this.components);
            this.imgCheck.ImageSize = new Size(16, 16);
            // Four blank images give callers the indexes 0 to 3.
            for (int i = 0; i < 4; i++)
                this.imgCheck.Images.Add(new Bitmap(16, 16));
            this.Name = "frmImageRes";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 窗体共用的图像，图像是空白的占位图
    /// </summary>
    public static class ResImage
    {
        private static Image _find50x50;

        public static Image find50x50
        {
            // Created on the first read and then reused by every caller.
            get { return _find50x50 ?? (_find50x50 = new Bitmap(50, 50)); }
        }
    }
}
