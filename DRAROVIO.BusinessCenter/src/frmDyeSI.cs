/*
 * Edits dye stock-in documents, each a header bound to the summary row plus a detail grid of dye
 * lines whose amount follows quantity times price. InitializeForm hands this form's business
 * object, summary view and detail panel to the base form, and ButtonStateChanged opens or locks
 * the editors by edit state. Saving checks the header and then the detail, saves through the
 * business layer, refreshes the summary list and offers to approve at once. Approval and its undo
 * act on the focused summary row, and the two buttons swap as focus moves between approved and
 * unapproved rows.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.CommonForms;
using DRAROVIO.Models;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 染料入库单：买进的染料，审核后计入染料库存。
    /// </summary>
    public partial class frmDyeSI : frmBaseBusinessForm
    {
        /// <summary>
        /// The same object as _BLL, kept with its concrete type for the calls made through it:
        /// Query, Approval, UnApproval and RemoveEmptyRow.
        /// </summary>
        private bllDyeSI _BLLInstance;

        public frmDyeSI()
        {
            InitializeComponent();
        }

        private void frmDyeSI_Load(object sender, EventArgs e)
        {
            // The business object is built here on load, not in the constructor, so _BLLInstance
            // is null until Load has run.
            InitializeForm();
        }

        protected override void InitializeForm()
        {
            // These fields are set before base.InitializeForm is called, so they are already in
            // place when the base setup runs.
            _BLLInstance = new bllDyeSI();
            _BLL = _BLLInstance;
            _SummaryView = new DevGridView(gvSummary);
            _DetailGroupControl = pcDetailEditor;
            base.InitializeForm();
        }

        protected override void ButtonStateChanged(UpdateType currentState)
        {
            // Only Add and Modify unlock the detail editors, the grid's custom buttons and in-cell
            // editing; every other state locks them.
            bool editable = currentState == UpdateType.Add || currentState == UpdateType.Modify;
            this.SetDetailEditorsAccessable(pcDetailEditor, editable);
            this.SetGridCustomButtonAccessable(gcDetail, editable);
            gvDetail.OptionsBehavior.Editable = editable;
            // The document number, creator, creation date and approval fields stay read-only in
            // every state, including Add and Modify.
            txtDocNo.Properties.ReadOnly = true;
            txtCreatedBy.Properties.ReadOnly = true;
            txtCreationDate.Properties.ReadOnly = true;
            txtAppUser.Properties.ReadOnly = true;
            txtAppDate.Properties.ReadOnly = true;
            lbStateName.Text = this.UpdateTypeName;
        }

        protected override void DoBindingSummaryEditor(DataTable summary)
        {
            base.DoBindingSummaryEditor(summary);
            this.DoBindingEditorPanel(pcDetailEditor, summary);
        }

        protected override void DoBindingDetailGrid(DataSet dataSource)
        {
            // The grid is cleared first so it drops its old binding before the detail table is
            // assigned.
            gcDetail.DataSource = null;
            gcDetail.DataSource = dataSource.Tables[tb_DyeSIs.__TableName];
        }

        #region 明细
        /// <summary>
        /// 明细表格导航条：0 新增一行，1 删除当前行
        /// </summary>
        private void OnEmbeddedNavigatorButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            try
            {
                // Works on the detail table of the business object's current data set.
                DataTable detail = _BLL.CurrentBusiness.Tables[tb_DyeSIs.__TableName];
                if (e.Button.ImageIndex == 0)
                {
                    // A blank row is appended and then focused in its first visible column at
                    // handle RowCount - 1; with 4 rows after the add, that is handle 3.
                    detail.Rows.Add(detail.NewRow());
                    gcDetail.RefreshDataSource();
                    gvDetail.FocusedRowHandle = gvDetail.RowCount - 1;
                    gvDetail.FocusedColumn = gvDetail.VisibleColumns[0];
                }
                else if (e.Button.ImageIndex == 1 && gvDetail.IsValidRowHandle(gvDetail.FocusedRowHandle))
                {
                    // A delete needs a valid focused row and a yes to the prompt; otherwise
                    // nothing is removed.
                    if (Msg.AskQuestion("真的要删除这条记录?")) gvDetail.DeleteRow(gvDetail.FocusedRowHandle);
                }
                // Set for every button, so the navigator's own add or delete does not run as well.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                // On any failure the error is logged and shown, and Handled is not set.
                LogUserOperate.Write(ex);
                Msg.ShowException(ex);
            }
        }

        private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRow row = gvDetail.GetDataRow(e.RowHandle);
            if (row == null) return;
            // Only edits to Qty or Price recompute Amount, which is Qty × Price rounded to 3
            // decimals with ties going to the even digit. For example, 2 × 1.00025 = 2.0005
            // becomes 2.000, not 2.001. A direct edit to Amount is kept.
            if (e.Column.FieldName == tb_DyeSIs.Qty || e.Column.FieldName == tb_DyeSIs.Price)
                row[tb_DyeSIs.Amount] = Math.Round(ConvertEx.ToDecimal(row[tb_DyeSIs.Qty]) * ConvertEx.ToDecimal(row[tb_DyeSIs.Price]), 3, MidpointRounding.ToEven);
        }

        #endregion

        #region 保存
        public override void DoSave(IButtonInfo sender)
        {
            base.UpdateLastControl();
            if (!ValidatingSummaryData()) { return; }
            // The header is checked before the detail. The detail check also removes blank lines,
            // so the table changes even when validation then fails.
            if (!ValidatingDetailData(_BLL.CurrentBusiness.Tables[tb_DyeSIs.__TableName])) { return; }
            try
            {
                // The finally block hides the waiting form on every path, including a failed save
                // or an exception. On success it is hidden earlier so the approval question is not
                // covered.
                frmWaiting.ShowMe(this);
                DataSet saveData = _BLL.CreateSaveData(_BLL.CurrentBusiness);
                SaveResult rlt = _BLL.Update(saveData);
                if (rlt.Success)
                {
                    // 新增时单据号由保存结果返回
                    if (this._UpdateType == UpdateType.Add) _BLL.DataBindRow[tb_DyeSI.__KeyName] = rlt.DocNo;
                    // On Add, the bound row now carries the document number returned by the save,
                    // and that number is written into the summary list.
                    UpdateSummaryCurrentRow(_BLL.DataBindRow, rlt.DocNo);
                    // The header editors are rebound from the binder so they show the saved
                    // values.
                    this.DoBindingSummaryEditor(_BLL.DataBinder);
                    base.DoSave(sender);
                    frmWaiting.HideMe(this);
                    if (Msg.AskQuestion("当前单据保存成功！是否现在审核该[染料入库单]?\r\n选择<是>---该单据将会立即生效;\r\n选择<否>---只保存当前单据但不生效，直到您审核后，该单据才生效。"))
                    {
                        // DoApproval works on the focused summary row and never reads its button
                        // argument, so null is passed.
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
            // A null DataSource means no query has run yet. The list is then filled by querying
            // only the saved document number, with both dates set to DateTime.MinValue and a blank
            // number replaced by "-".
            if (this.gcSummary.DataSource == null)
            {
                QueryDyeSI q = new QueryDyeSI();
                q.DocNo = string.IsNullOrEmpty(docNo) ? "-" : docNo;
                q.FromDocDate = DateTime.MinValue;
                q.EndDocDate = DateTime.MinValue;
                this.DoBindingSummaryGrid(this._BLLInstance.Query(q));
            }
            // The saved row is written into the list whether it was just fetched or was already
            // there.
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
            // The wait cursor covers the query and the binding, and is restored before the no-data
            // warning.
            CCursor.ShowWaitCursor();
            QueryDyeSI q = new QueryDyeSI();
            q.DocNo = ConvertEx.ToString(txt_DocNo.EditValue);
            q.FromDocDate = txt_FromDocDate.DateTime;
            q.EndDocDate = txt_EndDocDate.DateTime;
            DataTable resultTable = this._BLLInstance.Query(q);
            this.DoBindingSummaryGrid(resultTable);
            this.ShowSummaryPage(true);
            CCursor.ShowDefaultCursor();
            // The summary page is shown even when empty; the warning follows from the grid's row
            // count after binding.
            if (this.gvSummary.RowCount == 0) { Msg.Warning("没有找到数据!"); }
        }
        #endregion

        #region 验证
        private bool ValidatingSummaryData()
        {
            // The stock-in date is the only required header field.
            if (ConvertEx.ToString(txtDocDate.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("入库日期不能为空!");
                txtDocDate.Focus();
                return false;
            }
            return true;
        }

        private bool ValidatingDetailData(DataTable detail)
        {
            // DyeName is the column passed to RemoveEmptyRow to decide which lines are empty.
            _BLLInstance.RemoveEmptyRow(detail, tb_DyeSIs.DyeName);
            gcDetail.RefreshDataSource();
            // Select() with no filter returns only current rows, so lines removed with DeleteRow
            // are not counted; a detail with every line deleted fails here.
            if (detail.Select().Length == 0)
            {
                gcDetail.Focus();
                Msg.Warning("染料入库单明细不能为空！");
                return false;
            }
            return true;
        }
        #endregion

        #region 审核/反审核
        public override void DoApproval(IButtonInfo button)
        {
            this.AssertFocusedRow();
            DataRow currentRow = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            // An approved row only gets a warning; undo uses the reverse test.
            if (this._BLL.IsApproved(currentRow))
            {
                Msg.Warning("该染料入库单已审核！");
                return;
            }
            if (Msg.AskQuestion("确定要审核该染料入库单？"))
            {
                _BLLInstance.Approval(currentRow);
                // After the change, the focused row is redrawn and its content reloaded through
                // DoViewContent.
                _SummaryView.RefreshRow(_SummaryView.FocusedRowHandle);
                DoViewContent(null);
            }
        }

        public override void DoApprovalUndo(IButtonInfo button)
        {
            this.AssertFocusedRow();
            DataRow currentRow = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            if (!this._BLL.IsApproved(currentRow))
            {
                Msg.Warning("该染料入库单未审核！");
                return;
            }
            if (Msg.AskQuestion("确定要反审核该染料入库单？"))
            {
                _BLLInstance.UnApproval(currentRow);
                _SummaryView.RefreshRow(_SummaryView.FocusedRowHandle);
                DoViewContent(null);
            }
        }
        #endregion

        #region 摘要Grid
        private void gvSummary_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The buttons are toggled only while browsing; during Add or Modify, a focus change
            // leaves them as they are.
            if (this._UpdateType != UpdateType.None) return;
            bool approved = this._BLL.IsApproved(_SummaryView.GetDataRow(_SummaryView.FocusedRowHandle));
            // Approve is enabled only for unapproved rows and undo only for approved ones.
            SetButtonEnable("btnApproval", !approved);
            SetButtonEnable("btnUnApproval", approved);
        }
        #endregion
    }
}
