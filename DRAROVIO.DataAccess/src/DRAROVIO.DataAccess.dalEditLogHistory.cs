/*
 * Reads and writes edit-log data for the IBridge_EditLogHistory contract on top of
 * dalBaseDataDict. Field tracking definitions live in sys_LogFields: GetLogFieldDef loads the rows
 * flagged for logging, and GetTracedFields reduces them to field names. SaveFieldDef and SaveLog
 * pass DataSets to the inherited Update. CreateSqlGenerator maps a table name to one of three
 * models: sys_LogFields, sys_Log or sys_LogDtl. SearchLog runs a stored procedure and renames its
 * two result tables to the sys_Log and sys_LogDtl names.
 */
using DRAROVIO.Core;
using System;
using System.Data;
using DRAROVIO.Interfaces;
using DRAROVIO.DB;
using DRAROVIO.Common;
using DRAROVIO.Models;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 修改日志信息操作类
    /// </summary>
    [DefaultORM_UpdateMode(typeof(sys_LogFields), true)]
    public class dalEditLogHistory : dalBaseDataDict, IBridge_EditLogHistory
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginer"></param>
        public dalEditLogHistory(Loginer loginer) : base(loginer)
        {
            _KeyName = sys_LogFields.__KeyName;
            _TableName = sys_LogFields.__TableName;
            _ModelType = typeof(sys_LogFields);
            _UpdateSummaryKeyMode = UpdateKeyMode.None;
        }

        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            // Each table's name is compared exactly against the model's __TableName constant; a
            // DataTable with any other name, such as an unnamed one, gets no model and throws
            // below.
            Type modelType = null;
            if (table.TableName == sys_LogFields.__TableName)
                modelType = typeof(sys_LogFields);
            else if (table.TableName == sys_Log.__TableName)
                modelType = typeof(sys_Log);
            else if (table.TableName == sys_LogDtl.__TableName)
                modelType = typeof(sys_LogDtl);

            if (modelType == null)
                throw new Exception(table.TableName + "表没有ORM模型！");

            return new GenerateSqlCmdByTableFields(modelType, table, GeneratorFactory);
        }


        #region IBridge_EditLogHistory 成员
        /// <summary>
        /// 保存日志定义
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [Obsolete]
        public bool SaveFieldDef(DataTable data)
        {
            // DataSet.Tables.Add throws ArgumentException if the table already belongs to another
            // DataSet, so the caller's table must be free-standing.
            DataSet ds = new DataSet();
            ds.Tables.Add(data);
            return this.Update(ds);
        }

        public bool SaveLog(DataSet dsLogData)
        {
            // The table names in the set are what CreateSqlGenerator maps to models, for example
            // the sys_Log and sys_LogDtl names that SearchLog assigns.
            return Update(dsLogData);
        }

        /// <summary>
        /// 返回表被跟踪到的修改字段名
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public string[] GetTracedFields(string tableName)
        {
            // Only rows with FlagLog='Y' come back, so fields that are defined but switched off
            // are not listed; if there are none, the result is an empty array.
            DataTable tb = GetLogFieldDef(tableName);
            string[] fieldNames = new string[tb.Rows.Count];
            for (int i = 0; i <= tb.Rows.Count - 1; i++)
            {
                // A DBNull FieldName cell turns into an empty string through ToString rather than
                // throwing.
                fieldNames[i] = tb.Rows[i]["FieldName"].ToString();
            }

            return fieldNames;
        }

        /// <summary>
        /// 获取日志定义
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DataTable GetLogFieldDef(string tableName)
        {
            // TableName is bound as a parameter. The result is named with sys_LogFields' table
            // name, which matches the first case in CreateSqlGenerator.
            string strSQL = "select * from sys_LogFields where TableName=@TableName AND FlagLog='Y'";
            CommandHelper cmd = this._Database.CreateCommand(strSQL);
            cmd.AddParam("@TableName", DbType.String, tableName, ParameterDirection.Input);
            return this._Database.GetTable(cmd.Command, sys_LogFields.__TableName);
        }

        /// <summary>
        /// 按指定条件查询记录修改日志
        /// </summary>
        /// <param name="logUser"></param>
        /// <param name="tableName"></param>
        /// <param name="keyValue"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <returns></returns>
        public DataSet SearchLog(string logUser, string tableName, string keyValue, DateTime dateFrom, DateTime dateTo)
        {
            // All five filters go to sp_sys_SearchLog as they are; how empty or null values are
            // treated is up to the procedure.
            CommandHelper cmd = this._Database.CreateSqlProc("sp_sys_SearchLog");
            cmd.AddParam("@LogUser", DbType.String, logUser, ParameterDirection.Input);
            cmd.AddParam("@TableName", DbType.String, tableName, ParameterDirection.Input);
            cmd.AddParam("@KeyValue", DbType.String, keyValue, ParameterDirection.Input);
            // Dates are sent as DbType.String values formatted by ConvertEx.ToCharYYYYMMDD, not as
            // date parameters.
            cmd.AddParam("@LogDateFrom", DbType.String, ConvertEx.ToCharYYYYMMDD(dateFrom), ParameterDirection.Input);
            cmd.AddParam("@LogDateTo", DbType.String, ConvertEx.ToCharYYYYMMDD(dateTo), ParameterDirection.Input);

            DataSet ds = this._Database.GetDataSet(cmd.Command);

            // The procedure must return at least two result sets. The first is named for sys_Log
            // and the second for sys_LogDtl, matching CreateSqlGenerator; with fewer than two,
            // Tables[1] throws.
            ds.Tables[0].TableName = sys_Log.__TableName;
            ds.Tables[1].TableName = sys_LogDtl.__TableName;

            return ds;
        }

        #endregion
    }
}
