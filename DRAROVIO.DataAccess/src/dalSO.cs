/*
 * Loads, searches, approves, deletes and saves documents made of a tb_SO header and tb_SODetail
 * rows, mostly through stored procedures and the save logic in dalBaseBusiness. The constructor
 * registers the header table and its key. CreateSqlGenerator maps each saved table to its model
 * type, and GetNumber derives the number prefix from the header's customer code. Update wraps the
 * base save and a customer-price sync call in one manually controlled transaction: both are
 * committed together, or both are rolled back. The remaining methods are single calls, mostly to
 * stored procedures, for lookups, imports, reports and dye quantity updates.
 * GetUnapprovedImportPackDocNo runs inline SQL instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using DRAROVIO.Models;
using DRAROVIO.DataAccess;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Common;

using DRAROVIO.DB;

namespace DRAROVIO.DataAccess
{
    public class dalSO : dalBaseBusiness
    {
        public dalSO(Loginer loginer)
            : base(loginer)
        {
            // GetDataByKey, QueryReportData and GetImportData all give their first result table
            // this same header table name.
            _SummaryKeyName = tb_SO.__KeyName;
            _SummaryTableName = tb_SO.__TableName;
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }

        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelT = null;
            // Names are compared exactly, with case. A table named anything other than the header
            // or detail table reaches the throw.
            if (table.TableName == tb_SO.__TableName) modelT = typeof(tb_SO);
            if (table.TableName == tb_SODetail.__TableName) modelT = typeof(tb_SODetail);

            if (modelT == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型，请生成此表的Model类！");
            }
            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelT, table, GeneratorFactory);
        }
        #region 主表公用方法
        /// <summary>
        /// 查询数据（包括明细数据）
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataTable Query(QuerySO P)
        {
            // Both dates pass through ConvertEx.ToSqlDateTime, and the result table is named after
            // the header table.
            CommandHelper cmd = _Database.CreateSqlProc("usp_SO_Search");
            cmd.AddParam("DocNo", DbType.String, P.DocNo, ParameterDirection.Input);
            cmd.AddParam("FromDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.FromDocDate), ParameterDirection.Input);
            cmd.AddParam("EndDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.EndDocDate), ParameterDirection.Input);
            cmd.AddParam("CustomerCode", DbType.String, P.CustomerCode, ParameterDirection.Input);

            return _Database.GetTable(cmd.Command, tb_SO.__TableName);
        }

        /// <summary>
        /// 查询打印数据
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataSet QueryReportData(QuerySO P)
        {
            // usp_Rpt_SO must return the header result set first and the detail set second.
            CommandHelper cmd = _Database.CreateSqlProc("usp_Rpt_SO");
            cmd.AddParam("DocNo", DbType.String, P.DocNo, ParameterDirection.Input);

            DataSet ds = _Database.GetDataSet(cmd.Command);
            // With fewer than two result sets, the rename of Tables[1] throws.
            ds.Tables[0].TableName = tb_SO.__TableName;
            ds.Tables[1].TableName = tb_SODetail.__TableName;
            return ds;
        }


        /// <summary>
        /// 查询数据（包括明细数据）
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataTable Query(QueryBusinessBase P)
        {
            // The as cast yields null for anything that is not a QuerySO, and the typed Query then
            // throws reading P.DocNo.
            return Query(P as QuerySO);
        }

        /// <summary>
        /// 查询报表数据（包括明细数据）
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataSet QueryReportData(QueryBusinessBase P)
        {

            // The same cast applies: only a QuerySO reaches the report procedure with its DocNo.
            return QueryReportData(P as QuerySO);
        }

        /// <summary>
        /// 按单据号取得单据业务数据
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        public DataSet GetDataByKey(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_SO_GetBusiness");
            // docNo is trimmed before binding, so a null docNo throws before any database call.
            cmd.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);

            DataSet ds = _Database.GetDataSet(cmd.Command);

            // The result-set order is header first, detail second, matching QueryReportData.
            ds.Tables[0].TableName = tb_SO.__TableName;
            ds.Tables[1].TableName = tb_SODetail.__TableName;

            return ds;
        }

        /// <summary>
        /// 按单据号删除单据业务数据
        /// </summary>
        /// <returns></returns>
        public bool Delete(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_SO_Delete");
            cmd.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);

            // Returns true whenever ExecuteCommand reports a nonzero value, false on zero.
            return _Database.ExecuteCommand(cmd.Command) != 0;
        }

        /// <summary>
        /// 更新业务数据
        /// </summary>
        /// <returns></returns>
        public override SaveResult Update(DataSet data)
        {
            // Manual transaction control is switched on, and a transaction opened, before
            // base.Update runs. The commit or rollback below then decides the save and the price
            // sync together.
            this._UserManualControlTrans = true;
            this.BeginTransaction();
            SaveResult result;
            try
            {
                result = base.Update(data);
                // The sync must follow base.Update because it is keyed by result.DocNo, the
                // document number that the save returns.
                CommandHelper cmd = _Database.CreateSqlProc("usp_Sync_UpdateCustomerPrice");
                //AddParam 没有包括 Connection与Transaction属性
                cmd.AddParam("DocNo", DbType.String, result.DocNo, ParameterDirection.Input);
                // Binding the command to the open connection and transaction makes a failed sync
                // undo the saved document as well.
                cmd.Command.Connection = this._CurrentConnection;
                cmd.Command.Transaction = this._CurrentTrans;

                _Database.ExecuteCommand(cmd.Command);
                this.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Any exception from the save, the sync or the commit rolls everything back and is
                // rethrown. Callers therefore never receive a SaveResult for a partly applied
                // update.
                this.RollbackTransaction();
                throw ex;
            }

            return result;
        }

        protected override string GetNumber(System.Data.Common.DbTransaction tran)
        {
            // Needs _CurrentDataSet4Update with at least one header row when this hook runs.
            // Replace swaps every 'C' for 'S': 'C001' gives 'S001' and 'CC01' gives 'SS01'. The
            // result is the prefix DocNoTool.GetNumber uses inside the given transaction.
            string customerCode = ConvertEx.ToString(this._CurrentDataSet4Update.Tables[tb_SO.__TableName].Rows[0]["CustomerCode"]);
            customerCode = customerCode.Replace("C", "S");
            return DocNoTool.GetNumber(tran,customerCode);
        }

        #endregion

        /// <summary>
        /// 业务单据审核
        /// </summary>
        /// <param name="P">单据号</param>
        /// <returns></returns>
        public void Approval(QueryApproval P)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_SO_Approval");
            // Key, approving user and flag pass straight to the procedure, which interprets the
            // flag value; nothing is returned.
            cmd.AddParam("DocNo", DbType.String, P.KeyValue, ParameterDirection.Input);
            cmd.AddParam("AppUser", DbType.String, P.AppUser, ParameterDirection.Input);
            cmd.AddParam("FlagApp", DbType.String, P.FlagApp, ParameterDirection.Input);

            _Database.ExecuteCommand(cmd.Command);
        }
        /// <summary>
        /// 按客户号模糊查询客户出货价和代工单价
        /// </summary>
        /// <param name="CustomerCode"></param>
        /// <returns></returns>
        public DataTable FuzzySearch(string CustomerCode)
        {
            // CustomerCode goes to the procedure exactly as given, so any matching rule lives in
            // usp_GetCustomerVat. The result table is named ResultData.
            CommandHelper cmd = _Database.CreateSqlProc("usp_GetCustomerVat");
            cmd.AddParam("CustomerCode", DbType.String, CustomerCode, ParameterDirection.Input);

            return _Database.GetTable(cmd.Command, "ResultData");
        }
        /// <summary>
        /// 同步染厂数量与余量数量
        /// </summary>
        /// <param name="rowID"></param>
        /// <param name="qty"></param>
        /// <param name="losQty"></param>
        public void SyncUpdateDeyDetailQty(string rowID, decimal qty, decimal losQty)
        {
            // rowID binds to VatRowID. qty and losQty are sent as decimals with no checks here, so
            // zero or negative values reach the procedure unchanged.
            CommandHelper cmd = _Database.CreateSqlProc("usp_Sync_UpdateDyeDetailQty");
            cmd.AddParam("VatRowID", DbType.String, rowID, ParameterDirection.Input);
            cmd.AddParam("Qty", DbType.Decimal, qty, ParameterDirection.Input);
            cmd.AddParam("LosQty", DbType.Decimal, losQty, ParameterDirection.Input);

            _Database.ExecuteCommand(cmd.Command);
        }
        /// <summary>
        /// 染厂计划完成
        /// </summary>
        /// <param name="rowID"></param>
        public void UpdateDyePlaneStatus(string rowID)
        {
            // Only the row id is sent; what marks the plan as complete is decided entirely by the
            // procedure.
            CommandHelper cmd = _Database.CreateSqlProc("usp_SO_UpdateDyePlaneStatus");
            cmd.AddParam("VatRowID", DbType.String, rowID, ParameterDirection.Input);            

            _Database.ExecuteCommand(cmd.Command);
        }
        /// <summary>
        /// 获取客户的销售订单明细
        /// </summary>
        /// <param name="CustomerCode">客户编码</param>
        /// <returns></returns>
        public DataTable GetCustomerNSO(string CustomerCode)
        {
            // Calls usp_GetCustomerNSU as spelled, and names the result table ResultTable.
            CommandHelper cmd = _Database.CreateSqlProc("usp_GetCustomerNSU");
            cmd.AddParam("CustomerCode", DbType.String, CustomerCode, ParameterDirection.Input);

            return _Database.GetTable(cmd.Command, "ResultTable");
        }
        public DataSet GetImportData(string docNo,string importBatchNo)
        {
            // docNo and importBatchNo are bound as given. The procedure must return header rows
            // first and detail rows second, or the renames below fail.
            CommandHelper cmd = _Database.CreateSqlProc("usp_SO_GetImport");
            cmd.AddParam("DocNo", DbType.String, docNo, ParameterDirection.Input);
            cmd.AddParam("ImportBatchNo", DbType.String, importBatchNo, ParameterDirection.Input);
            var ds = _Database.GetDataSet(cmd.Command);
            //导入COPY功能，没有马上保存情况下，新增行再添加COPY行会有问题，原固定表名改成动态.
            ds.Tables[0].TableName = tb_SO.__TableName;
            ds.Tables[1].TableName = tb_SODetail.__TableName;

            return ds;
        }
        /// <summary>
        /// 取得SO报表数据
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataTable Report_SO(QueryReportSO P)
        {
            // Both dates pass through ConvertEx.ToSqlDateTime. The returned table is left unnamed,
            // and P.Spec feeds the Spec filter.
            CommandHelper cmd = _Database.CreateSqlProc("usp_Report_SODetail");
            cmd.AddParam("StartDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.StartDate), ParameterDirection.Input);
            cmd.AddParam("EndDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.EndDate), ParameterDirection.Input);
            cmd.AddParam("CustomerCode", DbType.String, P.CustomerCode, ParameterDirection.Input);
            cmd.AddParam("Spec", DbType.String, P.Spec, ParameterDirection.Input);

            return _Database.GetTable(cmd.Command, "");
        }
        /// <summary>
        /// 获取客户的成品PO单的导入数据
        /// </summary>
        /// <param name="customerCode">客户编码</param>
        /// <returns></returns>
        public DataTable GetImportPOBySO(string customerCode)
        {
            // Customer code in, one unnamed table out; all filtering happens in the procedure.
            CommandHelper cmd = _Database.CreateSqlProc("usp_GetImport_POBySO");
            cmd.AddParam("CustomerCode", DbType.String, customerCode, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, "");
        }

        /// <summary>
        /// 导入PACK包材PO单查询SP
        /// </summary>
        /// <param name="customerCode">客戶碼</param>
        /// <returns></returns>
        public DataTable GetImportPack(string customerCode)
        {
            // The result table is named Result.
            CommandHelper cmd = _Database.CreateSqlProc("usp_Import_Pack");
            cmd.AddParam("CustomerCode", DbType.String, customerCode, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, "Result");
        }

        /// <summary>
        /// 检查导入来源PACK单据是否存在未审核数据
        /// </summary>
        /// <param name="relatedOrderRowIndex">订单排序经纬</param>
        /// <returns></returns>
        public string GetUnapprovedImportPackDocNo(string relatedOrderRowIndex)
        {
            // Finds, in string sort order, the lowest DocNo among headers that own a detail row
            // whose f_related_order_rowIndex equals the argument and whose FlagApp is anything but
            // 'Y'. A NULL FlagApp counts as 'N', so such a header is treated as unapproved.
            string SQL =
@"
SELECT TOP 1 M.DocNo
FROM dbo.tb_SODetail D
INNER JOIN dbo.tb_SO M ON M.f_id = D.f_order_id
WHERE D.f_related_order_rowIndex = @RowIndex
  AND ISNULL(M.FlagApp, 'N') <> 'Y'
ORDER BY M.DocNo";

            // This is inline SQL rather than a procedure, but the argument still travels as the
            // @RowIndex parameter and is not spliced into the text.
            var cmd = _Database.CreateCommand(SQL);
            cmd.AddParam("@RowIndex", DbType.String, relatedOrderRowIndex, ParameterDirection.Input);
            // Only one DocNo is returned even when several unapproved documents match. The scalar
            // is passed through ConvertEx.ToString before it is returned.
            return DRAROVIO.Common.ConvertEx.ToString(_Database.ExecuteScalar(cmd.Command));
        }
    }
}
