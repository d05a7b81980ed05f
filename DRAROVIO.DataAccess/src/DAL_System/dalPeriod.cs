/*
 * Reads and updates the time-period table sys_Period. The constructor binds the base
 * data-dictionary class to this table's key, name and model type. The generator override lets the
 * base class save rows of this one table. The query methods return the period rows, the row marked
 * as current, and the server's current year and month. Adding months to a period and the
 * period-end rollover are done by the database function ufn_PeriodAdd and the procedure
 * usp_Sync_PeriodEnd, so those rules live on the server. Every call goes through the inherited
 * _Database object.
 */
#region Using Libraries

using System;
using System.Data;
using System.Text;

using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Models.ModelsSystem;

#endregion

/******************************************************************************
 * 创建：2010-04-08
 *******************************************************************************/

namespace DRAROVIO.DataAccess.DAL_System
{
    /// <summary>
    /// 时间期间 数据访问类
    /// </summary>
    [DefaultORM_UpdateMode(typeof(sys_Period), true)]
    public class dalPeriod : dalBaseDataDict
    {
        public dalPeriod(Loginer loginer)
            : base(loginer)
        {
            _KeyName = sys_Period.__KeyName;
            _TableName = sys_Period.__TableName;
            _ModelType = typeof(sys_Period);
            // UpdateKeyMode.None means no document-number or GUID key is requested for the summary
            // table on save.
            _UpdateSummaryKeyMode = UpdateKeyMode.None;
        }

        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelType = null;
            // A generator is built only for a DataTable whose name equals sys_Period's table name.
            // Any other name throws an exception that includes that name.
            if (table.TableName == sys_Period.__TableName)
                modelType = typeof(sys_Period);
            if (modelType == null)
                throw new Exception(table.TableName + "表没有ORM模型！");
            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelType, table, GeneratorFactory);
        }

        public DataTable Query()
        {
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("SELECT * FROM sys_Period WHERE 1=1 ");
            // Rows come back sorted by the key column, and the result table is named after
            // sys_Period's table, unlike GetAllPeriod, which passes an empty name.
            strSQL.Append("ORDER BY "+sys_Period.__KeyName);

            CommandHelper cmd = _Database.CreateCommand(strSQL.ToString());
            return _Database.GetTable(cmd.Command, sys_Period.__TableName);
        }

        /// <summary>
        /// 获取系统所有的期间
        /// </summary>
        public DataTable GetAllPeriod()
        {
            string strSql = "SELECT * FROM dbo.sys_Period";
            CommandHelper cmd = _Database.CreateCommand(strSql);
            return _Database.GetTable(cmd.Command, "");
        }

        public string GetSystemPeriod()
        {
            // CONVERT style 112 gives an eight-character yyyymmdd string. VARCHAR(6) keeps only
            // its first six characters, so the result is the server's year and month as yyyyMM.
            string strSQL = "SELECT CONVERT(VARCHAR(6),GETDATE(),112) as SystemPeriod";
            CommandHelper cmd = _Database.CreateCommand(strSQL);
            DataTable dt = _Database.GetTable(cmd.Command, "");
            // If the query returns no row, the fixed string "200101" is returned in its place.
            if (dt.Rows.Count > 0)
            {
                return ConvertEx.ToString(dt.Rows[0]["SystemPeriod"]);
            }
            else
            { return "200101"; }
        }

        /// <summary>
        /// 获取当前期间
        /// </summary>
        public DataTable GetCurrentPeriod()
        {
            string strSql = "SELECT TOP 1 * FROM dbo.sys_Period WHERE IsCurrentPeriod = 'Y'";
            CommandHelper cmd = _Database.CreateCommand(strSql);
            return _Database.GetTable(cmd.Command, "");
        }

        /// <summary>
        /// 期间结转
        /// </summary>
        /// <param name="period">结转的期间</param>
        /// <param name="type">1向后结转；2恢复成期初</param>
        /// <returns>系统返回信息</returns>
        public DataTable PeriodEnd(string period, int type)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_Sync_PeriodEnd");
            cmd.AddParam("Period", DbType.String, period, ParameterDirection.Input);
            // A type of 1 sends "Y" to the procedure. Every other value, including 2 or 0, sends
            // "N".
            cmd.AddParam("FlagPeriod", DbType.String, type == 1 ? "Y" : "N", ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, "");

        }

        /// <summary>
        /// 将期间（格式：201001） 加月份（数据为正数，负数）
        /// </summary>
        /// <param name="month">月份为负数，则改期间前几月</param>
        public string PeriodAdd(string period, int month)
        {
            // ParamSymboName supplies the provider's parameter prefix, so the same text fits any
            // database type. With "@", for example, the text becomes SELECT
            // dbo.ufn_PeriodAdd(@Period,@Month).
            string strsql = string.Format(@"SELECT dbo.ufn_PeriodAdd({0}Period,{0}Month)",_Database.ParamSymboName);
            CommandHelper cmd = _Database.CreateCommand(strsql);
            cmd.AddParam("Period", DbType.String, period, ParameterDirection.Input);
            cmd.AddParam("Month", DbType.Int32, ConvertEx.ToInt(month), ParameterDirection.Input);
            return ConvertEx.ToString(_Database.ExecuteScalar(cmd.Command));
        }

        public DataTable GetPeriod()
        {
            // The stored procedure chooses the rows, and the result table gets sys_Period's table
            // name.
            CommandHelper cmd = _Database.CreateSqlProc("usp_GetSys_Period");
            return _Database.GetTable(cmd.Command, sys_Period.__TableName);
        }
    }
}
