/*
 * Manages dye recipes: one header row per color with its auxiliary amounts, a table of dye lines,
 * and a table of customers linked to the recipe. The query button builds a QueryCustomerColor from
 * the search editors and binds the result to the summary grid. Focusing a summary row switches the
 * approval buttons and loads that recipe's customers into the side grid. During editing, lookup
 * callbacks and navigator buttons add rows to the tables of _BLLInstance.CurrentBusiness. DoSave
 * validates the data, fills in missing row ids and parent ids, sends the set through the business
 * object and rebinds the form. InitializeForm must run before any of this, because it creates the
 * business object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using DRAROVIO.Core;
using DRAROVIO.BusinessCenter.Properties;
using DRAROVIO.Common;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.CommonForms;
using DRAROVIO.Models;
using DRAROVIO.Business;
using DRAROVIO.Interfaces;
using DRAROVIO.Library.UserControls;

namespace DRAROVIO.BusinessCenter
{
    public partial class frmCustomerColor : frmBaseBusinessForm
    {
        /// <summary>
        /// The typed business object. InitializeForm also stores it as the base _BLL, so both names
        /// refer to the same instance; handlers that read CurrentBusiness depend on that
        /// assignment.
        /// </summary>
        private bllCustomerColor _BLLInstance = null; //业务逻辑层实例;

        public frmCustomerColor()
        {
            InitializeComponent();
        }
        //初始化
        private void frmCustomerColor_Load(object sender, EventArgs e)
        {
            // All setup waits for Load, so the business object does not exist before the form has
            // loaded.
            this.InitializeForm();
        }

        /// <summary>
        /// 初始化窗体：业务对象、数据列表、审核勾选，配方明细和适用客户两个表格的导航按钮（新增、插入、删除）、
        /// 染料和客户的查找
        /// </summary>
        protected override void InitializeForm()
        {
            // The business object, summary view and editor panel are assigned before
            // base.InitializeForm runs, so they are in place for the base setup.
            _BLLInstance = new bllCustomerColor();
            _BLL = _BLLInstance;
            _SummaryView = new DevGridView(gvSummary);
            _DetailGroupControl = pcDetailEditor;
            base.InitializeForm();

            // After base setup, the approval column's check editor is bound, then the lookups and
            // navigator buttons for both detail grids are wired.
            DataBinderTools.BoundCheckEdit(repM_FlagApp);
            // Both detail grids get the same three buttons in this order. Their click handlers
            // test ImageIndex 0 and 1 for the first two buttons and CustomButtons[2] for the
            // third, so changing the order changes the behaviour.
            DetailGridButtons.Add(gcDetail, OnEmbeddedNavigatorButtonClick, "新增", "插入", "删除");
            DetailGridButtons.Add(gcCustomer, OnEmbeddedNavigatorCustomerButtonClick, "新增", "插入", "删除");
            gvDetail.CellValueChanged += OnCellValueChanged;
            // The lookup buttons in the dye and customer columns open a fuzzy search, and the
            // chosen rows come back through the callbacks below.
            repD_DyeName.ButtonClick += repD_DyeName_ButtonClick;
            repD_DyeName.Validating += repD_DyeName_Validating;
            repS_CustomerCode.ButtonClick += repS_CustomerCode_ButtonClick;
            repS_CustomerCode.Validating += repS_CustomerCode_Validating;
        }

        public override bool ButtonAuthorized(int authorityValue)
        {
            // Authority value 32768 is always refused on this form. Every other value goes to the
            // base form's check.
            if (authorityValue == 32768) return false;

            return base.ButtonAuthorized(authorityValue);
        }



        private void repD_DyeName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            
            // Opens the dye search for the clicked cell editor. The selected rows arrive in
            // DoSearchDeyCallBackTable.
            frmFuzzySearchDye.ExecuteTable(sender as ButtonEdit, DoSearchDeyCallBackTable);
        }

        private void repD_DyeName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        private void repS_CustomerCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            frmFuzzyCustomer.ExecuteTable(sender as ButtonEdit, DoSearchCustomerCallBackTable);
        }
        /// <summary>
        /// Adds one CustomerColors row for each search result, copying only the code and the name.
        /// A null or empty result changes nothing.
        /// </summary>
        private void DoSearchCustomerCallBackTable(DataTable resultTable)
        {
            if (resultTable == null || resultTable.Rows.Count == 0)
                return;

            // The focused row is read before the new rows are added, so the check below applies to
            // the row that was focused when the search opened.
            DataRow focusedRow = gvCustomer.GetDataRow(gvCustomer.FocusedRowHandle);

            DataTable detail = _BLLInstance.CurrentBusiness.Tables[tb_CustomerColors.__TableName];

            foreach (DataRow row in resultTable.Rows)
            {
                DataRow newRow = detail.NewRow();

                newRow[tb_CustomerColors.CustomerCode] = row["CustomerCode"];
                newRow[tb_CustomerColors.CustomerName] = row["CustomerName"];
                
                //把返回的数据赋值给窗体的相应列
                detail.Rows.Add(newRow);
            }
            // If that row is a blank new row (state Added, CustomerCode still DBNull), it is
            // removed as a placeholder. Picking three customers while an empty added row is
            // focused therefore leaves three new rows, not four.
            if (focusedRow != null && focusedRow.RowState == DataRowState.Added)
                if (focusedRow[tb_CustomerColors.CustomerCode] == DBNull.Value)
                    detail.Rows.Remove(focusedRow);
            // The rows were added straight to the table, so the grid is refreshed to show them.
            gcCustomer.RefreshDataSource();
        }
        private void repS_CustomerCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Works like the customer callback, but only DyeName is copied. WT stays unset here and is
        /// checked later by ValidatingDetailData.
        /// </summary>
        private void DoSearchDeyCallBackTable(DataTable resultTable)
        {
            if (resultTable == null || resultTable.Rows.Count == 0)
                return;

            DataRow focusedRow = gvDetail.GetDataRow(gvDetail.           FocusedRowHandle);

            DataTable detail = _BLLInstance.CurrentBusiness.Tables[tb_CustomerColorDetail.__TableName];

            foreach (DataRow row in resultTable.Rows)
            {
                DataRow newRow = detail.NewRow();

                newRow[tb_CustomerColorDetail.DyeName] = row["DyeName"];
                
                //把返回的数据赋值给窗体的相应列
                detail.Rows.Add(newRow);
            }
            // A blank added dye row that was focused is removed, so it does not remain as an extra
            // empty line.
            if (focusedRow != null && focusedRow.RowState == DataRowState.Added)
                if (focusedRow[tb_CustomerColorDetail.DyeName] == DBNull.Value)
                    detail.Rows.Remove(focusedRow);
            gcDetail.RefreshDataSource();
        }


        private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }



        //创建一行数据
        private void OnEmbeddedNavigatorButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            try
            {
                // The sender is the grid's embedded navigator and its parent is the grid, so the
                // handler finds the grid and its first view itself.
                GridControl gridControl = ((GridControlNavigator)sender).Parent as GridControl;
                GridView gridView = (GridView)gridControl.Views[0];

                // ImageIndex 0 (append) or 1 (insert) is passed unchanged to CreateOneDetail as
                // its buttonIndex.
                if (e.Button.ImageIndex == 0 || e.Button.ImageIndex == 1)
                {
                    CreateOneDetail(gridView, e.Button.ImageIndex);
                }
                else if (e.Button == gridControl.EmbeddedNavigator.Buttons.CustomButtons[2])
                {
                    if (Msg.AskQuestion("真的要删除这条记录?"))
                    {
                        // A row is deleted only after the user confirms, and only the focused row
                        // is removed.
                        gridView.DeleteRow(gridView.FocusedRowHandle);
                    }
                }
                // Marking the click handled stops the navigator from also running its own action
                // for the button.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                // Any error is logged and shown to the user instead of escaping the event handler.
                LogUserOperate.Write(ex);
                Msg.ShowException(ex);
            }
        }
        /// <summary>
        /// Mirrors the dye handler but sends append and insert to CreateOneCustomerDetail.
        /// </summary>
        private void OnEmbeddedNavigatorCustomerButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            try
            {
                GridControl gridControl = ((GridControlNavigator)sender).Parent as GridControl;
                GridView gridView = (GridView)gridControl.Views[0];

                if (e.Button.ImageIndex == 0 || e.Button.ImageIndex == 1)
                {
                    CreateOneCustomerDetail(gridView, e.Button.ImageIndex);
                }
                else if (e.Button == gridControl.EmbeddedNavigator.Buttons.CustomButtons[2])
                {
                    if (Msg.AskQuestion("真的要删除这条记录?"))
                    {
                        gridView.DeleteRow(gridView.FocusedRowHandle);
                    }
                }
                e.Handled = true;
            }
            catch (Exception ex)
            {
                LogUserOperate.Write(ex);
                Msg.ShowException(ex);
            }
        }




        //重写基类的方法实现标签状态切换(控制编辑权限)
        protected override void ButtonStateChanged(UpdateType currentState)
        {
            // flag is true only in AddNew or Modify. In every other state the editors, grid
            // buttons and detail grids become read-only.
            bool flag = (currentState == UpdateType.AddNew || currentState == UpdateType.Modify) ? true : false;//为true说明正在进行新增或修改操作

            //明细编辑区按是否允许编辑设置相应控件(编辑区内的控件)的可用状态
            SetDetailEditorsAccessable(pcDetailEditor, flag);

            
            // The custom buttons on all three grids follow the same flag.
            base.SetGridCustomButtonAccessable(gcDetail, flag); //明细表在编辑状态下做相应的调整
            base.SetGridCustomButtonAccessable(gcSummary, flag); //明细表在编辑状态下做相应的调整
            base.SetGridCustomButtonAccessable(gcCustomer, flag); //明细表在编辑状态下做相应的调整

            
            // Editing cells in the detail, linked-customer and summary-customer grids also follows
            // the flag.
            gvDetail.OptionsBehavior.Editable = flag;//具体明细表上各列(字段)的编辑状态
            gvSummaryCustomer.OptionsBehavior.Editable = flag;//具体明细表上各列(字段)的编辑状态
            gvCustomer.OptionsBehavior.Editable = flag;//具体明细表上各列(字段)的编辑状态

            //设置标题区内部分控件的可用状态
            txtGUID.Enabled = false;
            // These lines run after the panel-wide setting above, so GUID and the audit fields end
            // up read-only in every state.
            txtGUID.Properties.ReadOnly = true;
            txtGUID.Properties.ReadOnly = true;
            txtCreationDate.Properties.ReadOnly = true;
            txtCreatedBy.Properties.ReadOnly = true;
            txtLastUpdateDate.Properties.ReadOnly = true;
            txtLastUpdatedBy.Properties.ReadOnly = true;


            // The header label shows the name of the current update state.
            lbStateName.Text = this.UpdateTypeName;//显示编辑区标题栏左边的提示信息
        }
        protected override void DoBindingDetailGrid(DataSet dataSource)
        {
            // Each grid's source is cleared before it is set, so the grid drops the old binding
            // even if the same table object is passed again.
            gcDetail.DataSource = null;
            gcDetail.DataSource = dataSource.Tables[tb_CustomerColorDetail.__TableName];
            gcCustomer.DataSource = null;
            gcCustomer.DataSource = dataSource.Tables[tb_CustomerColors.__TableName];
        }
        //绑定汇总信息面板数据
        protected override void DoBindingSummaryEditor(DataTable summary) //这一句非常非常重要。
        {
            // The base binds the summary editors first. Then this panel's editors are bound and
            // the image control reads the business object.
            base.DoBindingSummaryEditor(summary);
            base.DoBindingEditorPanel(pcDetailEditor, summary);
            ucOpacityImage1.ShowImage(_BLLInstance);
        }


        //新增一行
        private void CreateOneDetail(GridView gridView, int buttonIndex)
        {
            // Append moves focus to the last row first. An empty grid has no row to insert before,
            // so an insert request is turned into an append.
            if (buttonIndex == 0)
                gvDetail.MoveLast();
            if (gvDetail.RowCount == 0)
                buttonIndex = 0;

            // The new row comes from the detail table so that it has that table's columns. It is
            // not attached until Add or InsertAt.
            DataRow newRow = _BLL.CurrentBusiness.Tables[tb_CustomerColorDetail.__TableName].NewRow();


            if (buttonIndex == 0) //当前指针在记录底部时，用 “+”添加数据
            {
                _BLL.CurrentBusiness.Tables[tb_CustomerColorDetail.__TableName].Rows.Add(newRow);
                gcDetail.RefreshDataSource();
                // After appending, focus goes to the last handle. For example, 4 rows plus the new
                // one gives RowCount 5, so the focus is handle 4.
                gvDetail.FocusedRowHandle = gvDetail.RowCount - 1;
            }
            else if (buttonIndex == 1) //“！”（插入）添加数据
            {
                // Insert places the new row at the table index equal to the focused row handle,
                // and then moves the focus one handle up.
                _BLL.CurrentBusiness.Tables[tb_CustomerColorDetail.__TableName].Rows.InsertAt(newRow, gvDetail.FocusedRowHandle);
                gvDetail.FocusedRowHandle = gvDetail.FocusedRowHandle - 1;
            }
            // Focus moves to the first visible column, which is DyeName (VisibleIndex 0), so
            // typing starts there.
            gvDetail.FocusedColumn = gvDetail.VisibleColumns[0];
        }
        /// <summary>
        /// Same logic for the linked-customer table. Here the first visible column is CustomerCode.
        /// </summary>
        private void CreateOneCustomerDetail(GridView gridView, int buttonIndex)
        {
            if (buttonIndex == 0)
                gvCustomer.MoveLast();
            if (gvCustomer.RowCount == 0)
                buttonIndex = 0;

            DataRow newRow = _BLL.CurrentBusiness.Tables[tb_CustomerColors.__TableName].NewRow();


            if (buttonIndex == 0) //当前指针在记录底部时，用 “+”添加数据
            {
                _BLL.CurrentBusiness.Tables[tb_CustomerColors.__TableName].Rows.Add(newRow);
                gcCustomer.RefreshDataSource();
                gvCustomer.FocusedRowHandle = gvCustomer.RowCount - 1;
            }
            else if (buttonIndex == 1) //“！”（插入）添加数据
            {
                _BLL.CurrentBusiness.Tables[tb_CustomerColors.__TableName].Rows.InsertAt(newRow, gvCustomer.FocusedRowHandle);
                gvCustomer.FocusedRowHandle = gvCustomer.FocusedRowHandle - 1;
            }
            gvCustomer.FocusedColumn = gvCustomer.VisibleColumns[0];
        }

        //保存
        public override void DoSave(IButtonInfo sender)
        {
            //1--.调用 UCBase 中的方法主要是为了让正在编辑的表做一次 PostEdit 操作
            //       如果不调用父 UC 的方法则可能出现两种情况:
            //       其一、因为不能更新数据源，点击保存按钮时不能使用新的数据。
            //       其二、因为表中的数据没有成功校验或编辑，而使父类的部分代码不能执行下去
            base.UpdateLastControl();

            // The header is checked first, then the detail. If either check fails, the method
            // returns before the waiting dialog opens, so nothing is sent.
            if (!ValidatingSummaryData(_BLL.CurrentBusiness.Tables[tb_CustomerColor.__TableName]))
                return;
            if (!ValidatingDetailData(_BLL.CurrentBusiness.Tables[tb_CustomerColorDetail.__TableName]))
                return;

            try
            {
                frmWaiting.ShowMe(this, "正在保存数据，请稍候......");

                // Each detail row that is not deleted gets a new f_id if it has none, and gets the
                // header's f_id as f_order_id if that is blank. Deleted rows are skipped because
                // reading their current values throws.
                foreach (DataRow row in _BLL.CurrentBusiness.Tables[tb_CustomerColorDetail.__TableName].Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    if (ConvertEx.ToString(row[tb_CustomerColorDetail.f_id]) == string.Empty)
                        row[tb_CustomerColorDetail.f_id] = Globals.NewRowID();
                    if (ConvertEx.ToString(row[tb_CustomerColorDetail.f_order_id]) == string.Empty)
                        row[tb_CustomerColorDetail.f_order_id] = _BLL.DataBindRow[tb_CustomerColor.f_id];
                }
                // Linked-customer rows get the same ids, which ties them to the header row.
                foreach (DataRow row in _BLL.CurrentBusiness.Tables[tb_CustomerColors.__TableName].Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    if (ConvertEx.ToString(row[tb_CustomerColors.f_id]) == string.Empty)
                        row[tb_CustomerColors.f_id] = Globals.NewRowID();
                    if (ConvertEx.ToString(row[tb_CustomerColors.f_order_id]) == string.Empty)
                        row[tb_CustomerColors.f_order_id] = _BLL.DataBindRow[tb_CustomerColor.f_id];
                }
                //5.TryToSave
                DataSet data = _BLL.CreateSaveData(_BLL.CurrentBusiness);
                // CreateSaveData builds the data to send from CurrentBusiness, and Update reports
                // success and the document number in a SaveResult.
                SaveResult result = _BLL.Update(data);
                //6.成功退出，失败提示错误
                if (result.Success)
                {
                    //6.1 获取服务端返回的单据号
                    if (_UpdateType == UpdateType.AddNew)
                        _BLL.DataBindRow[tb_CustomerColor.__KeyName] = result.DocNo;

                    //保存成功后对数据所状态进行处理
                    if (_UpdateType == UpdateType.Modify)
                    {
                        // The user notification is sent only when an existing recipe was modified.
                        _BLL.NotifyUser();
                    }
                    
                    //6.2重新绑定当前的记录
                    UpdateSummaryCurrentRow(_BLL.DataBindRow, result.DocNo);
                    //6.3重新绑定汇总信息和明细列表
                    DoBindingSummaryEditor(_BLL.DataBinder); 

                    //6.4 将焦点定位到汇总的最后一行
                    if (_UpdateType == UpdateType.AddNew)
                    {
                        // A newly added recipe is focused by moving to the last row of the summary
                        // grid.
                        gvSummary.MoveLast();
                    }

                    // The base save step runs only after the current row and the editors have been
                    // rebound.
                    base.DoSave(sender);

                    // The dialog is hidden on success, on failure and again in finally. There is
                    // no catch, so an exception from the save still reaches the caller after the
                    // dialog closes.
                    frmWaiting.HideMe(this);
                    Msg.ShowInformation("保存成功!");
                }
                else
                {
                    frmWaiting.HideMe(this);
                    Msg.Warning("保存失败!");
                }
            }
            finally
            {
                frmWaiting.HideMe(this);
                //关闭等候信息
            }
        }
        /// <summary>
        /// If the summary grid has no source yet, meaning no query has been run, it queries by this
        /// recipe's ColorID with an empty CustomerCode and binds the result. Then the base updates
        /// the summary row.
        /// </summary>
        protected void UpdateSummaryCurrentRow(DataRow currentRow, string docNo)
        {
            //当gcSummary.DataSource == null 时说明不是从查询窗口返回的，也就不需要再重画Rect  
            if (gcSummary.DataSource == null)
            {
                var query = new QueryCustomerColor { ColorID = ConvertEx.ToString(currentRow["ColorID"]) ,CustomerCode=""};

                DataTable newSummary = _BLLInstance.Query(query);

                base.DoBindingSummaryGrid(newSummary);
            }
            base.UpdateSummaryRow(currentRow);
        }
        //快捷搜索
        private void btnEmpty_Click(object sender, EventArgs e)
        {
            // Clears every editor in the search panel. It does not run a new query.
            ClearContainerEditorText(pnlSearch);
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            CCursor.ShowWaitCursor();
            // Both criteria always go into the query. How empty values filter the result is
            // decided by Query.
            var query = new QueryCustomerColor { ColorID = ConvertEx.ToString(txt_ColorID.EditValue), CustomerCode = ConvertEx.ToString(txt_CustomerCode.EditValue ) };

            DataTable newSummary = _BLLInstance.Query(query);

            base.DoBindingSummaryGrid(newSummary);
            // The summary page is shown and the cursor is restored before the no-data warning
            // appears.
            this.ShowSummaryPage(true);
            CCursor.ShowDefaultCursor();
            if (gvSummary.RowCount == 0)
                Msg.Warning("没有找到数据!");
        }


        /// <summary>
        /// Checks the trimmed ColorID and ColorName editors. The first blank one gets a warning and
        /// the focus, and the save stops.
        /// </summary>
        private bool ValidatingSummaryData(DataTable summary)
        {
            if (ConvertEx.ToString(txtColorID.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("色号不能为空!");
                txtColorID.Focus();
                return false;
            }
            if (ConvertEx.ToString(txtColorName.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("色别不能为空!");
                txtColorName.Focus();
                return false;
            }


            return true;
        }


        private void gvDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Key handling for the detail grid is handed to GridMovetor.
            GridMovetor.OnGridViewKeyDown(gvDetail, e);
        }
        /// <summary>
        /// RemoveEmptyRow is called with the DyeName column first. If no rows remain, the save is
        /// refused. Each remaining non-deleted row must have a DyeName and a non-zero WT; the first
        /// bad cell is focused. The customer table is not checked here.
        /// </summary>
        private bool ValidatingDetailData(DataTable detail)
        {
            _BLLInstance.RemoveEmptyRow(detail, new string[] { tb_CustomerColorDetail.DyeName });

            if (gvDetail.RowCount == 0)
            {
                gcDetail.Focus();
                Msg.Warning("配方明细表不能为空！");
                return false;
            }
            foreach (DataRow row in detail.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                if (ConvertEx.ToString(row[tb_CustomerColorDetail.DyeName]).Trim() == string.Empty)
                {
                    gcDetail.Focus();
                    // The table index of the row is turned into a grid handle so the matching grid
                    // row can be focused.
                    gvDetail.FocusedRowHandle = gvDetail.GetRowHandle(detail.Rows.IndexOf(row));
                    gvDetail.FocusedColumn = colD_DyeName;
                    Msg.Warning("染料名称不能为空!");
                    return false;
                }
                if (ConvertEx.ToDecimal(row[tb_CustomerColorDetail.WT]) == 0)
                {
                    gcDetail.Focus();
                    gvDetail.FocusedRowHandle = gvDetail.GetRowHandle(detail.Rows.IndexOf(row));
                    gvDetail.FocusedColumn = colD_WT;
                    Msg.Warning("用量不能为零!");
                    return false;
                }
            }

            return true;
        }

        private void gvCustomer_KeyDown(object sender, KeyEventArgs e)
        {
            GridMovetor.OnGridViewKeyDown(gvCustomer, e);
        }

        private void gvSummary_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            DataRow focusedRow = gvSummary.GetDataRow(gvSummary.FocusedRowHandle);
            // An approved row enables only un-approval. An unapproved row enables only approval,
            // and only in view mode; in other modes the buttons keep their current state.
            if (_BLL.IsApproved(focusedRow))//配方已经审核
            {
                _buttons.GetButtonByName("btnApproval").Enable = false;
                _buttons.GetButtonByName("btnUnApproval").Enable = true;
            }
            else
            if (_UpdateType == UpdateType.None)			//只在查看模式下才进行排它性控制 且 配方未被审核
            {
                _buttons.GetButtonByName("btnApproval").Enable = true;
                _buttons.GetButtonByName("btnUnApproval").Enable = false;
            }

            // With no focused row, the method returns before the side grid is loaded, so that grid
            // keeps what it showed before.
            if (focusedRow == null) return;

            // The focused recipe's GUID is used to fetch its linked customers, which are bound to
            // the side grid.
            string guid = ConvertEx.ToString(GetSummaryFieldValue(tb_CustomerColor.GUID));
            DataTable customerColorDetail = _BLLInstance.GetCustomerColorDetail(guid);
            gcSummaryCustomer.DataSource= customerColorDetail;
        }
        public override void DoApproval(IButtonInfo button)
        {
            // A focused row is required. A recipe that is already approved gets a warning and
            // nothing else happens.
            AssertFocusedRow();

            DataRow row = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);

            if (_BLL.IsApproved(row))//配方已经审核
            {
                Msg.Warning("该配方已审核！");
                return;
            }

            if (Msg.AskQuestion("确定要审核该配方单吗？"))
            {
                // After approval, the row is redrawn and the content view is reloaded so the new
                // state shows.
                _BLLInstance.Approval(row);
                //显示已经被审核-如果查询时没有显示审核状况这里是不会产生状态变化的
                _SummaryView.RefreshRow(_SummaryView.FocusedRowHandle);
                this.DoViewContent(null);
                Msg.ShowInformation("审核成功！");
            }
        }
        /// <summary>
        /// 反审核
        /// </summary>
        /// <param name="button"></param>
        public override void DoApprovalUndo(IButtonInfo button)
        {
            // Only an approved recipe can be un-approved, and only after the user confirms.
            // Otherwise the user gets a warning.
            AssertFocusedRow();

            DataRow row = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);

            if (_BLL.IsApproved(row))//配方已经审核
            {
                if (Msg.AskQuestion("确定要反审核该配方！"))
                {
                    _BLLInstance.UnApproval(row);
                    //显示取消审核状态——如果查询时未显示配方审核的这个动做不会改变行的状态
                    _SummaryView.RefreshRow(_SummaryView.FocusedRowHandle);
                    this.DoViewContent(null);
                    Msg.ShowInformation("反审核成功！");
                }
            }
            else
            {
                Msg.Warning("该配方单未审核！");
                return;
            }
        }
    }
}
