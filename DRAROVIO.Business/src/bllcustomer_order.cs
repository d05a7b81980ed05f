/*
 * Handles business logic for customer orders. A header table keyed by tb_customer_order has a
 * required detail table. Loading, deleting, saving, approval, reports and print-state updates all
 * go to dalcustomer_order. The class adds numeric defaults on load, fills a new order row, and
 * builds the save set from copies of the header and the detail table.
 */
using System;
using System.Data;
using DRAROVIO.Core;
using DRAROVIO.Common;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;
using DRAROVIO.DataAccess;


namespace DRAROVIO.Business
{
    /// <summary>
    /// customer_order的业务逻辑类
    /// </summary>
    public class bllcustomer_order : bllBaseBusiness
    {
        private dalcustomer_order _DAL;
        public bllcustomer_order()
        {
            base._KeyFieldName = tb_customer_order.__KeyName;
            base._SummaryTableName = tb_customer_order.__TableName;
            base._WriteDataLog = false;
            _DAL = new dalcustomer_order(Loginer.CurrentUser);
        }

        /// <summary>
        /// Numeric defaults are applied before the set is optionally cached as the current business
        /// used by NewBusiness.
        /// </summary>
        public override System.Data.DataSet GetDataByKey(string keyValue, bool resetCurrent)
        {
            DataSet business = _DAL.GetDataByKey(keyValue);
            this.SetNumericDefaultValue(business);
            if (resetCurrent) this._CurrentBusiness = business;
            return business;
        }

        /// <summary>
        /// 删除汇总对象及其明细对象
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public override bool Delete(string keyValue)
        {
            return this._DAL.Delete(keyValue);
        }

        public bool CheckNoExists(string keyValue)
        {
            return _DAL.CheckNoExists(keyValue);
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        /// <param name="saveData"></param>
        public override SaveResult Update(DataSet saveData)
        {
            // Pass the set built by CreateSaveData so the audit fields are filled.
            return _DAL.Update(saveData);
        }

        /// <summary>
        /// Only the DAL is told about the approval. The summary row is left unchanged, and the
        /// request carries the local time as its date.
        /// </summary>
        public override void ApprovalBusiness(DataRow summaryRow)
        {
            string keyValue = ConvertEx.ToString(summaryRow[tb_customer_order.__KeyName]);
            QueryApproval arg = new QueryApproval
            {
                KeyValue = keyValue,
                AppDate = System.DateTime.Now,
                AppUser = Loginer.CurrentUser.Account,
                FlagApp = "Y",
            };
            _DAL.ApprovalBusiness(arg);
        }
        /// <summary>
        /// Uses the same DAL method as approval, differing only in flag "N".
        /// </summary>
        public void UnApprovalBusiness(DataRow summaryRow)
        {
            string keyValue = ConvertEx.ToString(summaryRow[tb_customer_order.__KeyName]);
            QueryApproval arg = new QueryApproval
            {
                KeyValue = keyValue,
                AppDate = System.DateTime.Now,
                AppUser = Loginer.CurrentUser.Account,
                FlagApp = "N",
            };
            _DAL.ApprovalBusiness(arg);
        }


        /// <summary>
        /// 创建一条新汇总数据
        /// </summary>
        /// <returns></returns>
        public override void NewBusiness()
        {
            // A loaded current business with the order table is required. The key gets a new row
            // id, while the order code gets placeholder text. The source, state and tenant start
            // at fixed values.
            DataRow row = this._CurrentBusiness.Tables[tb_customer_order.__TableName].Rows.Add();
            row[tb_customer_order.__KeyName] = Globals.NewRowID();
            row[tb_customer_order.f_order_code] = "*自动生成*";
            row[tb_customer_order.f_order_date] = System.DateTime.Now;
            row[tb_customer_order.DocSource] = "工厂代下";
            row[tb_customer_order.f_current_state] = 0;
            row[tb_customer_order.f_tenant_id] = 0;
        }

        public override System.Data.DataSet CreateSaveData(System.Data.DataSet sourceData)
        {
            // EndEdit commits the pending edit on the bound row before it is copied.
            this.DataBindRow.EndEdit();
            DataSet ds = new DataSet();
            ds.Tables.Add(this.DataBinder.Copy());
            this.UpdateCommonFieldsValue(ds.Tables[0]);

            // Unlike the header, the detail table is required here. If sourceData lacks it, Copy
            // is called on null.
            DataTable d = sourceData.Tables[tb_customer_order_detail.__TableName].Copy();
            this.UpdateCommonFieldsValue(d);
            ds.Tables.Add(d);
            
            return ds;
        }

        public DataTable ReportCustomerOrder(Querycustomer_order P)
        {
            return _DAL.ReportCustomerOrder(P);
        }

        public DataTable Query(Querycustomer_order P)
        {
            return _DAL.Query(P);
        }
        public DataSet QueryReportData(Querycustomer_order P)
        {
            return _DAL.QueryReportData(P);
        }

        public DataTable GetCustomerOrder(string docNo)
        {
            return _DAL.GetCustomerOrder(docNo);
        }
        /// <summary>
        /// PrintTag and the date range are forwarded unchanged. The DAL decides how they filter.
        /// </summary>
        public DataTable Query_Pack(DateTime startDate, DateTime endDate,string PrintTag)
        {
            return _DAL.Query_Pack(startDate, endDate, PrintTag);
        }
        /// <summary>
        /// Forwards the id to the DAL's print update, and nothing is returned.
        /// </summary>
        public void DoSyncUpdate_Print(string id)
        {
            _DAL.DoSyncUpdate_Print(id);
        }
    }
}
