/*
 * Reads, writes and deletes rows of the login log and the operation log in the system database,
 * which the constructor assigns over the base class's choice. Query methods build SQL from
 * optional filters. Each non-empty filter adds a condition and a named parameter, and a date no
 * later than the fixed cutoff the code parses counts as unset. WriteLog turns a plain string into
 * an operation-log row stamped with the current user and time, or inserts a prepared
 * sys_LogOperation as it is. Rows are deleted by a comma-delimited ID list, by a time range with
 * or without an account, or all at once.
 */
#region Using Libraries

using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;
#endregion
/******************************************************************************
 * 创建：2010-03-24
 * 修改：2011-01-04 \ 2011-09-15 改为IDatabase对象 
 *******************************************************************************/
namespace DRAROVIO.DataAccess
{
    public class dalLog : dalBase, IBridge_Log
    {
        public dalLog(Loginer user)
            : base(user)
        {
            // Log rows are read and written in the system database, whichever data set the base
            // class selected.
            _Database = DatabaseProvider.SystemDatabase;
        }

        public int DeleteOperateLog(string isids)
        {
            // IDs are matched by substring: each isid is wrapped in commas and searched for in
            // @isids. The list therefore needs a comma at both ends. For example, ",3,17," deletes
            // rows 3 and 17, while "3,17" matches neither. The commas also stop 1 from matching
            // inside 17. A null or empty list deletes nothing.
            string sql = "DELETE sys_LogOperation WHERE @isids LIKE '%,'+CAST(isid AS VARCHAR)+',%'";
            CommandHelper cmd = _Database.CreateCommand(sql);
            cmd.AddParam("@isids", DbType.String, isids ?? string.Empty, ParameterDirection.Input);
            return _Database.ExecuteCommand(cmd.Command);
        }

        public int DeleteLoginLog(string isids)
        {
            // The login log uses the same comma-wrapped matching as DeleteOperateLog.
            string sql = "DELETE sys_LogLogin WHERE @isids LIKE '%,'+CAST(isid AS VARCHAR)+',%'";
            CommandHelper cmd = _Database.CreateCommand(sql);
            cmd.AddParam("@isids", DbType.String, isids ?? string.Empty, ParameterDirection.Input);
            return _Database.ExecuteCommand(cmd.Command);
        }

        public DataTable QueryLoginLog(string loginType, string loginUser, string loginIP, string loginMAC, DateTime LoginD1, DateTime LoginD2)
        {
            StringBuilder strSQL = new StringBuilder();
            Dictionary<string, object> pars = new Dictionary<string, object>();
            // The CASE shows LoginType 'I' as the login label. Any other value, NULL included,
            // shows as the logout label.
            strSQL.AppendLine("SELECT isid,Account,LoginResult,CurrentTime,IP,MAC,CASE WHEN LoginType='I'  THEN '登入系统' ELSE '登出系统' END AS LoginType FROM sys_LogLogin WHERE 1=1 ");
            if (!string.IsNullOrEmpty(loginType))
            {
                strSQL.AppendLine(" AND LoginType=@LoginType");
                // Parameter values are collected here and bound only after CommandHelper is
                // created from the finished SQL text.
                pars["@LoginType"] = loginType;
            }

            if (!string.IsNullOrEmpty(loginUser))
            {
                strSQL.AppendLine(" AND Account=@Account");
                pars["@Account"] = loginUser;
            }

            if (!string.IsNullOrEmpty(loginIP))
            {
                strSQL.AppendLine(" AND IP=@IP");
                pars["@IP"] = loginIP;
            }

            if (!string.IsNullOrEmpty(loginMAC))
            {
                strSQL.AppendLine(" AND MAC=@MAC");
                pars["@MAC"] = loginMAC;
            }

            // A default or minimum DateTime fails this check, so it drops the lower bound. The
            // date is written into the SQL as text produced by ConvertEx.ToCharYYYYMMDDLong, not
            // bound as a parameter.
            if (LoginD1 > DateTime.Parse("1901-01-01"))
            {
                strSQL.AppendLine(" AND CurrentTime>='" + ConvertEx.ToCharYYYYMMDDLong(LoginD1) + "'");
            }
            if (LoginD2 > DateTime.Parse("1901-01-01"))
            {
                strSQL.AppendLine(" AND CurrentTime<='" + ConvertEx.ToCharYYYYMMDDLong(LoginD2) + "'");
            }

            CommandHelper cmd = _Database.CreateCommand(strSQL.ToString());
            // Every collected filter value is bound as DbType.String.
            foreach (KeyValuePair<string, object> p in pars)
                cmd.AddParam(p.Key, DbType.String, p.Value, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, "sys_LogLogin");
        }

        public DataTable QueryOperateLog(string Content, DateTime Date1, DateTime Date2, string OperateType, string User)
        {
            StringBuilder strSql = new StringBuilder();
            Dictionary<string, object> pars = new Dictionary<string, object>();
            strSql.AppendLine("SELECT * FROM sys_LogOperation WHERE 1=1 ");
            if (!string.IsNullOrEmpty(Content))
            {
                // Content is matched as a substring of any of the three name columns, and one
                // parameter serves all three tests.
                strSql.AppendLine(" AND (FormName LIKE '%'+@Content+'%' OR FormCaption LIKE '%'+@Content+'%' OR MenuName LIKE '%'+@Content+'%')");
                pars["@Content"] = Content;
            }
            if (!string.IsNullOrEmpty(OperateType))
            {
                strSql.AppendLine(" AND OperationType=@OperationType");
                pars["@OperationType"] = OperateType;
            }
            if (!string.IsNullOrEmpty(User))
            {
                strSql.AppendLine(" AND Account=@Account");
                pars["@Account"] = User;
            }
            if (Date1 > DateTime.Parse("1901-01-01"))
            {
                strSql.AppendLine(" AND OperationTime>='" + ConvertEx.ToCharYYYYMMDDLong(Date1) + "'");
            }
            if (Date2 > DateTime.Parse("1901-01-01"))
            {
                strSql.AppendLine(" AND OperationTime<='" + ConvertEx.ToCharYYYYMMDDLong(Date2) + "'");
            }
            CommandHelper cmd = _Database.CreateCommand(strSql.ToString());
            foreach (KeyValuePair<string, object> p in pars)
                cmd.AddParam(p.Key, DbType.String, p.Value, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, sys_LogOperation.__TableName);
        }

        public void WriteLog(object content)
        {
            sys_LogOperation logInfo = null;
            if (content is string)
            {
                // A string becomes a new row of log type System with empty form, caption and menu
                // names. The account comes from the Loginer given to the constructor.
                logInfo = new sys_LogOperation();
                logInfo.MSG = content.ToString();
                logInfo.Account = this._Loginer.Account;
                logInfo.OperationTime = System.DateTime.Now;
                logInfo.OperationType = LogTypeSystem.System.ToString();
                logInfo.FormName = "";
                logInfo.MenuName = "";
                logInfo.FormCaption = "";
            }
            if (content is sys_LogOperation)
            {
                // A prepared row is inserted as it is; its OperationTime and Account are not
                // stamped again.
                logInfo = content as sys_LogOperation;
            }

            string sql = "INSERT INTO sys_LogOperation(OperationType,OperationTime,Account,FormName,FormCaption,MenuName,MSG)"
                + " VALUES (@OperationType,@OperationTime,@Account,@FormName,@FormCaption,@MenuName,@MSG)";

            CommandHelper cmd = _Database.CreateCommand(sql);
            cmd.AddParam("@OperationType", DbType.String, logInfo.OperationType, ParameterDirection.Input);
            cmd.AddParam("@OperationTime", DbType.DateTime, logInfo.OperationTime, ParameterDirection.Input);
            cmd.AddParam("@Account", DbType.String, logInfo.Account, ParameterDirection.Input);
            cmd.AddParam("@FormName", DbType.String, logInfo.FormName, ParameterDirection.Input);
            cmd.AddParam("@FormCaption", DbType.String, logInfo.FormCaption, ParameterDirection.Input);
            cmd.AddParam("@MenuName", DbType.String, logInfo.MenuName, ParameterDirection.Input);
            cmd.AddParam("@MSG", DbType.String, logInfo.MSG, ParameterDirection.Input);

            _Database.ExecuteCommand(cmd.Command);
        }

        public void ClearLog(DateTime beginDate, DateTime endDate)
        {
            // BETWEEN includes both ends, so rows at exactly beginDate or endDate are deleted too.
            string sql = "DELETE sys_LogOperation WHERE OperationTime BETWEEN @D1 AND @D2";
            CommandHelper cmd = _Database.CreateCommand(sql);
            cmd.AddParam("@D1", DbType.DateTime, beginDate, ParameterDirection.Input);
            cmd.AddParam("@D2", DbType.DateTime, endDate, ParameterDirection.Input);
            _Database.ExecuteCommand(cmd.Command);
        }

        public void ClearAll()
        {
            string sql = "DELETE sys_LogOperation";
            // This removes every operation-log row and leaves the login log untouched.
            _Database.ExecuteSQL(sql);
        }

        public void ClearLog(string user, DateTime beginDate, DateTime endDate)
        {
            // The account and the time range must both match for a row to be deleted.
            string sql = "DELETE sys_LogOperation WHERE Account=@Account AND OperationTime BETWEEN @D1 AND @D2";
            CommandHelper cmd = _Database.CreateCommand(sql);
            cmd.AddParam("@Account", DbType.String, user, ParameterDirection.Input);
            cmd.AddParam("@D1", DbType.DateTime, beginDate, ParameterDirection.Input);
            cmd.AddParam("@D2", DbType.DateTime, endDate, ParameterDirection.Input);
            _Database.ExecuteCommand(cmd.Command);
        }
    }
}
