/*
 * Base class for business documents made of a master table and detail tables. The subclass sets
 * the master table name and key field and loads the document into _CurrentBusiness. DataBinder and
 * DataBindRow then expose the master table and its first row for editing; both return null until a
 * document is loaded. The helpers check the approval and period-closed flags and stamp audit
 * columns on changed rows before a save.
 */
using System;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;

namespace DRAROVIO.Business
{
    /// <summary>
    /// 业务单据（主表+明细表）的业务逻辑基类
    /// </summary>
    public abstract class bllBaseBusiness : bllBase
    {
        /// <summary>
        /// 主表的主键（单据号）字段名
        /// </summary>
        protected string _KeyFieldName = string.Empty;

        /// <summary>
        /// 主表表名
        /// </summary>
        protected string _SummaryTableName = string.Empty;

        /// <summary>
        /// 是否写数据变动日志
        /// </summary>
        protected bool _WriteDataLog;

        /// <summary>
        /// 当前单据的数据（主表和明细表）
        /// </summary>
        protected DataSet _CurrentBusiness;

        public string KeyFieldName
        {
            get { return _KeyFieldName; }
        }

        public string SummaryTableName
        {
            get { return _SummaryTableName; }
        }

        public DataSet CurrentBusiness
        {
            get { return _CurrentBusiness; }
        }

        public DataTableCollection BusinessTables
        {
            get { return _CurrentBusiness == null ? null : _CurrentBusiness.Tables; }
        }

        /// <summary>
        /// 当前单据的主表，编辑界面绑定它的第一行
        /// </summary>
        public DataTable DataBinder
        {
            // Looking up a table by a name that is not in the DataSet returns null, so a wrong
            // _SummaryTableName also gives null.
            get { return _CurrentBusiness == null ? null : _CurrentBusiness.Tables[_SummaryTableName]; }
        }

        public DataRow DataBindRow
        {
            get
            {
                DataTable binder = DataBinder;
                // Only the first master row is bound; a loaded but empty master table gives null.
                if (binder != null && binder.Rows.Count > 0) return binder.Rows[0];
                return null;
            }
        }

        /// <summary>
        /// 按单据号取单据，resetCurrent为true时作为当前单据
        /// </summary>
        public abstract DataSet GetDataByKey(string keyValue, bool resetCurrent);

        public abstract bool Delete(string keyValue);

        public abstract SaveResult Update(DataSet saveData);

        /// <summary>
        /// 在当前单据（GetDataByKey("-", true)取得的空表）中新增主表记录
        /// </summary>
        public abstract void NewBusiness();

        /// <summary>
        /// 由当前单据生成要保存的数据
        /// </summary>
        public abstract DataSet CreateSaveData(DataSet sourceData);

        public virtual void ApprovalBusiness(DataRow summaryRow)
        {
        }

        /// <summary>
        /// 单据是否已审核（FlagApp='Y'）
        /// </summary>
        public bool IsApproved(DataRow summaryRow)
        {
            // A table without FlagApp counts as not approved; the value is trimmed and
            // upper-cased, so " y " counts as approved.
            return summaryRow != null && summaryRow.Table.Columns.Contains("FlagApp") && ConvertEx.ToString(summaryRow["FlagApp"]).Trim().ToUpper() == "Y";
        }

        /// <summary>
        /// 单据所在期间是否已结账（FlagPeriod='Y'）
        /// </summary>
        public bool IsPeriodEnd(DataRow summaryRow)
        {
            return summaryRow != null && summaryRow.Table.Columns.Contains("FlagPeriod") && ConvertEx.ToString(summaryRow["FlagPeriod"]).Trim().ToUpper() == "Y";
        }

        /// <summary>
        /// 保存成功后通知相关的用户，基类没有要通知的用户
        /// </summary>
        public virtual void NotifyUser()
        {
        }

        /// <summary>
        /// 设置表中各记录的创建人、创建时间、修改人、修改时间
        /// </summary>
        protected void UpdateCommonFieldsValue(DataTable data)
        {
            DateTime now = DateTime.Now;
            foreach (DataRow dr in data.Rows)
            {
                // A Deleted row's fields cannot be written, so it is skipped.
                if (dr.RowState == DataRowState.Deleted) continue;
                // Added rows get all four audit fields with the same time, and Modified rows only
                // the last-updated pair. Unchanged rows are left alone; any audit column the table
                // lacks is skipped.
                if (dr.RowState == DataRowState.Added)
                {
                    if (data.Columns["CreatedBy"] != null) dr["CreatedBy"] = Loginer.CurrentUser.Account;
                    if (data.Columns["CreationDate"] != null) dr["CreationDate"] = now;
                }
                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                {
                    if (data.Columns["LastUpdatedBy"] != null) dr["LastUpdatedBy"] = Loginer.CurrentUser.Account;
                    if (data.Columns["LastUpdateDate"] != null) dr["LastUpdateDate"] = now;
                }
            }
        }
    }
}
