/*
 * Customer orders, made of a header table tb_customer_order and a detail table
 * tb_customer_order_detail, are queried, loaded, saved, deleted and approved here on top of the
 * business-document base class. GetDataByKey names the two result sets of its procedure after
 * those tables, and CreateSqlGenerator maps those names to model types when the order is saved.
 * GetNumber draws the order number with prefix "OD". The class also queries pack records and
 * counts their prints in tb_pack.
 */
using System;
using System.Data;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.Models;
using DRAROVIO.Common;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;
namespace DRAROVIO.DataAccess
{
    public class dalcustomer_order : dalBaseBusiness
    {
        public dalcustomer_order(Loginer loginer)
            : base(loginer)
        {
            this._SummaryKeyName = tb_customer_order.__KeyName;
            this._SummaryTableName = tb_customer_order.__TableName;
            // Orders are keyed in document-number mode; the load, delete and approval procedures
            // all take the order code as that number.
            this._UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }

        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelType = null;
            // The header and detail tables are the only mapped tables; anything else in a saved
            // DataSet throws.
            if (table.TableName == tb_customer_order.__TableName)
            {
                modelType = typeof(tb_customer_order);
            }
            if (table.TableName == tb_customer_order_detail.__TableName)
            {
                modelType = typeof(tb_customer_order_detail);
            }

            if (modelType == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型，请生成此表的Model类！");
            }

            return new GenerateSqlCmdByTableFields(modelType, table, GeneratorFactory);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataTable Query(Querycustomer_order P)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_customer_order_Query");
            // The date bounds pass through ConvertEx.ToSqlDateTime before binding, while the order
            // code and customer code are bound as given. ReportCustomerOrder sends the same four
            // parameters and differs only in the procedure it calls.
            cmd.AddParam("Start_order_date", System.Data.DbType.DateTime, ConvertEx.ToSqlDateTime(P.Start_order_date), ParameterDirection.Input);
            cmd.AddParam("End_order_date", System.Data.DbType.DateTime, ConvertEx.ToSqlDateTime(P.End_order_date), ParameterDirection.Input);
            cmd.AddParam("f_order_code", System.Data.DbType.String, P.f_order_code, ParameterDirection.Input);
            cmd.AddParam("f_customer_code", System.Data.DbType.String, P.f_customer_code, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, tb_customer_order.__TableName);
        }

        /// <summary>
        /// 报表查询
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataTable ReportCustomerOrder(Querycustomer_order P)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_Report_customer_order");
            cmd.AddParam("Start_order_date", System.Data.DbType.DateTime, ConvertEx.ToSqlDateTime(P.Start_order_date), ParameterDirection.Input);
            cmd.AddParam("End_order_date", System.Data.DbType.DateTime, ConvertEx.ToSqlDateTime(P.End_order_date), ParameterDirection.Input);
            cmd.AddParam("f_order_code", System.Data.DbType.String, P.f_order_code, ParameterDirection.Input);
            cmd.AddParam("f_customer_code", System.Data.DbType.String, P.f_customer_code, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, tb_customer_order.__TableName);
        }

        #region 查询报表数据
        /// <summary>
        /// 查询报表数据
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataSet QueryReportData(Querycustomer_order P)
        {
            return null;
        }
        #endregion

        #region 按通用查询参数查询
        public DataTable Query(QueryBusinessBase P)
        {
            // With as, a parameter object that is not a Querycustomer_order becomes null, and
            // Query throws when it reads P.Start_order_date.
            return Query(P as Querycustomer_order);
        }

        /// <summary>
        /// 查询报表数据
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataSet QueryReportData(QueryBusinessBase P)
        {
            return QueryReportData(P as Querycustomer_order);
        }
        #endregion

        #region 获取一个业务表里的所有信息
        /// <summary>
        /// 获取一个业务表里的所有信息
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        public DataSet GetDataByKey(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_customer_order_GetDataByKey");
            // A null docNo throws at Trim. The procedure must return the header first and the
            // detail second, because the tables are renamed by position.
            cmd.AddParam("@f_order_code", DbType.String, docNo.Trim(), ParameterDirection.Input);

            DataSet ds = this._Database.GetDataSet(cmd.Command);

            ds.Tables[0].TableName = tb_customer_order.__TableName;
            ds.Tables[1].TableName = tb_customer_order_detail.__TableName;

            return ds;

        }
        #endregion

        #region 删除订单
        public bool Delete(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_customer_order_Delete");
            cmd.AddParam("@f_order_code", DbType.String, docNo.Trim(), ParameterDirection.Input);
            // The account name of the logged-in user is sent along with the order code, and a
            // nonzero value from ExecuteCommand is returned as true.
            cmd.AddParam("@UserName", DbType.String, _Loginer.AccountName, ParameterDirection.Input);
            return _Database.ExecuteCommand(cmd.Command) != 0;


        }
        #endregion

        #region 保存
        public override SaveResult Update(DataSet data)
        {
            return base.Update(data);
        }
        #endregion

        #region 获取编码
        /// <summary>
        /// 获取编号
        /// </summary>
        /// <param name="tran"></param>
        /// <returns></returns>
        protected override string GetNumber(System.Data.Common.DbTransaction tran)
        {
            // Order numbers come from DocNoTool.GetNumber with only the prefix "OD", which is a
            // different call from the GetDataSN used by the other classes here.
            return DocNoTool.GetNumber(tran, "OD");
        }

        #endregion

        #region 审批
        /// <summary>
        /// 订单审批
        /// </summary>
        /// <param name="P"></param>
        public override void ApprovalBusiness(QueryApproval P)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_customer_order_Approval");
            cmd.AddParam("f_order_code", DbType.String, P.KeyValue, ParameterDirection.Input);
            // The approver is the logged-in account rather than a value in P; only the key and
            // FlagApp come from P.
            cmd.AddParam("AppUser", DbType.String, _Loginer.Account, ParameterDirection.Input);
            cmd.AddParam("FlagApp", DbType.String, P.FlagApp, ParameterDirection.Input);
            this._Database.ExecuteCommand(cmd.Command);

        }
        #endregion
        /// <summary>
        /// 获取指定客户订单 
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        public DataTable GetCustomerOrder(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_GetCustomerOrder");
            // This AddParam overload takes no DbType, and the argument is bound to the f_id
            // parameter.
            cmd.AddParam("f_id", docNo, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, tb_customer_order.__TableName);
        }

        /// <summary>
        /// Reads pack records between two dates. PrintTag is passed as the IsNoPrint string, and
        /// the rows are named Result.
        /// </summary>
        public DataTable Query_Pack(DateTime startDate, DateTime endDate, string PrintTag)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_pack_query");
            cmd.AddParam("StartDate", System.Data.DbType.DateTime, ConvertEx.ToSqlDateTime(startDate), ParameterDirection.Input);
            cmd.AddParam("EndDate", System.Data.DbType.DateTime, ConvertEx.ToSqlDateTime(endDate), ParameterDirection.Input);
            cmd.AddParam("IsNoPrint", System.Data.DbType.String, PrintTag, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, "Result");
        }

        /// <summary>
        /// 同步更新打印信息(打印状态)
        /// </summary>
        /// <param name="id"></param>
        public void DoSyncUpdate_Print(string id)
        {
            // ISNULL turns a missing count into 0 before adding one, so a pack never printed goes
            // from NULL to 1 and each later call adds one more, all in a single statement. A null
            // id is sent as an empty string, which matches only a pack whose f_id is empty.
            string sql = "UPDATE dbo.tb_pack SET f_print_qty = ISNULL(f_print_qty,0)+1 WHERE f_id=@Id";
            CommandHelper cmd = _Database.CreateCommand(sql);
            cmd.AddParam("@Id", DbType.String, id ?? string.Empty, ParameterDirection.Input);
            _Database.ExecuteCommand(cmd.Command);
        }
    }
}
