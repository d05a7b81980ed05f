/*
 * Data access for system users, working against DatabaseProvider.SystemDatabase. Login looks the
 * user up by account and stored password and checks the requested dataset against the user's
 * DataSets list. It writes a row to sys_LogLogin for every attempt, and Logout writes the matching
 * logout row. Menu permissions come from the usp_GetMenuByUser procedure, run for the login's
 * DBID.
 */
using System;
using System.Data;
using System.Linq;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 系统用户：登录、登出和用户的权限（系统数据库）
    /// </summary>
    [DefaultORM_UpdateMode(typeof(tb_MyUser), true)]
    public class dalUser : dalBaseDataDict, IBridge_User
    {
        public dalUser(Loginer loginer)
            : base(loginer)
        {
            _KeyName = tb_MyUser.__KeyName;
            _TableName = tb_MyUser.__TableName;
            _ModelType = typeof(tb_MyUser);
            // Replaces the database chosen by the base constructor; the table, key and model are
            // set directly, without going through the ORM setter.
            _Database = DatabaseProvider.SystemDatabase;
        }

        /// <summary>
        /// 按账号和密码（保存的形式，即KeyProvider.Default.Encrypt的结果）取用户资料，并记录登录日志。
        /// 账号或密码不对时返回空表；用户不能登录所选帐套（loginUser.DBID）时记录登录失败并抛出异常。
        /// </summary>
        public DataTable Login(LoginUser loginUser)
        {
            DataTable user = GetUser(loginUser.Account, loginUser.Password);
            // Splits DataSets on commas and semicolons, trims each entry and ignores case: "DB01;
            // db02" admits DBID "DB02". The result is false when no user matched.
            bool dataSet = user.Rows.Count > 0 && ConvertEx.ToString(user.Rows[0][tb_MyUser.DataSets]).Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Any(p => string.Equals(p.Trim(), loginUser.DBID, StringComparison.OrdinalIgnoreCase));
            // The log is written before the check, so a wrong password and a dataset without
            // permission are both logged as failed, the second one before the exception.
            WriteLoginLog(loginUser, "I", dataSet ? "登录成功" : "登录失败");
            if (user.Rows.Count > 0 && !dataSet)
                throw new CustomException("用户没有登录帐套[" + loginUser.DBID + "]的权限！");
            return user;
        }

        public void Logout(LoginUser loginUser)
        {
            WriteLoginLog(loginUser, "O", "登出系统");
        }

        /// <summary>
        /// 账号和密码（保存的形式）是否正确
        /// </summary>
        public bool TryLogin(string account, string password)
        {
            return GetUser(account, password).Rows.Count > 0;
        }

        private DataTable GetUser(string account, string password)
        {
            CommandHelper cmd = _Database.CreateCommand("SELECT * FROM " + tb_MyUser.__TableName + " WHERE " + tb_MyUser.Account + "=@Account AND " + tb_MyUser.Password + "=@Password");
            // Null arguments are sent as empty strings rather than DBNull.
            cmd.AddParam("@Account", DbType.String, account ?? "", ParameterDirection.Input);
            cmd.AddParam("@Password", DbType.String, password ?? "", ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, tb_MyUser.__TableName);
        }

        private void WriteLoginLog(LoginUser loginUser, string loginType, string result)
        {
            CommandHelper cmd = _Database.CreateCommand("INSERT INTO sys_LogLogin (Account,LoginResult,CurrentTime,IP,MAC,LoginType) VALUES (@Account,@LoginResult,@CurrentTime,@IP,@MAC,@LoginType)");
            cmd.AddParam("@Account", DbType.String, loginUser.Account, ParameterDirection.Input);
            cmd.AddParam("@LoginResult", DbType.String, result, ParameterDirection.Input);
            // The time comes from the client's local clock.
            cmd.AddParam("@CurrentTime", DbType.DateTime, DateTime.Now, ParameterDirection.Input);
            cmd.AddParam("@IP", DbType.String, loginUser.IP, ParameterDirection.Input);
            cmd.AddParam("@MAC", DbType.String, loginUser.MAC, ParameterDirection.Input);
            cmd.AddParam("@LoginType", DbType.String, loginType, ParameterDirection.Input);
            _Database.ExecuteCommand(cmd.Command);
        }

        /// <summary>
        /// 用户在当前数据集的各菜单的权限（usp_GetMenuByUser：角色和组的权限合并）
        /// </summary>
        public DataTable GetUserActionsList(string account)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_GetMenuByUser");
            // Uses the DBID of the Loginer given to the constructor, not a parameter, so the
            // result depends on who created this object.
            cmd.AddParam("DatasetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            cmd.AddParam("Account", DbType.String, account, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, tb_MyMenu.__TableName);
        }

        /// <summary>
        /// 用户在一个菜单上的权限值，没有权限为0
        /// </summary>
        public int GetUserActions(string account, string menuName)
        {
            // Fetches the whole list on every call and compares menu names case-sensitively,
            // unlike SystemAuthentication.Authorized; the first match wins.
            foreach (DataRow row in GetUserActionsList(account).Rows)
                if (ConvertEx.ToString(row[tb_MyMenu.MenuName]) == menuName)
                    return ConvertEx.ToInt(row[tb_MyMenu.Actions]);
            return 0;
        }
    }
}
