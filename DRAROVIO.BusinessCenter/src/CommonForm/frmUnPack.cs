/*
 * Splits one order-detail row into several batches for the user to confirm. DoSplit rebuilds the
 * result each time the split count changes. Each batch copies the source row, takes an equal share
 * of the weight, gets its piece count again from f_related_wt, and is numbered with f_sort, a dash
 * and the batch index. Execute shows the dialog modally and returns the rows only when it closes
 * with OK.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DRAROVIO.Common;
using DRAROVIO.Models;

namespace DRAROVIO.BusinessCenter.CommonForm
{
    /// <summary>
    /// 拆包：把一条订单明细按拆分数拆成几批，重量平分（末批取余数），件数按标准重量重算，
    /// 批号为"序号-批次"。确定返回拆出的各批（与明细同结构），取消返回null
    /// </summary>
    public class frmUnPack : Library.frmBaseDialog
    {
        private readonly DataRow _SourceRow;
        private readonly TextEdit txtCount;
        private readonly GridControl gcSplit;
        private readonly GridView gvSplit;
        /// <summary>
        /// Stays null while the count is not above 1, and that is how OK knows to refuse.
        /// </summary>
        private DataTable _Result;

        public frmUnPack(DataRow sourceRow)
        {
            _SourceRow = sourceRow;
            this.Text = "拆包";

            LabelControl lblSource = new LabelControl { Location = new Point(10, 12) };
            lblSource.Text = "规格：" + ConvertEx.ToString(sourceRow[tb_customer_order_detail.f_WoolSpec]) + "  重量：" + ConvertEx.ToString(sourceRow[tb_customer_order_detail.f_wt]) + "  拆分数：";
            // The default of 2 is set before the change handler is attached, so the constructor
            // calls DoSplit itself at the end.
            txtCount = new TextEdit { Name = "txtCount", Location = new Point(300, 8), Size = new Size(60, 20), EditValue = 2 };
            txtCount.EditValueChanged += (s, e) => DoSplit();
            gcSplit = new GridControl { Name = "gcSplit", Location = new Point(10, 36), Size = new Size(576, 330) };
            gvSplit = new GridView { Name = "gvSplit" };
            gcSplit.MainView = gvSplit;
            gcSplit.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvSplit });
            gvSplit.GridControl = gcSplit;
            gvSplit.OptionsBehavior.Editable = false;
            gvSplit.OptionsView.ShowGroupPanel = false;
            gvSplit.Columns.AddVisible(tb_customer_order_detail.f_batch_no, "批号");
            gvSplit.Columns.AddVisible(tb_customer_order_detail.f_WoolSpec, "规格");
            gvSplit.Columns.AddVisible(tb_customer_order_detail.f_wt, "重量");
            gvSplit.Columns.AddVisible(tb_customer_order_detail.f_qty, "件数");
            panelControl1.Controls.Add(lblSource);
            panelControl1.Controls.Add(txtCount);
            panelControl1.Controls.Add(gcSplit);
            btnOk.Click += (s, e) =>
            {
                if (_Result == null) { Msg.Warning("拆分数必须大于1！"); return; }
                // Setting DialogResult on a modal dialog closes it, so Execute sees OK.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            };
            btnCancel.Click += (s, e) => { _Result = null; this.Close(); };
            DoSplit();
        }

        private void DoSplit()
        {
            int count = ConvertEx.ToInt(txtCount.EditValue);
            _Result = null;
            if (count > 1)
            {
                DataTable result = _SourceRow.Table.Clone();
                decimal wt = ConvertEx.ToDecimal(_SourceRow[tb_customer_order_detail.f_wt]);
                decimal relatedWt = ConvertEx.ToDecimal(_SourceRow[tb_customer_order_detail.f_related_wt]);
                // The share is rounded to two decimals, and the last batch takes the rest so the
                // batches add up to the source weight exactly. For example, 100 kg in 3 batches
                // gives 33.33, 33.33 and 100 - 66.66 = 33.34.
                decimal part = Math.Round(wt / count, 2);
                for (int i = 1; i <= count; i++)
                {
                    DataRow row = result.Rows.Add(_SourceRow.ItemArray);
                    row[tb_customer_order_detail.f_wt] = i < count ? part : wt - part * (count - 1);
                    // Pieces round up: 33.34 kg with f_related_wt 20 gives 1.667, so 2 pieces.
                    // When f_related_wt is not positive, the copied piece count is kept.
                    if (relatedWt > 0) row[tb_customer_order_detail.f_qty] = Math.Ceiling(ConvertEx.ToDecimal(row[tb_customer_order_detail.f_wt]) / relatedWt);
                    // With f_sort 5 and 3 batches, the batch numbers are 5-1, 5-2 and 5-3.
                    row[tb_customer_order_detail.f_batch_no] = ConvertEx.ToString(_SourceRow[tb_customer_order_detail.f_sort]) + "-" + i;
                }
                result.AcceptChanges();
                _Result = result;
            }
            gcSplit.DataSource = _Result;
        }

        /// <summary>
        /// 拆分订单明细，返回拆出的各批，取消时返回null
        /// </summary>
        public static DataTable Execute(DataRow sourceRow)
        {
            using (frmUnPack form = new frmUnPack(sourceRow))
            {
                return form.ShowDialog() == System.Windows.Forms.DialogResult.OK ? form._Result : null;
            }
        }
    }
}
