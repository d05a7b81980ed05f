/*
 * Saves and reads sys_DataFieldConfig rows by configuration name and user. Update replaces a
 * user's saved configuration: inside one manually controlled transaction it deletes the old rows,
 * then lets the base update insert the new ones. Both GetConfig overloads build literal SQL whose
 * values pass through SqlEscape first.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;
using DRAROVIO.Factory;
using DRAROVIO.Common;
using DRAROVIO.Models;

namespace DRAROVIO.DataAccess
{
    public partial class dalDataFieldConfig
    {
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool Update(DataSet data)
        {
            // Marks the transaction as caller controlled before base.Update runs inside it.
            _UserManualControlTrans = true;
            try
            {
                BeginTransaction();

                // Only the first row of the first table decides what is deleted. An empty DataSet
                // throws here, which the catch turns into a rollback and a false result.
                DataRow dr = data.Tables[0].Rows[0];
                string deleteSql = "DELETE sys_DataFieldConfig WHERE ConfigName='{0}' AND UserName='{1}'";
                deleteSql = string.Format(deleteSql,
                    SqlEscape(dr[sys_DataFieldConfig.ConfigName]), SqlEscape(dr[sys_DataFieldConfig.UserName]));
                // Run on _CurrentTrans, so the delete and the following insert commit or roll back
                // together.
                _Database.ExecuteTrans(this._CurrentTrans, deleteSql);

                bool result = base.Update(data);

                // The commit happens even when base.Update returns false.
                CommitTransaction();

                return result;
            }
            catch
            {
                // Any exception, from the delete, the update or the commit, stops here and is
                // reported only as false.
                RollbackTransaction();
                return false;
            }
        }

        /// <summary>
        /// 按ConfigName查询记录
        /// </summary>
        /// <param name="configName"></param>
        /// <returns></returns>
        public DataTable GetConfig(string configName)
        {
            string strSQL = "SELECT * FROM sys_DataFieldConfig WHERE ConfigName='{0}'";
            // Returns the rows of every user for this configuration name.
            strSQL = string.Format(strSQL, SqlEscape(configName));
            return _Database.GetTable(strSQL, sys_DataFieldConfig.__TableName);
        }
        /// <summary>
        /// 按UserName及ConfigName查询记录
        /// </summary>
        /// <param name="account"></param>
        /// <param name="configName"></param>
        /// <returns></returns>
        public DataTable GetConfig(string account,string configName)
        {
            string strSQL = "SELECT * FROM sys_DataFieldConfig WHERE ConfigName='{0}' AND UserName='{1}'";
            // configName fills {0} and account fills {1}, the reverse of the parameter order.
            strSQL = string.Format(strSQL, SqlEscape(configName), SqlEscape(account));
            return _Database.GetTable(strSQL, sys_DataFieldConfig.__TableName);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlEscape(object value)
        {
            // Doubling each single quote keeps the value inside its quoted literal; for example,
            // a'b becomes a''b. Null becomes an empty string, and DBNull also prints as empty.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
    }
}
