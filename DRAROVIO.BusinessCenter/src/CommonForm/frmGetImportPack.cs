/*
 * Shows a modal grid of rows for the user to tick, then passes the ticked rows to the caller's
 * callback. The rows come either from the business layer for a customer code or from a table the
 * caller supplies with its own columns. Each entry point builds the form, shows it modally, then
 * reads _IsOK. On OK, rows whose FlagCheck is "Y" are copied into a new table, or the focused row
 * alone if none are ticked; otherwise the callback gets null.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.BusinessCenter.CommonForm
{
    public partial class frmGetImportPack : Library.frmBaseDialog
    {
        private Business.bllSO _BLLInstance;
        /// <summary>
        /// Holds the row focused when OK was pressed; GetCheckTable returns it alone when nothing
        /// is ticked.
        /// </summary>
        private DataRow _ReturnRow;
        /// <summary>
        /// Stays false unless OK succeeds, so closing the window from its title bar also yields
        /// null.
        /// </summary>
        private bool _IsOK;

        public frmGetImportPack()
        {
            InitializeComponent();
            _BLLInstance = new Business.bllSO();
            DataBinderTools.BoundCheckEdit(repM_FlagCheck);
        }

        public static void ExecuteTable(string customerCode, SearchCallBackTable callBack)
        {
            frmGetImportPack f = new frmGetImportPack();
            f.DoQuery(customerCode);
            f.ShowDialog();
            callBack?.Invoke(f._IsOK ? f.GetCheckTable() : null);
        }

        /// <summary>
        /// 勾选导入给出的行（按给出的字段和标题列出，行带勾选列FlagCheck），如入库单导入客户订单的明细；
        /// 确定后把勾选的行交给回调，取消时交null
        /// </summary>
        public static void ExecuteTable(string caption, DataTable details, string[] fields, string[] captions, SearchCallBackTable callBack)
        {
            frmGetImportPack f = new frmGetImportPack { Text = caption };
            while (f.gvSummary.Columns.Count > 1) f.gvSummary.Columns.RemoveAt(1);
            // The loop above keeps only the tick column at index 0; this adds one read-only column
            // per field, pairing fields[i] with captions[i].
            for (int i = 0; i < fields.Length; i++) f.gvSummary.Columns.AddVisible(fields[i], captions[i]).OptionsColumn.AllowEdit = false;
            f.gcSummary.DataSource = details;
            f.ShowDialog();
            callBack?.Invoke(f._IsOK ? f.GetCheckTable() : null);
        }

        private void DoQuery(string customerCode)
        {
            try
            {
                Library.frmWaiting.ShowMe(this, "正在加载数据，请稍候......");
                DataTable details = _BLLInstance.GetImportPack(customerCode);
                // New rows start unticked as "N"; a table that already has FlagCheck keeps its
                // values.
                if (details != null && !details.Columns.Contains("FlagCheck"))
                {
                    details.Columns.Add("FlagCheck", typeof(string));
                    foreach (DataRow dr in details.Rows)
                        dr["FlagCheck"] = "N";
                }
                gcSummary.DataSource = details;
                Library.frmWaiting.HideMe(this);
            }
            finally
            {
                // Hides the waiting form even when the query throws.
                Library.frmWaiting.HideMe(this);
            }
        }

        private DataTable GetCheckTable()
        {
            DataTable details = gcSummary.DataSource as DataTable;
            if (details == null)
                return null;
            // Clone copies the schema only, so the result starts empty with the same columns.
            DataTable select = details.Clone();
            foreach (DataRow dr in details.Rows)
            {
                // Deleted rows are skipped because their values cannot be read; only an exact "Y"
                // counts as ticked.
                if (dr.RowState != DataRowState.Deleted && Common.ConvertEx.ToString(dr["FlagCheck"]) == "Y")
                {
                    select.Rows.Add(dr.ItemArray);
                }
            }
            // Example: three rows, none ticked, second row focused gives a result holding just
            // that row.
            if (select.Rows.Count == 0 && _ReturnRow != null)
            {
                select.Rows.Add(_ReturnRow.ItemArray);
            }
            // Marks the copied rows Unchanged rather than Added.
            select.AcceptChanges();
            return select;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a pending tick edit to its DataRow first, otherwise the last clicked box
                // would still read as unticked.
                gvSummary.CloseEditor();
                gvSummary.UpdateCurrentRow();
                if (gvSummary.RowCount <= 0)
                {
                    Common.Msg.Warning("当前没有可导入的数据！");
                    return;
                }
                // Negative handles are not data rows; this must run before GetCheckTable so the
                // fallback row is available.
                if (gvSummary.FocusedRowHandle >= 0)
                    _ReturnRow = gvSummary.GetDataRow(gvSummary.FocusedRowHandle);
                DataTable details = GetCheckTable();
                if (details == null || details.Rows.Count == 0)
                {
                    Common.Msg.Warning("请选择需要导入的数据！");
                    return;
                }
                _IsOK = true;
                Close();
            }
            catch (Exception ex)
            {
                Common.Msg.ShowException(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _IsOK = false;
            Close();
        }

        private void gvSummary_DoubleClick(object sender, EventArgs e)
        {
            if (gvSummary.RowCount > 0)
                btnOk.PerformClick();
        }

        private void gcSummary_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter; this and the double click both go through btnOk so the same
            // checks run.
            if (e.KeyChar == 13 && gvSummary.RowCount > 0)
                btnOk.PerformClick();
        }
    }
}
