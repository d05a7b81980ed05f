/*
 * Business layer for inventory documents: a tb_Inventory summary with tb_InventoryDetail lines. It
 * forwards loading, deletion, existence checks, saving, approval and queries to a dalInventory
 * created for the logged-in user. NewBusiness adds a stamped summary row to the inherited current
 * DataSet, which GetDataByKey replaces when resetCurrent is true. CreateSaveData gathers copies of
 * the bound summary and the detail rows into a new DataSet.
 */
using System;
using System.Data;
using DRAROVIO.DataAccess;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Common;
using DRAROVIO.Models;

namespace DRAROVIO.Business
{
    public class bllInventory : bllBaseBusiness
    {
        /// <summary>
        /// Data-access object created once in the constructor for the current user; every method
        /// below goes through it.
        /// </summary>
        private dalInventory _DAL;
        public bllInventory()
        {
            _KeyFieldName = tb_Inventory.__KeyName;
            _SummaryTableName = tb_Inventory.__TableName;
            _WriteDataLog = false;
            _DAL = new dalInventory(Loginer.CurrentUser);
        }

        /// <summary>
        /// Loads by key and sets numeric defaults. Only when resetCurrent is true does the result
        /// become the current document used by NewBusiness.
        /// </summary>
        public override DataSet GetDataByKey(string keyValue, bool resetCurrent)
        {
            DataSet dsData = _DAL.GetDataByKey(keyValue);
            SetNumericDefaultValue(dsData);

            if (resetCurrent)
                this._CurrentBusiness = dsData;
            return dsData;
        }

        #region Delete(string keyValue)
        public override bool Delete(string keyValue)
        {
            return _DAL.Delete(keyValue);
        }
        #endregion

        #region CheckExists(string keyValue)
        public bool CheckNoExists(string keyValue)
        {
            return _DAL.CheckNoExists(keyValue);
        }
        #endregion

        #region Update(DataSet saveData)
        public override SaveResult Update(DataSet saveData)
        {
            return _DAL.Update(saveData);
        }
        #endregion

        /// <summary>
        /// Sets the date, the user and FlagApp "Y" on the in-memory row, then sends the key, user
        /// and flag to the DAL as a separate step. The row itself is not saved here.
        /// </summary>
        public void Approval(DataRow summaryRow)
        {
            summaryRow["AppDate"] = DateTime.Now;
            summaryRow["AppUser"] = Loginer.CurrentUser.Account;
            summaryRow["FlagApp"] = "Y";
            string docNo = ConvertEx.ToString(summaryRow[tb_Inventory.__KeyName]);
            QueryApproval P = new QueryApproval()
            {
                KeyValue = docNo,
                AppUser = Loginer.CurrentUser.Account,
                FlagApp = "Y"
            };
            _DAL.Approval(P);
        }

        /// <summary>
        /// The summary table must already exist in _CurrentBusiness. The new row gets placeholder
        /// key text, the current period, the date and the current account stamps.
        /// </summary>
        public override void NewBusiness()
        {
            //添加默认存在的汇总表记录
            DataRow drSummary = this._CurrentBusiness.Tables[tb_Inventory.__TableName].Rows.Add();
            //设置关键字的值
            drSummary[tb_Inventory.__KeyName] = "*自动生成*";

            drSummary[tb_Inventory.Period] = CommonData.Current_Period;
            drSummary[tb_Inventory.DocDate] = DateTime.Now;
            drSummary[tb_Inventory.CreatedBy] = Loginer.CurrentUser.Account;
            drSummary[tb_Inventory.CreationDate] = DateTime.Now;
            drSummary[tb_Inventory.LastUpdatedBy] = Loginer.CurrentUser.Account;
            drSummary[tb_Inventory.LastUpdateDate] = DateTime.Now;
        }

        /// <summary>
        /// EndEdit commits pending edits on the bound row before it is copied. The result holds the
        /// summary copy as table 0 and the tb_InventoryDetail copy from sourceData as table 1.
        /// </summary>
        public override DataSet CreateSaveData(DataSet sourceData)
        {
            DataBindRow.EndEdit();
            DataSet data = new DataSet();
            data.Tables.Add(this.DataBinder.Copy());
            UpdateCommonFieldsValue(data.Tables[0]);

            DataTable dtTable2 = sourceData.Tables[tb_InventoryDetail.__TableName].Copy();
            if (dtTable2 != null)
            {
                UpdateCommonFieldsValue(dtTable2);
                data.Tables.Add(dtTable2);
            }
            return data;
        }

        public DataTable Query(QueryInventory P)
        {
            DataTable dt = _DAL.Query(P);
            return dt;
        }

        //报表数据
        public DataSet QueryReportData(QueryInventory P)
        {
            DataSet ds = _DAL.QueryReportData(P);
            return ds;
        }
    }
}
