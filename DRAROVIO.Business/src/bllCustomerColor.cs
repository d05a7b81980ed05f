/*
 * Handles business logic for customer-color documents. A header table keyed by tb_CustomerColor
 * has two optional detail tables. Loading, deleting, saving, approval and queries all go to
 * dalCustomerColor. The class adds numeric defaults on load, fills a new header row, and builds
 * the save set from copies of the header and the detail tables.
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
    /// CustomerColor单据的业务逻辑类
    /// </summary>
    public class bllCustomerColor : bllBaseBusiness
    {
        private dalCustomerColor _DAL;
        public bllCustomerColor()
        {
            base._KeyFieldName = tb_CustomerColor.__KeyName;
            base._SummaryTableName = tb_CustomerColor.__TableName;
            base._WriteDataLog = false;
            _DAL = new dalCustomerColor(Loginer.CurrentUser);
        }

        /// <summary>
        /// Numeric defaults are applied to the loaded set before it is optionally cached as the
        /// current business that NewBusiness writes into.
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
            // The save set is passed as it is. Build it with CreateSaveData first so that it holds
            // stamped copies.
            return _DAL.Update(saveData);
        }

        /// <summary>
        /// The flags are written onto the caller's row using the local clock, and that change is
        /// not saved here. The DAL request carries the key, user and "Y" flag but no date.
        /// </summary>
        public void Approval(DataRow summaryRow)
        {
            summaryRow["AppDate"] = System.DateTime.Now;
            summaryRow["AppUser"] = Loginer.CurrentUser.Account;
            summaryRow["FlagApp"] = "Y";
            string keyValue = ConvertEx.ToString(summaryRow[tb_CustomerColor.__KeyName]);
            QueryApproval arg = new QueryApproval
            {
                KeyValue = keyValue,
                AppUser = Loginer.CurrentUser.Account,
                FlagApp = "Y",
            };
            _DAL.Approval(arg);
        }
        /// <summary>
        /// Mirrors Approval with flag "N" through the same DAL call. It still overwrites AppDate
        /// and AppUser on the row.
        /// </summary>
        public void UnApproval(DataRow summaryRow)
        {
            summaryRow["AppDate"] = System.DateTime.Now;
            summaryRow["AppUser"] = Loginer.CurrentUser.Account;
            summaryRow["FlagApp"] = "N";
            string keyValue = ConvertEx.ToString(summaryRow[tb_CustomerColor.__KeyName]);
            QueryApproval arg = new QueryApproval
            {
                KeyValue = keyValue,
                AppUser = Loginer.CurrentUser.Account,
                FlagApp = "N",
            };
            _DAL.Approval(arg);
        }


        /// <summary>
        /// 创建一条新汇总数据
        /// </summary>
        /// <returns></returns>
        public override void NewBusiness()
        {
            // A document must already be loaded as current, for example by GetDataByKey with
            // resetCurrent set, and it must contain the header table. The key gets placeholder
            // text, while f_id gets a new row id.
            DataRow row = this._CurrentBusiness.Tables[tb_CustomerColor.__TableName].Rows.Add();
            row[tb_CustomerColor.__KeyName] = "*自动生成*";
            row[tb_CustomerColor.CreatedBy] =  Loginer.CurrentUser.Account;
            row[tb_CustomerColor.CreationDate] = System.DateTime.Now;
            row[tb_CustomerColor.LastUpdatedBy] =  Loginer.CurrentUser.Account;
            row[tb_CustomerColor.LastUpdateDate] = System.DateTime.Now;
            row[tb_CustomerColor.f_id] = Globals.NewRowID();
        }

        public override System.Data.DataSet CreateSaveData(System.Data.DataSet sourceData)
        {
            // EndEdit commits the pending edit on the bound row so the copy picks it up.
            this.DataBindRow.EndEdit();
            DataSet ds = new DataSet();
            ds.Tables.Add(this.DataBinder.Copy());
            // The header copy is always table 0.
            this.UpdateCommonFieldsValue(ds.Tables[0]);

            // The null-conditional Copy means a missing detail table is simply left out of the
            // save set instead of throwing. Copies keep the source tables unstamped.
            DataTable d = sourceData.Tables[tb_CustomerColorDetail.__TableName]?.Copy();
            if (d != null)
            {
                this.UpdateCommonFieldsValue(d);
                ds.Tables.Add(d);
            }

            DataTable td1 = sourceData.Tables[tb_CustomerColors.__TableName]?.Copy();
            if (td1 != null)
            {
                this.UpdateCommonFieldsValue(td1);
                ds.Tables.Add(td1);
            }

            return ds;
        }

        /// <summary>
        /// The queries and the fuzzy search below forward their arguments to dalCustomerColor
        /// unchanged.
        /// </summary>
        public DataTable Query(QueryCustomerColor P)
        {
            return _DAL.Query(P);
        }
        public DataSet QueryReportData(QueryCustomerColor P)
        {
            return _DAL.QueryReportData(P);
        }

        public DataTable GetCustomerColorDetail(string docNo)
        {
            return _DAL.GetCustomerColorDetail(docNo);
        }

        public DataTable FuzzySearch(string customerCode, string colorID)
        {
            return _DAL.FuzzySearch(customerCode, colorID);
        }
    }
}
