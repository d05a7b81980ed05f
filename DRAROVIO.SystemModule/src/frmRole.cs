/*
 * Edits roles and the actions each role may perform. A grid lists the roles, the fields above it
 * take a new role's code and name, and a check-box tree run by RoleActionsView shows the focused
 * role's actions. Focusing a row makes ShowRole point the view at that role. DoSave sends new
 * roles and changed actions together, while DoDelete removes a role on the server at once. Load
 * must run first, because every handler uses _BLL, _View and _Roles.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Business;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library;
using DRAROVIO.Models;

namespace DRAROVIO.SystemModule
{
    /// <summary>
    /// 分配权限：角色（tb_MyRole）和角色在各菜单上的权限（tb_MyRoleActions），权限树由RoleActionsView管理
    /// </summary>
    public partial class frmRole : frmBaseChild
    {
        private bllPermission _BLL;
        private RoleActionsView _View;
        private DataTable _Roles;

        public frmRole()
        {
            InitializeComponent();
        }

        private void frmRole_Load(object sender, EventArgs e)
        {
            _BLL = new bllPermission();
            _View = new RoleActionsView(tvActions);
            // The view gets all its lookup data before InitTree builds the tree. It is fully built
            // before the roles reach the grid, because focus changes call ShowRole, which uses
            // _View.
            _View.MenuData = _BLL.GetMenuData();
            _View.ActionsData = _BLL.GetActionData();
            _View.ActionCustomNameData = _BLL.GetFormTagName();
            _View.ModuleData = _BLL.GetModuleData();
            _View.InitTree("");

            _Roles = _BLL.GetRoleData();
            gcRoles.DataSource = _Roles;
            tvActions.Enabled = ButtonAuthorized(frmBaseDataForm.ACTION_EDIT);
            InitButtons();
        }

        public override void InitButtons()
        {
            base.InitButtons();
            if (ButtonAuthorized(frmBaseDataForm.ACTION_ADD)) AddButton("btnAdd", "新增角色", true, new OnButtonClick(DoAdd));
            if (ButtonAuthorized(frmBaseDataForm.ACTION_DELETE)) AddButton("btnDelete", "删除角色", false, new OnButtonClick(DoDelete));
            if (ButtonAuthorized(frmBaseDataForm.ACTION_ADD) || ButtonAuthorized(frmBaseDataForm.ACTION_EDIT))
                AddButton("btnSave", "保存", true, new OnButtonClick(DoSave));
        }

        private void gvRoles_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ShowRole();
        }

        /// <summary>
        /// 在权限树上显示选中角色的权限
        /// </summary>
        private void ShowRole()
        {
            DataRow role = gvRoles.GetFocusedDataRow();
            // When no row is focused, as in an empty grid, the fields and the tree stay unchanged.
            if (role == null) return;
            txtRoleID.EditValue = role[tb_MyRole.RoleID];
            txtRoleName.EditValue = role[tb_MyRole.RoleName];
            // CurrentRoleID is set before ShowRoleActions so that the tree is drawn for this role.
            _View.CurrentRoleID = ConvertEx.ToString(role[tb_MyRole.RoleID]);
            _View.ShowRoleActions();
        }

        /// <summary>
        /// 按输入的编号和名称新增角色，选中它以便在权限树上分配权限
        /// </summary>
        public void DoAdd(IButtonInfo sender)
        {
            string roleID = ConvertEx.ToString(txtRoleID.EditValue).Trim();
            if (roleID == string.Empty || ConvertEx.ToString(txtRoleName.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("请输入角色编号和名称!");
                txtRoleID.Focus();
                return;
            }
            // Only roles already loaded in _Roles are checked. Quotes are doubled for the filter
            // syntax, so O'Neil becomes RoleID='O''Neil'.
            if (_Roles.Select(tb_MyRole.RoleID + "='" + roleID.Replace("'", "''") + "'").Length > 0)
            {
                Msg.Warning("角色编号已存在!");
                return;
            }
            DataRow row = _Roles.NewRow();
            row[tb_MyRole.RowID] = Globals.NewRowID();
            row[tb_MyRole.DataSetID] = Loginer.CurrentUser.DBID;
            row[tb_MyRole.RoleID] = roleID;
            row[tb_MyRole.RoleName] = ConvertEx.ToString(txtRoleName.EditValue).Trim();
            row[tb_MyRole.CreationDate] = DateTime.Now;
            row[tb_MyRole.CreatedBy] = Loginer.CurrentUser.Account;
            _Roles.Rows.Add(row);
            // Moving the focus raises FocusedRowChanged, so ShowRole points the tree at the new
            // role, ready for its actions to be checked.
            gvRoles.FocusedRowHandle = gvRoles.RowCount - 1;
        }

        /// <summary>
        /// 保存新增的角色和当前角色的权限
        /// </summary>
        public void DoSave(IButtonInfo sender)
        {
            DataSet data = new DataSet();
            // GetChanges returns null when nothing changed, so each table is added only if
            // present. If neither is present, nothing is sent.
            DataTable roles = _Roles.GetChanges();
            if (roles != null) data.Tables.Add(roles);
            DataTable actions = _View.GetChanges();
            if (actions != null) data.Tables.Add(actions);
            if (data.Tables.Count == 0) return;
            // Roles and actions go to the server in one Update call. AcceptChanges runs only after
            // success, so a failed save keeps the changes pending for another try.
            if (BridgeFactory.CreateDataDictBridge(typeof(tb_MyRole)).Update(data))
            {
                _Roles.AcceptChanges();
                _View.ShowRoleActions();
                Msg.ShowInformation("保存成功! 用户重新登录后生效。");
            }
            else
                Msg.Warning("保存失败!");
        }

        /// <summary>
        /// 删除选中的角色（usp_DeleteRole同时删除它的权限和用户的角色）
        /// </summary>
        public void DoDelete(IButtonInfo sender)
        {
            DataRow role = gvRoles.GetFocusedDataRow();
            if (role == null) return;
            if (!Msg.AskQuestion("确定要删除当前角色吗?")) return;
            // A role that was never saved exists only locally, so the server is called only for
            // saved rows. AcceptChanges then drops the row without leaving a deletion for DoSave
            // to send.
            if (role.RowState != DataRowState.Added)
                BridgeFactory.CreateDataDictBridge(typeof(tb_MyRole)).Delete(ConvertEx.ToString(role[tb_MyRole.RoleID]));
            role.Delete();
            _Roles.AcceptChanges();
            ShowRole();
        }
    }
}
