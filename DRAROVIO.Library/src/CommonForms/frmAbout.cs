/*
 * Builds a fixed-size About dialog in code. It shows a filled label with the program assembly's
 * version, the current user's account name and data set ID, and has an OK button that closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRAROVIO.Core;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 关于系统
    /// </summary>
    public class frmAbout : frmBase
    {
        public frmAbout()
        {
            LabelControl lblInfo = new LabelControl();
            lblInfo.Dock = DockStyle.Fill;
            // Both user fields fall back to empty text when nobody is logged in, so the dialog can
            // also open before login.
            lblInfo.Text = string.Format("DRAROVIO ERP\r\n\r\n版本：{0}\r\n当前用户：{1}\r\n帐套：{2}",
                typeof(frmAbout).Assembly.GetName().Version,
                Loginer.CurrentUser == null ? "" : Loginer.CurrentUser.AccountName,
                Loginer.CurrentUser == null ? "" : Loginer.CurrentUser.DBID);
            SimpleButton btnOK = new SimpleButton();
            btnOK.Text = "确定";
            btnOK.Dock = DockStyle.Bottom;
            btnOK.DialogResult = DialogResult.OK;

            this.Controls.Add(lblInfo);
            this.Controls.Add(btnOK);
            // Enter presses OK, and OK's DialogResult closes the modal dialog.
            this.AcceptButton = btnOK;
            this.Text = "关于系统";
            this.ClientSize = new Size(360, 200);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }
    }
}
