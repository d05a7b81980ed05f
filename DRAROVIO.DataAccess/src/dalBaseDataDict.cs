/*
 * Data access for a single dictionary table. Its name and key come either from a constructor
 * argument or from the table attribute of the ORM type. Reads, checks and deletes build their SQL
 * from _TableName and _KeyName. Saving passes the whole DataSet through SetSummaryKey and
 * SaveTables in one transaction, generating commands from _ModelType. The key from the last
 * successful save is kept in LastGeneratedKey for UpdateEx.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 数据字典的数据访问基类：按表名读取，按ORM模型生成的命令保存
    /// </summary>
    public class dalBaseDataDict : dalBase, IBridge_DataDict
    {
        /// <summary>
        /// 主键字段名
        /// </summary>
        protected string _KeyName = string.Empty;

        /// <summary>
        /// 主表表名
        /// </summary>
        protected string _TableName = string.Empty;

        /// <summary>
        /// 主表的ORM模型
        /// </summary>
        protected Type _ModelType;

        /// <summary>
        /// 保存前是否去掉字符串字段值首尾的空格
        /// </summary>
        protected bool _ReplaceString = true;

        public dalBaseDataDict(Loginer loginer)
            : base(loginer)
        {
        }

        public dalBaseDataDict(Loginer loginer, string tableName)
            : base(loginer)
        {
            _TableName = tableName;
        }

        /// <summary>
        /// Goes through the ORM setter, so the table name and key are taken from the model's table
        /// attribute.
        /// </summary>
        public dalBaseDataDict(Loginer loginer, Type ORM_Type)
            : base(loginer)
        {
            this.ORM = ORM_Type;
        }

        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        /// <summary>
        /// ORM模型，设置时同时取得表名和主键
        /// </summary>
        public Type ORM
        {
            get { return _ModelType; }
            set
            {
                _ModelType = value;
                ORM_TableAttribute table = value == null ? null : ORM_Tools.GetTableAttribute(value);
                if (table != null)
                {
                    // Only empty names are filled, so a table or key already set by a constructor
                    // or subclass takes precedence over the attribute.
                    if (string.IsNullOrEmpty(_TableName)) _TableName = table.TableName;
                    if (string.IsNullOrEmpty(_KeyName)) _KeyName = table.PrimaryKey;
                }
            }
        }

        /// <summary>
        /// Set only after a successful commit in Update; a failed save leaves the previous value in
        /// place.
        /// </summary>
        public string LastGeneratedKey { get; protected set; }

        /// <summary>
        /// GetSummaryData, GetDataByKey, CheckNoExists and Delete call this first;
        /// GetDataDictByTableName doesn't.
        /// </summary>
        protected void AssertTableName()
        {
            if (string.IsNullOrEmpty(_TableName))
                throw new CustomException("没有指定表名！");
        }

        /// <summary>
        /// 默认按ORM模型生成保存命令
        /// </summary>
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            if (_ModelType == null)
                throw new Exception(table.TableName + "表没有ORM模型！");
            // Every table in the saved DataSet gets its commands from this same model.
            return new GenerateSqlCmdByTableFields(_ModelType, table, GeneratorFactory);
        }

        #region 读取
        public virtual DataTable GetSummaryData()
        {
            AssertTableName();
            return _Database.GetTable("SELECT * FROM " + _TableName, _TableName);
        }

        public virtual DataTable GetLookupData()
        {
            // Returns the full table unless a subclass narrows it.
            return GetSummaryData();
        }

        public virtual DataTable GetDataDictByTableName(string tableName)
        {
            return _Database.GetTable("SELECT * FROM " + tableName, tableName);
        }

        public virtual DataTable GetDataByKey(string keyValue)
        {
            AssertTableName();
            CommandHelper cmd = _Database.CreateCommand("SELECT * FROM " + _TableName + " WHERE " + _KeyName + "=@KeyValue");
            cmd.AddParam("@KeyValue", DbType.String, keyValue, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, _TableName);
        }

        public virtual bool CheckNoExists(string keyValue)
        {
            AssertTableName();
            CommandHelper cmd = _Database.CreateCommand("SELECT COUNT(*) FROM " + _TableName + " WHERE " + _KeyName + "=@KeyValue");
            cmd.AddParam("@KeyValue", DbType.String, keyValue, ParameterDirection.Input);
            return ConvertEx.ToInt(_Database.ExecuteScalar(cmd.Command)) > 0;
        }

        public DateTime GetServerTime()
        {
            return _Database.GetServerTime();
        }
        #endregion

        #region 删除
        public virtual bool Delete(string keyValue)
        {
            AssertTableName();
            CommandHelper cmd = _Database.CreateCommand("DELETE FROM " + _TableName + " WHERE " + _KeyName + "=@KeyValue");
            cmd.AddParam("@KeyValue", DbType.String, keyValue, ParameterDirection.Input);
            // Returns true when the reported affected row count is above zero.
            return _Database.ExecuteCommand(cmd.Command) > 0;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存数据集中的所有表。主表（_TableName）的新记录按_UpdateSummaryKeyMode取得主键。
        /// 子类设置_UserManualControlTrans后自己开始和结束事务，否则在这里的事务中保存。
        /// </summary>
        public virtual bool Update(DataSet data)
        {
            _CurrentDataSet4Update = data;
            // The flag is read once, so the begin and the matching commit or rollback always
            // agree.
            bool manual = _UserManualControlTrans;
            if (!manual) BeginTransaction();
            try
            {
                // A placeholder key on a new record is replaced according to
                // _UpdateSummaryKeyMode; for an existing record, the current key is returned.
                string key = SetSummaryKey(data.Tables[_TableName], _KeyName);
                SaveTables(data, _ReplaceString);
                if (!manual) CommitTransaction();
                // Assigned only after the commit, so a rolled-back save never publishes a key.
                this.LastGeneratedKey = key;
                return true;
            }
            catch
            {
                if (!manual) RollbackTransaction();
                throw;
            }
        }

        public virtual SaveResultEx UpdateEx(DataSet data)
        {
            // With the Update shown here, Success is always true, because failures throw instead
            // of returning false.
            bool ok = this.Update(data);
            return new SaveResultEx { Success = ok, GeneratedKey = this.LastGeneratedKey };
        }

        #endregion
    }
}
