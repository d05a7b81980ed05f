/*
 * Business layer for finance documents: a tb_Finance summary with tb_FinanceDetail rows. It
 * forwards CRUD, approval, SO access/deny calls and queries to a dalFinance built for the
 * logged-in user. ImportFromData copies another document's header and lines into the current
 * document held in the inherited _CurrentBusiness, so that set must be loaded or created first.
 * GetFinanceReport turns the DAL's WoolSpec, Price, Finance and PO tables into one pivot table
 * named DataSource. That table has a PO and an SO weight column pair per spec and is appended to
 * the returned DataSet.
 */
using System;
using System.Linq;
using System.Data;
using DRAROVIO.DataAccess;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Common;
using DRAROVIO.Models;

namespace DRAROVIO.Business
{
    public class bllFinance : bllBaseBusiness
    {
        /// <summary>
        /// Data-access object created once in the constructor for the current user and used by
        /// every passthrough below.
        /// </summary>
        private dalFinance _DAL;
        public bllFinance()
        {
            _KeyFieldName = tb_Finance.__KeyName;
            _SummaryTableName = tb_Finance.__TableName;
            _WriteDataLog = false;
            _DAL = new dalFinance(Loginer.CurrentUser);
        }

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
        /// Stamps the date, the user and FlagApp "Y" on the row in memory, then sends the key, user
        /// and flag to the DAL. The row itself is not saved here.
        /// </summary>
        public void Approval(DataRow summaryRow)
        {
            summaryRow["AppDate"] = DateTime.Now;
            summaryRow["AppUser"] = Loginer.CurrentUser.Account;
            summaryRow["FlagApp"] = "Y";
            string docNo = ConvertEx.ToString(summaryRow[tb_Finance.__KeyName]);
            QueryApproval P = new QueryApproval()
            {
                KeyValue = docNo,
                AppUser = Loginer.CurrentUser.Account,
                FlagApp = "Y"
            };
            _DAL.Approval(P);
        }

        /// <summary>
        /// Same steps as Approval with FlagApp "N".
        /// </summary>
        public void UnApproval(DataRow summaryRow)
        {
            summaryRow["AppDate"] = DateTime.Now;
            summaryRow["AppUser"] = Loginer.CurrentUser.Account;
            summaryRow["FlagApp"] = "N";
            string docNo = ConvertEx.ToString(summaryRow[tb_Finance.__KeyName]);
            QueryApproval P = new QueryApproval()
            {
                KeyValue = docNo,
                AppUser = Loginer.CurrentUser.Account,
                FlagApp = "N"
            };
            _DAL.Approval(P);
        }

        /// <summary>
        /// Needs the summary table in _CurrentBusiness. Adds a row with placeholder key text, the
        /// current period, the date and the current account stamps.
        /// </summary>
        public override void NewBusiness()
        {
            //添加默认存在的汇总表记录
            DataRow drSummary = this._CurrentBusiness.Tables[tb_Finance.__TableName].Rows.Add();
            //设置关键字的值
            drSummary[tb_Finance.__KeyName] = "*自动生成*";

            drSummary[tb_Finance.Period] = CommonData.Current_Period;
            drSummary[tb_Finance.DocDate] = DateTime.Now;
            drSummary[tb_Finance.CreatedBy] = Loginer.CurrentUser.Account;
            drSummary[tb_Finance.CreationDate] = DateTime.Now;
            drSummary[tb_Finance.LastUpdatedBy] = Loginer.CurrentUser.Account;
            drSummary[tb_Finance.LastUpdateDate] = DateTime.Now;
        }

        /// <summary>
        /// Commits pending edits on the bound row, then returns the summary copy as table 0 and the
        /// tb_FinanceDetail copy from sourceData as table 1.
        /// </summary>
        public override DataSet CreateSaveData(DataSet sourceData)
        {
            DataBindRow.EndEdit();
            DataSet data = new DataSet();
            data.Tables.Add(this.DataBinder.Copy());
            UpdateCommonFieldsValue(data.Tables[0]);

            DataTable dtTable2 = sourceData.Tables[tb_FinanceDetail.__TableName].Copy();
            if (dtTable2 != null)
            {
                UpdateCommonFieldsValue(dtTable2);
                data.Tables.Add(dtTable2);
            }
            return data;
        }

        public bool Finance_SOAccess(string docNo)
        {
            return _DAL.Finance_SOAccess(docNo);
        }

        public bool Finance_SODeny(string docNo)
        {
            return _DAL.Finance_SODeny(docNo);
        }

        public DataTable Query(QueryFinance P)
        {
            DataTable dt = _DAL.Query(P);
            return dt;
        }

        //报表数据
        public DataSet QueryReportData(QueryFinance P)
        {
            DataSet ds = _DAL.QueryReportData(P);
            return ds;
        }

        /// <summary>
        /// Reads data.Tables[0] as the source header, using its first row's DocDate, DocNo,
        /// TotalWT, CustomerCode and CustomerName, and data.Tables[1] as the source lines. Only
        /// UpdateType.Import rewrites the header, and it writes into the existing first summary
        /// row, so one must already exist. The source DocNo and DocDate go into RefDocNo and
        /// RefDocDate, while the document gets placeholder key text and today's date.
        /// </summary>
        public void ImportFromData(DataSet data, UpdateType updateType)
        {
            DataTable dtMaster = data.Tables[0];
            DataTable dtDetail = data.Tables[1];

            DataTable dt = this._CurrentBusiness.Tables[tb_Finance.__TableName];
            DataTable dtd = this._CurrentBusiness.Tables[tb_FinanceDetail.__TableName];

            if (updateType == UpdateType.Import)
            {
                dt.Rows[0][tb_Finance.__KeyName] = "*自动生成*";
                dt.Rows[0][tb_Finance.DocDate] = DateTime.Now;
                dt.Rows[0][tb_Finance.RefDocDate] = dtMaster.Rows[0]["DocDate"];
                dt.Rows[0][tb_Finance.RefDocNo] = dtMaster.Rows[0]["DocNo"];
                dt.Rows[0][tb_Finance.TotalWT] = dtMaster.Rows[0]["TotalWT"];
                dt.Rows[0][tb_Finance.CustomerCode] = dtMaster.Rows[0]["CustomerCode"];
                dt.Rows[0][tb_Finance.CustomerName] = dtMaster.Rows[0]["CustomerName"];
                dt.Rows[0][tb_Finance.CreatedBy] = Loginer.CurrentUser.AccountName;
                dt.Rows[0][tb_Finance.CreationDate] = DateTime.Now;
            }

            // Runs for every update type and appends without clearing, so importing twice into the
            // same document adds the lines twice.
            foreach (DataRow dr in dtDetail.Rows)
            {
                DataRow drd = dtd.Rows.Add();
                drd[tb_FinanceDetail.ContactNo] = dr["ContactNo"];
                drd[tb_FinanceDetail.BatchNo] = dr["BatchNo"];
                drd[tb_FinanceDetail.ColorID] = dr["ColorID"];
                drd[tb_FinanceDetail.ColorName] = dr["ColorName"];
                drd[tb_FinanceDetail.VatID] = dr["VatID"];
                drd[tb_FinanceDetail.WoolSpec] = dr["WoolSpec"];
                drd[tb_FinanceDetail.WT] = dr["WT"];
                drd[tb_FinanceDetail.CreatedBy] = Loginer.CurrentUser.AccountName;
                drd[tb_FinanceDetail.CreationDate] = DateTime.Now;
            }
        }

        /// <summary>
        /// Builds DataSource with fixed DocDate, DocNo, Price and Amount columns and one row per
        /// distinct DocDate/DocNo/Price from the Price table. It then adds two decimal columns per
        /// WoolSpec row, numbered from 1 in table order. For example, three specs give
        /// WoolSpec1POWT, WoolSpec1SOWT and so on through WoolSpec3SOWT.
        /// </summary>
        public DataSet GetFinanceReport(string customerCode, DateTime FromDocDate, DateTime EndDocDate)
        {
            DataSet ds = this._DAL.GetFinanceReport(customerCode, FromDocDate, EndDocDate);

            DataTable dt = new DataTable("DataSource");
            dt.Columns.Add("DocDate", typeof(DateTime));
            dt.Columns.Add("DocNo", typeof(string));
            dt.Columns.Add("Price", typeof(decimal));
            dt.Columns.Add("Amount", typeof(decimal));

            #region 列
            string POField, SOField;
            int i = 1;
            // Rows are created inside this loop, so with no WoolSpec rows DataSource stays empty
            // even when Price has rows.
            foreach (DataRow specRow in ds.Tables["WoolSpec"].Rows)
            {
                POField = string.Format("WoolSpec{0}POWT", i);
                SOField = string.Format("WoolSpec{0}SOWT", i);
                i++;
                dt.Columns.Add(POField, typeof(decimal));
                dt.Columns.Add(SOField, typeof(decimal));

                //填列，先增行，再填列
                string POValue = "";
                foreach (DataRow drPrice in ds.Tables["Price"].Rows)
                {
                    DataRow dr;
                    // Find-or-create on the three key values: the first spec creates the rows, and
                    // later specs find them and add their own columns.
                    DataRow[] drs = dt.Select(string.Format("DocDate='{0}' AND DocNo='{1}' AND Price='{2}'", drPrice["DocDate"], drPrice["DocNo"], drPrice["Price"]));
                    if (drs.Length > 0)
                    {
                        dr = drs[0];
                    }
                    else
                    {
                        dr = dt.Rows.Add();
                        dr["DocDate"] = drPrice["DocDate"];
                        dr["DocNo"] = drPrice["DocNo"];
                        dr["Price"] = drPrice["Price"];
                        dr["Amount"] = 0;
                    }
                    // The first Finance match for this spec supplies the SO weight, and its Amount
                    // is added to the row total. Amount therefore ends as the sum over all specs.
                    var drFs = ds.Tables["Finance"].Select(string.Format("DocDate='{0}' AND DocNo='{1}' AND Price='{2}' AND WoolSpec='{3}'", drPrice["DocDate"], drPrice["DocNo"], drPrice["Price"], specRow["SpecName"]));
                    if (drFs.Length > 0)
                    {
                        dr[SOField] = drFs[0]["SOWT"];
                        dr["Amount"] = ConvertEx.ToDecimal(dr["Amount"]) + ConvertEx.ToDecimal(drFs[0]["Amount"]);
                    }
                    // Example: Price rows (D1,A,10), (D1,A,12), (D2,B,10) put the spec's PO weight
                    // on the (D1,A,10) and (D2,B,10) rows and leave (D1,A,12) empty. If a date
                    // shows up again after other dates, it receives the PO weight again.
                    if (POValue != ConvertEx.ToString(drPrice["DocDate"]))
                    {
                        DataRow[] drPs = ds.Tables["PO"].Select(string.Format("DocDate='{0}' AND WoolSpec='{1}'", drPrice["DocDate"], specRow["SpecName"]));
                        if (drPs.Length > 0)
                        {
                            dr[POField] = drPs[0]["WT"];
                        }
                        POValue = ConvertEx.ToString(drPrice["DocDate"]);
                    }

                }

            }
            #endregion

            // The pivot is added beside the DAL's source tables rather than replacing them.
            ds.Tables.Add(dt);
            return ds;
        }
    }
}
