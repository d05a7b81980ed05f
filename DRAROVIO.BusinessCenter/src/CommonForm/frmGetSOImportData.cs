/*
 * Picker for importing one outbound document. It has no search function, so its own Search handler
 * calls LoadSO instead. LoadSO fetches the document through bllSO.GetImportData, drops detail rows
 * whose batch is already listed, and shows the rest. On OK, Execute passes the whole fetched
 * DataSet to the callback and writes back the document number.
 */
using System.Data;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Models;

namespace DRAROVIO.BusinessCenter.CommonForm
{
    /// <summary>
    /// 提取出库单：按出库单号取出库单（bllSO.GetImportData），列出收款单上还没有的批次，确定后交给回调
    /// </summary>
    public class frmGetSOImportData : frmFuzzyPicker
    {
        private readonly string _ExistsBatchNos;
        /// <summary>
        /// Holds the DataSet from the last fetch; the grid shows the filtered detail table inside
        /// it.
        /// </summary>
        private DataSet _Data;

        public frmGetSOImportData(string existsBatchNos)
            : base("提取出库单", null,
                   new string[] { "DocNo", "BatchNo", "ContactNo", "VatID", "WoolSpec", "ColorID", "ColorName", "WT" },
                   new string[] { "出库单号", "批次号", "合同号", "缸号", "规格", "色号", "色别", "重量" })
        {
            _ExistsBatchNos = existsBatchNos ?? string.Empty;
            btnSearch.Click += (s, e) => LoadSO(ConvertEx.ToString(txtContent.EditValue).Trim());
        }

        /// <summary>
        /// 取出库单，去掉收款单上已有的批次（existsBatchNos形如";A1;B2;"）
        /// </summary>
        public void LoadSO(string docNo)
        {
            txtContent.EditValue = docNo;
            _Data = new bllSO().GetImportData(docNo, string.Empty);
            DataTable detail = _Data.Tables[tb_SODetail.__TableName];
            foreach (DataRow row in detail.Select())
                if (_ExistsBatchNos.Contains(";" + ConvertEx.ToString(row[tb_SODetail.BatchNo]) + ";")) row.Delete();
            // AcceptChanges removes the deleted rows for good, so the DataSet the callback gets no
            // longer has them.
            detail.AcceptChanges();
            ShowResult(detail);
        }

        /// <summary>
        /// 选出库单，确定后把出库单（主表和列出的明细）交给回调；docNo为选中的出库单号
        /// </summary>
        public static void Execute(SearchCallBackDataSet callBack, ref string docNo, string existsBatchNos)
        {
            using (frmGetSOImportData form = new frmGetSOImportData(existsBatchNos))
            {
                if (!string.IsNullOrEmpty(docNo)) form.LoadSO(docNo);
                if (form.Pick() == null || form._Data == null || form._Data.Tables[0].Rows.Count == 0) return;
                docNo = ConvertEx.ToString(form._Data.Tables[0].Rows[0][tb_SO.DocNo]);
                if (callBack != null) callBack(form._Data);
            }
        }
    }
}
