/*
 * Paints an image over its parent with adjustable opacity, placement and an outline. Each property
 * setter stores its value and invalidates the control. OnPaint then fits the image into the client
 * area by FillMode, draws it through a colour matrix whose alpha factor is Opacity, and draws the
 * border in ForeColor. ShowImage shows the control only when the business object's current
 * document is approved, creating a blank bitmap of the control's size when no image is set.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DRAROVIO.Business;

namespace DRAROVIO.Library.UserControls
{
    /// <summary>
    /// 半透明的图像（单据上的审核印章），图像是空白的占位图
    /// </summary>
    public class ucOpacityImage : Control
    {
        private Image _Image;
        private float _Opacity = 1F;
        private float _BorderThickness = 1F;
        private ImageFillMode _FillMode = ImageFillMode.Zoom;

        public ucOpacityImage()
        {
            // UserPaint with AllPaintingInWmPaint leaves all drawing to OnPaint, and double
            // buffering avoids flicker. ResizeRedraw repaints on every resize so the fit is
            // recomputed, and the transparent back colour needs SupportsTransparentBackColor.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.BackColor = Color.Transparent;
        }

        public Image Image
        {
            get { return _Image; }
            set { _Image = value; Invalidate(); }
        }

        /// <summary>
        /// 不透明度 0..1
        /// </summary>
        public float Opacity
        {
            get { return _Opacity; }
            set { _Opacity = value; Invalidate(); }
        }

        public float BorderThickness
        {
            get { return _BorderThickness; }
            set { _BorderThickness = value; Invalidate(); }
        }

        public ImageFillMode FillMode
        {
            get { return _FillMode; }
            set { _FillMode = value; Invalidate(); }
        }

        /// <summary>
        /// 按业务对象的当前单据显示：已审核的单据显示审核印章，否则不显示
        /// </summary>
        public void ShowImage(bllBaseBusiness bll)
        {
            bool approved = bll != null && bll.IsApproved(bll.DataBindRow);
            // A width or height of 0 becomes 1 because a bitmap needs positive sizes; an image
            // that is already set is kept.
            if (approved && _Image == null) this.Image = new Bitmap(Width > 0 ? Width : 1, Height > 0 ? Height : 1);
            this.Visible = approved;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_Image == null) return;

            Rectangle bounds = this.ClientRectangle;
            Rectangle target;
            switch (_FillMode)
            {
                case ImageFillMode.Title:
                    // Draws at natural size from the top-left corner, clipped by the client area.
                    target = new Rectangle(0, 0, _Image.Width, _Image.Height);
                    break;
                case ImageFillMode.Center:
                    // An image larger than the client area gets negative offsets and is cropped
                    // equally on both sides.
                    target = new Rectangle((bounds.Width - _Image.Width) / 2, (bounds.Height - _Image.Height) / 2, _Image.Width, _Image.Height);
                    break;
                case ImageFillMode.Zoom:
                    // The smaller ratio is used, so the whole image fits and keeps its aspect;
                    // e.g. a 100x50 image in 200x200 gives scale 2, so the target is 200x100 at
                    // (0, 50).
                    float scale = System.Math.Min((float)bounds.Width / _Image.Width, (float)bounds.Height / _Image.Height);
                    int w = (int)(_Image.Width * scale), h = (int)(_Image.Height * scale);
                    target = new Rectangle((bounds.Width - w) / 2, (bounds.Height - h) / 2, w, h);
                    break;
                default:
                    target = bounds;
                    break;
            }

            // Only Matrix33, the alpha factor, differs from identity, so 0.5 halves each pixel's
            // alpha and 0 draws nothing visible.
            ColorMatrix matrix = new ColorMatrix { Matrix33 = _Opacity };
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                e.Graphics.DrawImage(_Image, target, 0, 0, _Image.Width, _Image.Height, GraphicsUnit.Pixel, attributes);
            }
            // The rectangle is inset by one pixel so its right and bottom edges stay inside the
            // client area. A zero or negative thickness draws no border.
            if (_BorderThickness > 0)
            {
                using (Pen pen = new Pen(this.ForeColor, _BorderThickness))
                    e.Graphics.DrawRectangle(pen, 0, 0, bounds.Width - 1, bounds.Height - 1);
            }
        }
    }
}
