/*
 * Maintains field name definitions in sys_FieldNameDefs for the IBridge_FieldNameDefs contract.
 * Search and GetFields query the definitions on _Database, which the constructor sets to the
 * system database. CreateSqlGenerator limits saved tables to the sys_FieldNameDefs model.
 * SyncTable and GetTableNames build their command on _Database but run it on the database that
 * DatabaseProvider.GetDatabaseByDbName returns for the given name. GetDataBaseList and
 * GetTableFields call stored procedures on the system database.
 */
using System;
using System.Data;
using System.Text;
using DRAROVIO.Core;
using DRAROVIO.Common;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 字段名称定义对象访问类
    /// </summary>
    [DefaultORM_UpdateMode(typeof(sys_FieldNameDefs), true)]
    public class dalFieldNameDefs : dalBaseDataDict, IBridge_FieldNameDefs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginer"></param>
        public dalFieldNameDefs(Loginer loginer) : base(loginer)
        {
            _KeyName = sys_FieldNameDefs.__KeyName;
            _TableName = sys_FieldNameDefs.__TableName;
            _ModelType = typeof(sys_FieldNameDefs);
            _Database = DatabaseProvider.SystemDatabase;
        }

        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            // The name must match sys_FieldNameDefs exactly; any other table throws below.
            Type modelType = null;
            if (table.TableName == sys_FieldNameDefs.__TableName)
                modelType = typeof(sys_FieldNameDefs);

            if (modelType == null)
                throw new Exception(table.TableName + "表没有ORM模型！");

            return new GenerateSqlCmdByTableFields(modelType, table, this.GeneratorFactory);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="FieldName"></param>
        /// <param name="DisplayName"></param>
        /// <returns></returns>
        public DataTable Search(string TableName, string FieldName, string DisplayName)
        {
            StringBuilder sb = new StringBuilder();
            // WHERE 1=1 lets each optional filter start with AND whether or not an earlier one was
            // added; with all three arguments null or empty, every definition is returned.
            sb.Append("SELECT * FROM sys_FieldNameDefs WHERE 1=1 ");
            if (!string.IsNullOrEmpty(TableName))
                sb.Append(" AND TableName =@TableName");

            if (!string.IsNullOrEmpty(FieldName))
                sb.Append(" AND FieldName LIKE '%'+@FieldName+'%'");

            if (!string.IsNullOrEmpty(DisplayName))
                sb.Append(" AND DisplayName LIKE '%'+@DisplayName+'%'");

            // The rows are ordered by the model's key column.
            sb.Append(" ORDER BY " + sys_FieldNameDefs.__KeyName);

            CommandHelper cmd = this._Database.CreateCommand(sb.ToString());
            // Each parameter is added under the same null-or-empty test as its clause above, so
            // every placeholder in the text has exactly one matching parameter; changing one
            // condition means changing its twin as well.
            if (!string.IsNullOrEmpty(TableName))
                cmd.AddParam("@TableName", DbType.String, TableName, ParameterDirection.Input);

            if (!string.IsNullOrEmpty(FieldName))
                cmd.AddParam("@FieldName", DbType.String, FieldName, ParameterDirection.Input);

            if (!string.IsNullOrEmpty(DisplayName))
                cmd.AddParam("@DisplayName", DbType.String, DisplayName, ParameterDirection.Input);

            return this._Database.GetTable(cmd.Command, sys_FieldNameDefs.__TableName);
        }

        /// <summary>
        /// 返回业务数据集字段名称定义表信息
        /// </summary>
        /// <param name="databaseName">数据库名</param>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public DataTable GetFields(string databaseName, string tableName)
        {
            // Unlike Search, both filters are required and exact, and the rows come back ordered
            // by FieldOrder.
            string strSQL = "SELECT * FROM sys_FieldNameDefs WHERE DBName=@DBName AND TableName=@TableName ORDER BY FieldOrder";
            CommandHelper cmd = this._Database.CreateCommand(strSQL);
            cmd.AddParam("@DBName", DbType.String, databaseName, ParameterDirection.Input);
            cmd.AddParam("@TableName", DbType.String, tableName, ParameterDirection.Input);
            return this._Database.GetTable(cmd.Command, sys_FieldNameDefs.__TableName);
        }

        /// <summary>
        /// 根据数据集表名的内容同步该表字段名定义表
        /// </summary>
        /// <param name="DB"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DataTable SyncTable(string DB, string tableName)
        {
            // The command is created from _Database, the system database, but is run below on the
            // database registered under DB.
            CommandHelper cmd = this._Database.CreateSqlProc("sp_sys_SyncTableFieldDef");
            cmd.AddParam("@DBName", DbType.String, DB, ParameterDirection.Input);
            cmd.AddParam("@TableName", DbType.String, tableName, ParameterDirection.Input);

            // Only the first result set is kept. It is renamed to sys_FieldNameDefs' table name,
            // the one name CreateSqlGenerator accepts.
            DataSet ds = DatabaseProvider.GetDatabaseByDbName(DB).GetDataSet(cmd.Command);
            ds.Tables[0].TableName = sys_FieldNameDefs.__TableName;

            return ds.Tables[0];
        }

        /// <summary>
        /// 列出所有业务库名
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataBaseList()
        {
            // The procedure name is passed as the command text, and the returned table is named
            // DBs.
            return DatabaseProvider.SystemDatabase.GetTable("sp_sys_GetDataSetDBs", "DBs");
        }

        /// <summary>
        /// 返回数据库的表名集
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public DataTable GetTableNames(string DBName)
        {
            //LinkServer仅为SQL Server数据类型，故用该语句不会错
            string strSQL = "select name as TableName from sysobjects where type in('U','V') order by name ";
            // The sysobjects types 'U' and 'V' are SQL Server user tables and views, so views are
            // listed too. The text has no parameters, which lets a command built on _Database run
            // unchanged on the database chosen by DBName.
            CommandHelper cmd = this._Database.CreateCommand(strSQL);

            return DatabaseProvider.GetDatabaseByDbName(DBName).GetTable(cmd.Command, "Tables");
        }

        /// <summary>
        /// 列出所有字段集
        /// </summary>
        /// <param name="DatasetDB"></param>
        /// <param name="DBName"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DataTable GetTableFields(string DatasetDB, string DBName, string tableName)
        {
            CommandHelper cmd = this._Database.CreateSqlProc("sp_sys_GetTableFieldsByDBName");
            // The procedure gets four names: the system database name from
            // Globals.DEF_SYSTEM_DBName, DatasetDB as the business database, and the target DBName
            // and table.
            cmd.AddParam("@SystemDBName", DbType.String, Globals.DEF_SYSTEM_DBName, ParameterDirection.Input);
            cmd.AddParam("@BusinessDBName", DbType.String, DatasetDB, ParameterDirection.Input);
            cmd.AddParam("@DBName", DbType.String, DBName, ParameterDirection.Input);
            cmd.AddParam("@TableName", DbType.String, tableName, ParameterDirection.Input);

            DataSet ds = DatabaseProvider.SystemDatabase.GetDataSet(cmd.Command);
            // The first result set is renamed to sys_LogFields' table name, not
            // sys_FieldNameDefs', and callers receive it under that name.
            ds.Tables[0].TableName = sys_LogFields.__TableName;

            return ds.Tables[0];
        }
    }
}
