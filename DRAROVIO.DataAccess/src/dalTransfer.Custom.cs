/*
 * Reads, deletes, approves, numbers and reports Transfer documents through stored procedures. Each
 * call builds a CommandHelper on _Database, adds named input parameters and runs it. GetDataByKey
 * loads a document as two named tables that CreateSqlGenerator in this class maps back to models
 * on Update. Report_Transfer returns an unnamed table for the detail report.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Factory;
using DRAROVIO.Common;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;

namespace DRAROVIO.DataAccess
{
    public partial class dalTransfer
    {
        #region 查询Transfer
        /// <summary>
        /// 查询Transfer，返回DataTable
        /// </summary>
        /// <param name="P">查询条件</param>
        public DataTable Query(QueryTransfer P)
        {
            CommandHelper ch = _Database.CreateSqlProc("usp_Transfer_Search");
            // Unlike the ST search, the document number is sent along with the converted date
            // range.
            ch.AddParam("DocNo", DbType.String, P.DocNo, ParameterDirection.Input);
            ch.AddParam("FromDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.FromDocDate), ParameterDirection.Input);
            ch.AddParam("EndDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.EndDocDate), ParameterDirection.Input);
            return _Database.GetTable(ch.Command, tb_Transfer.__TableName);
        }

        /// <summary>
        /// 查询报表数据
        /// </summary>
        /// <param name="P">查询条件</param>
        /// <returns></returns>
        public DataSet QueryReportData(QueryTransfer P)
        {
            return null;
        }

        /// <summary>
        /// 按通用查询条件类进行查询
        /// </summary>
        /// <param name="P">绑定查询条件类</param>
        /// <returns></returns>
        public DataTable Query(QueryBusinessBase P)
        {
            // The as cast gives null for any P that is not a QueryTransfer, and Query then fails
            // when it reads P.DocNo.
            return Query(P as QueryTransfer);
        }

        /// <summary>
        /// 按通用查询条件类进行报表数据查询
        /// </summary>
        public DataSet QueryReportData(QueryBusinessBase P)
        {
            return QueryReportData(P as QueryTransfer);
        }

        #endregion

        #region 按DocNo查询Transfer数据
        /// <summary>
        /// 按DocNo查询Transfer数据
        /// </summary>
        /// <param name="docNo">单号</param>
        /// <returns></returns>
        public DataSet GetDataByKey(string docNo)
        {
            CommandHelper ch = _Database.CreateSqlProc("usp_Transfer_GetBusiness");
            // A null docNo throws at Trim before any database call.
            ch.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);
            DataSet ds = _Database.GetDataSet(ch.Command);
            // The procedure must return at least two result sets. Naming them tb_Transfer and
            // tb_Transfers lets CreateSqlGenerator map them when the DataSet is saved.
            ds.Tables[0].TableName = tb_Transfer.__TableName;
            ds.Tables[1].TableName = tb_Transfers.__TableName;
            return ds;
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除Transfer，会删所有相关的表
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        public bool Delete(string docNo)
        {
            CommandHelper ch = _Database.CreateSqlProc("usp_Transfer_Delete");
            ch.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);
            // Any non-zero value from ExecuteCommand counts as success; zero gives false.
            return _Database.ExecuteCommand(ch.Command) != 0 ? true : false;
        }
        #endregion

        #region 更新-确保DataSet中第一个DataTable为存储的主要内容，程序将自动更新DocNo
        /// <summary>
        /// 更新-确保DataSet中第一个DataTable为存储的主要内容，程序将自动更新DocNo
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override SaveResult Update(DataSet data)
        {
            return base.Update(data);
        }
        #endregion

        protected override string GetNumber(DbTransaction tran)
        {
            // The number is drawn inside the saving transaction tran, using the prefix TR.
            return DocNoTool.GetNumber(tran, "TR");
        }

        #region 审批
        /// <summary>
        /// 审批
        /// </summary>
        /// <param name="P"></param>
        public void Approval(QueryApproval P)
        {
            CommandHelper ch = _Database.CreateSqlProc("usp_Transfer_Approval");
            // P.KeyValue is sent as the document number. The procedure's result is not read, so a
            // failure shows only as an exception.
            ch.AddParam("DocNo", DbType.String, P.KeyValue, ParameterDirection.Input);
            ch.AddParam("AppUser", DbType.String, P.AppUser, ParameterDirection.Input);
            ch.AddParam("FlagApp", DbType.String, P.FlagApp, ParameterDirection.Input);
            _Database.ExecuteCommand(ch.Command);
        }
        #endregion

        public DataTable Report_Transfer(QueryReportTransfer P)
        {
            // Filters by a date range, a customer range from CustomerF to CustomerT, and a
            // WoolSpec; each string passes through ConvertEx.ToString before binding.
            CommandHelper ch = _Database.CreateSqlProc("usp_Report_TransferDetail");
            ch.AddParam("StartDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.StartDate), ParameterDirection.Input);
            ch.AddParam("EndDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.EndDate), ParameterDirection.Input);
            ch.AddParam("CustomerF", DbType.String, ConvertEx.ToString(P.CustomerF), ParameterDirection.Input);
            ch.AddParam("CustomerT", DbType.String, ConvertEx.ToString(P.CustomerT), ParameterDirection.Input);
            ch.AddParam("WoolSpec", DbType.String, ConvertEx.ToString(P.WoolSpec), ParameterDirection.Input);
            // The empty table name matches no model in CreateSqlGenerator, so this result cannot
            // be saved back through Update.
            DataTable dt = _Database.GetTable(ch.Command, "");
            return dt;
        }
    }
}
