/*
 * Customer master data and each customer's wool rows are read and saved here, on top of the
 * data-dictionary base class. The constructor names the master table, key and model type.
 * CreateSqlGenerator picks a field-based SQL generator for each table being saved; for the wool
 * table it first copies the customer code and id from the master row in _CurrentDataSet4Update
 * into every non-deleted wool row. Update calls the base save and, only if that succeeds, stamps
 * those two values again and writes them with a separate UPDATE to each wool row that already has
 * an f_id. The other methods are reads, fuzzy searches, stored-procedure calls and two
 * single-column updates keyed by CustomerCode.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.Models;
using DRAROVIO.Common;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;

namespace DRAROVIO.DataAccess
{
    [DefaultORM_UpdateMode(typeof(dt_Customer), true)]
    public class dalCustomer : dalBaseDataDict
    {
        /// <summary>
        /// The four base fields set here tie this instance to dt_Customer: its key column, its
        /// table name, its model type and the key mode used when the summary row is saved.
        /// </summary>
        public dalCustomer(Loginer loginer)
            : base(loginer)
        {
            _KeyName = dt_Customer.__KeyName;
            _TableName = dt_Customer.__TableName;
            _ModelType = typeof(dt_Customer);
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }

        /// <summary>
        /// （重写）创建SQL语句，可自定义语句
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            // The wool rows are stamped before their generator is created, so they already hold
            // the master row's code and id at that point.
            if (table.TableName == dt_customer_wool.__TableName)
            {
                SetCustomerCodeForDetail(table);
            }

            // The table name decides the model type. Only dt_Customer and dt_customer_wool are
            // mapped, so any other table in the saved DataSet ends in the exception below.
            Type modelType = null;
            if (table.TableName == dt_Customer.__TableName)
            {
                modelType = typeof(dt_Customer);
            }
            if (table.TableName == dt_customer_wool.__TableName)
            {
                modelType = typeof(dt_customer_wool);
            }

            if (modelType == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型！");
            }

            return new GenerateSqlCmdByTableFields(modelType, table, GeneratorFactory);

        }

        /// <summary>
        /// Copies CustomerCode and f_id of the first master row into f_customer_code and
        /// f_customer_id of every wool row not marked Deleted; writing to a deleted row would
        /// throw, so those rows are passed over. For example, a master row with code K1 and id 42
        /// leaves each live wool row holding K1 and 42. Nothing changes when no update DataSet is
        /// held, when it has no dt_Customer table, or when that table is empty.
        /// </summary>
        private void SetCustomerCodeForDetail(DataTable detail)
        {
            //将主表的客户编码和ID写入明细表
            if (_CurrentDataSet4Update == null)
            {
                return;
            }
            if (_CurrentDataSet4Update.Tables[dt_Customer.__TableName] == null)
            {
                return;
            }
            if (_CurrentDataSet4Update.Tables[dt_Customer.__TableName].Rows.Count == 0)
            {
                return;
            }

            // Only Rows[0] is read, so a DataSet with several master rows stamps all wool rows
            // with the first customer's values.
            string v_CustomerCode = ConvertEx.ToString(_CurrentDataSet4Update.Tables[dt_Customer.__TableName].Rows[0][dt_Customer.CustomerCode]);
            string v_CustomerId = ConvertEx.ToString(_CurrentDataSet4Update.Tables[dt_Customer.__TableName].Rows[0][dt_Customer.f_id]);

            foreach (DataRow row in detail.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row[dt_customer_wool.f_customer_code] = v_CustomerCode;
                    row[dt_customer_wool.f_customer_id] = v_CustomerId;
                }
            }
        }

        #region 获取编码
        /// <summary>
        /// （重写）获取编号的方法
        /// </summary>
        /// <param name="tran"></param>
        /// <returns></returns>
        protected override string GetNumber(System.Data.Common.DbTransaction tran)
        {
            // Customer numbers use prefix "C" with the arguments true and 3, and the given
            // transaction is passed on so the number is drawn inside it.
            return DocNoTool.GetDataSN(tran, "C", true, 3);
        }
        #endregion

        /// <summary>
        /// （重写）获取主表数据的方法，用于初始化窗口上面的Datagridview
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSummaryData()
        {
            // Returns every customer ordered by isid, under the dt_Customer name that the save
            // path maps to a model; Query below runs the same statement.
            StringBuilder SqlQuery = new StringBuilder();
            SqlQuery.Append("SELECT * FROM dbo.dt_Customer ORDER BY isid ASC");
            CommandHelper cmd = _Database.CreateCommand(SqlQuery.ToString());
            return this._Database.GetTable(cmd.Command, dt_Customer.__TableName);
        }


        /// <summary>
        /// 通过关键字获取客户参数
        /// </summary>
        /// <param name="customerCode"></param>
        /// <returns></returns>
        public DataSet GetCustomerDataByKey(string customerCode)
        {
            // Both tables are copied because a DataTable can belong to only one DataSet, and
            // adding one that another DataSet already owns throws. The result holds the customer
            // table first, then the wool rows sorted by f_WoolSpec.
            return new DataSet
            {
                Tables =
                {
                    GetDataByKey(customerCode).Copy(),              //客户
                    GetCustomerWool(customerCode).Copy(),           //工艺流程
                }
            };
        }

        /// <summary>
        /// 获取客户工艺流程
        /// </summary>
        /// <param name="customerCode"></param>
        /// <returns></returns>
        private DataTable GetCustomerWool(string customerCode)
        {
            // Wool rows are looked up by customer code, not by customer id, which is the column
            // the save path stamps from the master row.
            string sqlText = "SELECT * FROM dbo.dt_customer_wool WHERE f_customer_code = @CustomerCode ORDER BY f_WoolSpec";
            var cmd = _Database.CreateCommand(sqlText);
            cmd.AddParam("@CustomerCode", DbType.String, customerCode, ParameterDirection.Input);

            return _Database.GetTable(cmd.Command, dt_customer_wool.__TableName);
        }

        /// <summary>
        /// 同步客户system_user_id    
        /// </summary>
        /// <param name="customerCode"></param>
        /// <param name="system_user_id"></param>
        public void Sync_system_user_id(string customerCode, string system_user_id)
        {
            // Sets one column on every dt_Customer row whose CustomerCode matches. A null argument
            // is sent as an empty string, so a null code matches only rows whose code is empty.
            // Nothing reports how many rows changed.
            string strSql = "UPDATE dbo.dt_Customer SET f_system_user_id = @SystemUserId " +
                            "WHERE CustomerCode = @CustomerCode ";
            CommandHelper cmd = _Database.CreateCommand(strSql);
            cmd.AddParam("@SystemUserId", DbType.String, system_user_id ?? string.Empty, ParameterDirection.Input);
            cmd.AddParam("@CustomerCode", DbType.String, customerCode ?? string.Empty, ParameterDirection.Input);
            _Database.ExecuteCommand(cmd.Command);
        }

        /// <summary>
        /// 同步客户激活状态    
        /// </summary>
        /// <param name="customerCode"></param>
        /// <param name="is_Activate"></param>
        public void Sync_is_Activate(string customerCode, string is_Activate)
        {
            // Follows the same pattern as Sync_system_user_id, for f_is_Activate; the flag is sent
            // as a string and a null becomes an empty string.
            string strSql = "UPDATE dbo.dt_Customer SET f_is_Activate = @IsActivate " +
                            "WHERE CustomerCode = @CustomerCode ";
            CommandHelper cmd = _Database.CreateCommand(strSql);
            cmd.AddParam("@IsActivate", DbType.String, is_Activate ?? string.Empty, ParameterDirection.Input);
            cmd.AddParam("@CustomerCode", DbType.String, customerCode ?? string.Empty, ParameterDirection.Input);
            _Database.ExecuteCommand(cmd.Command);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public DataTable Query()
        {
            StringBuilder SqlQuery = new StringBuilder();
            SqlQuery.Append("SELECT * FROM dbo.dt_Customer ORDER BY isid ASC");
            CommandHelper cmd = _Database.CreateCommand(SqlQuery.ToString());
            return _Database.GetTable(cmd.Command, dt_Customer.__TableName);
        }

        #region 保存
        /// <summary>
        /// 重写保存
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool Update(DataSet data)
        {
            // The base save runs first. The wool follow-up below runs only when the base save
            // reports success, and the base result is what gets returned.
            bool isOk = base.Update(data);

            if (isOk)
            {
                // This step runs only when both the master and wool tables are present in the
                // DataSet and the master table's first row exists and is not deleted.
                if (data.Tables[dt_Customer.__TableName] != null && data.Tables[dt_customer_wool.__TableName] != null
                    && data.Tables[dt_Customer.__TableName].Rows.Count > 0
                    && data.Tables[dt_Customer.__TableName].Rows[0].RowState != DataRowState.Deleted)
                {
                    // The values are read again here, from the master row of the DataSet that was
                    // passed in, instead of being reused from SetCustomerCodeForDetail.
                    string v_CustomerCode = ConvertEx.ToString(data.Tables[dt_Customer.__TableName].Rows[0][dt_Customer.CustomerCode]);
                    string v_CustomerId = ConvertEx.ToString(data.Tables[dt_Customer.__TableName].Rows[0][dt_Customer.f_id]);

                    foreach (DataRow row in data.Tables[dt_customer_wool.__TableName].Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            // The in-memory rows are set as well as the database rows, so the
                            // caller's DataSet shows the same code and id that were written.
                            row[dt_customer_wool.f_customer_code] = v_CustomerCode;
                            row[dt_customer_wool.f_customer_id] = v_CustomerId;

                            // Only rows whose f_id converts to a non-empty string get a database
                            // UPDATE; a row with an empty id keeps whatever the base save wrote.
                            string v_custromerWoolId = ConvertEx.ToString(row[dt_customer_wool.f_id]);

                            if (v_custromerWoolId != String.Empty)
                            {
                                string up_sql = "UPDATE dbo.dt_customer_wool SET f_customer_code = @CustomerCode, f_customer_id = @CustomerId WHERE f_id = @RowId";

                                CommandHelper cmd = _Database.CreateCommand(up_sql);
                                cmd.AddParam("@CustomerCode", DbType.String, v_CustomerCode, ParameterDirection.Input);
                                cmd.AddParam("@CustomerId", DbType.String, v_CustomerId, ParameterDirection.Input);
                                cmd.AddParam("@RowId", DbType.String, v_custromerWoolId, ParameterDirection.Input);

                                // One command is sent per wool row: ten live rows with ids send
                                // ten UPDATE statements, each matched on f_id.
                                _Database.ExecuteCommand(cmd.Command);

                            }
                        }
                    }
                }
            }
            return isOk;
        }
        #endregion

        #region 执行模糊查询存储过程
        /// <summary>
        /// 执行模糊查询存储过程
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public DataTable FuzzySearch(string content)
        {
            // The search text is passed unchanged as the Content parameter of
            // usp_FuzzySearchCustomer, and the matching rule is in that procedure.
            CommandHelper cmd = _Database.CreateSqlProc("usp_FuzzySearchCustomer");
            cmd.AddParam("Content", DbType.String, content, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, dt_Customer.__TableName);
        }
        #endregion

        /// <summary>
        /// 获取客户的和erp连接的system_user_id
        /// </summary>
        /// <param name="customerCode"></param>
        /// <returns></returns>
        public string GetCustomer_system_user_id(string customerCode)
        {
            string sqlText = "SELECT f_system_user_id FROM dbo.dt_Customer WHERE CustomerCode = @CustomerCode";
            CommandHelper cmd = _Database.CreateCommand(sqlText);
            cmd.AddParam("@CustomerCode", DbType.String, customerCode ?? string.Empty, ParameterDirection.Input);
            // Reads one column by CustomerCode. When several rows match, the first one returned is
            // used; when there is no row or the table is null, the method returns an empty string.
            DataTable dtCust = _Database.GetTable(cmd.Command, "");
            if (dtCust != null && dtCust.Rows.Count > 0)
            {
                return ConvertEx.ToString(dtCust.Rows[0][dt_Customer.f_system_user_id]);
            }
            return "";
        }

        /// <summary>
        /// 通过customerCode,period获取客户的和问题件相关的单据
        /// </summary>
        /// <param name="customerCode"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        public DataTable GetCustomerRI(string customerCode, string period)
        {
            // The period string is passed as given, and the result table is left unnamed.
            CommandHelper cmd = _Database.CreateSqlProc("usp_GetCustomerRI");
            cmd.AddParam("CustomerCode", DbType.String, customerCode, ParameterDirection.Input);
            cmd.AddParam("Period", DbType.String, period, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, "");
        }

        /// <summary>
        /// 获取客户的和问题件相关的单据
        /// </summary>
        /// <param name="customerCode"></param>
        /// <param name="woolSpec"></param>
        /// <param name="fromDocDate"></param>
        /// <param name="endDocDate"></param>
        /// <returns></returns>
        public DataTable GetCustomerRIList(string customerCode, string woolSpec, DateTime fromDocDate, DateTime endDocDate)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_GetCustomerRIList");
            cmd.AddParam("CustomerCode", DbType.String, customerCode, ParameterDirection.Input);
            cmd.AddParam("Wool", DbType.String, woolSpec, ParameterDirection.Input);
            // Both dates go through ConvertEx.ToSqlDateTime before binding, while customerCode and
            // woolSpec are bound as given.
            cmd.AddParam("FromDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(fromDocDate), ParameterDirection.Input);
            cmd.AddParam("EndDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(endDocDate), ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, "");
        }
    }
}
