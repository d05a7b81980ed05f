/*
 * Permission queries for menus, roles, users, modules and form editor tags. They run against the
 * system database, while module lookups and initialisation go to the database chosen by the
 * login's DBID. Many queries are scoped by the login's DBID, passed either as a stored-procedure
 * parameter or as a quoted literal escaped by EscapeSql. Role, action, menu and user questions are
 * handed to dalRole, dalActions, dalMenu and dalUser, each built fresh per call with the same
 * Loginer, so this class acts as one entry point for IBridge_Permission.
 */
namespace DRAROVIO.DataAccess
{
using System;
using System.Data;

using DRAROVIO.Models;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;
using DRAROVIO.Common;

public class dalPermission : dalBaseDataDict, IBridge_Permission
{
    public dalPermission(Loginer loginer) : base(loginer)
    {
        // Queries default to the system database; methods that need the per-dataset database fetch
        // it from DatabaseProvider.GetDatabase on each call.
        _Database = DatabaseProvider.SystemDatabase;
    }

    /// <summary>
    /// 转义SQL字符串中的单引号
    /// </summary> 
    private static string EscapeSql(string value)
    {
        // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        // becomes O''Neil; null stays null, which concatenation or string.Format then writes as an
        // empty string.
        return value == null ? null : value.Replace("'", "''");
    }
    
    /// <summary>
    /// 删除菜单表的所有数据
    /// </summary> 
    public void DeleteAllMenu()
    {
        // TRUNCATE takes no WHERE clause, so this removes every row of tb_MyMenu for all datasets,
        // not just the login's DBID.
        _Database.ExecuteSQL("TRUNCATE TABLE tb_MyMenu");
    }


    /// <summary>
    /// 判断用户是否属于当前角色，无需单独权限设置
    /// </summary> 
    public bool IsUserBelongRole(string user, string roleID)
    {
        CommandHelper cmd = _Database.CreateSqlProc("usp_IsUserBelongRole");
        cmd.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
        cmd.AddParam("@Account", DbType.String, user, ParameterDirection.Input);
        cmd.AddParam("@RoleID", DbType.String, roleID, ParameterDirection.Input);
        // Membership depends only on whether the procedure returns any row; the row's contents are
        // never read.
        return _Database.GetTable(cmd.Command, "").Rows.Count > 0;
    }


    /// <summary>
    /// 判断一个分派的领导是否同时是另一个人的下属
    /// 主要用于单据的负责人选择避免死循环的判断
    /// </summary> 
    public bool IsOwner(string docUser, string leader)
    {
        CommandHelper cmd = _Database.CreateSqlProc("usp_IsOwner");
        cmd.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
        cmd.AddParam("@DocUser", DbType.String, docUser, ParameterDirection.Input);
        cmd.AddParam("@Leader", DbType.String, leader, ParameterDirection.Input);
        return _Database.GetTable(cmd.Command, "").Rows.Count > 0;
    }


    /// <summary>
    /// 根据菜单标识查找当前菜单的授权人员，包括角色、组和直接设定菜单权限的用户
    /// </summary> 
    public DataSet GetOwnersByMenu(string menuID)
    {
        CommandHelper cmd = _Database.CreateSqlProc("usp_GetOwnersByMenu");
        cmd.AddParam("@MenuName", DbType.String, menuID, ParameterDirection.Input);
        cmd.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);

        // The procedure must return at least three result sets in the order roles, groups, users.
        // They are renamed so callers can find them by model table name; fewer sets would make
        // this indexing fail.
        DataSet dataSet = _Database.GetDataSet(cmd.Command);
        dataSet.Tables[0].TableName = tb_MyRole.__TableName;
        dataSet.Tables[1].TableName = tb_MyGroup.__TableName;
        dataSet.Tables[2].TableName = tb_MyUser.__TableName;
        return dataSet;
    }
    
    /// <summary>
    /// 获取菜单所有信息
    /// </summary> 
    public DataTable GetLookupMenu()
    {
        // Sorting by ParentMenuName then MenuName keeps child menus grouped under their parent.
        string sql = "SELECT MenuName,MenuCaption FROM tb_MyMenu WHERE DataSetID='" + EscapeSql(_Loginer.DBID) + "' ORDER BY ParentMenuName,MenuName";
        return _Database.GetTable(sql, tb_MyMenu.__TableName);
    }
    
    /// <summary>
    /// 模块数据，由Module.xml文件生成
    /// </summary> 
    public DataTable GetModuleData()
    {
        string sql = "SELECT * FROM sys_ModuleFileList";
        // Reads from the dataset's own database rather than the system database, and applies no
        // DataSetID filter.
        return DatabaseProvider.GetDatabase(_Loginer.DBID).GetTable(sql, "sys_ModuleFileList");
    }
    
    /// <summary>
    /// 判断是否为系统模块
    /// </summary> 
    public bool IsExistsModule(int moduleID)
    {
        // moduleID is an int, so it is appended without quotes or escaping; a count of 0 gives
        // false.
        string sql ="SELECT COUNT(*) FROM sys_ModuleFileList WHERE ModuleID=" + moduleID.ToString();

        return ConvertEx.ToInt(DatabaseProvider.GetDatabase(_Loginer.DBID).ExecuteScalar(sql)) > 0;
    }

    /// <summary>
    /// 获取界面上所有编辑器的标签名列
    /// </summary> 
    public DataTable GetFormTagName()
    {
        // Same query as GetFormTagCustomName, but built from the model's table name instead of a
        // literal.
        string sql = string.Format("SELECT * FROM [{0}] WHERE DataSetID='{1}'", tb_MyFormTagName.__TableName, EscapeSql(_Loginer.DBID));
        return _Database.GetTable(sql, tb_MyFormTagName.__TableName);
    }

    /// <summary>
    /// 获取所有用户自定义的编辑器名字
    /// </summary> 
    public DataTable GetFormTagCustomName()
    {
        string sql = "select * from [tb_MyFormTagName] WHERE DataSetID='"+EscapeSql(_Loginer.DBID)+"'";
        return _Database.GetTable(sql, tb_MyFormTagName.__TableName);
    }

    /// <summary>
    /// 初始化权限数据
    /// </summary> 
    public bool Init()
    {
        CommandHelper cmd = _Database.CreateSqlProc("usp_InitPermission");
        // The command is created through the system database helper but executed on the database
        // for the login's DBID; true is returned unless that call throws.
        DatabaseProvider.GetDatabase(_Loginer.DBID).ExecuteCommand(cmd.Command);
        return true;
    }
    
    /// <summary>
    /// 角色下所有用户
    /// </summary> 
    public DataSet GetRoleOwners(string roleID)
    {
        // Each delegating method below builds a new helper DAL with the same Loginer, so the
        // delegated query keeps the same DBID scope.
        var dal = new dalRole(_Loginer);
        return dal.GetRoleOwners(roleID);
    }    

    /// <summary>
    /// 角色可用的操作项
    /// </summary> 
    public DataTable GetRoleAction(string roleID)
    {
        var dal = new dalRole(_Loginer);
        return dal.GetRoleAction(roleID);
    }
    
    /// <summary>
    /// 所有操作项数据
    /// </summary> 
    public DataTable GetActionData()
    {
        var dal = new dalActions(_Loginer);
        return dal.GetActionData();
    }
    
    /// <summary>
    /// 获取菜单基础表数据
    /// </summary> 
    public DataTable GetMenuData()
    {
        var dal = new dalMenu(_Loginer);
        return dal.GetSummaryData();
    }

    /// <summary>
    /// 获取选择菜单选择列表数据
    /// </summary> 
    public DataTable GetMenuPicker()
    {
        var dal = new dalMenu(_Loginer);
        return dal.GetMenuPicker();    
    }

    /// <summary>
    /// 获取角色数据
    /// </summary> 
    public DataTable GetRoleData()
    {
        var dal = new dalRole(_Loginer);
        return dal.GetRoleData();    
    }
    
    /// <summary>
    /// 获取用户对菜单的具有的权限
    /// </summary> 
    public int GetUserActions(string account, string menuName)
    {
        var dal = new dalUser(_Loginer);
        return dal.GetUserActions(account, menuName);    
    }

    /// <summary>
    /// 获取用户的权限集合
    /// </summary> 
    public DataTable GetUserActionsList(string account)
    {
        var dal = new dalUser(_Loginer);
        return dal.GetUserActionsList(account);    
    }

    /// <summary>
    /// 判断操作项是否为系统内置操作项
    /// </summary> 
    public bool IsExistsAction(int actionValue)
    {
        var dal = new dalActions(_Loginer);
        return dal.IsExistsAction(actionValue);    
    }

    /// <summary>
    /// 判断角色是否为系统内置角色
    /// </summary> 
    public bool IsExistsRole(string roleID)
    {
        var dal = new dalRole(_Loginer);
        return dal.IsExistsRole(roleID);    
    }

    /// <summary>
    /// 获取用户通过角色分配、直接分配菜单和组的权限，
    /// 不包含间接所属组，包括继承的菜单权限
    /// </summary> 
    public DataTable GetMenuByUser(string account, string dataSetID)
    {
        CommandHelper cmd = _Database.CreateSqlProc("usp_GetMenuByUser");
        // Unlike the other queries here, the dataset comes from the dataSetID argument rather than
        // the login, so a caller can ask about another dataset.
        cmd.AddParam("@DatasetID", DbType.String, dataSetID, ParameterDirection.Input);
        cmd.AddParam("@Account", DbType.String, account, ParameterDirection.Input);
        
        DataTable data = _Database.GetTable(cmd.Command, tb_MyMenu.__TableName);
        return data;
    }
}
}
