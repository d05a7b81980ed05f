/*
 * Numbers, searches and queries dt_WoolSpec records and reads a customer quantity for a wool spec.
 * Every lookup goes through _Database: the fuzzy search and the quantity read call stored
 * procedures, while Query runs a literal SELECT. Results that may be saved back are named after
 * dt_WoolSpec.__TableName.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;
using DRAROVIO.Factory;
using DRAROVIO.Common;
using DRAROVIO.Models;

namespace DRAROVIO.DataAccess
{
    public partial class dalWoolSpec
    {
        protected override string GetNumber(DbTransaction tran)
        {
            // The number is taken inside the caller's transaction tran; the prefix GG and the
            // arguments false and 3 go to DocNoTool.GetDataSN as they stand.
            return DocNoTool.GetDataSN(tran, "GG", false, 3);
        }

        #region 羊毛规格模糊查询

        /// <summary>
        /// 羊毛规格模糊查询
        /// </summary>
        /// <param name="content">关键词</param>
        /// <param name="productCode">产品类型</param>
        /// <param name="customerCode">供应商代码</param>
        /// <param name="period">时间</param>
        /// <param name="docType">单据类型</param>
        /// <returns></returns>
        public DataTable FuzzySearch(string content, string productCode = "", string customerCode = "", string period = "",string docType = "")
        {
            // The procedure receives Content and CustomerCode. The result carries the dt_WoolSpec
            // table name, so CreateSqlGenerator accepts it if it is saved back.
            CommandHelper ch = _Database.CreateSqlProc("usp_FuzzSearchWoolSpec");
            ch.AddParam("Content", DbType.String, content, ParameterDirection.Input);
            ch.AddParam("CustomerCode", DbType.String, customerCode, ParameterDirection.Input);
            return _Database.GetTable(ch.Command, dt_WoolSpec.__TableName);
        }
        #endregion

        /// <summary>
        /// 查询
        /// </summary>
        public DataTable Query()
        {
            StringBuilder strSQL = new StringBuilder();
            // WHERE 1=1 lets further conditions be appended with AND; rows come back in key order.
            strSQL.Append("SELECT * FROM dt_WoolSpec WHERE 1=1 ");
            strSQL.Append("ORDER BY " + dt_WoolSpec.__KeyName);

            CommandHelper ch = _Database.CreateCommand(strSQL.ToString());
            return _Database.GetTable(ch.Command, dt_WoolSpec.__TableName);
        }

        /// <summary>
        /// 获取供应商某羊毛规格数量
        /// </summary>
        /// <param name="period"></param>
        /// <param name="customerCode"></param>
        /// <param name="woolSpec"></param>
        /// <param name="productCode"></param>
        /// <returns></returns>
        public decimal GetWoolSpecQty(string period, string customerCode, string woolSpec, string productCode)
        {
            // All four values are sent as strings, unchanged; a null value is passed to AddParam
            // as it is.
            CommandHelper ch = _Database.CreateSqlProc("usp_Get_CustomerRI");
            ch.AddParam("Period", DbType.String, period, ParameterDirection.Input);
            ch.AddParam("CustomerCode", DbType.String, customerCode, ParameterDirection.Input);
            ch.AddParam("Spec", DbType.String, woolSpec, ParameterDirection.Input);
            ch.AddParam("ProductCode", DbType.String, productCode, ParameterDirection.Input);
            // The empty table name matches no model in CreateSqlGenerator, so this table is only
            // read here.
            DataTable dt = _Database.GetTable(ch.Command, "");

            // A null table or one with no rows yields 0; otherwise Qty from the first row is
            // converted by ConvertEx.ToDecimal.
            if (dt != null && dt.Rows.Count > 0)
            {
                return ConvertEx.ToDecimal(dt.Rows[0]["Qty"]);
            }
            return 0;
        }
    }
}
