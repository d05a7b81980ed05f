/*
 * Reads and writes finance documents, which have a header and detail rows. The base Update saves
 * them with generators from CreateSqlGenerator and numbers from GetNumber. Unlike the fixed
 * prefixes elsewhere, the number prefix here comes from the customer code of the header row being
 * saved. Other methods call one stored procedure each, covering search, report, load, delete,
 * sales-order accept or deny, a customer report, and approval.
 */
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;
using System.Data;

namespace DRAROVIO.DataAccess
{
    public class dalFinance : dalBaseBusiness
    {

        /// <summary>
        /// Sets the inherited key settings the base save relies on.
        /// </summary>
        public dalFinance(Loginer loginer) : base(loginer)
        {
            _SummaryKeyName = tb_Finance.__KeyName;
            _SummaryTableName = tb_Finance.__TableName;
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }
        #region 基类重载方法
        /// <summary>
        /// Accepts only tables named after tb_Finance or tb_FinanceDetail. Any other table aborts
        /// with an exception that names it.
        /// </summary>
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            System.Type modelType = null;

            if (table.TableName == tb_Finance.__TableName) modelType = typeof(tb_Finance);
            if (table.TableName == tb_FinanceDetail.__TableName) modelType = typeof(tb_FinanceDetail);
            if (modelType == null) throw new System.Exception(table.TableName + "表没有ORM模型，请生成此表的Model类！");

            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelType, table, base.GeneratorFactory);
        }



        #endregion

        #region 本类提供的公共方法
        /// <summary>
        /// Filters by document number, date range and customer code. The result is named after the
        /// header table.
        /// </summary>
        public System.Data.DataTable Query(QueryFinance P)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_Finance_Search");
            comm.AddParam("DocNo", System.Data.DbType.String, P.DocNo, System.Data.ParameterDirection.Input);
            comm.AddParam("FromDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(P.FromDocDate), System.Data.ParameterDirection.Input);
            comm.AddParam("EndDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(P.EndDocDate), System.Data.ParameterDirection.Input);
            comm.AddParam("CustomerCode", System.Data.DbType.String, P.CustomerCode, System.Data.ParameterDirection.Input);
            return _Database.GetTable(comm.Command, tb_Finance.__TableName);
        }


        /// <summary>
        /// Report data for one document. The procedure's first and second result sets become the
        /// header and detail tables.
        /// </summary>
        public System.Data.DataSet QueryReportData(QueryFinance P)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_Rpt_Finance");
            comm.AddParam("DocNo", System.Data.DbType.String, P.DocNo, System.Data.ParameterDirection.Input);
            DataSet ds = _Database.GetDataSet(comm.Command);
            ds.Tables[0].TableName = tb_Finance.__TableName;
            ds.Tables[1].TableName = tb_FinanceDetail.__TableName;
            return ds;
        }
        #endregion

        #region 业务基类接口的实现
        /// <summary>
        /// Casts to QueryFinance and forwards.
        /// </summary>
        public System.Data.DataTable Query(QueryBusinessBase P)
        {
            return Query(P as QueryFinance);
        }

        public System.Data.DataSet QueryReportData(QueryBusinessBase P)
        {
            return QueryReportData(P as QueryFinance);
        }
        #endregion

        /// <summary>
        /// Expects the header result set before the detail set. docNo is trimmed, so null throws.
        /// </summary>
        public System.Data.DataSet GetDataByKey(string docNo)
        {

            DB.CommandHelper comm = _Database.CreateSqlProc("usp_Finance_GetBuseinss");
            comm.AddParam("@DocNo", System.Data.DbType.String, docNo.Trim(), System.Data.ParameterDirection.Input);            
            System.Data.DataSet ds = _Database.GetDataSet(comm.Command);
            ds.Tables[0].TableName = tb_Finance.__TableName;
            ds.Tables[1].TableName = tb_FinanceDetail.__TableName;
            return ds;
        }

        /// <summary>
        /// True when ExecuteCommand returns nonzero.
        /// </summary>
        public bool Delete(string docNo)
        {
                DB.CommandHelper comm = _Database.CreateSqlProc("usp_Finance_Delete");
                comm.AddParam("@DocNo", System.Data.DbType.String, docNo.Trim(), System.Data.ParameterDirection.Input);
                return _Database.ExecuteCommand(comm.Command) != 0; 
        }

        /// <summary>
        /// Runs usp_Finance_OKSO for the untrimmed docNo. Returns true on a nonzero result.
        /// </summary>
        public bool Finance_SOAccess(string docNo)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_Finance_OKSO");
            comm.AddParam("DocNo", System.Data.DbType.String, docNo, System.Data.ParameterDirection.Input);
            return _Database.ExecuteCommand(comm.Command) != 0; 
        }

        /// <summary>
        /// Same shape as Finance_SOAccess but runs the deny procedure.
        /// </summary>
        public bool Finance_SODeny(string docNo)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_Finance_SODeny");
            comm.AddParam("DocNo", System.Data.DbType.String, docNo, System.Data.ParameterDirection.Input);
            return _Database.ExecuteCommand(comm.Command) != 0; 
        }

        public override SaveResult Update(System.Data.DataSet data)
        {
            return base.Update(data);
        }
        /// <summary>
        /// Builds the number prefix from CustomerCode in the first header row of
        /// _CurrentDataSet4Update. That field must therefore hold the dataset being saved, with at
        /// least one header row, or the row lookup throws. Replace changes every "C", not just the
        /// first: "C012" becomes "A012", and "CC1" becomes "AA1".
        /// </summary>
        protected override string GetNumber(System.Data.Common.DbTransaction tran)
        {
            string customerCode = Common.ConvertEx.ToString(_CurrentDataSet4Update.Tables[tb_Finance.__TableName].Rows[0]["CustomerCode"]);
            customerCode = customerCode.Replace("C", "A");
            return DocNoTool.GetNumber(tran, customerCode);
        }

        /// <summary>
        /// The four result sets must come back in the order WoolSpec, Price, Finance, PO. The dates
        /// are sent as DateStart and DateEnd.
        /// </summary>
        public System.Data.DataSet GetFinanceReport(string customerCode, System.DateTime FromDocDate, System.DateTime EndDocDate)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_Finance_Report");
            comm.AddParam("CustomerCode", System.Data.DbType.String, customerCode, System.Data.ParameterDirection.Input);
            comm.AddParam("DateStart", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(FromDocDate), System.Data.ParameterDirection.Input);
            comm.AddParam("DateEnd", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(EndDocDate), System.Data.ParameterDirection.Input);
            System.Data.DataSet ds = _Database.GetDataSet(comm.Command);
            ds.Tables[0].TableName = "WoolSpec";
            ds.Tables[1].TableName = "Price";
            ds.Tables[2].TableName = "Finance";
            ds.Tables[3].TableName = "PO";
            return ds;
        }

        /// <summary>
        /// Runs the approval procedure keyed by P.KeyValue; no result is returned.
        /// </summary>
        public void Approval(QueryApproval P)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_Finance_Approval");
            comm.AddParam("DocNo", System.Data.DbType.String, P.KeyValue, System.Data.ParameterDirection.Input);
            comm.AddParam("AppUser", System.Data.DbType.String, P.AppUser, System.Data.ParameterDirection.Input);
            comm.AddParam("FlagApp", System.Data.DbType.String, P.FlagApp, System.Data.ParameterDirection.Input);  
            _Database.ExecuteCommand(comm.Command);
        }
    }
}
