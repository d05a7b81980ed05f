/*
 * Base form that owns a DefaultLookAndFeel through a private component container. Every derived
 * form can change the skin with SetSkin, and the look-and-feel component is disposed with the
 * form.
 */
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DRAROVIO.Core;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 窗体基类：统一的外观（皮肤）
    /// </summary>
    public class frmBase : XtraForm, IFormBase
    {
        private IContainer _BaseComponents;

        /// <summary>
        /// 窗体的外观设置
        /// </summary>
        protected DefaultLookAndFeel DefaultLookAndFeel;

        public frmBase()
        {
            _BaseComponents = new Container();
            DefaultLookAndFeel = new DefaultLookAndFeel(_BaseComponents);
        }

        /// <summary>
        /// 设置皮肤
        /// </summary>
        public virtual void SetSkin(string skinName)
        {
            // Invalidating with true repaints the child controls as well, so they redraw in the
            // new skin.
            DefaultLookAndFeel.LookAndFeel.SetSkinStyle(skinName);
            this.Invalidate(true);
        }

        protected override void Dispose(bool disposing)
        {
            // The field is set to null after disposing so that a second Dispose call does not
            // dispose the container again.
            if (disposing && _BaseComponents != null)
            {
                _BaseComponents.Dispose();
                _BaseComponents = null;
            }
            base.Dispose(disposing);
        }
    }
}
