using System.Collections.Generic;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Models;

namespace DRAROVIO.Business
{
    /// <summary>
    /// 数据字典的缓存：第一次读取时从数据库取得，以后直接返回
    /// </summary>
    public class DataDictCache
    {
        private static DataDictCache _Cache;

        public static DataDictCache Cache
        {
            get
            {
                if (_Cache == null)
                {
                    _Cache = new DataDictCache();
                    DRAROVIO.Core.DataCacheMgr.Instance.Register(_Cache.Clear);
                }
                return _Cache;
            }
        }

        private readonly Dictionary<string, DataTable> _Tables = new Dictionary<string, DataTable>();

        private DataTable Get(string DBID, string tableName)
        {
            DataTable table;
            if (!_Tables.TryGetValue(tableName, out table))
            {
                table = DBID == null ? CommonData.GetDataDict(tableName) : CommonData.GetDataDict(DBID, tableName);
                _Tables[tableName] = table;
            }
            return table;
        }

        /// <summary>
        /// 清除缓存，下次读取时重新取得
        /// </summary>
        public void Clear()
        {
            _Tables.Clear();
        }

        public DataTable User { get { return Get(Globals.DEF_SYSTEM_DBID, tb_MyUser.__TableName); } }
        public DataTable UserGroup { get { return Get(Globals.DEF_SYSTEM_DBID, tb_MyGroup.__TableName); } }
        public DataTable DataSet { get { return Get(Globals.DEF_SYSTEM_DBID, tb_DataSet.__TableName); } }
        public DataTable BusinessTables { get { return Get(Globals.DEF_SYSTEM_DBID, sys_BusinessTables.__TableName); } }
        public DataTable CommonDataDictType { get { return Get(null, tb_CommDataDictType.__TableName); } }
        public DataTable vw_POType { get { return Get(null, "vw_POType"); } }
        public DataTable vw_SOStatus { get { return Get(null, "vw_SOStatus"); } }
        public DataTable vw_TransferDocType { get { return Get(null, "vw_TransferDocType"); } }
        public DataTable vw_WorkType { get { return Get(null, "vw_WorkType"); } }
    }
}
