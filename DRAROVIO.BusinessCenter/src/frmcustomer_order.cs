/*
 * Runs the customer order screen: a search panel fills the summary grid, and a header panel above
 * a detail grid edits one order. Header and detail data live in the business object's
 * CurrentBusiness data set, and DataBindRow is the header row bound to the editors. Detail edits
 * write straight into that set's detail table: spec and colour lookups, weight-driven quantity and
 * row splitting. A footer-sum step then copies the weight and quantity totals into the header.
 * Saving copies header values onto every live detail row before the update. After save, approval
 * and undo-approval, the summary row is re-read by document number so the grid shows the stored
 * state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using System.Data;
using DRAROVIO.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DRAROVIO.BusinessCenter.CommonForm;
using DevExpress.XtraEditors.Controls;
using DRAROVIO.Core;
using DRAROVIO.Library.CommonForms;
using DRAROVIO.Business;
using DRAROVIO.Models;
using DRAROVIO.Interfaces;

namespace DRAROVIO.BusinessCenter
{
    public partial class frmcustomer_order : frmBaseBusinessForm
    {
        /// <summary>
        /// The same object as _BLL, kept with its concrete type for Query, ApprovalBusiness and
        /// UnApprovalBusiness, which this form calls directly.
        /// </summary>
        bllcustomer_order _BLLInstance;

        //数据库服务器时间
        DateTime serverTime = DRAROVIO.Business.CommonData.ServerTime;


        public frmcustomer_order()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setup runs on Load rather than in the constructor.
        /// </summary>
        private void frmcustomer_order_Load(object sender, EventArgs e)
        {
            this.InitializeForm();
        }

        /// <summary>
        /// 初始化窗体：业务对象、数据列表，明细表格的导航按钮（新增、插入、删除）、重量的修改，
        /// 明细中规格、色号的查找和拆包
        /// </summary>
        protected override void InitializeForm()
        {
            // The business object, summary view wrapper and header panel are assigned before
            // base.InitializeForm runs; the detail-grid buttons and editor events are wired after
            // it.
            _BLLInstance = new bllcustomer_order();
            _BLL = _BLLInstance;
            _SummaryView = new DevGridView(gvSummary);
            _DetailGroupControl = pcDetailEditor;
            base.InitializeForm();

            // The three custom navigator buttons reach OnEmbeddedNavigatorButtonClick, which tells
            // them apart by ImageIndex 0 or 1 and by CustomButtons[2].
            DetailGridButtons.Add(gcDetail, OnEmbeddedNavigatorButtonClick, "新增", "插入", "删除");
            gvDetail.CellValueChanged += OnCellValueChanged;
            btnUnpack.ButtonClick += btnUnpack_ButtonClick;
            btnColorIds.ButtonClick += btnColorIds_ButtonClick;
            btnColorIds.Validating += btnColorIds_Validating;
            btnWoolSpec.ButtonClick += btnWoolSpec_ButtonClick;
            btnWoolSpec.Validating += btnWoolSpec_Validating;
        }

        /// <summary>
        /// Splits the focused detail line into several lines. It needs a focused row with a product
        /// id; an empty or null result from the split dialog leaves the detail untouched.
        /// </summary>
        private void btnUnpack_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DataRow sourceRow = gvDetail.GetDataRow(gvDetail.FocusedRowHandle);
            if (sourceRow == null)
            {
                Msg.Warning("请先选择需要拆包的明细数据！");
                return;
            }
            // A row with no spec chosen has nothing to split, so it gets the same warning as no
            // row at all.
            if (ConvertEx.ToString(sourceRow[tb_customer_order_detail.f_product_id]) == string.Empty)
            {
                Msg.Warning("请先选择需要拆包的明细数据！");
                return;
            }

            DataTable unpackRows = frmUnPack.Execute(sourceRow);
            if (unpackRows == null || unpackRows.Rows.Count == 0)
            {
                return;
            }

            ApplyUnpackRows(sourceRow, unpackRows);
        }

        private void btnColorIds_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Colour lookup is scoped to the header customer, so it refuses to open until a customer
        /// code is present.
        /// </summary>
        private void btnColorIds_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string customerCode = ConvertEx.ToString(txtf_customer_code.EditValue);
            if (customerCode == string.Empty)
            {
                Msg.Warning("请先选择客户，如为新客户请点击新增按钮进行添加客户！");
                return;
            }

            // The chosen colour row comes back through DoSearchColorIdsCallBack, which writes it
            // into the focused detail row.
            frmFuzzySearchColor.Execute(sender as ButtonEdit, customerCode, DoSearchColorIdsCallBack);
        }

        /// <summary>
        /// Resolves typed spec text when the editor loses focus, only while adding or editing.
        /// Empty text passes without a lookup.
        /// </summary>
        private void btnWoolSpec_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!this.IsAddOrEditMode)
            {
                return;
            }

            if (string.IsNullOrEmpty(((ButtonEdit)sender).Text))
            {
                return;
            }

            string woolSpec = ((ButtonEdit)sender).Text.Trim();
            DataTable dataSource = new DRAROVIO.Business.bllWoolSpec().FuzzySearch(woolSpec, "", "", "", "");
            // Several matches open a picker; if the picker returns null, the callback clears the
            // row's spec fields.
            if (dataSource.Rows.Count > 1)
            {
                DoSearchWoolSpecCallBack(frmFuzzyWoolSpec.Execute(dataSource));
                return;
            }
            // A single match is applied without asking.
            if (dataSource.Rows.Count == 1)
            {
                DoSearchWoolSpecCallBack(dataSource.Rows[0]);
                return;
            }
            // No match cancels validation, so focus stays in the editor until the text is changed
            // or cleared.
            e.Cancel = true;
            Msg.Warning("您输入的信息不存在！");
        }

        /// <summary>
        /// Unlike the colour button, this passes the customer code even when it is empty.
        /// </summary>
        private void btnWoolSpec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            frmFuzzyWoolSpec.Execute(sender as ButtonEdit, ConvertEx.ToString(txtf_customer_code.EditValue), DoSearchWoolSpecCallBack);
        }

        /// <summary>
        /// Writes a colour pick into the focused detail row: f_id becomes the recipe id, plus
        /// ColorID and ColorName. A null pick clears all three. UpdateCurrentRow pushes the change
        /// into the grid.
        /// </summary>
        private void DoSearchColorIdsCallBack(DataRow resultRow)
        {
            DataRow currentRow = gvDetail.GetDataRow(gvDetail.FocusedRowHandle);
            if (resultRow == null)
            {
                currentRow[tb_customer_order_detail.f_receipe_id] = DBNull.Value;
                currentRow[tb_customer_order_detail.f_color_code] = DBNull.Value;
                currentRow[tb_customer_order_detail.f_color_name] = DBNull.Value;
                gvDetail.UpdateCurrentRow();
                return;
            }
            currentRow[tb_customer_order_detail.f_receipe_id] = resultRow["f_id"];
            currentRow[tb_customer_order_detail.f_color_code] = resultRow["ColorID"];
            currentRow[tb_customer_order_detail.f_color_name] = resultRow["ColorName"];
            gvDetail.UpdateCurrentRow();
        }

        /// <summary>
        /// Writes a spec pick into the focused detail row: product id, spec text and f_stand_wt as
        /// f_related_wt. That related weight is what OnCellValueChanged later divides by. A null
        /// pick clears all three.
        /// </summary>
        private void DoSearchWoolSpecCallBack(DataRow resultRow)
        {
            DataRow currentRow = gvDetail.GetDataRow(gvDetail.FocusedRowHandle);
            if (resultRow == null)
            {
                currentRow[tb_customer_order_detail.f_product_id] = DBNull.Value;
                currentRow[tb_customer_order_detail.f_WoolSpec] = DBNull.Value;
                currentRow[tb_customer_order_detail.f_related_wt] = DBNull.Value;
                gvDetail.UpdateCurrentRow();
                return;
            }
            currentRow[tb_customer_order_detail.f_product_id] = resultRow["f_id"];
            currentRow[tb_customer_order_detail.f_WoolSpec] = resultRow["f_WoolSpec"];
            currentRow[tb_customer_order_detail.f_related_wt] = resultRow["f_stand_wt"];
            gvDetail.UpdateCurrentRow();
        }

      
        public override bool ButtonAuthorized(int authorityValue)
        {
            return base.ButtonAuthorized(authorityValue);
        }

        /// <summary>
        /// Only weight edits react here; other columns change without recalculation.
        /// </summary>
        private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == colD_f_wt)
            {
                //现有生产方式是否需要根据重量自动计算数量
                DataRow drDetail = gvDetail.GetDataRow(gvDetail.FocusedRowHandle);
                // Quantity is the weight divided by the spec's standard weight, rounded up. For
                // example, 25 / 10 = 2.5 gives 3 pieces.
                decimal relatedWt = ConvertEx.ToDecimal(drDetail[tb_customer_order_detail.f_related_wt]);
                decimal wt = ConvertEx.ToDecimal(drDetail[tb_customer_order_detail.f_wt]);
                // With no related weight (zero), the quantity is left as it was rather than
                // dividing by zero; the totals are still refreshed.
                if (relatedWt != 0)
                {
                    drDetail[tb_customer_order_detail.f_qty] = Math.Ceiling(wt / relatedWt);
                }
                gvDetail.UpdateCurrentRow();
                DoUpdateSummary();
            }
        }

        /// <summary>
        /// Recomputes the detail footer sums, which are Sum items on f_wt and f_qty, and writes
        /// them into the read-only header total editors. Every path that changes detail weights or
        /// row counts calls this: weight edits, splits and save.
        /// </summary>
        private void DoUpdateSummary()
        {
            gvDetail.UpdateTotalSummary();
            decimal total_wt = ConvertEx.ToDecimal(colD_f_wt.SummaryItem.SummaryValue);
            decimal total_qty = ConvertEx.ToDecimal(colD_f_qty.SummaryItem.SummaryValue);

            this.SetEditorBindingValue(txtf_total_qty, total_qty, true);
            this.SetEditorBindingValue(txtf_total_wt, total_wt, true);
        }

        /// <summary>
        /// 覆盖基类中的数据操作按钮的响应事件
        /// 将按钮操作的细节部分放到相应的按钮的更细颗粒度的函数中（于是引发ButtonClick事件也就具有了可重载的功能）
        /// </summary>
        private void OnEmbeddedNavigatorButtonClick(object sender,
                                                    DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // The sender is the grid's embedded navigator, so its Parent is the grid control and
            // Views[0] its main view.
            try
            {
                GridControl gridControl = (GridControl)((GridControlNavigator)sender).Parent;
                GridView gridView = (GridView)gridControl.Views[0];

                // ImageIndex 0 or 1 is passed on as the button index: 0 appends a line, 1 inserts
                // one.
                if (e.Button.ImageIndex == 0 || e.Button.ImageIndex == 1) //+,-
                {
                    CreateOneDetail(gridView, e.Button.ImageIndex);
                }
                // "-" [删除]        
                else if (e.Button == gridControl.EmbeddedNavigator.Buttons.CustomButtons[2])
                {
                    if (Msg.AskQuestion("真的要删除这条记录?"))
                    {
                        gridView.DeleteRow(gridView.FocusedRowHandle);
                    }
                }

                // Marking the click handled stops the navigator's own default action after the
                // custom one.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                LogUserOperate.Write(ex);
                Msg.ShowException(ex);
            }
        }

        /// <summary>
        /// 数据按钮状态变化
        /// </summary>
        protected override void ButtonStateChanged(UpdateType currentState)
        {
            // Editing is open only in Addnew or Modify; every other state makes header and detail
            // read-only.
            bool isadd = ((currentState == UpdateType.Modify)||(currentState == UpdateType.Addnew));

            #region 表头

            // The order code is never typed here; on add, DoSave fills it from the saved document
            // number.
            txtf_order_code.Properties.ReadOnly = true;
            txtCustomerName.Enabled = false;
            txtCustomerName.Properties.ReadOnly = true;

            // Both totals come only from DoUpdateSummary, so they stay disabled in every state.
            txtf_total_qty.Enabled = false;
            txtf_total_qty.Properties.ReadOnly = true;
            txtf_total_wt.Enabled = false;
            txtf_total_wt.Properties.ReadOnly = true;
            this.txtf_is_expedite.Enabled = isadd;

            this.txtf_order_code.Enabled = false;

            this.SetDetailEditorsAccessable(pcDetailEditor, isadd);
            #endregion

            #region 表体
            //否则新增明细无法编辑
            this.SetGridCustomButtonAccessable(gcDetail, isadd);
            // Without this the new detail rows could not be edited, as the comment above notes.
            gvDetail.OptionsBehavior.Editable = isadd;
            #endregion


        }

        protected override void DoBindingDetailGrid(DataSet dataSource)
        {
            // Clearing first makes the grid drop its previous binding before it takes the detail
            // table of the new data set.
            gcDetail.DataSource = null;
            gcDetail.DataSource = dataSource.Tables[tb_customer_order_detail.__TableName];
        }

        protected override void DoBindingSummaryEditor(DataTable summary)
        {
            // Header editors are bound to the summary table before the base class does its own
            // binding.
            this.DoBindingEditorPanel(pcDetailEditor, summary);
            base.DoBindingSummaryEditor(summary);
        }

        /// <summary>
        /// Creates a blank detail line with id, sort 1, batch "1-1" and state 0. Index 0 focuses
        /// the last row and appends; index 1 inserts at the focused row.
        /// </summary>
        private void CreateOneDetail(GridView gridView, int buttonIndex)
        {
            // 新建一个任务
            if (buttonIndex == 0) //+ 新增
            {
                //插入模式
                gvDetail.MoveLast();
            }


            #region 插入模式
            // With no rows there is nothing to insert before, so an insert falls back to append.
            if (gvDetail.RowCount == 0)
            {
                buttonIndex = 0;
            }
            #endregion

            DataRow newrow = this._BLL.CurrentBusiness.Tables[tb_customer_order_detail.__TableName].NewRow();
            newrow[tb_customer_order_detail.f_sort] = 1;
            newrow[tb_customer_order_detail.f_batch_no] = "1-1";
            newrow[tb_customer_order_detail.f_id] = Globals.NewRowID();
            // State 0 keeps a new line below the >1 threshold that ExistsPlanedDetail treats as
            // planned.
            newrow[tb_customer_order_detail.f_current_state] = 0;


            #region 插入模式
            if (buttonIndex == 0) //+ 新增
            {
                this._BLL.CurrentBusiness.Tables[tb_customer_order_detail.__TableName].Rows.Add(newrow);
                this.gcDetail.RefreshDataSource();

                // The appended row is last, so focus goes to RowCount - 1.
                gvDetail.FocusedRowHandle = gvDetail.RowCount - 1;
            }
            else if (buttonIndex == 1)
            {
                // The new row goes in at the focused position; the focus handle is then set one
                // lower.
                this._BLL.CurrentBusiness.Tables[tb_customer_order_detail.__TableName].Rows.InsertAt(newrow, gvDetail.FocusedRowHandle);

                gvDetail.FocusedRowHandle = gvDetail.FocusedRowHandle - 1;
            }
            #endregion

            // Focus goes to the first visible column, the spec, so the user can enter it right
            // away.
            gvDetail.FocusedColumn = gvDetail.VisibleColumns[0];

        }

        /// <summary>
        /// Replaces a detail row with the rows from the split dialog, at the same position. Delete
        /// removes a row still in Added state and only marks any other row as Deleted. In both
        /// cases inserting at the old index places the new rows where it was.
        /// </summary>
        private void ApplyUnpackRows(DataRow currentRow, DataTable unpackRows)
        {
            DataTable targetDetail = _BLL.CurrentBusiness.Tables[tb_customer_order_detail.__TableName];
            int insertIndex = targetDetail.Rows.IndexOf(currentRow);
            object sourceRowId = null;
            currentRow.Delete();

            foreach (DataRow sourceRow in unpackRows.Rows)
            {
                // Deleted rows in the dialog result are skipped, since their current values cannot
                // be read.
                if (sourceRow.RowState == DataRowState.Deleted)
                {
                    continue;
                }

                DataRow targetRow = targetDetail.NewRow();
                CopyRowValues(sourceRow, targetRow);

                // All split rows share the first new row's id as f_source_rowId. Three pieces A, B
                // and C all point to A, which ties them together as one split.
                object newDetailId = Globals.NewRowID();
                if (sourceRowId == null)
                {
                    sourceRowId = newDetailId;
                }
                targetRow[tb_customer_order_detail.f_id] = newDetailId;
                targetRow[tb_customer_order_detail.f_source_rowId] = sourceRowId;
                targetRow[tb_customer_order_detail.f_current_state] = 0;

                // Raising the index after each insert keeps the pieces in dialog order.
                targetDetail.Rows.InsertAt(targetRow, insertIndex);
                insertIndex++;
            }

            gcDetail.RefreshDataSource();
            // Focus lands on the last inserted piece, then the totals are recomputed because the
            // weights changed.
            gvDetail.FocusedRowHandle = gvDetail.GetRowHandle(insertIndex - 1);
            DoUpdateSummary();
        }

        /// <summary>
        /// Copies values by matching column name, skipping auto-increment and read-only target
        /// columns. The id, source id and state are overwritten afterwards by ApplyUnpackRows.
        /// </summary>
        private static void CopyRowValues(DataRow source, DataRow target)
        {
            foreach (DataColumn column in target.Table.Columns)
            {
                if (source.Table.Columns.Contains(column.ColumnName) && !column.AutoIncrement && !column.ReadOnly)
                {
                    target[column.ColumnName] = source[column.ColumnName];
                }
            }
        }

        /// <summary>
        /// Saves the order. Header and detail checks run first, and each can stop the save before
        /// the waiting form appears. The finally block hides that form even if the update throws.
        /// </summary>
        public override void DoSave(IButtonInfo sender)
        {
            this.UpdateLastControl();

            if (!ValidatingSummaryData(_BLL.CurrentBusiness.Tables[tb_customer_order.__TableName]))
            {
                return;
            }

            if (!ValidatingDetailData(_BLL.CurrentBusiness.Tables[tb_customer_order_detail.__TableName]))
            {
                return;
            }

            try
            {
                frmWaiting.ShowMe(this);
                DoUpdateSummary();
                // The creator written on both header and details is the customer's system user id,
                // not the operator.
                string customerSystemUserId = new bllCustomer().GetCustomer_system_user_id(ConvertEx.ToString(_BLL.DataBindRow[tb_customer_order.f_customer_code]));
                foreach (DataRow detailRow in _BLL.CurrentBusiness.Tables[tb_customer_order_detail.__TableName].Rows)
                {
                    if (detailRow.RowState != DataRowState.Deleted)
                    {
                        // Rows never split get their own id as source id, so every saved row has
                        // one. Split rows keep the shared id from ApplyUnpackRows.
                        if (ConvertEx.ToString(detailRow[tb_customer_order_detail.f_source_rowId]) == string.Empty)
                        {
                            detailRow[tb_customer_order_detail.f_source_rowId] = detailRow[tb_customer_order_detail.f_id];
                        }

                        // Each live detail row gets a copy of the header's id, customer, date and
                        // contract number. The contract number is upper-cased.
                        detailRow[tb_customer_order_detail.f_order_id] = _BLL.DataBindRow[tb_customer_order.f_id];
                        detailRow[tb_customer_order_detail.f_customer_code] = _BLL.DataBindRow[tb_customer_order.f_customer_code];
                        detailRow[tb_customer_order_detail.f_order_date] = _BLL.DataBindRow[tb_customer_order.f_order_date];

                        detailRow[tb_customer_order_detail.f_creator_user_id] = customerSystemUserId;
                        detailRow[tb_customer_order_detail.f_creator_time] = DateTime.Now;

                        detailRow[tb_customer_order_detail.f_tenant_id] = 0;

                        detailRow[tb_customer_order_detail.f_contract_number] = ConvertEx.ToString(_BLL.DataBindRow[tb_customer_order.f_contract_number]).ToUpper();


                    }
                }
                _BLL.DataBindRow[tb_customer_order.f_creator_user_id] = customerSystemUserId;
                _BLL.DataBindRow[tb_customer_order.f_creator_time] = DateTime.Now;
                DataSet saveData = _BLL.CreateSaveData(_BLL.CurrentBusiness);

                SaveResult result = _BLL.Update(saveData);
                if (result.Success)
                {
                    // A new order only gets its code from the saved document number.
                    if (_UpdateType == UpdateType.Addnew)
                    {
                        _BLL.DataBindRow[tb_customer_order.f_order_code] = result.DocNo;
                    }
                    //修改需要进行通知
                    if (_UpdateType == UpdateType.Modify)
                    {
                        _BLL.NotifyUser();
                    }


                    // The summary grid row is then refreshed from the database by that same
                    // number.
                    UpdateSummaryCurrentRow(_BLL.DataBindRow, result.DocNo);

                    DoBindingSummaryEditor(_BLL.DataBinder);
                    // 如果是新增数据，则要把当前指针指向最后一条数据，以便增加下一行
                    if (_UpdateType == UpdateType.Addnew)
                    {
                        // On add, the summary view moves to its last row.
                        gvSummary.MoveLast();
                    }


                    base.DoSave(sender);
                    frmWaiting.HideMe(this);
                    Msg.ShowInformation("保存成功!");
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
        /// Refreshes the summary grid after a save. It uses the row re-queried by document number,
        /// or the in-memory row if the query finds none. When the grid has no data source yet, the
        /// query result itself becomes the grid's data.
        /// </summary>
        protected void UpdateSummaryCurrentRow(DataRow currentRow, string docNo)
        {
            DataTable latestSummary = QuerySummaryByDocNo(docNo);
            DataRow summaryRow = latestSummary.Rows.Count > 0 ? latestSummary.Rows[0] : currentRow;

            if (gcSummary.DataSource == null && latestSummary.Rows.Count > 0)
            {
                DoBindingSummaryGrid(latestSummary);
                return;
            }

            this.UpdateSummaryRow(summaryRow);
            gcSummary.RefreshDataSource();
        }

        /// <summary>
        /// Queries by document number alone, with both dates set to MinValue and the customer
        /// empty. An empty number is sent as "-" rather than as an empty order code.
        /// </summary>
        private DataTable QuerySummaryByDocNo(string docNo)
        {
            Querycustomer_order query = new Querycustomer_order()
            {
                Start_order_date = DateTime.MinValue,
                End_order_date = DateTime.MinValue,
                f_order_code = string.IsNullOrEmpty(docNo) ? "-" : docNo,
                f_customer_code = ""
            };
            return _BLLInstance.Query(query);
        }

        /// <summary>
        /// Clears every editor in the search panel; the grid keeps its current rows until the next
        /// query.
        /// </summary>
        private void btnEmpty_Click(object sender, EventArgs e)
        {
            this.ClearContainerEditorText(pnlSearch);
        }

        /// <summary>
        /// Searches by date range, order code and customer from the search panel, binds the result
        /// and switches to the summary page.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            CCursor.ShowWaitCursor();

            Querycustomer_order query = new Querycustomer_order()
            {
                Start_order_date = txt_start_order_date.DateTime,
                End_order_date = txt_end_order_date.DateTime,
                f_order_code = ConvertEx.ToString(txt_f_order_code.EditValue),
                f_customer_code = ConvertEx.ToString(txt_f_customer_code.EditValue)
            };
            var table = _BLLInstance.Query(query);
            DoBindingSummaryGrid(table);
            ShowSummaryPage(true);
            // The default cursor comes back before the empty-result warning, so the message box
            // does not show a wait cursor.
            CCursor.ShowDefaultCursor();
            if (gvSummary.RowCount == 0)
            {
                Msg.Warning("没有找到数据!");
            }
        }

        /// <summary>
        /// 校验表头资料
        /// </summary>
        private bool ValidatingSummaryData(DataTable summary)
        {
            // Header checks need only an order date and a customer name. The name box is filled by
            // the customer code editor, which is its CustomerNameControl.
            if (ConvertEx.ToString(txtf_order_date.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("下单时间不能为空!");
                txtf_order_date.Focus();
                return false;
            }

            if (ConvertEx.ToString(txtCustomerName.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("客户信息不能为空!");
                txtCustomerName.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// Key handling in the detail grid goes to GridMovetor.
        /// </summary>
        private void gvDetail_KeyDown(object sender, KeyEventArgs e)
        {
            GridMovetor.OnGridViewKeyDown(gvDetail, e);
        }

        /// <summary>
        /// 校验明细数据
        /// </summary>
        private bool ValidatingDetailData(DataTable detail)
        {
            // Finds the first live detail row without a product id. It focuses that row and the
            // spec column before warning, so the user lands on the field to fix.
            foreach (DataRow row in detail.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (ConvertEx.ToString(row[tb_customer_order_detail.f_product_id]).Trim() == string.Empty)
                    {
                        this.gcDetail.Focus();
                        // The table index of the row is turned into a grid handle, so the right
                        // row is focused even when the view order differs.
                        this.gvDetail.FocusedRowHandle = gvDetail.GetRowHandle(detail.Rows.IndexOf(row));

                        this.gvDetail.FocusedColumn = colD_f_WoolSpec;

                        Msg.Warning("规格/型号不能为空!");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 订单审核
        /// </summary>
        /// <param name="button"></param>
        public override void DoApproval(IButtonInfo button)
        {
            // Approves the focused summary order after confirmation. An order that is already
            // approved only gets a warning.
            base.AssertFocusedRow();
            DataRow rowData = this._SummaryView.GetDataRow(this._SummaryView.FocusedRowHandle);
            if (_BLL.IsApproved(rowData))
            {
                Msg.Warning("该订单已确认！");
                return;
            }
            if (Msg.AskQuestion("您确定要审核该订单吗？"))
            {
                frmWaiting.ShowMe(this, "正在审核订单，请稍候......");
                string docNo = ConvertEx.ToString(rowData[tb_customer_order.f_order_code]);

                _BLLInstance.ApprovalBusiness(rowData);
                // The order is re-read by document number, and success is judged from that
                // refreshed row, not from the approval call.
                DataTable latestSummary = QuerySummaryByDocNo(docNo);
                if (latestSummary.Rows.Count > 0)
                {
                    this.UpdateSummaryRow(latestSummary.Rows[0]);
                }
                this._SummaryView.RefreshRow(this._SummaryView.FocusedRowHandle);//这行代码是干什么的呢？就是用表格中的数据刷新实时刷新状态一排而已!
                frmWaiting.HideMe(this);

                DataRow latestView = this._SummaryView.GetDataRow(this._SummaryView.FocusedRowHandle);

                if (!_BLL.IsApproved(latestView))
                {
                    Msg.Warning("审核失败！");
                } 
                else
                {
                    Msg.ShowInformation("订单已审核");
                }

                // The content view is reloaded after either message, so the screen reflects the
                // stored state.
                this.DoViewContent(null);
            }
        }

        /// <summary>
        /// 订单反审核
        /// </summary>
        public override void DoApprovalUndo(IButtonInfo button)
        {
            // Reverses approval. It works only on an approved order, and only when no loaded
            // detail line is past state 1.
            base.AssertFocusedRow();
            DataRow rowData = this._SummaryView.GetDataRow(this._SummaryView.FocusedRowHandle);
            if (_BLL.IsApproved(rowData))
            {
                if (ExistsPlanedDetail())
                {
                    Msg.Warning("该订单已安排生产无法反审");
                    return;
                }
                if (Msg.AskQuestion("确定要反审核该订单吗"))
                {
                    frmWaiting.ShowMe(this, "正在反审核订单，请稍候......");
                    string docNo = ConvertEx.ToString(rowData[tb_customer_order.f_order_code]);

                    // As with approval, the outcome is read back from the re-queried row: still
                    // approved means the undo failed.
                    _BLLInstance.UnApprovalBusiness(rowData);
                    DataTable latestSummary = QuerySummaryByDocNo(docNo);
                    if (latestSummary.Rows.Count > 0)
                    {
                        this.UpdateSummaryRow(latestSummary.Rows[0]);
                    }
                    this._SummaryView.RefreshRow(this._SummaryView.FocusedRowHandle);
                    frmWaiting.HideMe(this);

                    DataRow latestView = this._SummaryView.GetDataRow(this._SummaryView.FocusedRowHandle);
                    if (_BLL.IsApproved(latestView))
                    {
                        Msg.Warning("反审失败！该订单无法反审核。");
                    } else
                    {
                        Msg.ShowInformation("订单反审成功!");
                    }
                    
                    this.DoViewContent(null);
                }
            }
            else
            {
                // An unapproved order has nothing to reverse.
                Msg.Warning("该订单未审核!");
                return;
            }
        }


        /// <summary>
        /// 是否存在安排生产的订单
        /// </summary>
        /// <returns></returns>
        private bool ExistsPlanedDetail()
        {
            // Checks only the detail lines loaded in CurrentBusiness, skipping deleted ones. Any
            // line with state above 1 counts as scheduled for production.
            foreach (DataRow row in _BLL.CurrentBusiness.Tables[tb_customer_order_detail.__TableName].Rows)
            {
                if (row.RowState != DataRowState.Deleted && ConvertEx.ToInt(row[tb_customer_order_detail.f_current_state]) > 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 订单绘制单元格事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvSummary_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Negative handles are not data rows, so they keep the default look.
            if (e.RowHandle < 0)
            {
                return;
            }

            var obj = this.gvSummary.GetRowCellValue(e.RowHandle, colf_is_expedite);
            // Summary rows whose expedite cell reads "加急" are painted white on red; other values,
            // including null, are left as they are.
            if (obj != null && obj.ToString() == "加急")
            {
                e.Appearance.BackColor = Color.Red;
                e.Appearance.ForeColor = Color.White;
            }

        }
    }
}
