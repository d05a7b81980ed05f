/*
 * Sends broadcast and one-user messages through bllMessageCenter. On Load it creates the business
 * object, fills the grid with existing broadcasts and adds toolbar buttons the user is permitted
 * to use. Broadcasting and deleting each change the list and then reload the grid. Sending to a
 * user leaves the grid alone. Both send paths first check that the message box has some non-blank
 * text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library;

namespace DRAROVIO.SystemModule
{
    /// <summary>
    /// 发送消息：系统广播（sys_Message，主窗体状态栏显示最新一条）或发给一个用户的消息（sys_MSG_Queue）
    /// </summary>
    public partial class frmBroadcast : frmBaseChild
    {
        /// <summary>
        /// 状态栏显示的广播类型（dalMessageCenter.GetBroadcastMessage）
        /// </summary>
        public const string SYSTEM_MESSAGE = "System";

        /// <summary>
        /// sys_MSG_Queue.AccountOrGroupType：1 用户，2 用户组
        /// </summary>
        public const int TO_ACCOUNT = 1;

        /// <summary>
        /// Created in Load rather than the constructor, so every handler relies on Load having run
        /// first.
        /// </summary>
        private bllMessageCenter _BLL;

        public frmBroadcast()
        {
            InitializeComponent();
        }

        private void frmBroadcast_Load(object sender, EventArgs e)
        {
            _BLL = new bllMessageCenter();
            LoadBroadcast();
            // Buttons are added last, after _BLL exists, so no handler can reach a null _BLL.
            InitButtons();
        }

        private void LoadBroadcast()
        {
            gcBroadcast.DataSource = _BLL.GetBroadcast();
        }

        public override void InitButtons()
        {
            base.InitButtons();
            // The add permission controls both the broadcast and the send button; delete has its
            // own check.
            if (ButtonAuthorized(frmBaseDataForm.ACTION_ADD))
            {
                AddButton("btnBroadcast", "广播", true, new OnButtonClick(DoBroadcast));
                AddButton("btnSendMessage", "发送消息", false, new OnButtonClick(DoSendMessage));
            }
            if (ButtonAuthorized(frmBaseDataForm.ACTION_DELETE)) AddButton("btnDelete", "删除广播", true, new OnButtonClick(DoDelete));
        }

        private bool AssertMessage()
        {
            // Trim is used only for the check, so text made only of spaces counts as empty, while
            // callers send the text untrimmed.
            if (ConvertEx.ToString(txtMessage.EditValue).Trim() != string.Empty) return true;
            Msg.Warning("消息内容不能为空!");
            txtMessage.Focus();
            return false;
        }

        public void DoBroadcast(IButtonInfo sender)
        {
            if (!AssertMessage()) return;
            _BLL.Broadcast(ConvertEx.ToString(txtMessage.EditValue), SYSTEM_MESSAGE);
            LoadBroadcast();
            Msg.ShowInformation("广播已发布，用户登录后在状态栏中显示。");
        }

        public void DoSendMessage(IButtonInfo sender)
        {
            if (!AssertMessage()) return;
            // The account is trimmed both for this check and when it is passed to SendMessage.
            if (ConvertEx.ToString(txtAccount.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("请输入接收消息的用户!");
                txtAccount.Focus();
                return;
            }
            // The confirmation shows only when SendMessage returns true; on false nothing is
            // shown.
            if (_BLL.SendMessage(ConvertEx.ToString(txtMessage.EditValue), TO_ACCOUNT, ConvertEx.ToString(txtAccount.EditValue).Trim()))
                Msg.ShowInformation("消息已发送!");
        }

        public void DoDelete(IButtonInfo sender)
        {
            DataRow row = gvBroadcast.GetFocusedDataRow();
            // With no focused row, for example an empty grid, the method does nothing.
            if (row == null) return;
            if (!Msg.AskQuestion("确定要删除当前广播吗?")) return;
            // The row's isid column is converted to an int to identify the broadcast to delete.
            _BLL.DeleteBroadcast(ConvertEx.ToInt(row["isid"]));
            LoadBroadcast();
        }
    }
}
