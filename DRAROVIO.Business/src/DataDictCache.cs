/*
 * A process-wide cache of lookup tables. Each property loads its table through CommonData on first
 * read and returns the same DataTable after that. The single instance registers Clear with
 * DataCacheMgr when it is created, so a global cache refresh empties it and the next read goes
 * back to the database.
 */
using System.Collections.Generic;
using System.Data;
using DRAROVIO.CodeGeneratorCore;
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
                    // Registration happens once, when the instance is created; the instance is
                    // never replaced, so Clear empties it in place.
                    DRAROVIO.Core.DataCacheMgr.Instance.Register(_Cache.Clear);
                }
                return _Cache;
            }
        }

        private readonly Dictionary<string, DataTable> _Tables = new Dictionary<string, DataTable>();

        private DataTable Get(string DBID, string tableName)
        {
            DataTable table;
            // The key is the table name alone; the DBID is used only when a table is first loaded.
            if (!_Tables.TryGetValue(tableName, out table))
            {
                // A null DBID means the logged-in user's data set; system tables pass
                // DEF_SYSTEM_DBID.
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

        /// <summary>
        /// 按表名取缓存的表，没有缓存时返回null
        /// </summary>
        public DataTable FindFromCache(string tableName)
        {
            DataTable table;
            // Unlike the properties, this never loads from the database.
            return _Tables.TryGetValue(tableName, out table) ? table : null;
        }

        /// <summary>
        /// 按表名（table.TableName）缓存一个表
        /// </summary>
        public void AddToCache(DataTable table)
        {
            // This replaces any table already cached under the same name, so later property reads
            // return this table.
            _Tables[table.TableName] = table;
        }

        [CG_LookupDataSource("数据表:tb_MyUser")]
        public DataTable User { get { return Get(Globals.DEF_SYSTEM_DBID, tb_MyUser.__TableName); } }
        [CG_LookupDataSource("数据表:tb_MyGroup")]
        public DataTable UserGroup { get { return Get(Globals.DEF_SYSTEM_DBID, tb_MyGroup.__TableName); } }
        [CG_LookupDataSource("数据表:tb_DataSet")]
        public DataTable DataSet { get { return Get(Globals.DEF_SYSTEM_DBID, tb_DataSet.__TableName); } }
        [CG_LookupDataSource("数据表:sys_BusinessTables")]
        public DataTable BusinessTables { get { return Get(Globals.DEF_SYSTEM_DBID, sys_BusinessTables.__TableName); } }
        [CG_LookupDataSource("数据表:tb_CommDataDictType")]
        public DataTable CommonDataDictType { get { return Get(null, tb_CommDataDictType.__TableName); } }
        [CG_LookupDataSource("数据表:vw_POType")]
        public DataTable vw_POType { get { return Get(null, "vw_POType"); } }
        [CG_LookupDataSource("数据表:vw_SOStatus")]
        public DataTable vw_SOStatus { get { return Get(null, "vw_SOStatus"); } }
        [CG_LookupDataSource("数据表:vw_TransferDocType")]
        public DataTable vw_TransferDocType { get { return Get(null, "vw_TransferDocType"); } }
        [CG_LookupDataSource("数据表:vw_WorkType")]
        public DataTable vw_WorkType { get { return Get(null, "vw_WorkType"); } }
    }
}
