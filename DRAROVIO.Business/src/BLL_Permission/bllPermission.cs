/*
 * Business-layer wrappers for permission data. bllPermission passes each read to the data layer
 * and returns its DataTable unchanged. The dictionary classes only set the key field, table name
 * and bridge that the bllBaseDataDict base class uses for reading and saving. Data-layer objects
 * get Loginer.CurrentUser when the business object is created; GetGroupActions is the exception
 * and builds a new dalUserGroup on every call.
 */
using System.Data;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.Models;

namespace DRAROVIO.Business.BLL_Permission
{
    /// <summary>
    /// 权限数据：菜单、模块、角色和组的权限
    /// </summary>
    public class bllPermission
    {
        private dalPermission _DAL = new dalPermission(Loginer.CurrentUser);

        public DataTable GetGroupActions(string groupCode)
        {
            // A new dalUserGroup is made per call, so it uses whoever is logged in at the moment
            // of the call.
            return new dalUserGroup(Loginer.CurrentUser).GetGroupActions(groupCode);
        }

        public DataTable GetMenuPicker()
        {
            return _DAL.GetMenuPicker();
        }

        public DataTable GetModuleData()
        {
            return _DAL.GetModuleData();
        }

        public DataTable GetRoleData()
        {
            return _DAL.GetRoleData();
        }

        /// <summary>
        /// 菜单、功能（权限位）和功能的自定义名称：角色权限树（RoleActionsView）的数据
        /// </summary>
        public DataTable GetMenuData()
        {
            return _DAL.GetMenuData();
        }

        public DataTable GetActionData()
        {
            return _DAL.GetActionData();
        }

        public DataTable GetFormTagName()
        {
            return _DAL.GetFormTagName();
        }

        /// <summary>
        /// 用户在当前数据集可用的菜单和权限值（SystemSecurity.SystemAuthentication.UserAuthorities）
        /// </summary>
        public DataTable GetUserAuthorities(string account)
        {
            return _DAL.GetUserActionsList(account);
        }
    }

    /// <summary>
    /// 系统用户
    /// </summary>
    public class bllUser : bllBaseDataDict
    {
        private dalUser _DAL;

        public bllUser()
        {
            _KeyFieldName = tb_MyUser.__KeyName;
            _SummaryTableName = tb_MyUser.__TableName;
            // The typed dalUser is kept in _DAL as well as in _DataDictBridge, so TryLogin can
            // reach its user-specific method.
            _DAL = new dalUser(Loginer.CurrentUser);
            _DataDictBridge = _DAL;
        }

        /// <summary>
        /// 账号和密码是否正确，密码是保存的形式（KeyProvider.Default.Encrypt的结果）
        /// </summary>
        public bool TryLogin(string account, string password)
        {
            // The password is passed through as given; no encryption is done here, so callers must
            // supply the stored form.
            return _DAL.TryLogin(account, password);
        }
    }

    /// <summary>
    /// 用户组
    /// </summary>
    public class bllGroup : bllBaseDataDict
    {
        public bllGroup()
        {
            _KeyFieldName = tb_MyGroup.__KeyName;
            _SummaryTableName = tb_MyGroup.__TableName;
            _DataDictBridge = new dalUserGroup(Loginer.CurrentUser);
        }
    }

    /// <summary>
    /// 菜单和功能的自定义名称
    /// </summary>
    public class bllMenu : bllBaseDataDict
    {
        public bllMenu()
        {
            _KeyFieldName = tb_MyMenu.__KeyName;
            _SummaryTableName = tb_MyMenu.__TableName;
            _DataDictBridge = new dalMenu(Loginer.CurrentUser);
        }

        /// <summary>
        /// 在一个事务中保存菜单和功能名称的修改，没有修改的表可为null
        /// </summary>
        public bool Update(DataTable menuChanges, DataTable formTagChanges)
        {
            // Each table is copied, so the caller's tables stay out of this DataSet and keep their
            // row states. this.Update(ds) passes both tables to the base class in a single call.
            // With both arguments null, an empty DataSet is passed.
            DataSet ds = new DataSet();
            if (menuChanges != null) ds.Tables.Add(menuChanges.Copy());
            if (formTagChanges != null) ds.Tables.Add(formTagChanges.Copy());
            return this.Update(ds);
        }
    }

    /// <summary>
    /// 系统模块
    /// </summary>
    public class bllSystemModule : bllBaseDataDict
    {
        public bllSystemModule()
        {
            // sys_ModuleFileList is the module list used when modules are loaded by database.
            _KeyFieldName = sys_ModuleFileList.__KeyName;
            _SummaryTableName = sys_ModuleFileList.__TableName;
            _DataDictBridge = new dalSystemModule(Loginer.CurrentUser);
        }
    }

    /// <summary>
    /// 功能（权限位）
    /// </summary>
    public class bllActions : bllBaseDataDict
    {
        public bllActions()
        {
            _KeyFieldName = tb_MyActions.__KeyName;
            _SummaryTableName = tb_MyActions.__TableName;
            _DataDictBridge = new dalActions(Loginer.CurrentUser);
        }
    }
}
