/*
 * Shows a user's unread messages one at a time in a modal dialog. ShowMessage opens the form, and
 * the constructor displays row 0. Each Next click advances the index and calls ShowCurrent, which
 * fills the title and text, marks the row read through bllMessageCenter for the current login
 * account, and reports it to the optional OnReadMessage callback. On the last message the button
 * turns into Close.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 读取一条消息后的通知
    /// </summary>
    /// <param name="total">消息总数</param>
    /// <param name="index">已读消息的序号（从0开始）</param>
    /// <param name="message">已读的消息（sys_MSG_Queue）</param>
    public delegate void OnReadMessage(int total, int index, DataRow message);

    /// <summary>
    /// 消息提示窗体：逐条显示用户的未读消息，显示后标记为已读
    /// </summary>
    public class frmPrompt : frmBase
    {
        private DataTable _Messages;
        private OnReadMessage _OnRead;
        private int _Index;
        private LabelControl lblTitle;
        private MemoEdit txtMessage;
        private SimpleButton btnNext;

        /// <summary>
        /// The table must hold at least one row, because the constructor reads row 0 right away.
        /// </summary>
        private frmPrompt(DataTable messages, OnReadMessage onRead)
        {
            _Messages = messages;
            _OnRead = onRead;

            lblTitle = new LabelControl();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 24;
            txtMessage = new MemoEdit();
            txtMessage.Dock = DockStyle.Fill;
            txtMessage.Properties.ReadOnly = true;
            btnNext = new SimpleButton();
            btnNext.Dock = DockStyle.Bottom;
            btnNext.Text = "下一条";
            btnNext.Click += new EventHandler(btnNext_Click);

            this.Controls.Add(txtMessage);
            this.Controls.Add(lblTitle);
            this.Controls.Add(btnNext);
            this.Text = "消息提示";
            this.ClientSize = new Size(400, 240);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            ShowCurrent();
        }

        /// <summary>
        /// 显示消息
        /// </summary>
        public static void ShowMessage(DataTable messages, OnReadMessage onRead)
        {
            // The using block disposes the form once the modal dialog returns.
            using (frmPrompt form = new frmPrompt(messages, onRead))
            {
                form.ShowDialog();
            }
        }

        private void ShowCurrent()
        {
            DataRow row = _Messages.Rows[_Index];
            // Title example: the second of five rows reads "(2/5) sender time".
            lblTitle.Text = string.Format("({0}/{1}) {2} {3}", _Index + 1, _Messages.Rows.Count,
                ConvertEx.ToString(row["SendUser"]), ConvertEx.ToString(row["SendTime"]));
            txtMessage.Text = ConvertEx.ToString(row["Message"]);
            btnNext.Text = _Index == _Messages.Rows.Count - 1 ? "关闭" : "下一条";

            // A message is marked read as soon as it is displayed, so closing the dialog early
            // still marks every message already seen.
            new bllMessageCenter().MakeRead(ConvertEx.ToString(row["MessageID"]), Loginer.CurrentUser.Account);
            if (_OnRead != null) _OnRead(_Messages.Rows.Count, _Index, row);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // On the last row, e.g. index 4 of 5, the click closes the dialog instead of advancing
            // past the end.
            if (_Index >= _Messages.Rows.Count - 1)
            {
                this.Close();
                return;
            }
            _Index++;
            ShowCurrent();
        }
    }
}
