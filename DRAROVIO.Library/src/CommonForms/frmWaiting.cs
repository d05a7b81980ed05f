/*
 * Shows one shared waiting window without a control box, centred over an owner during long work.
 * ShowMe creates or reuses the window, sets its text and positions it; HideMe hides it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 等待窗体：长时间操作时显示在所属窗体的中央
    /// </summary>
    public class frmWaiting : Form
    {
        /// <summary>
        /// The single instance reused across calls; it is recreated once it has been disposed.
        /// </summary>
        private static frmWaiting _Current;
        private Label lblMessage;

        private frmWaiting()
        {
            lblMessage = new Label();
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblMessage);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(300, 60);
        }

        public static void ShowMe(Form owner)
        {
            ShowMe(owner, "正在处理数据，请稍候......");
        }

        public static void ShowMe(Form owner, string message)
        {
            if (_Current == null || _Current.IsDisposed) _Current = new frmWaiting();
            _Current.lblMessage.Text = message;
            if (owner != null && owner.Visible)
            {
                Rectangle bounds = owner.RectangleToScreen(owner.ClientRectangle);
                // Centres the window over the owner's client area. For example, an 800×600 area at
                // screen (100,100) and a window 310×90 overall give left 100+(800-310)/2=345 and
                // top 100+(600-90)/2=355.
                _Current.Location = new Point(bounds.Left + (bounds.Width - _Current.Width) / 2, bounds.Top + (bounds.Height - _Current.Height) / 2);
            }
            _Current.Show(owner);
            // Paints the window at once, before control goes back to the caller's work.
            _Current.Refresh();
        }

        public static void HideMe(Form owner)
        {
            // The owner argument is not used; the shared window is only hidden, not closed.
            if (_Current != null && !_Current.IsDisposed) _Current.Hide();
        }
    }
}
