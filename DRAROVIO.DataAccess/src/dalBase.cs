/*
 * Shared base for the data access classes. The constructor finds the database from the login's
 * DBID. GeneratorFactory builds a fresh SQL generator factory bound to that database. A connection
 * and transaction pair is held for callers that control their own transaction: BeginTransaction
 * opens the pair, commands use _CurrentTrans, and CommitTransaction or RollbackTransaction ends it
 * and closes the connection. AdapterRowUpdatingEvent takes a data adapter's row updating
 * arguments; it can record the parameter text for debugging, and it turns minimum-date parameters
 * into database nulls before each row is written.
 */
using System;
using System.Text;
using System.Data;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Common;
using DRAROVIO.Factory;
using System.Data.Common;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 数据库访问基类
    /// </summary>
    public partial class dalBase
    {
        #region 数据库成员
        /// <summary>
        /// Login info; stays null when the constructor receives a null loginer.
        /// </summary>
        protected Loginer _Loginer;

        /// <summary>
        /// Null until the constructor finds a database for a non-empty DBID, or until a subclass or
        /// the setter assigns one.
        /// </summary>
        protected IDatabase _Database;
        /// <summary>
        /// 数据库对象
        /// </summary>
        public IDatabase Database
        {
            get {return _Database;}
            set {_Database = value;}
        }
        #endregion

        #region 更新相关成员
        /// <summary>
        /// 主表主键的更新方式
        /// </summary>
        protected UpdateKeyMode _UpdateSummaryKeyMode;

        /// <summary>
        /// 当前更新的DataSet
        /// </summary>
        protected DataSet _CurrentDataSet4Update;

        /// <summary>
        /// 当前更新的DataTable
        /// </summary>
        protected DataTable _CurrentTable4Update;
        #endregion

        #region GeneratorFactory
        /// <summary>
        /// GeneratorFactory，用于生成新的生成器
        /// </summary>
        protected DRAROVIO.Core.ICommandFactory GeneratorFactory
        {
            get
            {
                // A new factory is built on every read from the current _Database, so generators
                // use a database assigned after construction, as dalBusinessTables does.
                return new Factory.SqlGeneratorFactory(_Database);
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginer">当前登陆人信息对象</param>
        protected dalBase(Loginer loginer)
        {
            // A null loginer leaves both _Loginer and _Database null. A loginer with an empty DBID
            // sets only _Loginer, and _Database must then come from elsewhere.
            if (loginer != null)
            {
                _Loginer = loginer;

                if (!string.IsNullOrEmpty(loginer.DBID))
                {
                    this._Database = DatabaseProvider.GetDatabase(loginer.DBID);
                }
            }
        }

        #endregion

        #region CurrentConnection和CurrentTransaction，用于手工控制事务、提升效率
        /// <summary>
        /// 是否用户自己控制事务
        /// </summary>
        protected bool _UserManualControlTrans = false;
        /// <summary>
        /// 当前事务
        /// </summary>
        protected DbTransaction _CurrentTrans;

        /// <summary>
        /// 当前连接
        /// </summary>
        protected DbConnection _CurrentConnection;
        /// <summary>
        /// 开始事务
        /// </summary>
        protected virtual void BeginTransaction()
        {
            // The transaction comes from the connection created here, and every command in the
            // unit of work must be run with _CurrentTrans to take part in it.
            _CurrentConnection = this._Database.CreateConnection();
            _CurrentTrans = _CurrentConnection.BeginTransaction();
        }
        /// <summary>
        /// 提交事务
        /// </summary>
        protected virtual void CommitTransaction()
        {
            try
            {
                // With no open transaction this does nothing, and the connection is left as it is.
                if (_CurrentTrans != null )
                {
                    _CurrentTrans.Commit();
                    // Cleared before closing, so a later commit or rollback call does nothing.
                    _CurrentTrans = null;
                    this._Database.Close(_CurrentConnection);
                }
            }
            catch
            {                
                // On a failed commit the connection is still closed and the error is rethrown;
                // _CurrentTrans keeps its reference in that case.
                this._Database.Close(_CurrentConnection);
                throw;
            }
            
        }
        /// <summary>
        /// 回滚事务
        /// </summary>
        protected virtual void RollbackTransaction()
        {
            try
            {
                if (_CurrentTrans != null )
                {
                    // Same order as CommitTransaction: end the transaction, clear the field, then
                    // close the connection; on failure the connection is closed and the error
                    // rethrown.
                    _CurrentTrans.Rollback();
                    _CurrentTrans = null;
                    this._Database.Close(_CurrentConnection);
                }
            }
            catch
            {
                this._Database.Close(_CurrentConnection);
                throw;
            }           
        }
        #endregion

        #region IDBParameterManager
        /// <summary>
        /// 参数转换，处理如日期、DBNull.Value等特殊行为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        public virtual void AdapterRowUpdatingEvent(object sender, RowUpdatingEventArgs arg)
        {
            // The text is captured before FixDateTime runs, so it shows the values as set, not the
            // nulled dates.
            if (this._GenerateLastRowSQLText)
                _LastRowSQLText = BuildSQLText(arg.Command.Parameters);
            this.FixDateTime(arg.Command.Parameters);
        }
      
        private void FixDateTime(System.Data.IDataParameterCollection parameters)
        {
            foreach (DbParameter p in parameters)
            {
                // Only the date part is compared, so a value of 0001-01-01 at any time formats to
                // 00010101, equals DateTime.MinValue's text, and is sent as DBNull. Null and
                // DBNull values are skipped, and a value whose text DateTime.Parse cannot read
                // throws.
                if (p.DbType == DbType.DateTime || p.DbType == DbType.DateTime2 || p.DbType == DbType.Time)
                    if (p.Value != DBNull.Value && p.Value != null)
                        if (DateTime.Parse(p.Value.ToString()).ToString("yyyyMMdd") == DateTime.MinValue.ToString("yyyyMMdd"))
                            p.Value = System.DBNull.Value;
            }
        }
        #endregion

        #region LastRowSQLText，生成调试信息
        /// <summary>
        /// Off by default. When it is set, every row update overwrites _LastRowSQLText, so the
        /// field holds only the most recent row.
        /// </summary>
        protected bool _GenerateLastRowSQLText = false;
        protected string _LastRowSQLText = "";

        private string BuildSQLText(System.Data.IDataParameterCollection parameters)
        {
            System.Text.StringBuilder sb = new StringBuilder();

            // Each parameter goes on its own line as name=value followed by a comma. Null, DBNull
            // and empty-string values print as null; for example, @DocNo holding A1 gives
            // "@DocNo=A1, ".
            foreach (DbParameter p in parameters)
                sb.AppendLine(p.ParameterName + "=" + (p.Value == null || p.Value == DBNull.Value ||p.Value.ToString()=="" ? "null" : p.Value.ToString()) + ", ");

            return sb.ToString();
        }
        #endregion
    }
}
