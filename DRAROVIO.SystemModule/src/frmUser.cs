/*
 * Shows the users from bllUser in one grid and, for the focused user, that user's role rows for
 * the logged-in data set in a second grid. Each focus change runs ShowUser, which refills the edit
 * boxes and rebuilds _UserRoles from the whole tb_MyUserRoles table, so role edits not yet saved
 * are lost when another user is focused. The role buttons change _UserRoles in memory only. DoSave
 * writes the user row first and then the role changes. DoDelete removes the stored role links and
 * the user before it drops the row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Business;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Core.Common;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.PermissionForms;
using DRAROVIO.Models;

namespace DRAROVIO.SystemModule
{
    /// <summary>
    /// 用户管理：系统用户（tb_MyUser）和用户在当前帐套中的角色（tb_MyUserRoles，有过期日期）
    /// </summary>
    public partial class frmUser : frmBaseChild
    {
        private bllUser _BLL;
        private DataTable _Users;
        private DataTable _Roles;
        /// <summary>
        /// Holds the focused user's roles in the current data set. ShowUser replaces it each time
        /// it runs; DoSave reads its changes and DoDelete reads its links.
        /// </summary>
        private UserRoleDataSource _UserRoles;

        public frmUser()
        {
            InitializeComponent();
        }

        private void frmUser_Load(object sender, EventArgs e)
        {
            _BLL = new bllUser();
            _Users = _BLL.GetSummaryData(true);
            _Roles = new bllPermission().GetRoleData();
            DataBinder.BindingLookupEditDataSource(txtRole, _Roles, tb_MyRole.RoleName, tb_MyRole.RoleID);
            gcUsers.DataSource = _Users;
            // All three role buttons depend on the edit right alone, so someone who may only add
            // users cannot give them roles.
            btnAddRole.Enabled = btnEditRole.Enabled = btnRemoveRole.Enabled = ButtonAuthorized(frmBaseDataForm.ACTION_EDIT);
            InitButtons();
        }

        public override void InitButtons()
        {
            base.InitButtons();
            if (ButtonAuthorized(frmBaseDataForm.ACTION_ADD)) AddButton("btnAdd", "新增用户", true, new OnButtonClick(DoAdd));
            if (ButtonAuthorized(frmBaseDataForm.ACTION_DELETE)) AddButton("btnDelete", "删除用户", false, new OnButtonClick(DoDelete));
            if (ButtonAuthorized(frmBaseDataForm.ACTION_ADD) || ButtonAuthorized(frmBaseDataForm.ACTION_EDIT))
                AddButton("btnSave", "保存", true, new OnButtonClick(DoSave));
        }

        private DataRow CurrentUser
        {
            get { return gvUsers.GetFocusedDataRow(); }
        }

        private void gvUsers_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ShowUser();
        }

        /// <summary>
        /// 显示选中的用户和他在当前帐套中的角色
        /// </summary>
        private void ShowUser()
        {
            DataRow user = CurrentUser;
            string account = user == null ? "" : ConvertEx.ToString(user[tb_MyUser.Account]);
            txtAccount.EditValue = account;
            txtUserName.EditValue = user == null ? "" : ConvertEx.ToString(user[tb_MyUser.UserName]);
            // The stored password is never shown. At save time an empty box keeps the stored
            // password of an existing user.
            txtPassword.EditValue = "";
            // 帐号是用户的主键，保存过就不能再改
            txtAccount.Properties.ReadOnly = user != null && user.RowState != DataRowState.Added;
            // 用户在当前帐套的全部角色（包括没有过期日期的），显示角色名称
            DataTable all = BridgeFactory.CreateDataDictBridge(typeof(tb_MyUserRoles)).GetSummaryData();
            DataTable roles = all.Clone();
            foreach (DataRow row in all.Rows)
            {
                // A row is kept only when both its account and its DataSetID equal the focused
                // account and the logged-in DBID, compared as exact, case-sensitive strings.
                if (ConvertEx.ToString(row[tb_MyUserRoles.Account]) != account || ConvertEx.ToString(row[tb_MyUserRoles.DataSetID]) != Loginer.CurrentUser.DBID) continue;
                // Single quotes are doubled so a RoleID that contains one is still a valid filter
                // literal; for example, O'K is written as 'O''K'.
                DataRow[] role = _Roles.Select(tb_MyRole.RoleID + "='" + ConvertEx.ToString(row[tb_MyUserRoles.RoleID]).Replace("'", "''") + "'");
                if (role.Length > 0) row[tb_MyUserRoles.RoleName] = role[0][tb_MyRole.RoleName];
                roles.ImportRow(row);
            }
            // ImportRow keeps each row's state, and setting RoleName above marked the rows
            // Modified. Accepting here makes them Unchanged, so the GetChanges call in DoSave
            // returns only edits made after this point.
            roles.AcceptChanges();
            _UserRoles = new UserRoleDataSource(roles, account, true);
            gcUserRoles.DataSource = _UserRoles;
        }

        public void DoAdd(IButtonInfo sender)
        {
            DataRow row = _Users.NewRow();
            row[tb_MyUser.FlagAdmin] = "N";
            row[tb_MyUser.DataSets] = Loginer.CurrentUser.DBID;
            row[tb_MyUser.CreationDate] = DateTime.Now;
            row[tb_MyUser.CreatedBy] = Loginer.CurrentUser.Account;
            _Users.Rows.Add(row);
            // Moving the focus raises FocusedRowChanged, so ShowUser clears the boxes, leaves the
            // account editable and shows an empty role list for the new row.
            gvUsers.FocusedRowHandle = gvUsers.RowCount - 1;
            txtAccount.Focus();
        }

        /// <summary>
        /// 给当前用户添加选中的角色（在角色编辑窗体中设定过期日期）
        /// </summary>
        private void btnAddRole_Click(object sender, EventArgs e)
        {
            DataRowView role = txtRole.GetSelectedDataRow() as DataRowView;
            string account = ConvertEx.ToString(txtAccount.EditValue).Trim();
            // The account comes from the text box, not the row, so roles can be added to a new
            // user before it is saved. DoSave later rewrites each role's account if the box was
            // changed.
            if (role == null || account == string.Empty)
            {
                Msg.Warning("请先输入帐号并选择角色!");
                return;
            }
            ItemExtend tag = new ItemExtend();
            tag.Code = ConvertEx.ToString(role[tb_MyRole.RoleID]);
            tag.Name = ConvertEx.ToString(role[tb_MyRole.RoleName]);
            UserRoleItem item;
            if (frmUserRoleEditor.ExecuteAdd(account, tag, out item))
            {
                if (_UserRoles.AddToListAndTable(item) < 0) Msg.Warning("用户已有该角色!");
                gcUserRoles.RefreshDataSource();
            }
        }

        /// <summary>
        /// 修改用户选中的角色的过期日期和备注（保存时写入）
        /// </summary>
        private void btnEditRole_Click(object sender, EventArgs e)
        {
            UserRoleItem item = gvUserRoles.GetFocusedRow() as UserRoleItem;
            if (item != null && frmUserRoleEditor.ExecuteEdit(item)) gcUserRoles.RefreshDataSource();
        }

        private void btnRemoveRole_Click(object sender, EventArgs e)
        {
            if (gvUserRoles.GetFocusedRow() == null) return;
            _UserRoles.Remove(gvUserRoles.GetFocusedRow());
            gcUserRoles.RefreshDataSource();
        }

        /// <summary>
        /// 保存用户（输入了密码时按登录的规则加密保存）和他的角色
        /// </summary>
        public void DoSave(IButtonInfo sender)
        {
            DataRow user = CurrentUser;
            if (user == null) return;
            string account = ConvertEx.ToString(txtAccount.EditValue).Trim();
            if (account == string.Empty)
            {
                Msg.Warning("帐号不能为空!");
                txtAccount.Focus();
                return;
            }
            // Only new users are checked, against the rows loaded in _Users; an existing user's
            // account box is read-only. Quotes are doubled as in ShowUser.
            if (user.RowState == DataRowState.Added && _Users.Select(tb_MyUser.Account + "='" + account.Replace("'", "''") + "'").Length > 0)
            {
                Msg.Warning("帐号已存在!");
                return;
            }
            string password = ConvertEx.ToString(txtPassword.EditValue);
            if (user.RowState == DataRowState.Added && password == string.Empty)
            {
                Msg.Warning("新用户必须设定密码!");
                txtPassword.Focus();
                return;
            }
            user[tb_MyUser.Account] = account;
            user[tb_MyUser.UserName] = ConvertEx.ToString(txtUserName.EditValue);
            if (password != string.Empty) user[tb_MyUser.Password] = KeyProvider.Default.Encrypt(password);
            if (user.RowState != DataRowState.Added)
            {
                user[tb_MyUser.LastUpdateDate] = DateTime.Now;
                user[tb_MyUser.LastUpdatedBy] = Loginer.CurrentUser.Account;
            }
            // 新用户的帐号在添加角色后才改过时，角色跟随帐号
            foreach (UserRoleItem item in _UserRoles)
            {
                // Example: roles were added while the box read tom, and the box was then changed
                // to tim before saving. Each of those items gets tim, and UpdateInnerDataRow is
                // called on it before the GetChanges calls below.
                if (item.Account == account) continue;
                item.Account = account;
                item.UpdateInnerDataRow();
            }

            // 两个表的修改都先取出：接受用户表的修改会重新选择用户，重新读取角色
            DataTable users = _Users.GetChanges();
            DataTable roles = _UserRoles.GetChanges();
            // A failed user write returns before the roles are written and before AcceptChanges,
            // so the rows keep their Added or Modified state. The result of the role write is not
            // checked.
            if (users != null && !_BLL.Update(users))
            {
                Msg.Warning("保存失败!");
                return;
            }
            if (roles != null) bllBaseDataDict.Update(roles, typeof(tb_MyUserRoles));
            _Users.AcceptChanges();
            gvUsers.FocusedRowHandle = _Users.Rows.IndexOf(user);
            ShowUser();
            Msg.ShowInformation("保存成功!");
        }

        public void DoDelete(IButtonInfo sender)
        {
            DataRow user = CurrentUser;
            if (user == null) return;
            if (!Msg.AskQuestion("确定要删除当前用户吗?")) return;
            if (user.RowState != DataRowState.Added)
            {
                string account = ConvertEx.ToString(user[tb_MyUser.Account]);
                IBridge_UserRole userRoles = BridgeFactory.CreateDataDictBridge(typeof(tb_MyUserRoles)) as IBridge_UserRole;
                // Only the links in _UserRoles are removed, and ShowUser limited those to the
                // current data set. The links are removed before the user itself.
                foreach (UserRoleItem item in _UserRoles) userRoles.DeleteUserRole(account, item.RoleID);
                _BLL.Delete(account);
            }
            // Delete on an Added row detaches it at once. For a saved row, the AcceptChanges below
            // removes the Deleted row from _Users.
            user.Delete();
            _Users.AcceptChanges();
            ShowUser();
        }
    }
}
