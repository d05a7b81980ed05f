/*
 * Keeps the single company-information record: GetSummaryData loads the table and adds a seeded
 * row when none exists, and Update stamps that row and sends it through the data-dict bridge.
 * Update relies on GetSummaryData having run first, since it writes to row 0 of _SummaryTable.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.Core;
    using DRAROVIO.Interfaces;
    using DRAROVIO.Models;
    using System;
    using System.Data;

    public class bllCompanyInfo : bllBaseDataDict
    {
        /// <summary>
        /// True while the loaded row is a newly seeded one not yet saved; cleared by a successful
        /// Update or by loading a non-empty table.
        /// </summary>
        private bool _IsAdd;

        public bllCompanyInfo()
        {
            this._KeyFieldName = sys_CompanyInfo.CompanyCode;
            this._SummaryTableName = sys_CompanyInfo.__TableName;
            this._DataDictBridge = BridgeFactory.CreateDataDictBridge(typeof(sys_CompanyInfo));
        }

        public override bool Update()
        {
            this._SummaryTable.Rows[0][sys_CompanyInfo.LastUpdateDate] = DateTime.Now;
            this._SummaryTable.Rows[0][sys_CompanyInfo.LastUpdatedBy] = Loginer.CurrentUser.Account;
            this._SummaryTable.Rows[0].EndEdit();
            DataSet dataset = new DataSet();
            // A copy is added because a DataTable can belong to only one DataSet at a time.
            dataset.Tables.Add(this._SummaryTable.Copy());
            bool flag = ((IBridgeBase_DataDict)this._DataDictBridge).Update(dataset);
            if (flag)
            {
                this._SummaryTable.AcceptChanges();
                this._IsAdd = false;
            }
            return flag;
        }

        public override DataTable GetSummaryData(bool resetCurrent)
        {
            this._SummaryTable = ((IBridgeBase_DataDict)this._DataDictBridge).GetSummaryData();
            if (this._SummaryTable.Rows.Count == 0)
            {
                DataRow row = this._SummaryTable.NewRow();
                row[sys_CompanyInfo.ISID] = "1";
                row[sys_CompanyInfo.CreatedBy] = Loginer.CurrentUser.Account;
                row[sys_CompanyInfo.CreationDate] = DateTime.Now;
                this._SummaryTable.Rows.Add(row);
                this._IsAdd = true;
            }
            else
            {
                this._IsAdd = false;
            }
            return this._SummaryTable;
        }
    }
}
