/*
 * Stores each user's custom action buttons in sys_UserCustomAction in the system database. The
 * constructor binds the base data-dictionary class to that table and points _Database at the
 * system database, and the generator override lets the base class save rows of that table only.
 * The read methods list an account's buttons in row and order position, or call
 * ufn_GetRowIndexAOrderID. Exist and Delete identify a button by three columns together: account,
 * full form name and menu name.
 */
#region Using Libraries

using System;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;
using DRAROVIO.Interfaces;
using DRAROVIO.DB;
#endregion

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 自定义模块按钮
    /// </summary>
    [DefaultORM_UpdateMode(typeof(sys_UserCustomAction), true)]
    public class dalUserCustomAction : dalBaseDataDict,IBridge_CustomModule
    {
        
        public dalUserCustomAction(Loginer loginer)
            : base(loginer)
        {
            _KeyName = sys_UserCustomAction.__KeyName;
            _TableName = sys_UserCustomAction.__TableName;
            _ModelType = typeof(sys_UserCustomAction);
            // This runs after the base constructor, so it replaces the base's database, and every
            // query below goes to the system database.
            _Database = DatabaseProvider.SystemDatabase;
        }

        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelType = null;
            // Any table name other than sys_UserCustomAction's leaves modelType null and leads to
            // the exception below.
            if (table.TableName == sys_UserCustomAction.__TableName)
                modelType = typeof(sys_UserCustomAction);
            if (modelType == null)
                throw new Exception(table.TableName + "表没有建立ORM模型！");
            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelType, table, GeneratorFactory);
        }

        /// <summary>
        /// 获取自定义界面操作按钮
        /// </summary>
        public DataTable GetCustomAction(string Account)
        {
          // Buttons are sorted by RowIndex, and ties are broken by OrderID.
          string strSQL = "SELECT * FROM sys_UserCustomAction WHERE Account=@Account ORDER BY RowIndex,OrderID";
            CommandHelper cmd = _Database.CreateCommand(strSQL);
            cmd.AddParam("@Account", DbType.String, Account, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, sys_UserCustomAction.__TableName);
        }

        public DataTable GetRowIndexAOrderID(string Account)
        {
            // ufn_GetRowIndexAOrderID is queried as a table-valued function, so its columns are
            // set on the server; the result table is left unnamed.
            string strSQL = "SELECT * FROM dbo.ufn_GetRowIndexAOrderID(@Account)";
            CommandHelper cmd = _Database.CreateCommand(strSQL);
            cmd.AddParam("@Account", DbType.String, Account, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command,"");
        }


        /// <summary>
        /// 自定义界面按钮是否存在
        /// </summary>
        public bool Exist(string Account, string FormFullName,string MenuName)
        {
            string strSQL = "SELECT COUNT(*) FROM sys_UserCustomAction WHERE Account=@Account AND FormFullName=@FormFullName AND MenuName=@MenuName";
            CommandHelper cmd = _Database.CreateCommand(strSQL);
            cmd.AddParam("@Account", DbType.String, Account, ParameterDirection.Input);
            cmd.AddParam("@FormFullName", DbType.String, FormFullName, ParameterDirection.Input);
             cmd.AddParam("@MenuName", DbType.String, MenuName, ParameterDirection.Input);
            // The result is true when at least one row matches all three values, so duplicate rows
            // still give true.
            return ConvertEx.ToInt(_Database.ExecuteScalar(cmd.Command)) > 0;
        }


        /// <summary>
        /// 根据信息删除
        /// </summary>
        public bool Delete(string Account, string FormFullName, string MenuName)
        {
            string strSQL = "DELETE FROM sys_UserCustomAction WHERE Account=@Account AND FormFullName=@FormFullName AND MenuName=@MenuName";
            CommandHelper cmd = _Database.CreateCommand(strSQL);
            cmd.AddParam("@Account", DbType.String, Account, ParameterDirection.Input);
            cmd.AddParam("@FormFullName", DbType.String, FormFullName, ParameterDirection.Input);
            cmd.AddParam("@MenuName", DbType.String, MenuName, ParameterDirection.Input);
            // Every matching row is removed. The result is true when at least one row was deleted,
            // and false when none matched.
            return _Database.ExecuteCommand(cmd.Command) > 0;
        }
    }
}
