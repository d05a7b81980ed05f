/*
 * Keeps process-wide registries of database objects, keyed by data set ID. LoadSystemDatabase must
 * run first, because LoadDatabase asks the system database for the business data set settings and
 * assigns them to DataSetConfigList. That setter then builds a connection string and a database
 * object for every entry. GetDatabase and GetDatabaseByDbName look these objects up by ID or by
 * database name. All state sits in static members: one dictionary of connection strings and one of
 * database objects, which share the same keys.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Models;
using DRAROVIO.DB;
using DRAROVIO.Core;

using DRAROVIO.Core.DataSetLib;
#endregion

namespace DRAROVIO.DataAccess
{
    public static class DatabaseProvider
    {
        #region 提供数据库对象的管理

        private static IDataSetData _DataSetConfigList = null;
        /// <summary>
        /// GetDatabase treats a key in _ConnectionString as proof that an ID is known. It creates a
        /// database object only when that key is missing from _ActivedDBs.
        /// </summary>
        private static Dictionary<string, string> _ConnectionString = new Dictionary<string, string>();
        private static Dictionary<string, IDatabase> _ActivedDBs = new Dictionary<string, IDatabase>();

        public static DatabaseType SystemDatabaseType { get; set; }

        /// <summary>
        /// 获得或设置是否直连数据库
        /// </summary>
        public static bool IsAdoDirect { get; set; }

        /// <summary>
        /// 获得或设置是否为内网连接
        /// </summary>
        public static bool IsLocalConnection { get; set; }

        /// <summary>
        /// 设置数据库列表。设置此属性时，直接解析数据集并创建各数据库连接。
        /// </summary>
        public static IDataSetData DataSetConfigList 
        {
            get
            {
                return _DataSetConfigList;
            }
            set
            {
                // Each assignment overwrites the entries whose IDs appear in the new list. IDs
                // registered earlier but absent from this list keep their old entries.
                _DataSetConfigList = value;
                string connStr;
                foreach (DataSetConfigItem d in _DataSetConfigList.DataSets)
                {
                    // The object is created with an empty connection string first, because the
                    // string is built by this same provider-specific object.
                    IDatabase db = DatabaseFactory.CreateDatabase(d.DatabaseType, "");

                    // IsLocalConnection is read only here, so it must be set before the list is
                    // assigned. Changing it afterwards does not rebuild the connection strings
                    // already stored.
                    if (IsLocalConnection)
                    {
                        connStr = db.BuildConnectionString(d.LocalServerIP, d.LocalServerPort, d.DBName, d.DBUserName, d.DBUserPassword, 10);
                    }
                    else
                    {
                        connStr = db.BuildConnectionString(d.RemoteServerIP, d.RemoteServerPort, d.DBName, d.DBUserName, d.DBUserPassword, 10);
                    }
                    db.ConnectionString = connStr;
                    _ActivedDBs[d.DataSetID] = db;
                    _ConnectionString[d.DataSetID] = connStr;
                }
            }
        }

        public static IDatabase SystemDatabase { get; private set; }                                    //系统数据库

        /// <summary>
        /// 创建系统数据库连接。
        /// </summary>
        public static void LoadSystemDatabase(IWriteSQLConfigValue config)
        {
            // Enum.Parse is case-sensitive. It throws ArgumentException when config.DatabaseType
            // is not the name of a DatabaseType member.
            SystemDatabaseType = (DatabaseType)Enum.Parse(typeof(DatabaseType), config.DatabaseType);
            SystemDatabase = DatabaseFactory.CreateDatabase(SystemDatabaseType, config.ConnectionString);
            // The system database is stored under Globals.DEF_SYSTEM_DBID in both dictionaries, so
            // GetDatabase with that ID returns the same object as SystemDatabase.
            _ConnectionString[Globals.DEF_SYSTEM_DBID] = config.ConnectionString;
            _ActivedDBs[Globals.DEF_SYSTEM_DBID] = SystemDatabase;
        }
        /// <summary>
        /// 创建系统数据库连接。
        /// </summary>
        public static void LoadSystemDatabase(DatabaseType databaseType, string connectionString)
        {
            SystemDatabaseType = databaseType;
            SystemDatabase = DatabaseFactory.CreateDatabase(SystemDatabaseType, connectionString);
            _ConnectionString[Globals.DEF_SYSTEM_DBID] = connectionString;
            _ActivedDBs[Globals.DEF_SYSTEM_DBID] = SystemDatabase;
        }

        /// <summary>
        /// 创建业务数据库连接。
        /// </summary>
        public static void LoadDatabase(string DBIDs)
        {
            // This needs SystemDatabase to be loaded already. DBIDs is passed unchanged to
            // sp_sys_GetDataSet, which picks the data sets to load.
            CommandHelper cmd = SystemDatabase.CreateSqlProc("sp_sys_GetDataSet");
            cmd.AddParam("DBIDs", DBIDs, ParameterDirection.Input);
            DataSetConfigList = new DataSetData(SystemDatabase.GetTable(cmd.Command, tb_DataSet.__TableName));
        }

        /// <summary>
        /// 获得某个数据库
        /// </summary>
        public static IDatabase GetDatabase(string DBID)
        {
            // A null or empty ID, or an ID that was never registered, gives null instead of
            // throwing.
            if (string.IsNullOrEmpty(DBID)) return null;
            if (!_ConnectionString.ContainsKey(DBID)) return null;
            if (!_ActivedDBs.ContainsKey(DBID))
            {
                // This runs only when a connection string exists without an object. The provider
                // type is read from the ID's entry in DataSetConfigList.
                IDatabase db = DatabaseFactory.CreateDatabase(DataSetConfigList.GetConfig(DBID).DatabaseType, _ConnectionString[DBID]);
                _ActivedDBs.Add(DBID, db);
            }

            return _ActivedDBs[DBID];
        }

        /// <summary>
        /// 根据DBName获得某个数据库对象
        /// </summary>
        public static IDatabase GetDatabaseByDbName(string DBName)
        {
            // Only a case-sensitive match with the system database name returns SystemDatabase
            // directly. Other names are compared to each config's DBName in lower case, and the
            // first match's DataSetID is passed to GetDatabase.
            if (DBName == Globals.DEF_SYSTEM_DBName) return SystemDatabase;

            return GetDatabase(DataSetConfigList.DataSets.Find(p => p.DBName.ToLower() == DBName.ToLower()).DataSetID);
        }

        #endregion
    }
}
