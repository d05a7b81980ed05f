/*
 * Declares ModifyPwdType, which records whether a password change started from the login window or
 * from user management. Also declares the callbacks that receive a detail table together with the
 * list box holding the checked items.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;

namespace DRAROVIO.Library.PermissionForms
{
    /// <summary>
    /// 用户管理界面点击“密码修改按钮”时的处理代码
    /// </summary>
    public enum ModifyPwdType
    {
        /// <summary>
        /// 在登录窗口的【修改密码】按钮的点击事件中调用
        /// </summary>
        LoginWindowDirect,
        /// <summary>
        /// 在用户管理界面的【修改密码】按钮中的点击事件调用
        /// </summary>
        UserManage
    }

    /// <summary>
    /// 录用用户指派的功能时，如果点击了【应用于细项】则该控件的的触发事件中提供了选定功能清单
    /// </summary>
    /// <param name="detail"></param>
    /// <param name="listBox"></param>
    /// <returns></returns>
    public delegate bool OnDetailItemEditorApply(DataTable detail, DevExpress.XtraEditors.CheckedListBoxControl listBox);
    /// <summary>
    /// Same shape as OnDetailItemEditorApply, with an expiry date passed along with the checked
    /// items.
    /// </summary>
    public delegate bool OnUserRoleEditorApply(DataTable detail, DevExpress.XtraEditors.CheckedListBoxControl listBox, DateTime expireDate);
}
