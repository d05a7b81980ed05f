/*
 * Reads, deletes, approves and numbers ST documents through stored procedures. Each call builds a
 * CommandHelper on _Database, adds named input parameters and runs it. GetDataByKey loads a
 * document as two named tables, main then detail, which is the shape CreateSqlGenerator in this
 * class expects when the DataSet comes back to Update.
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
    public partial class dalST
    {
        #region 查询ST
        /// <summary>
        /// 查询ST，返回DataTable
        /// </summary>
        /// <param name="P">查询条件</param>
        public DataTable Query(QueryST P)
        {
            // Only the date range from P is sent; both dates pass through ConvertEx.ToSqlDateTime
            // before binding.
            CommandHelper ch = _Database.CreateSqlProc("usp_ST_Search");
            ch.AddParam("FromDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.FromDocDate), ParameterDirection.Input);
            ch.AddParam("EndDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.EndDocDate), ParameterDirection.Input);
            return _Database.GetTable(ch.Command, tb_ST.__TableName);
        }

        /// <summary>
        /// 查询报表数据
        /// </summary>
        /// <param name="P">查询条件</param>
        /// <returns></returns>
        public DataSet QueryReportData(QueryST P)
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
            // The as cast gives null for any P that is not a QueryST, and Query then fails when it
            // reads P.FromDocDate.
            return Query(P as QueryST);
        }

        /// <summary>
        /// 按通用查询条件类进行报表数据查询
        /// </summary>
        public DataSet QueryReportData(QueryBusinessBase P)
        {
            return QueryReportData(P as QueryST);
        }

        #endregion

        #region 按DocNo查询ST数据
        /// <summary>
        /// 按DocNo查询ST数据
        /// </summary>
        /// <param name="docNo">单号</param>
        /// <returns></returns>
        public DataSet GetDataByKey(string docNo)
        {
            CommandHelper ch = _Database.CreateSqlProc("usp_ST_GetBusiness");
            // docNo is trimmed, so a null docNo throws before any database call. This parameter
            // name carries the @ prefix, unlike the names in Query.
            ch.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);
            DataSet ds = _Database.GetDataSet(ch.Command);
            // The procedure must return at least two result sets. Renaming them to tb_ST and
            // tb_STS lets CreateSqlGenerator map each table to its model on save.
            ds.Tables[0].TableName = tb_ST.__TableName;
            ds.Tables[1].TableName = tb_STS.__TableName;
            return ds;
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除ST，会删所有相关的表
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        public bool Delete(string docNo)
        {
            CommandHelper ch = _Database.CreateSqlProc("usp_ST_Delete");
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
            // The number is taken within the saving transaction tran, using the prefix PD.
            return DocNoTool.GetNumber(tran, "PD");
        }

        public decimal GetCustomerRIQty(string customerCode, string woolspec)
        {
            CommandHelper ch = _Database.CreateSqlProc("usp_GetCustomerRIQty");
            ch.AddParam("CustomerCode", DbType.String, customerCode, ParameterDirection.Input);
            ch.AddParam("WoolSpec", DbType.String, woolspec, ParameterDirection.Input);
            DataSet dt = _Database.GetDataSet(ch.Command);
            // Reads Qty from the first row of the first result set, converted by
            // ConvertEx.ToDecimal; with no rows the result is 0.
            if (dt.Tables[0].Rows.Count > 0)
            {
                return ConvertEx.ToDecimal(dt.Tables[0].Rows[0]["Qty"]);
            }
            return 0M;
        }

        #region 审批
        /// <summary>
        /// 审批
        /// </summary>
        /// <param name="P"></param>
        public void Approval(QueryApproval P)
        {
            CommandHelper ch = _Database.CreateSqlProc("usp_ST_Approval");
            // P.KeyValue is sent as the document number. The procedure's result is not read, so a
            // failure shows only as an exception.
            ch.AddParam("DocNo", DbType.String, P.KeyValue, ParameterDirection.Input);
            ch.AddParam("AppUser", DbType.String, P.AppUser, ParameterDirection.Input);
            ch.AddParam("FlagApp", DbType.String, P.FlagApp, ParameterDirection.Input);
            _Database.ExecuteCommand(ch.Command);
        }
        #endregion

    }
}
