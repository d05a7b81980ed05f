/*
 * Manages finance receipt documents: a summary grid of documents found by document number, start
 * date and customer code, and an editor page with header fields over a grid of detail lines.
 * InitializeForm creates one bllFinance and stores it both in _BLLInstance and in the base field
 * _BLL, so every handler works on the same CurrentBusiness data set. Detail lines arrive through
 * the import picker, whose callback loads them into that data set and rebinds the header editors.
 * Each line amount is weight times price rounded to two decimals, and the header totals are read
 * back from the detail grid footer sums. Saving validates header and lines, writes the changes,
 * refreshes the summary row and can approve at once; approval and reversal act on the focused
 * summary row only outside edit mode.
 */
using DRAROVIO.BusinessCenter.CommonForm;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DRAROVIO.ReportFastReport;
using DRAROVIO.Models;


namespace DRAROVIO.BusinessCenter
{
    public partial class frmFinance : frmBaseBusinessForm
    {
        /// <summary>
        /// Typed handle on the same object later stored in _BLL, used for members only the finance
        /// business object has (Query, ImportFromData, Approval, UnApproval).
        /// </summary>
        bllFinance _BLLInstance = null;
        /// <summary>
        /// Read once when the form is constructed, so it does not advance while the form stays
        /// open.
        /// </summary>
        DateTime serverTime = CommonData.ServerTime;

        public frmFinance()
        {
            InitializeComponent();
        }

        private void frmFinance_Load(object sender, EventArgs e)
        {
            this.InitializeForm();
        }

        /// <summary>
        /// 初始化窗体：业务对象、数据列表、审核勾选，明细表格的导航按钮（新增、插入、删除）和单价的修改
        /// </summary>
        protected override void InitializeForm()
        {
            // These four fields are assigned before base.InitializeForm is called, so any base
            // setup that reads them finds them already filled.
            _BLLInstance = new bllFinance();
            _BLL = _BLLInstance;
            _SummaryView = new DevGridView(gvSummary);
            _DetailGroupControl = pcDetailEditor;
            base.InitializeForm();

            DataBinderTools.BoundCheckEdit(repM_FlagApp);
            // The click handler tells these apart by ImageIndex 0 and 1 for the first two and by
            // the third custom button for delete.
            DetailGridButtons.Add(gcDetail, OnEmbeddedNavigatorButtonClick, "新增", "插入", "删除");
            // Hooked here so that editing a line's price recomputes its amount and the header
            // totals.
            gvDetail.CellValueChanged += OnCellValueChanged;
        }

        /// <summary>
        /// 外部选择数据类，返回结果后的回调方法，绑定至当前编辑器
        /// </summary>
        /// <param name="data">选择返回的数据</param>
        private void DoSearchCallBack(DataSet data)
        {
            // A null result leaves the current business data and editors untouched.
            if (data == null)
                return;

            // The import depends on the current update type, and the header editors are rebound
            // from the finance table afterwards so they show the imported values.
            _BLLInstance.ImportFromData(data, _UpdateType);

            this.DoBindingSummaryEditor(_BLLInstance.CurrentBusiness.Tables[tb_Finance.__TableName]);
        }

        #region 工具类
        /// <summary>
        /// Only Price edits react; UpdateCurrentRow posts the row before UpdateTotalAmount reads
        /// the footer sums, so the new amount is included.
        /// </summary>
        private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colD_Price)
            {
                UpdateDetailAmount((gvDetail.GetFocusedDataRow()));
                this.gvDetail.UpdateCurrentRow();
                UpdateTotalAmount();
            }
        }
        /// <summary>
        /// Amount uses banker's rounding to two places, e.g. WT 0.5 with Price 2.01 gives 1.005,
        /// stored as 1.00, where rounding away from zero would give 1.01.
        /// </summary>
        private void UpdateDetailAmount(DataRow R)
        {
            Decimal WT = ConvertEx.ToDecimal(R[tb_FinanceDetail.WT]);
            Decimal Price = ConvertEx.ToDecimal(R[tb_FinanceDetail.Price]);

            R[tb_FinanceDetail.Amount] = Math.Round(WT * Price, 2, MidpointRounding.ToEven);
        }

        /// <summary>
        /// Totals come from the Sum summary items on the WT and Amount columns, so they cover the
        /// rows the detail view currently shows, and are written into the header editors through
        /// their bindings.
        /// </summary>
        private void UpdateTotalAmount()
        {
            decimal WT = ConvertEx.ToDecimal(this.colD_WT.SummaryItem.SummaryValue); ;
            decimal TotalAmount = ConvertEx.ToDecimal(this.colD_Amount.SummaryItem.SummaryValue);

            this.SetEditorBindingValue(this.txtTotalAmount, TotalAmount);
            this.SetEditorBindingValue(this.txtTotalWT, WT);
        }

        /// <summary>
        /// The sender is cast to the grid navigator and its parent grid; the first view in Views is
        /// the one acted on. Any exception is logged and shown instead of propagating.
        /// </summary>
        private void OnEmbeddedNavigatorButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            try
            {
                GridControl gridControl = ((GridControlNavigator)sender).Parent as GridControl;
                GridView gridView = (GridView)gridControl.Views[0];

                // ImageIndex 0 appends a line and 1 inserts at the focused line; CreateOneDetail
                // receives the index to choose between them.
                if (e.Button.ImageIndex == 0 || e.Button.ImageIndex == 1)//插入明细
                {
                    CreateOneDetail(gridView, e.Button.ImageIndex);
                }
                else if (e.Button == gridControl.EmbeddedNavigator.Buttons.CustomButtons[2])
                {
                    if (Msg.AskQuestion("真的要删除这条记录?"))
                    {
                        gridView.DeleteRow(gridView.FocusedRowHandle);
                    }
                }
                // Marked handled for every button so the navigator runs no default action of its
                // own.
                e.Handled = true;
            }
            catch (Exception Err)
            {
                LogUserOperate.Write(Err);
                Msg.ShowException(Err);
            }
        }
        #endregion

        #region 模板设置 - 设置模板
        /// <summary>
        /// Header editors, detail grid buttons and cell editing are open only in Add or Modify;
        /// everything else is view-only.
        /// </summary>
        protected override void ButtonStateChanged(UpdateType currentState)
        {
            bool enable = (currentState == UpdateType.Add || currentState == UpdateType.Modify);

            SetDetailEditorsAccessable(pcDetailEditor, enable);

            base.SetGridCustomButtonAccessable(gcDetail, enable);

            this.gvDetail.OptionsBehavior.Editable = enable;

            // Regardless of state, these fields stay disabled or read-only; their values are
            // filled by import, totals calculation or saving, not by typing.
            txtDocNo.Enabled = false;
            txtDocNo.Properties.ReadOnly = true;
            txtDocNo.Properties.ReadOnly = true;
            txtRefDocNo.Properties.ReadOnly = true;
            txtRefDocDate.Properties.ReadOnly = true;
            txtTotalWT.Properties.ReadOnly = true;
            txtTotalAmount.Properties.ReadOnly = true;
            txtCreationDate.Properties.ReadOnly = true;
            txtCreatedBy.Properties.ReadOnly = true;
            txtCustomerName.Enabled = false;

            lbStateName.Text = UpdateTypeName;

            // Import is offered only while the detail grid is empty, judged at the moment the
            // state changes.
            this.btnGetData.Enabled = gvDetail.RowCount == 0;

            this.btnCompute.Enabled = enable;
        }
        /// <summary>
        /// Clearing the data source first makes the grid rebind even when the same table instance
        /// is assigned again.
        /// </summary>
        protected override void DoBindingDetailGrid(DataSet dataSource)
        {
            this.gcDetail.DataSource = null;
            this.gcDetail.DataSource = dataSource.Tables[tb_FinanceDetail.__TableName];
        }
        /// <summary>
        /// Base binding runs first, then the editor panel is bound to the same table and the image
        /// control is given the business object.
        /// </summary>
        protected override void DoBindingSummaryEditor(DataTable summary)
        {
            base.DoBindingSummaryEditor(summary);
            this.DoBindingEditorPanel(this.pcDetailEditor, summary);

            this.ucOpacityImage1.ShowImage(this._BLLInstance);
        }
        #endregion

        #region 数据操作
        /// <summary>
        /// An empty grid forces an append, since there is no focused line to insert before.
        /// </summary>
        private void CreateOneDetail(GridView gridView, int buttonIndex)
        {
            if (buttonIndex == 0)
            {
                this.gvDetail.MoveLast();
            }

            if (gvDetail.RowCount == 0) buttonIndex = 0;
            DataRow newRow = this._BLL.CurrentBusiness.Tables[tb_FinanceDetail.__TableName].NewRow();
            if (buttonIndex == 0)
            {
                this._BLL.CurrentBusiness.Tables[tb_FinanceDetail.__TableName].Rows.Add(newRow);
                // The row was added straight to the table, so the view is refreshed before focus
                // moves to the last handle.
                this.gcDetail.RefreshDataSource();
                this.gvDetail.FocusedRowHandle = gvDetail.RowCount - 1;
            }
            else if (buttonIndex == 1)
            {
                // The new row takes the focused row's table position, then focus moves one handle
                // up.
                this._BLL.CurrentBusiness.Tables[tb_FinanceDetail.__TableName].Rows.InsertAt(newRow, this.gvDetail.FocusedRowHandle);
                this.gvDetail.FocusedRowHandle = this.gvDetail.FocusedRowHandle - 1;
            }

            // Focus goes to the first visible column so typing starts at the left of the line.
            this.gvDetail.FocusedColumn = gvDetail.VisibleColumns[0];
        }

        public override void DoSave(IButtonInfo sender)
        {
            // Commits the value still in the active editor, then recomputes totals, because
            // ValidatingSummaryData rejects a zero total amount.
            this.UpdateLastControl();
            this.UpdateTotalAmount();

            if (!this.ValidatingSummaryData(this._BLL.CurrentBusiness.Tables[tb_Finance.__TableName]))
                return;

            if (!this.ValidatingDetailData(this._BLL.CurrentBusiness.Tables[tb_FinanceDetail.__TableName]))
                return;
            try
            {
                frmWaiting.ShowMe(this);

                // Only the changes extracted by CreateSaveData are sent to Update.
                DataSet changedData = this._BLL.CreateSaveData(this._BLL.CurrentBusiness);

                SaveResult result = this._BLL.Update(changedData);
                if (result.Success)
                {
                    if (this._UpdateType == UpdateType.Add)
                    {
                        // On Add, the document number returned by the save is written into the
                        // bound row's key so the summary row refers to the new document.
                        this._BLL.DataBindRow[tb_Finance.__KeyName] = result.DocNo;
                    }
                    if (this._UpdateType == UpdateType.Modify)
                    {
                        this._BLL.NotifyUser();
                    }

                    //在数据源第一条写入当前数据，以便及时刷新summaryEditor中的内容
                    //当【保存数据】时，桌面上会看见刚刚保存（新增/修改）的数据，但不会自动刷新
                    UpdateSummaryCurrentRow(this._BLL.DataBindRow, result.DocNo);
                    // After rebinding, an added document gets focus on the last summary row.
                    this.DoBindingSummaryEditor(this._BLL.DataBinder);
                    if (this._UpdateType == UpdateType.Add)
                        this.gvSummary.MoveLast();

                    base.DoSave(sender);

                    frmWaiting.HideMe(this);

                    // Approval is offered only after a successful save and after the waiting
                    // window is hidden, so the question is not covered.
                    if (Msg.AskQuestion("当前单据保存成功！是否现在审核该[财务收款单]?\r\n选择<是>---该单据将会立即生效;\r\n选择<否>---只保存当前单据但不生效，直到您审核后，该单据才生效。\r\n在下次打开未审核单据时，您可以进行审核。"))
                        this.DoApproval();
                }
                else
                {
                    Msg.Warning("保存失败!");
                }
            }
            finally
            {
                // Also hides the waiting window when saving fails or throws.
                frmWaiting.HideMe(this);
            }
        }

        /// <summary>
        /// 当保存后，将当前修改的数据立即更新到汇总表（编辑器中的数据）
        /// </summary>
        /// <param name="currentRow">保存后修改的数据</param>
        /// <param name="docNo">单据号</param>
        protected void UpdateSummaryCurrentRow(DataRow currentRow, string docNo)
        {
            //如果没有数据就先查询，因为在查询中会自动绑定
            if (this.gcSummary.DataSource == null)
            {
                // Used only when the summary grid has no data yet; an empty docNo becomes "-" so
                // the DocNo criterion is never empty, and FromDocDate is the earliest
                // representable date.
                QueryFinance swhere = new QueryFinance
                {
                    DocNo = string.IsNullOrEmpty(docNo) ? "-" : docNo,
                    FromDocDate = DateTime.MinValue,
                    CustomerCode = "",
                };
                DataTable summary = _BLLInstance.Query(swhere);

                this.DoBindingSummaryGrid(summary);
            }

            base.UpdateSummaryRow(currentRow);//强制计算日期等项目
        }
        #endregion

        #region 按钮控制
        private void btnEmpty_Click(object sender, EventArgs e)
        {
            base.ClearContainerEditorText(this.pnlSearch);
        }

        /// <summary>
        /// Criteria come from the search panel: document number, start date and customer code.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            CCursor.ShowWaitCursor();
            QueryFinance search = new QueryFinance
            {
                DocNo = ConvertEx.ToString(txt_DocNo.EditValue),
                FromDocDate = txt_FromDocDate.DateTime,
                CustomerCode = ConvertEx.ToString(txt_CustomerCode.EditValue),
            };

            DataTable summary = _BLLInstance.Query(search);
            this.DoBindingSummaryGrid(summary);

            this.ShowSummaryPage(true);
            CCursor.ShowDefaultCursor();

            // Checked after binding and switching to the summary page, so the empty grid is
            // visible behind the warning.
            if (this.gvSummary.RowCount == 0)
                Msg.Warning("没有找到数据!");
        }
        #endregion

        #region 业务规则控制
        /// <summary>
        /// 检查用户输入的数据，如果有错误，则提示错误
        /// </summary>
        /// <param name="summary">编辑模板中导入的数据源</param>
        private bool ValidatingSummaryData(DataTable summary)
        {
            // Checks run in order and stop at the first failure, which focuses that field; at most
            // one warning appears per save.
            if (ConvertEx.ToString(this.txtDocDate.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("单据时间不能为空!");
                txtDocDate.Focus();
                return false;
            }

            // The customer check reads the name box filled by the customer code editor, so an
            // unresolved code also fails here.
            if (ConvertEx.ToString(this.txtCustomerName.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("客户编号不能为空!");
                txtCustomerName.Focus();
                return false;
            }

            // Depends on DoSave refreshing the totals just before validation.
            if (decimal.Zero == ConvertEx.ToDecimal(this.txtTotalAmount.EditValue))
            {
                Msg.Warning("合计金额不能为零!");
                txtTotalAmount.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 实现表格分别按上下左右键切换行、列移动
        /// </summary>
        private void gvDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow-key handling is delegated to GridMovetor for this detail view.
            GridMovetor.OnGridViewKeyDown(gvDetail, e);
        }

        /// <summary>
        /// 检查用户输入的数据，如果有错误，则提示错误
        /// </summary>
        /// <param name="detail">编辑模板中导入的数据源</param>
        private bool ValidatingDetailData(DataTable detail)
        {
            foreach (DataRow R in detail.Rows)
            {
                // Deleted rows are skipped because their current values can no longer be read.
                if (R.RowState == DataRowState.Deleted) continue;
                // The first zero-amount line gets focus on its Amount cell; its handle is derived
                // from its position in the table.
                if (0 == ConvertEx.ToDecimal(R[tb_FinanceDetail.Amount]))
                {
                    this.gcDetail.Focus();
                    gvDetail.FocusedRowHandle = gvDetail.GetRowHandle(detail.Rows.IndexOf(R));
                    gvDetail.FocusedColumn = colD_Amount;
                    Msg.Warning("金额不能为零!");
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 按钮控制2
        private void btnGetData_Click(object sender, EventArgs e)
        {
            // Commits any pending edit before the detail batch numbers and the reference document
            // number are read.
            this.UpdateLastControl();
            try
            {
                string currentBatchNo = this.GetDetailBatchNo();


                //获取当前列表中的出库单号
                string currentDocNo = ConvertEx.ToString(txtRefDocNo.Text);

                // The picker reports back through DoSearchCallBack, which imports the chosen data
                // into the current document.
                frmGetSOImportData.Execute(new SearchCallBackDataSet(DoSearchCallBack), ref currentDocNo, currentBatchNo);//扩充参数  currentDocNo主要用于批量查询
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }

        /// <summary>
        /// Builds a list with separators on both sides, e.g. lines B1 and B2 give ";B1;B2;"; an
        /// empty grid gives "".
        /// </summary>
        private string GetDetailBatchNo()
        {
            if (gvDetail.RowCount == 0)
                return "";

            DataTable summary = gcDetail.DataSource as DataTable;

            String docNos = "";
            foreach (DataRow R in summary.Rows)
            {
                if (R.RowState == DataRowState.Deleted) continue;
                docNos += ";" + ConvertEx.ToString(R[tb_FinanceDetail.BatchNo]);
            }
            return docNos + ";";
        }

        private void btnCompute_Click(object sender, EventArgs e)
        {
            // Works only in Add or Modify and requires a nonzero header price; each non-deleted
            // line gets that price and amount round(price × WT, 2), e.g. 3.2 × 15.25 = 48.80.
            if (this.IsAddOrEditMode)
            {
                if (decimal.Zero == ConvertEx.ToDecimal(this.txtPrice.EditValue)) { this.txtPrice.Focus(); Msg.Warning("请输入客户单价！"); return; }

                // Disabled during the loop and re-enabled after it, including after an exception.
                btnCompute.Enabled = false;
                try
                {
                    frmWaiting.ShowMe(this, "正在计算价格，请稍候......");

                    DataTable summary = gcDetail.DataSource as DataTable;

                    foreach (DataRow R in summary.Rows)
                    {
                        if (R.RowState == DataRowState.Deleted) continue;

                        decimal price = ConvertEx.ToDecimal(this.txtPrice.EditValue);
                        decimal WT = ConvertEx.ToDecimal(R[tb_FinanceDetail.WT]);
                        decimal amount = Math.Round(price * WT, 2, MidpointRounding.ToEven);

                        // Totals are recomputed after each line, so the header follows the loop as
                        // it runs.
                        R[tb_FinanceDetail.Price] = price; R[tb_FinanceDetail.Amount] = amount; UpdateTotalAmount();

                    }
                    frmWaiting.HideMe(this);
                }
                catch (Exception err)
                {
                    frmWaiting.HideMe(this);
                    Msg.ShowException(err);
                }
                btnCompute.Enabled = true;
            }
        }
        #endregion

        #region 审核
        /// <summary>
        /// 审核业务单据
        /// </summary>
        public override void DoApproval(IButtonInfo button)
        {
            // Ignored while adding or editing; approval needs the plain view state.
            if (this._UpdateType == UpdateType.None)
                this.DoApproval();
        }
        /// <summary>
        /// 审核对应编码的指定单据
        /// </summary>
        private void DoApproval()
        {
            this.AssertFocusedRow();//向上抛出异常
            DataRow currentRow = this._SummaryView.GetDataRow(this._SummaryView.FocusedRowHandle);

            // An approved document is rejected with a warning before any question is asked.
            if (this._BLL.IsApproved(currentRow))
            {
                Msg.Warning("该收款单已审核！");
                return;
            }

            if (Msg.AskQuestion("确定要审核该收款单号吗？"))
            {
                _BLLInstance.Approval(currentRow);   //插入编码

                this._SummaryView.RefreshRow(this._SummaryView.FocusedRowHandle); //更新编辑器
                // Resets the toolbar buttons to match the new approval state.
                this.DoViewContent(null); //审核记录时复位按钮状态
                Msg.ShowInformation("审核成功！");
            }
        }
        #endregion

        #region 反审核
        /// <summary>
        /// 反审核业务单据
        /// </summary>
        public override void DoApprovalUndo(IButtonInfo button)
        {
            // Like approval, reversal is ignored while adding or editing.
            if (this._UpdateType == UpdateType.None)
                unDoApproval();
        }
        /// <summary>
        /// 反审核对应单据编码的指定单据
        /// </summary>
        private void unDoApproval()
        {
            this.AssertFocusedRow();//向上抛出异常
            DataRow currentRow = this._SummaryView.GetDataRow(this._SummaryView.FocusedRowHandle);

            // The period-end check runs first, so a document in a closed month cannot be reversed
            // even if it is approved.
            if (this._BLL.IsPeriodEnd(currentRow))
            {
                Msg.Warning("该单据已月结，无法进行反审操作！");
                return;
            }
            if (this._BLL.IsApproved(currentRow))
            {
                if (Msg.AskQuestion("确定要反审核该收款单号吗？"))
                {
                    _BLLInstance.UnApproval(currentRow);    //删除编码

                    this._SummaryView.RefreshRow(this._SummaryView.FocusedRowHandle); //更新编辑器
                    this.DoViewContent(null); //审核记录时复位按钮状态
                    Msg.ShowInformation("反审核成功！");
                }
            }
            else
            {
                Msg.Warning("该收款单未审核！");
            }
        }
        #endregion

        #region 报表报价
        public override void DoPrint(IButtonInfo button)
        {
            AssertFocusedRow();//向上抛出异常

            // The report is opened for the focused summary row's document key.
            string strDocNo = ConvertEx.ToString(base.GetSummaryFieldValue(tb_Finance.__KeyName));

            frmReportFinance.Execute(new QueryFinance() { DocNo = strDocNo });
        }
        #endregion

        #region 窗体版本差异
        private void gvSummary_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // An approved row enables only reversal in any state; an unapproved row enables only
            // approval, but only in view state; otherwise the buttons are left unchanged.
            DataRow currentRow = this._SummaryView.GetDataRow(this._SummaryView.FocusedRowHandle);

            if (this._BLL.IsApproved(currentRow))
            {
                this._buttons.GetButtonByName("btnApproval").Enable = false;
                this._buttons.GetButtonByName("btnUnApproval").Enable = true;
            }
            else if (this._UpdateType == UpdateType.None)
            {
                this._buttons.GetButtonByName("btnApproval").Enable = true;
                this._buttons.GetButtonByName("btnUnApproval").Enable = false;
            }
        }
        #endregion
    }
}
