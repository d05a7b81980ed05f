/*
 * Business layer for a dye planning document: a tb_DyePlaneNew summary row with
 * tb_DyePlaneNewDetail rows placed in vats. Most calls pass straight to a dalDyePlaneNew built for
 * the logged-in user. GetDataByKey loads the document and adds a pivoted "dataSource" table. In
 * it, each vat gets a column pair and each row is a slot position, so every cell holds a
 * multi-line label for the detail placed there. NewBusiness fills a new summary row in the
 * inherited current-business DataSet, and CreateSaveData packs the bound summary and the detail
 * rows into a new DataSet. Approval state is written to the in-memory row and also sent through
 * the DAL.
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
    public class bllDyePlaneNew : bllBaseBusiness
    {
        /// <summary>
        /// Data-access object behind every passthrough method below; the constructor creates it
        /// once for the current user.
        /// </summary>
        private dalDyePlaneNew _DAL;
        public bllDyePlaneNew()
		{
			_KeyFieldName = tb_DyePlaneNew.__KeyName;
			_SummaryTableName = tb_DyePlaneNew.__TableName;
			_WriteDataLog = false;
			_DAL = new dalDyePlaneNew(Loginer.CurrentUser);
		}

        /// <summary>
        /// Loads the document, then pivots the detail rows into a new "dataSource" table appended
        /// to the same DataSet. Each dt_Vat row adds a label column Vat_&lt;VatID&gt; and a status
        /// column Vat_&lt;VatID&gt;_Status. A detail's VatSort is a 1-based row position, and rows
        /// are added until that position exists. Example: vats 3 and 5, a vat-3 detail at VatSort 2
        /// and a vat-5 detail at VatSort 4 give 4 rows. Row 2 fills Vat_3, row 4 fills Vat_5, and
        /// every other cell stays null.
        /// </summary>
        public override DataSet GetDataByKey(string keyValue, bool resetCurrent)
        {
            DataSet dsData = _DAL.GetDataByKey(keyValue);
            SetNumericDefaultValue(dsData);

            DataTable dt = new DataTable("dataSource");
            DataRow dr;
            string vatField, vatStatusField;
            DataRow[] drDetail;
            foreach (DataRow drVat in dsData.Tables[dt_Vat.__TableName].Rows)
            {
                vatField = "Vat_" + drVat[dt_Vat.VatID];
                vatStatusField = "Vat_" + drVat[dt_Vat.VatID] + "_Status";

                dt.Columns.Add(vatField, typeof(string));
                dt.Columns.Add(vatStatusField, typeof(string));

                // Picks this vat's details by quoted VatID. The detail table must also carry the
                // joined CustomerName, ColorID, ColorName and StatusName columns read below, or
                // the DataRow indexers throw.
                drDetail = dsData.Tables[tb_DyePlaneNewDetail.__TableName].Select(string.Format("{0}='{1}'", tb_DyePlaneNewDetail.VatID, drVat[dt_Vat.VatID]));
                for (int i = 0; i < drDetail.Length; i++)
                {
                    int sort = ConvertEx.ToInt(drDetail[i][tb_DyePlaneNewDetail.VatSort]);
                    // Grows the one shared table until the slot row exists. Rows made for an
                    // earlier vat are reused by later vats, which lines all vats up by slot. Two
                    // details with the same vat and VatSort write the same cells, so the later one
                    // wins.
                    while (dt.Rows.Count < sort)
                    {
                        dt.Rows.Add();
                    }
                    dr = dt.Rows[sort - 1];
                    dr[vatStatusField] = drDetail[i][tb_DyePlaneNewDetail.Status];

                    // The label puts the contract number, customer, spec, color code, color name,
                    // planned weight and confirmed weight in kg, remark and status name each on
                    // its own line.
                    dr[vatField] = "合同编号：" + drDetail[i][tb_DyePlaneNewDetail.ContactNo]
                        + Environment.NewLine + "客户：" + drDetail[i][dt_Customer.CustomerName]
                        + Environment.NewLine + "规格：" + drDetail[i][tb_DyePlaneNewDetail.WoolSpec]
                        + Environment.NewLine + "色号：" + drDetail[i][tb_CustomerColor.ColorID]
                        + Environment.NewLine + "色别：" + drDetail[i][tb_CustomerColor.ColorName]
                        + Environment.NewLine + "排缸重量：" + drDetail[i][tb_DyePlaneNewDetail.WT] + "公斤"
                        + Environment.NewLine + "已确认重量：" + drDetail[i][tb_DyePlaneNewDetail.Sync_SOQty] + "公斤"
                        + Environment.NewLine + "备注说明：" + drDetail[i][tb_DyePlaneNewDetail.Remark]
                        + Environment.NewLine + "状态：" + drDetail[i]["StatusName"];
                }
            }

            // Added after the loop so the pivot travels with the loaded document. With no vat rows
            // it is a table with no columns and no rows.
            dsData.Tables.Add(dt);

            // Only when resetCurrent is true does the loaded set replace the inherited current
            // document that NewBusiness adds rows to.
            if (resetCurrent)
                this._CurrentBusiness = dsData;
            return dsData;
        }

        public DataTable GetColorDetail(string rowID)
        {
            return _DAL.GetColorDetail(rowID);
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

        #region 报表

        public DataTable GetReport(string docNo)
        {
            DataTable dt = _DAL.GetReport(docNo);
            return dt;
        }
        #endregion

        /// <summary>
        /// Stamps the approval date, the user and FlagApp "Y" on the given row in memory, then
        /// sends the key, user and flag to the DAL. The DataRow change and the DAL call are
        /// separate steps, and this method does not save the row.
        /// </summary>
        public void Approval(DataRow summaryRow)
        {
            summaryRow["AppDate"] = DateTime.Now;
            summaryRow["AppUser"] = Loginer.CurrentUser.Account;
            summaryRow["FlagApp"] = "Y";
            string docNo = ConvertEx.ToString(summaryRow[tb_DyePlaneNew.__KeyName]);
            QueryApproval P = new QueryApproval()
            {
                KeyValue = docNo,
                AppUser = Loginer.CurrentUser.Account,
                FlagApp = "Y"
            };
            _DAL.Approval(P);
        }

        /// <summary>
        /// Same path as Approval with FlagApp "N"; the date and user are stamped here too.
        /// </summary>
        public void UnApproval(DataRow summaryRow)
        {
            summaryRow["AppDate"] = DateTime.Now;
            summaryRow["AppUser"] = Loginer.CurrentUser.Account;
            summaryRow["FlagApp"] = "N";
            string docNo = ConvertEx.ToString(summaryRow[tb_DyePlaneNew.__KeyName]);
            QueryApproval P = new QueryApproval()
            {
                KeyValue = docNo,
                AppUser = Loginer.CurrentUser.Account,
                FlagApp = "N"
            };
            _DAL.Approval(P);
        }


        /// <summary>
        /// Requires _CurrentBusiness to already contain the summary table. Adds one summary row
        /// with placeholder key text in place of a real document number, plus the current period,
        /// the date and creator/updater stamps.
        /// </summary>
        public override void NewBusiness()
        {
            //添加默认存在的汇总表记录
            DataRow drSummary = this._CurrentBusiness.Tables[tb_DyePlaneNew.__TableName].Rows.Add();
            //设置关键字的值
            drSummary[tb_DyePlaneNew.__KeyName] = "*自动生成*";

            drSummary[tb_DyePlaneNew.Period] = CommonData.Current_Period;
            drSummary[tb_DyePlaneNew.DocDate] = DateTime.Now;
            drSummary[tb_DyePlaneNew.CreatedBy] = Loginer.CurrentUser.Account;
            drSummary[tb_DyePlaneNew.CreationDate] = DateTime.Now;
            drSummary[tb_DyePlaneNew.LastUpdatedBy] = Loginer.CurrentUser.Account;
            drSummary[tb_DyePlaneNew.LastUpdateDate] = DateTime.Now;
        }

        /// <summary>
        /// EndEdit commits pending edits on the bound summary row so the copy includes them. Table
        /// 0 of the result is a copy of the bound summary table and table 1 a copy of the detail
        /// table from sourceData. UpdateCommonFieldsValue runs on both.
        /// </summary>
        public override DataSet CreateSaveData(DataSet sourceData)
        {
            DataBindRow.EndEdit();
            DataSet data = new DataSet();
            data.Tables.Add(this.DataBinder.Copy());
            UpdateCommonFieldsValue(data.Tables[0]);

            DataTable dtTable2 = sourceData.Tables[tb_DyePlaneNewDetail.__TableName].Copy();
            if (dtTable2 != null)
            {
                UpdateCommonFieldsValue(dtTable2);
                data.Tables.Add(dtTable2);
            }
            return data;
        }

        public DataTable Query(QueryDyePlaneNew P)
        {
            DataTable dt = _DAL.Query(P);
            return dt;
        }

        //报表数据
        public DataSet QueryReportData(QueryDyePlaneNew P)
        {
            DataSet ds = _DAL.QueryReportData(P);
            return ds;
        }

        public DataTable UpdatePlaneStatus(int isid, int status)
        {
            DataTable dt = _DAL.UpdatePlaneStatus(isid, status);
            return dt;
        }

        /// <summary>
        /// Pads the color table with empty rows to at least seven. For example, 3 returned rows
        /// become 7, and 9 rows stay 9.
        /// </summary>
        public DataSet GetColorReport(int isid)
        {
            DataSet ds = _DAL.GetColorReport(isid);
            while (ds.Tables[tb_CustomerColor.__TableName].Rows.Count < 7)
            {
                ds.Tables[tb_CustomerColor.__TableName].Rows.Add();
            }
            return ds;
        }

        public void SyncPlance_summary(string docNo)
        {
            _DAL.SyncPlance_summary(docNo);
        }

        public void RefreshColorDetail(string docNo)
        {
            _DAL.RefreshColorDetail(docNo);
        }

       

        public DataSet GetTotalDyeName(DateTime fromDocDate, DateTime endDocDate)
        {
            return _DAL.GetTotalDyeName(fromDocDate, endDocDate);
        }

        public DataTable GetPlaneQty(QueryDyePlaneNew P)
        {
            return _DAL.GetPlaneQty(P);
        }

        public void SyncUpdateCustomerDyeRI(SyncCustomerDyeRI P)
        {
            _DAL.SyncUpdateCustomerDyeRI(P);
        }

        public DataTable GetPlanceNewColor(DateTime fromDocDate, DateTime endDocDate)
        {
            return _DAL.GetPlanceNewColor(fromDocDate, endDocDate);
        }


        /// <summary>
        /// Saves color rows through the generic data-dictionary BLL bound to the
        /// tb_DyePlaneNewDetailColor model type rather than through _DAL, and returns that BLL's
        /// result.
        /// </summary>
        public bool UpdateDetailColor(DataTable dtColor)
        {
            bllBaseDataDict BLL = new bllBaseDataDict()
            {
                DataDictBridge = new dalBaseDataDict(Loginer.CurrentUser, typeof(tb_DyePlaneNewDetailColor))
            };
            return BLL.Update(dtColor);
        }

    }
}
