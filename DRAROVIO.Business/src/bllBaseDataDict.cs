/*
 * Holds the base business logic for a dictionary-style table. Loading, lookups, deletes and saves
 * go through an IBridge_DataDict. A summary table is cached, and a separate binder table holds the
 * record being edited. Subclasses supply the key field, table name, log flag and bridge. Callers
 * then build the binder with CreateDataBinder before calling the parameterless Update or UpdateEx.
 * Before every instance save, UpdateDetailCommonValue stamps the audit columns using the server
 * time, and a change log is written when _WriteDataLog is set and the save succeeds.
 */
using System;
using System.Data;
using DRAROVIO.DataAccess;
using DRAROVIO.Core;
using DRAROVIO.Common;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;


namespace DRAROVIO.Business
{
    ///<summary>
    /// 数据字典的业务逻辑处理类
    ///</summary>
    public class bllBaseDataDict : bllBase
    {
        /// <summary>
        /// Every instance method calls through this bridge, so it must be assigned before any of
        /// them is used.
        /// </summary>
        protected IBridge_DataDict _DataDictBridge;

        /// <summary>
        ///  数据字典提供者
        /// </summary>
        public IBridge_DataDict DataDictBridge
        {
            get { return _DataDictBridge; }
            set { _DataDictBridge = value; }
        }

        /// <summary>
        /// 汇总表名称，在子对象构造函数获得赋值
        /// </summary>
        protected string _SummaryTableName = string.Empty;

        /// <summary>
        /// DataTable关键字段名称，在子对象构造函数获得赋值
        /// </summary>
        protected string _KeyFieldName = string.Empty;

        /// <summary>
        /// 是否立刻写日志
        /// </summary>
        protected bool _WriteDataLog;

        /// <summary>
        /// This is the column CreateDataBinder reads to find a row's key, and it is also the key
        /// passed to the change log.
        /// </summary>
        public string KeyFieldName
        {
            get { return _KeyFieldName; }
        }

        public string SummaryTableName
        {
            get { return _SummaryTableName; }
        }

        /// <summary>
        /// 数据汇总表
        /// </summary>       
        protected DataTable _SummaryTable;
        /// <summary>
        /// 数据汇总表
        /// </summary>
        public DataTable SummaryTable
        {
            get { return _SummaryTable; }
        }

        /// <summary>
        /// 当前的主数据源
        /// </summary>
        protected DataTable _DataBinder;
        /// <summary>
        /// 当前的主数据源
        /// </summary>
        public DataTable DataBinder
        {
            get { return _DataBinder; }
        }

        /// <summary>
        /// Returns the first row of the binder. It returns null when no binder exists yet or the
        /// binder has no rows.
        /// </summary>
        public DataRow DataBinderRow
        {
            get
            {
                if (_DataBinder != null && _DataBinder.Rows.Count > 0) return _DataBinder.Rows[0];
                return null;
            }
        }

        /// <summary>
        /// 保存后获得的自动生成的主键值,视乎底层CreateInsertCommand的写法
        /// </summary>
        public string LastGeneratedKey { get; set; }

        /// <summary>
        /// 创建 DataBinder，可以传入空对象以仿照新增,也可根据指定的对象克隆(复制)
        /// </summary>
        /// <param name="sourceRow"></param>
        public virtual void CreateDataBinder(DataRow sourceRow)
        {
            // A null source starts a new record. If the summary table is loaded, Clone copies its
            // columns without its rows. Otherwise the structure comes from the table the bridge
            // returns for key "-". In both cases one blank row is added.
            if (sourceRow == null)
            {
                if (_SummaryTable != null)
                {
                    _DataBinder = _SummaryTable.Clone();
                    _DataBinder.Rows.Add(_DataBinder.NewRow());
                }
                else
                {
                    _DataBinder = this.GetDataByKey("-");
                    _DataBinder.Rows.Add(_DataBinder.NewRow());
                }
            }
            else
            {
                // For an existing row, only its key is used. The binder becomes a freshly loaded
                // table, not the source row's own table.
                string keyValue = ConvertEx.ToString(sourceRow[_KeyFieldName]);
                _DataBinder = this.GetDataByKey(keyValue);
            }
        }

        /// <summary>
        /// 保存批量数据
        /// </summary>
        /// <param name="batchData"></param>
        /// <returns></returns>
        public virtual bool Update(DataSet batchData)
        {
            //放置到提供者中进行
            foreach (DataTable d in batchData.Tables)
            {
                // Audit stamps are written into the caller's own tables, not into copies.
                this.UpdateDetailCommonValue(d);
            }
            bool bol = this._DataDictBridge.Update(batchData);
            // Only this overload copies the bridge's generated key after saving.
            this.LastGeneratedKey = this._DataDictBridge.LastGeneratedKey;

            //写数据变动日志
            if (_WriteDataLog && bol && batchData.Tables[this._SummaryTableName] != null)
            {
                LogEditHistory.WriteLog(batchData.Tables[this._SummaryTableName], this._KeyFieldName);
            }
            return bol;
        }

        /// <summary>
        /// 某表保存，表内数据没有主从关系的，直接调用这个方法，按表结构的类型进行增删改操作
        /// </summary>
        /// <param name="data"></param>
        /// <param name="ORM_Model"></param>
        /// <returns></returns>
        public static bool Update(DataTable data, Type ORM_Model)
        {
            // A DataTable can belong to only one DataSet, so Add throws if data is already in one.
            // This static path skips audit stamping and logging.
            DataSet ds = new DataSet();
            ds.Tables.Add(data);
            return BridgeFactory.CreateDataDictBridge(ORM_Model).Update(ds);
        }

        /// <summary>
        /// 某表保存，表内数据没有主从关系的，直接调用这个方法，自动按数据行状态进行增删改操作
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual bool Update(DataTable data)
        {
            DataSet ds = new DataSet();
            // A copy is saved so the caller's table can stay in its own DataSet. The audit stamps
            // land on the copy, while the log is written from the unstamped original.
            ds.Tables.Add(data.Copy());
            foreach (DataTable d in ds.Tables)
            {
                this.UpdateDetailCommonValue(d);
            }
            bool bol = this._DataDictBridge.Update(ds);
            //写数据变动日志
            if (_WriteDataLog && bol)
            {
                LogEditHistory.WriteLog(data, this._KeyFieldName);
            }
            return bol;
        }

        /// <summary>
        /// 直接保存当前主数据表，但不从其它数据表中获取验证信息
        /// </summary>
        /// <returns></returns>
        public virtual bool Update()
        {
            // EndEdit commits any pending edit on the first row so the copy includes it. The
            // binder must have at least one row. The overload called next makes a second copy.
            _DataBinder.Rows[0].EndEdit();
            return this.Update(_DataBinder.Copy());
        }
        /// <summary>
        /// Works like Update but returns the bridge's SaveResultEx. The log uses _DataBinder, which
        /// does not carry the audit stamps applied to the copy.
        /// </summary>
        public virtual SaveResultEx UpdateEx()
        {
            _DataBinder.Rows[0].EndEdit();
            DataSet ds = new DataSet();
            ds.Tables.Add(_DataBinder.Copy());
            foreach (DataTable d in ds.Tables)
            {
                this.UpdateDetailCommonValue(d);
            }
            SaveResultEx re = this._DataDictBridge.UpdateEx(ds);
            //写数据变动日志
            if (_WriteDataLog && re.Success)
            {
                LogEditHistory.WriteLog(_DataBinder, this._KeyFieldName);
            }
            return re;
        }


        /// <summary>
        /// 获取数据的汇总数据
        /// </summary>
        /// <param name="resetCurrent">是否启用为当前数据</param>
        /// <returns></returns>
        public virtual DataTable GetSummaryData(bool resetCurrent)
        {
            DataTable dt = this._DataDictBridge.GetSummaryData();
            // The SetDefault hook runs before caching. When resetCurrent is false, _SummaryTable
            // stays as it was, which affects how CreateDataBinder(null) gets its structure.
            this.SetDefault(dt);
            if (resetCurrent) this._SummaryTable = dt;
            return dt;
        }

        /// <summary>
        /// 按数据表名获取空的(仅结构)关联表
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DataTable GetDataDictByTableName(string tableName)
        {
            // This static lookup needs no instance. It builds a bridge from the table name with an
            // empty second argument.
            return BridgeFactory.CreateDataDictBridge(tableName, "").GetDataDictByTableName(tableName);
        }

        /// <summary>
        /// 按编号值删除数据
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public virtual bool Delete(string keyValue)
        {
            return this.DataDictBridge.Delete(keyValue);
        }

        /// <summary>
        /// 按编号值加载出数据，返回DataTable
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public virtual DataTable GetDataByKey(string keyValue)
        {
            DataTable dt = _DataDictBridge.GetDataByKey(keyValue);
            return dt;
        }

        /// <summary>
        /// 获取查找用查询表(含主键、NAME字段，一般用于查找设值)
        /// </summary>
        /// <returns></returns>
        public virtual DataTable GetLookupData()
        {
            DataTable dt = _DataDictBridge.GetLookupData();
            return dt;
        }
        /// <summary>
        /// 检查编码是否已被使用
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public virtual bool CheckNoExists(string keyValue)
        {
            return this.DataDictBridge.CheckNoExists(keyValue);
        }

        #region 

        /// <summary>
        /// 对新数据集赋缺省值
        /// </summary>
        protected virtual void SetDefault(System.Data.DataTable data)
        {
        }

        /// <summary>
        /// 设置明细表相关公共字段数据(保存时统一调动)
        /// </summary>
        /// <param name="detail"></param>
        protected virtual void UpdateDetailCommonValue(DataTable detail)
        {
            // The server time is read once, so every row stamped in one call gets the same time.
            DateTime st = _DataDictBridge.GetServerTime();
            foreach (DataRow dr in detail.Rows)
            {
                // Deleted rows are skipped because their fields cannot be written.
                if (dr.RowState == DataRowState.Deleted) continue;
                // New rows get all four audit columns. Each column is written only if the table
                // has it.
                if (dr.RowState == DataRowState.Added)
                {
                    if (detail.Columns["CreatedBy"] != null) dr["CreatedBy"] = Loginer.CurrentUser.Account;
                    if (detail.Columns["CreationDate"] != null) dr["CreationDate"] = st;
                    if (detail.Columns["LastUpdatedBy"] != null) dr["LastUpdatedBy"] = Loginer.CurrentUser.Account;
                    if (detail.Columns["LastUpdateDate"] != null) dr["LastUpdateDate"] = st;
                }
                // Setting values on an Added row leaves it Added, so this branch only reaches rows
                // that were already Modified. It refreshes just the last-update pair. Unchanged
                // rows are not touched.
                if (dr.RowState == DataRowState.Modified)
                {
                    if (detail.Columns["LastUpdatedBy"] != null) dr["LastUpdatedBy"] = Loginer.CurrentUser.Account;
                    if (detail.Columns["LastUpdateDate"] != null) dr["LastUpdateDate"] = st;
                }
            }
        }
        #endregion
    }
}
