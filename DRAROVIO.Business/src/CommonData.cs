/*
 * Static helpers for data shared by many forms. Table contents are read through BridgeFactory;
 * server time, empty schemas and user settings go straight to DatabaseProvider. The current user's
 * DBID picks the data-set database unless one is passed in. PostUserSettings writes to the system
 * database and then updates SystemSettings.Current, so later reads see the new value without a
 * reload.
 */
using System;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.DB;
using DRAROVIO.Models;
using DRAROVIO.Business.BLL_Other;

namespace DRAROVIO.Business
{
    /// <summary>
    /// 公共数据：当前期间、服务器时间、按表名读取的数据字典、字段的显示名称、用户设置
    /// </summary>
    public static class CommonData
    {
        /// <summary>
        /// 当前会计期间，如"2024-01"
        /// </summary>
        public static string Current_Period
        {
            get { return PeriodData.Current.Period; }
        }

        /// <summary>
        /// 当前数据集数据库的时间
        /// </summary>
        public static DateTime ServerTime
        {
            get
            {
                // When the user's DBID yields no database, the system database's time is returned
                // instead.
                IDatabase db = DatabaseProvider.GetDatabase(Loginer.CurrentUser.DBID) ?? DatabaseProvider.SystemDatabase;
                return db.GetServerTime();
            }
        }

        /// <summary>
        /// 读取指定数据库（DBID）中一个表的全部数据
        /// </summary>
        public static DataTable GetDataDict(string DBID, string tableName)
        {
            // The table name both chooses the bridge and names the table to read.
            return BridgeFactory.CreateDataDictBridge(tableName, DBID).GetDataDictByTableName(tableName);
        }

        public static DataTable GetDataDict(string tableName)
        {
            return GetDataDict(Loginer.CurrentUser.DBID, tableName);
        }

        /// <summary>
        /// 当前数据集中一个表的下拉选择数据（该表数据层的GetLookupData）
        /// </summary>
        public static DataTable GetLookupData(string tableName)
        {
            return BridgeFactory.CreateDataDictBridge(tableName, Loginer.CurrentUser.DBID).GetLookupData();
        }

        /// <summary>
        /// 取一个表的结构（没有记录）
        /// </summary>
        public static DataTable GetEmptyTable(string DBID, string tableName)
        {
            IDatabase db = DatabaseProvider.GetDatabase(DBID);
            // WHERE 1=0 matches no rows, so the result has the table's columns and types but no
            // data.
            CommandHelper cmd = db.CreateCommand("SELECT * FROM " + tableName + " WHERE 1=0");
            return db.GetTable(cmd.Command, tableName);
        }

        /// <summary>
        /// 表的字段定义（FieldName、DisplayName…，sys_FieldNameDefs）。
        /// isBusinessTable为true时取当前数据集数据库的表，否则取系统数据库的表。
        /// </summary>
        public static DataTable GetTableFieldsDef(string tableName, bool isBusinessTable)
        {
            // Business tables are looked up under the data-set database name taken from the config
            // for the user's DBID; all others use the system database name.
            string dbName = isBusinessTable ? DatabaseProvider.DataSetConfigList.GetConfig(Loginer.CurrentUser.DBID).DBName : Globals.DEF_SYSTEM_DBName;
            return new dalFieldNameDefs(Loginer.CurrentUser).GetFields(dbName, tableName);
        }

        /// <summary>
        /// 保存用户的一个设置（sys_SystemSettingsByUser），并更新SystemSettings.Current
        /// </summary>
        public static void PostUserSettings(Loginer user, string paramCode, string paramValue)
        {
            IDatabase db = DatabaseProvider.SystemDatabase;
            // A delete followed by an insert leaves exactly one row for this user and code,
            // whether or not one existed. The two commands run separately, so if the insert fails,
            // the setting stays deleted.
            CommandHelper del = db.CreateCommand("DELETE FROM " + sys_SystemSettingsByUser.__TableName + " WHERE UserID=@UserID AND ParamCode=@ParamCode");
            del.AddParam("@UserID", DbType.String, user.Account, ParameterDirection.Input);
            del.AddParam("@ParamCode", DbType.String, paramCode, ParameterDirection.Input);
            db.ExecuteCommand(del.Command);

            CommandHelper ins = db.CreateCommand("INSERT INTO " + sys_SystemSettingsByUser.__TableName + " (RowID,UserID,ParamCode,ParamValue) VALUES (@RowID,@UserID,@ParamCode,@ParamValue)");
            ins.AddParam("@RowID", DbType.String, Globals.NewRowID(), ParameterDirection.Input);
            ins.AddParam("@UserID", DbType.String, user.Account, ParameterDirection.Input);
            ins.AddParam("@ParamCode", DbType.String, paramCode, ParameterDirection.Input);
            ins.AddParam("@ParamValue", DbType.String, paramValue, ParameterDirection.Input);
            db.ExecuteCommand(ins.Command);

            // The cache is updated only after both commands succeed. It is updated even when user
            // is not the logged-in account whose settings SystemSettings.Current holds.
            SystemSettings.Current.SetValue(paramCode, paramValue);
        }
    }
}
