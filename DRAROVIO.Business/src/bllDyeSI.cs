/*
 * Business layer for the tb_DyeSI document, a summary row with tb_DyeSIs detail rows. It hands
 * loading, saving, deletion, existence checks, queries and approval to a dalDyeSI built for the
 * logged-in user. GetDataByKey can make the loaded set the inherited current document, which
 * NewBusiness then extends with a new summary row. CreateSaveData puts copies of the bound summary
 * and the detail rows into a new two-table DataSet for saving.
 */
using System.Data;
using DRAROVIO.DataAccess;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Common;
using DRAROVIO.Models;
using System;

namespace DRAROVIO.Business
{
    public class bllDyeSI : bllBaseBusiness
    {
        /// <summary>
        /// Data-access object created once in the constructor for the current user and used by
        /// every method below.
        /// </summary>
        private dalDyeSI _DAL;
        public bllDyeSI()
        {
            _KeyFieldName = tb_DyeSI.__KeyName;
            _SummaryTableName = tb_DyeSI.__TableName;
            _WriteDataLog = false;
            _DAL = new dalDyeSI(Loginer.CurrentUser);
        }

        /// <summary>
        /// Loads summary and detail by key and sets numeric defaults. Only when resetCurrent is
        /// true does the result replace the current document.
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
        /// Writes the date, the user and FlagApp "Y" to the row in memory, then sends the key, user
        /// and flag to the DAL. Both steps run whatever flag the row held before.
        /// </summary>
        public void Approval(DataRow summaryRow)
        {
            summaryRow["AppDate"] = DateTime.Now;
            summaryRow["AppUser"] = Loginer.CurrentUser.Account;
            summaryRow["FlagApp"] = "Y";
            string docNo = ConvertEx.ToString(summaryRow[tb_DyeSI.__KeyName]);
            QueryApproval P = new QueryApproval()
            {
                KeyValue = docNo,
                AppUser = Loginer.CurrentUser.Account,
                FlagApp = "Y"
            };
            _DAL.Approval(P);
        }

        /// <summary>
        /// Same path as Approval with FlagApp "N"; the date and user are stamped as well.
        /// </summary>
        public void UnApproval(DataRow summaryRow)
        {
            summaryRow["AppDate"] = DateTime.Now;
            summaryRow["AppUser"] = Loginer.CurrentUser.Account;
            summaryRow["FlagApp"] = "N";
            string docNo = ConvertEx.ToString(summaryRow[tb_DyeSI.__KeyName]);
            QueryApproval P = new QueryApproval()
            {
                KeyValue = docNo,
                AppUser = Loginer.CurrentUser.Account,
                FlagApp = "N"
            };
            _DAL.Approval(P);
        }


        /// <summary>
        /// Adds a summary row to the current document's summary table, which must already exist.
        /// The row gets placeholder key text, the current period, the date and the current account
        /// as creator and updater.
        /// </summary>
        public override void NewBusiness()
        {
            //添加默认存在的汇总表记录
            DataRow drSummary = this._CurrentBusiness.Tables[tb_DyeSI.__TableName].Rows.Add();
            //设置关键字的值
            drSummary[tb_DyeSI.__KeyName] = "*自动生成*";

            drSummary[tb_DyeSI.Period] = CommonData.Current_Period;
            drSummary[tb_DyeSI.DocDate] = DateTime.Now;
            drSummary[tb_DyeSI.CreatedBy] = Loginer.CurrentUser.Account;
            drSummary[tb_DyeSI.CreationDate] = DateTime.Now;
            drSummary[tb_DyeSI.LastUpdatedBy] = Loginer.CurrentUser.Account;
            drSummary[tb_DyeSI.LastUpdateDate] = DateTime.Now;
        }

        /// <summary>
        /// EndEdit commits pending edits on the bound row before it is copied. The summary copy
        /// becomes table 0 and the tb_DyeSIs copy from sourceData becomes table 1, each passed
        /// through UpdateCommonFieldsValue.
        /// </summary>
        public override DataSet CreateSaveData(DataSet sourceData)
        {
            DataBindRow.EndEdit();
            DataSet data = new DataSet();
            data.Tables.Add(this.DataBinder.Copy());
            UpdateCommonFieldsValue(data.Tables[0]);

            DataTable dtTable2 = sourceData.Tables[tb_DyeSIs.__TableName].Copy();
            if (dtTable2 != null)
            {
                UpdateCommonFieldsValue(dtTable2);
                data.Tables.Add(dtTable2);
            }
            return data;
        }

        public DataTable Query(QueryDyeSI P)
        {
            DataTable dt = _DAL.Query(P);
            return dt;
        }

        //报表数据
        public DataSet QueryReportData(QueryDyeSI P)
        {
            DataSet ds = _DAL.QueryReportData(P);
            return ds;
        }
    }
}
