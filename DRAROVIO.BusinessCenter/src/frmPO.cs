/*
 * Editor for goods-received documents, on top of the shared business form base and wired to a
 * bllPO through InitializeForm. The header totals for weight, quantity and amount are always
 * recomputed from the detail table. This happens after cell edits, deletes, imports and before
 * saving. Detail lines can be typed in or imported from a customer's orders, but only while
 * editing; barcodes can be printed only while viewing. Saving checks the header and then the
 * detail, sends the data to Update, takes the document number from the result and offers immediate
 * approval. Approval and unapproval both act on the focused summary row.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using DRAROVIO.Business;
using DRAROVIO.BusinessCenter.CommonForm;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.CommonForms;
using DRAROVIO.Models;
using DRAROVIO.ReportFastReport;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 入库单：客户的原料入库，审核后计入客户库存；可打印入库单和每行的条码。
    /// </summary>
    public partial class frmPO : frmBaseBusinessForm
    {
        /// <summary>
        /// Refers to the same object as _BLL, kept with its own type for Query, GetImportData,
        /// RemoveEmptyRow, Approval and UnApproval.
        /// </summary>
        private bllPO _BLLInstance;

        public frmPO()
        {
            InitializeComponent();
        }

        private void frmPO_Load(object sender, EventArgs e)
        {
            InitializeForm();
        }

        protected override void InitializeForm()
        {
            _BLLInstance = new bllPO();
            // The shared fields are filled before base.InitializeForm runs, so they are already
            // set when the base initializes.
            _BLL = _BLLInstance;
            _SummaryView = new DevGridView(gvSummary);
            _DetailGroupControl = pcDetailEditor;
            base.InitializeForm();
        }

        public override void InitButtons()
        {
            base.InitButtons();
            // Each extra button is added only when the user holds the matching print or add right.
            if (ButtonAuthorized(ACTION_PRINT)) AddButton("btnBarcode", "打印条码", true, new OnButtonClick(DoPrintBarcode));
            if (ButtonAuthorized(ACTION_ADD)) AddButton("btnImport", "导入订单", true, new OnButtonClick(DoImport));
        }

        protected override void SetEditMode()
        {
            base.SetEditMode();
            // In edit mode barcode printing is off and import is on; SetViewMode reverses both, so
            // importing is only possible while editing.
            SetButtonEnable("btnBarcode", false);
            SetButtonEnable("btnImport", true);
        }

        protected override void SetViewMode()
        {
            base.SetViewMode();
            SetButtonEnable("btnBarcode", true);
            SetButtonEnable("btnImport", false);
        }

        protected override void ButtonStateChanged(UpdateType currentState)
        {
            // The detail editors, the grid buttons and grid editing are open only in Add and
            // Modify.
            bool editable = currentState == UpdateType.Add || currentState == UpdateType.Modify;
            this.SetDetailEditorsAccessable(pcDetailEditor, editable);
            this.SetGridCustomButtonAccessable(gcDetail, editable);
            gvDetail.OptionsBehavior.Editable = editable;
            // The document number, customer name, the three totals and the audit fields are
            // read-only in every state. The totals are written only by UpdateTotal.
            txtDocNo.Properties.ReadOnly = true;
            txtCustomerName.Properties.ReadOnly = true;
            txtTotalWT.Properties.ReadOnly = true;
            txtTotalQty.Properties.ReadOnly = true;
            txtTotalAmount.Properties.ReadOnly = true;
            txtCreatedBy.Properties.ReadOnly = true;
            txtCreationDate.Properties.ReadOnly = true;
            txtAppUser.Properties.ReadOnly = true;
            txtAppDate.Properties.ReadOnly = true;
            lbStateName.Text = this.UpdateTypeName;
        }

        protected override void DoBindingSummaryEditor(DataTable summary)
        {
            base.DoBindingSummaryEditor(summary);
            // The detail editor panel is bound to the same summary table as the base editors.
            this.DoBindingEditorPanel(pcDetailEditor, summary);
        }

        protected override void DoBindingDetailGrid(DataSet dataSource)
        {
            // Clearing the source first makes the grid rebind even when the same table object is
            // assigned again.
            gcDetail.DataSource = null;
            gcDetail.DataSource = dataSource.Tables[tb_PODetail.__TableName];
        }

        #region 明细
        /// <summary>
        /// 明细表格导航条：0 新增一行，1 删除当前行
        /// </summary>
        private void OnEmbeddedNavigatorButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            try
            {
                // Rows live in the business DataSet's detail table, and the grid only shows it.
                DataTable detail = _BLL.CurrentBusiness.Tables[tb_PODetail.__TableName];
                if (e.Button.ImageIndex == 0)
                {
                    detail.Rows.Add(detail.NewRow());
                    gcDetail.RefreshDataSource();
                    // Focuses the new last row and its first visible column; with three rows the
                    // new row gets handle 2.
                    gvDetail.FocusedRowHandle = gvDetail.RowCount - 1;
                    gvDetail.FocusedColumn = gvDetail.VisibleColumns[0];
                }
                else if (e.Button.ImageIndex == 1 && gvDetail.IsValidRowHandle(gvDetail.FocusedRowHandle))
                {
                    if (Msg.AskQuestion("真的要删除这条记录?")) gvDetail.DeleteRow(gvDetail.FocusedRowHandle);
                    // The totals are recomputed after the delete branch even when the user
                    // declines, and then they do not change.
                    UpdateTotal();
                }
                // Marking the click handled stops the navigator's own add or remove, which would
                // otherwise run as well.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                LogUserOperate.Write(ex);
                Msg.ShowException(ex);
            }
        }

        private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRow row = gvDetail.GetDataRow(e.RowHandle);
            // GetDataRow gives no row for a handle that is not a data row, and then nothing is
            // recomputed.
            if (row == null) return;
            // Amount is WT times Price, rounded to 3 decimals with ties to even. For example WT
            // 1.5 and Price 0.999 give 1.4985, which becomes 1.498 and not 1.499.
            if (e.Column.FieldName == tb_PODetail.WT || e.Column.FieldName == tb_PODetail.Price)
                row[tb_PODetail.Amount] = Math.Round(ConvertEx.ToDecimal(row[tb_PODetail.WT]) * ConvertEx.ToDecimal(row[tb_PODetail.Price]), 3, MidpointRounding.ToEven);
            // Runs on every cell change, not only WT or Price, because the quantity column is
            // summed too.
            UpdateTotal();
        }

        /// <summary>
        /// 导入订单：列出客户已审核订单中还没有入库的明细，勾选的行加到入库单明细
        /// </summary>
        private void DoImport(IButtonInfo sender)
        {
            // The import list depends on the customer, so the header customer code has to be
            // filled first.
            string customerCode = ConvertEx.ToString(txtCustomerCode.EditValue).Trim();
            if (customerCode == string.Empty)
            {
                Msg.Warning("客户编号不能为空!");
                txtCustomerCode.Focus();
                return;
            }
            // The field names and the captions are parallel arrays, one caption for each column
            // shown; the chosen lines come back through DoImportCallBack.
            frmGetImportPack.ExecuteTable("导入订单", _BLLInstance.GetImportData(customerCode),
                new string[] { "f_order_code", "f_order_date", "f_contract_number", "WoolSpec", "ColorName", "Qty", "WT" },
                new string[] { "订单号", "下单日期", "合同号", "规格", "颜色", "数量", "重量(kg)" }, DoImportCallBack);
        }

        /// <summary>
        /// 勾选的订单明细按同名字段加到入库单明细（RowIndex记订单明细的f_id）
        /// </summary>
        private void DoImportCallBack(DataTable lines)
        {
            // When no table comes back the detail is left unchanged.
            if (lines == null) return;
            DataTable detail = _BLL.CurrentBusiness.Tables[tb_PODetail.__TableName];
            foreach (DataRow line in lines.Rows)
            {
                // Each chosen line is appended as a new row, without checking the rows already in
                // the detail.
                DataRow row = detail.NewRow();
                CommonTools.ReplaceDataRowChanges(line, row);
                detail.Rows.Add(row);
            }
            gcDetail.RefreshDataSource();
            UpdateTotal();
        }

        /// <summary>
        /// 表头的合计取明细的合计
        /// </summary>
        private void UpdateTotal()
        {
            DataTable detail = _BLL.CurrentBusiness.Tables[tb_PODetail.__TableName];
            // Each SUM covers every current detail row, so two rows with WT 10 and 5.5 give a
            // total weight of 15.5. Over an empty table SUM gives DBNull, which goes through
            // ConvertEx.ToDecimal. The quantity total sums the TotalQty column.
            SetEditorBindingValue(txtTotalWT, ConvertEx.ToDecimal(detail.Compute("SUM(" + tb_PODetail.WT + ")", "")), true);
            SetEditorBindingValue(txtTotalQty, ConvertEx.ToDecimal(detail.Compute("SUM(" + tb_PODetail.TotalQty + ")", "")), true);
            SetEditorBindingValue(txtTotalAmount, ConvertEx.ToDecimal(detail.Compute("SUM(" + tb_PODetail.Amount + ")", "")), true);
        }

        #endregion

        #region 保存
        public override void DoSave(IButtonInfo sender)
        {
            base.UpdateLastControl();
            // Recomputed before checking and saving, so the saved header totals match the detail
            // as it stands.
            UpdateTotal();
            // The header is checked before the detail, and checking the detail also removes empty
            // rows from it.
            if (!ValidatingSummaryData()) { return; }
            if (!ValidatingDetailData(_BLL.CurrentBusiness.Tables[tb_PODetail.__TableName])) { return; }
            try
            {
                frmWaiting.ShowMe(this);
                DataSet saveData = _BLL.CreateSaveData(_BLL.CurrentBusiness);
                SaveResult rlt = _BLL.Update(saveData);
                if (rlt.Success)
                {
                    // 新增时单据号由保存结果返回
                    if (this._UpdateType == UpdateType.Add) _BLL.DataBindRow[tb_PO.__KeyName] = rlt.DocNo;
                    // The summary list is updated before the editors are rebound and before
                    // base.DoSave runs.
                    UpdateSummaryCurrentRow(_BLL.DataBindRow, rlt.DocNo);
                    this.DoBindingSummaryEditor(_BLL.DataBinder);
                    base.DoSave(sender);
                    // Hidden before the approval question so the waiting window does not cover it;
                    // the finally block hides it again on the failure and exception paths.
                    frmWaiting.HideMe(this);
                    if (Msg.AskQuestion("当前单据保存成功！是否现在审核该[入库单]?\r\n选择<是>---该单据将会立即生效;\r\n选择<否>---只保存当前单据但不生效，直到您审核后，该单据才生效。"))
                    {
                        // DoApproval acts on the focused row of the summary grid.
                        DoApproval(null);
                    }
                }
                else
                {
                    Msg.Warning("保存失败!");
                }
            }
            finally
            {
                frmWaiting.HideMe(this);
            }
        }

        /// <summary>
        /// 保存后更新数据列表；还没有查询过时先按单据号查出它
        /// </summary>
        protected void UpdateSummaryCurrentRow(DataRow currentRow, string docNo)
        {
            // With no query run yet, the saved document is looked up by its number so the list has
            // a row to update. An empty number becomes "-", the dates are DateTime.MinValue and
            // the customer code is empty.
            if (this.gcSummary.DataSource == null)
            {
                QueryPO q = new QueryPO();
                q.DocNo = string.IsNullOrEmpty(docNo) ? "-" : docNo;
                q.FromDocDate = DateTime.MinValue;
                q.EndDocDate = DateTime.MinValue;
                q.CustomerCode = string.Empty;
                this.DoBindingSummaryGrid(this._BLLInstance.Query(q));
            }
            this.UpdateSummaryRow(currentRow);
        }
        #endregion

        #region 查询
        private void btnEmpty_Click(object sender, EventArgs e)
        {
            ClearContainerEditorText(pnlSearch);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            CCursor.ShowWaitCursor();
            QueryPO q = new QueryPO();
            q.DocNo = ConvertEx.ToString(txt_DocNo.EditValue);
            q.FromDocDate = txt_FromDocDate.DateTime;
            q.EndDocDate = txt_EndDocDate.DateTime;
            q.CustomerCode = ConvertEx.ToString(txt_CustomerCode.EditValue);
            DataTable resultTable = this._BLLInstance.Query(q);
            this.DoBindingSummaryGrid(resultTable);
            this.ShowSummaryPage(true);
            CCursor.ShowDefaultCursor();
            // The warning checks the grid's row count after binding.
            if (this.gvSummary.RowCount == 0) { Msg.Warning("没有找到数据!"); }
        }
        #endregion

        #region 验证
        private bool ValidatingSummaryData()
        {
            // Date and customer code are both required, and blank or whitespace-only text counts
            // as empty.
            if (ConvertEx.ToString(txtDocDate.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("入库日期不能为空!");
                txtDocDate.Focus();
                return false;
            }
            if (ConvertEx.ToString(txtCustomerCode.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("客户编号不能为空!");
                txtCustomerCode.Focus();
                return false;
            }
            return true;
        }

        private bool ValidatingDetailData(DataTable detail)
        {
            // Rows judged empty by their WoolSpec column are removed first. Select() with no
            // arguments returns only current rows, so rows deleted in the grid do not count toward
            // the non-empty check.
            _BLLInstance.RemoveEmptyRow(detail, tb_PODetail.WoolSpec);
            gcDetail.RefreshDataSource();
            if (detail.Select().Length == 0)
            {
                gcDetail.Focus();
                Msg.Warning("入库单明细不能为空！");
                return false;
            }
            return true;
        }
        #endregion

        #region 审核/反审核
        public override void DoApproval(IButtonInfo button)
        {
            // Needs a focused summary row, and approval acts on that row and not on the open
            // editor.
            this.AssertFocusedRow();
            DataRow currentRow = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            if (this._BLL.IsApproved(currentRow))
            {
                Msg.Warning("该入库单已审核！");
                return;
            }
            if (Msg.AskQuestion("确定要审核该入库单？"))
            {
                // After approval the row is refreshed and shown again, so the approval fields on
                // screen are current.
                _BLLInstance.Approval(currentRow);
                _SummaryView.RefreshRow(_SummaryView.FocusedRowHandle);
                DoViewContent(null);
            }
        }

        public override void DoApprovalUndo(IButtonInfo button)
        {
            // The mirror of DoApproval: it refuses rows that are not approved and reverses the
            // others after confirmation.
            this.AssertFocusedRow();
            DataRow currentRow = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            if (!this._BLL.IsApproved(currentRow))
            {
                Msg.Warning("该入库单未审核！");
                return;
            }
            if (Msg.AskQuestion("确定要反审核该入库单？"))
            {
                _BLLInstance.UnApproval(currentRow);
                _SummaryView.RefreshRow(_SummaryView.FocusedRowHandle);
                DoViewContent(null);
            }
        }
        #endregion

        #region 打印
        public override void DoPrint(IButtonInfo button)
        {
            this.AssertFocusedRow();
            // The report is opened with a query holding only the document number of the focused
            // summary row.
            string docNo = ConvertEx.ToString(this.GetSummaryFieldValue(tb_PO.__KeyName));
            frmReportPO.Execute(new QueryPO() { DocNo = docNo });
        }

        /// <summary>
        /// 打印入库单每一行的条码
        /// </summary>
        private void DoPrintBarcode(IButtonInfo button)
        {
            this.AssertFocusedRow();
            // Barcodes are printed for the document number of the focused summary row, not for the
            // open editor.
            frmReportBarcode.Execute(ConvertEx.ToString(this.GetSummaryFieldValue(tb_PO.__KeyName)));
        }
        #endregion

        #region 摘要Grid
        private void gvSummary_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Buttons are only switched in view mode, and approval and unapproval are always set
            // opposite to each other.
            if (this._UpdateType != UpdateType.None) return;
            bool approved = this._BLL.IsApproved(_SummaryView.GetDataRow(_SummaryView.FocusedRowHandle));
            SetButtonEnable("btnApproval", !approved);
            SetButtonEnable("btnUnApproval", approved);
        }
        #endregion
    }
}
