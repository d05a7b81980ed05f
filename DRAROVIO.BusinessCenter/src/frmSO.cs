/*
 * Runs the outbound delivery note screen on top of frmBaseBusinessForm, with bllSO as the business
 * object that holds a header table (tb_SO) and a detail table (tb_SODetail). Detail lines reach
 * the detail table by four routes: the navigator's add and insert buttons, a stock pick
 * (DoSearchCallBack), a pack import behind the 我要出库 toolbar button (DoImportPackCallBack), and
 * order lines through DoSearchCaallBackByPO. Each route writes DataRows straight into the table
 * and then refreshes the grid. Header weight and amount are copied from the detail grid's footer
 * sums by UpdateTotalQty, so rows must be posted or refreshed before it runs. Saving commits the
 * last editor, recomputes totals, validates, links detail rows to the header and then offers
 * approval. Approval, reversal and printing act on the focused summary-grid row, and that row's
 * approval state decides which toolbar buttons are enabled.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DRAROVIO.Business;
using DRAROVIO.BusinessCenter.CommonForm;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.CommonForms;
using DRAROVIO.Library.UserControls;
using DRAROVIO.Models;
using DRAROVIO.ReportFastReport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// Outbound delivery note screen. Its header holds customer, vehicle and totals, and its detail
    /// lines come from stock, packed goods or orders, or are typed in. Notes can be saved,
    /// approved, reversed and printed.
    /// </summary>
    public class frmSO : frmBaseBusinessForm
    {
        /// <summary>
        /// Typed reference to the same business object held in the base field _BLL. It is used for
        /// calls only bllSO offers, such as Query, Approval and the pack duplicate lookup. Both
        /// fields are assigned in InitializeForm, so they are null until the form has loaded.
        /// </summary>
        private bllSO _BLLInstance;
        /// <summary>
        /// Read once when the form object is created. It holds the server time of that moment and
        /// is not refreshed while the form stays open.
        /// </summary>
        private DateTime serverTime = Business.CommonData.ServerTime;

        /// <summary>
        /// The constructor only builds the controls. The business object, the grid buttons and the
        /// event wiring are set up later by the Load handler.
        /// </summary>
        public frmSO()
        {
            InitializeComponent();
        }

        #region 窗体事件
        /// <summary>
        /// All initialisation happens here rather than in the constructor, so designer-created
        /// controls already exist when InitializeForm wires events to them.
        /// </summary>
        private void frmSO_Load(object sender, EventArgs e)
        {
            InitializeForm();
        }

        /// <summary>
        /// 初始化窗体：业务对象、数据列表、状态和勾选的数据源，明细表格的导航按钮
        /// （新增、插入、删除、从库存选）和编辑事件，车牌号的查找
        /// </summary>
        protected override void InitializeForm()
        {
            // The business object, the summary view wrapper and the editor panel are assigned
            // before base.InitializeForm is called, so they are already in place when the base
            // initialisation runs.
            _BLLInstance = new bllSO();
            _BLL = _BLLInstance;
            _SummaryView = new DevGridView(gvSummary);
            _DetailGroupControl = pcDetailEditor;
            base.InitializeForm();

            // The same status list feeds both the summary grid's status column and the read-only
            // status box in the header.
            DataBinderTools.BoundSOStatus(repM_Status);
            DataBinderTools.BoundSOStatus(txtStatus.Properties);
            DataBinderTools.BoundCheckEdit(repM_FlagApp);
            // OnEmbeddedNavigatorButtonClick tells these four buttons apart by image index, and
            // tells the delete button apart by its position among the custom buttons.
            DetailGridButtons.Add(gcDetail, OnEmbeddedNavigatorButtonClick, "新增", "插入", "删除", "库存");
            // Weight and price edits in the grid drive line amounts and header totals through this
            // handler.
            gvDetail.CellValueChanged += OnCellValueChanged;
            gvDetail.KeyDown += gvDetail_KeyDown;
            // The vehicle box gets both a lookup button and a lookup on validation, and both fill
            // the same three driver fields.
            txtCarNo.ButtonClick += txtCarNo_ButtonClick;
            txtCarNo.Validating += txtCarNo_Validating;
        }
        #endregion

        #region 编辑表单公共事件
        //查货车牌联动车主显示
        private void txtCarNo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The search is seeded with the driver phone text, not the vehicle number. A row
            // picked in the search dialog arrives later in DoSearchDriverCallBack.
            frmFuzzySearchCardNo.Execute(ConvertEx.ToString(txtCarDriverPhone.EditValue), new SearchCallBack(DoSearchDriverCallBack));
        }

        private void txtCarNo_Validating(object sender, CancelEventArgs e)
        {
            // The driver lookup runs only while adding or editing. An empty box passes validation
            // untouched.
            if (!this.IsAddOrEditMode)
            {
                return;
            }
            if (String.IsNullOrEmpty(((ButtonEdit)sender).Text))
            {
                return;
            }
            // Text made only of spaces passes the empty check above and is searched as an empty
            // string after trimming.
            string SearchText = ((ButtonEdit)sender).Text.Trim();
            // The number of rows returned decides the branch below: a chooser for several rows, a
            // direct fill for one, and a cancelled validation for none.
            DataTable tbl = new bllDrivers().FuzzySearch(SearchText);
            // Several matches open a chooser. If the chooser is closed without a pick, it returns
            // null and the fields are left as they were.
            if (tbl.Rows.Count > 1)
            {
                this.DoSearchDriverCallBack(frmFuzzySearchCardNo.Execute(tbl));
            }
            else if (tbl.Rows.Count == 1)
            {
                this.DoSearchDriverCallBack(tbl.Rows[0]);
            }
            else
            {
                // With no match, validation is cancelled so focus stays on the vehicle box.
                e.Cancel = true;
                Msg.Warning("驾驶员信息不存在！");
            }
        }

        /// <summary>
        /// Fills driver name, vehicle number and phone from one driver row. The vehicle box is
        /// overwritten with the stored number, so a partial entry that matched is replaced by the
        /// full value.
        /// </summary>
        private void DoSearchDriverCallBack(DataRow resultRow)
        {
            if (resultRow == null) { return; }
            SetEditorBindingValue(txtCarDriver, ConvertEx.ToString(resultRow[dt_Drivers.DriverName]), true);
            SetEditorBindingValue(txtCarNo, ConvertEx.ToString(resultRow[dt_Drivers.CardNo]), true);
            SetEditorBindingValue(txtCarDriverPhone, ConvertEx.ToString(resultRow[dt_Drivers.Phone]), true);
        }

        //计算重量、金额
        private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only weight and price edits trigger a recalculation. Editing SingleWeight or
            // TotalQty alone changes nothing until weight or price is edited again.
            if (e.Column == colD_WT || e.Column == colD_Price)
            {
                UpdateDetailAmount(gvDetail.GetFocusedDataRow());
                // Posting the edit first is what lets the footer sums include it. UpdateTotalQty
                // reads those sums, so reversing these two lines would leave the header one edit
                // behind.
                gvDetail.UpdateCurrentRow();
                UpdateTotalQty();
            }
        }

        /// <summary>
        /// 打卡编辑页
        /// </summary>
        protected override void SetEditMode()
        {
            // The base mode switch runs first, and the import button is enabled only afterwards.
            base.SetEditMode();
            // btnImport is created only when the user holds this permission (see InitButtons). The
            // same check is repeated here so a button that was never created is not looked up.
            if (this.ButtonAuthorized(65536))
            {
                _buttons.GetButtonByName("btnImport").Enable = true;
            }
        }

        /// <summary>
        /// 关闭编辑页
        /// </summary>
        protected override void SetViewMode()
        {
            base.SetViewMode();
            if (this.ButtonAuthorized(65536))
            {
                // Leaving edit mode disables the import, so packs can only be added to a note that
                // is being added or edited.
                _buttons.GetButtonByName("btnImport").Enable = false;
            }
        }

        public override void InitButtons()
        {
            base.InitButtons();
            if (this.ButtonAuthorized(65536))
            {
                // The button goes into the FileAccess toolbar group at 57 by 28 with the import
                // image, and its clicks are routed to DoImport.
                IButtonInfo btn = base.ToolbarRegister.CreateButton("btnImport", "我要出库", ToolBarGroup.FileAccess, Globals.LoadBitmap("import_32px.png"), new System.Drawing.Size(57, 28), true, true, new OnButtonClick(DoImport));
                _buttons.AddButton(btn);
            }
        }

        private void DoImport(DRAROVIO.Core.IButtonInfo sender)
        {
            // A customer is required because the pack list is filtered by customer code.
            if (ConvertEx.ToString(txtCustomerCode.EditValue) == string.Empty)
            {
                Msg.Warning("请先选择客户！");
                return;
            }
            // The dialog is opened for the chosen customer, and the rows the user ticks are handed
            // to DoImportPackCallBack as one table.
            frmGetImportPack.ExecuteTable(ConvertEx.ToString(txtCustomerCode.EditValue), new SearchCallBackTable(DoImportPackCallBack));
        }

        /// <summary>
        /// Turns each picked pack row into one detail row unless it is a duplicate, and collects
        /// the duplicates for a single warning at the end. If the loop stops on a pack with zero or
        /// negative weight, the rows already added stay in the table, but the placeholder removal,
        /// grid refresh, header totals and duplicate warning below are all skipped.
        /// </summary>
        private void DoImportPackCallBack(DataTable resultTable)
        {
            if (resultTable == null || resultTable.Rows.Count == 0) { return; }
            // Captured before anything is added, because adding rows can move the grid's focus
            // away from the placeholder row.
            DataRow currentRow = gvDetail.GetDataRow(gvDetail.FocusedRowHandle);
            // This is the live detail table the grid is bound to, so rows added here appear once
            // the grid is refreshed.
            DataTable gridData = _BLLInstance.CurrentBusiness.Tables[tb_SODetail.__TableName];
            // Holds one display label per skipped pack. Labels come from GetImportPackDisplayName.
            List<string> duplicateList = new List<string>();
            foreach (DataRow row in resultTable.Rows)
            {
                // Only pack rows that carry a related order row index are checked for duplicates.
                // Rows without one are always added.
                string relatedOrderRowIndex = ConvertEx.ToString(GetImportPackValue(row, "f_related_order_rowIndex"));
                if (!string.IsNullOrEmpty(relatedOrderRowIndex))
                {
                    // The server lookup returns the number of another unapproved note that already
                    // holds this pack. A pack on an approved note is not reported here.
                    string soDocNo = _BLLInstance.GetUnapprovedImportPackDocNo(relatedOrderRowIndex);
                    // The local check comes first, so a pack already on this note is reported as
                    // "当前单据" rather than under another note's number.
                    if (IsImportPackExists(gridData, relatedOrderRowIndex))
                    {
                        duplicateList.Add(GetImportPackDisplayName(row, relatedOrderRowIndex, "当前单据"));
                        continue;
                    }
                    if (!string.IsNullOrEmpty(soDocNo))
                    {
                        duplicateList.Add(GetImportPackDisplayName(row, relatedOrderRowIndex, soDocNo));
                        continue;
                    }
                }

                DataRow newData = gridData.NewRow();
                // Each imported line gets a fresh BatchNo. The pack's own f_batch_no is used only
                // in the duplicate message.
                newData[tb_SODetail.BatchNo] = Globals.NewRowID();
                newData[tb_SODetail.WoolSpec] = GetImportPackValue(row, "f_WoolSpec");
                newData[tb_SODetail.VatID] = GetImportPackValue(row, "f_Vat");
                newData[tb_SODetail.WT] = GetImportPackValue(row, "f_pack_wt");
                newData[tb_SODetail.RefWT] = GetImportPackValue(row, "f_pack_wt");
                newData[tb_SODetail.DocType] = "打包出库";
                // PlaneID and VatRowID are read with the plain indexer rather than
                // GetImportPackValue, so the picked table must contain f_related_plan_rowIndex or
                // the indexer throws.
                newData[tb_SODetail.PlaneID] = row["f_related_plan_rowIndex"];
                newData[tb_SODetail.VatRowID] = row["f_related_plan_rowIndex"];
                newData[tb_SODetail.ColorID] = GetImportPackValue(row, "f_color_code");
                newData[tb_SODetail.ColorName] = GetImportPackValue(row, "f_color_name");
                // The contract number falls back to f_contract_number when f_related_order_code is
                // absent or empty.
                newData[tb_SODetail.ContactNo] = GetImportPackValue(row, "f_related_order_code", "f_contract_number");
                newData[tb_SODetail.Price] = 0;
                newData[tb_SODetail.ProductCode] = GetImportPackValue(row, "f_product_id");
                newData[tb_SODetail.Number] = GetImportPackValue(row, "f_stand_pack_qty");
                // Qty and TotalQty fall back to f_qty. Number has no fallback, so it can stay
                // DBNull.
                newData[tb_SODetail.Qty] = GetImportPackValue(row, "f_stand_pack_qty", "f_qty");
                newData[tb_SODetail.TotalQty] = GetImportPackValue(row, "f_stand_pack_qty", "f_qty");
                // RowIndex and f_related_order_rowIndex both hold the order row index. For a pack
                // with no index, RowIndex gets DBNull from GetImportPackValue while
                // f_related_order_rowIndex gets an empty string.
                newData[tb_SODetail.RowIndex] = GetImportPackValue(row, "f_related_order_rowIndex");
                newData[tb_SODetail.Remark] = GetImportPackValue(row, "f_description");
                // This is the column IsImportPackExists compares against, so later imports in the
                // same session see packs added here as duplicates.
                newData[tb_SODetail.f_related_order_rowIndex] = relatedOrderRowIndex;
                // Price is fixed at 0 here, so Amount is always 0 until a price is entered in the
                // grid.
                newData[tb_SODetail.Amount] = Math.Round(ConvertEx.ToDecimal(newData[tb_SODetail.Price]) * ConvertEx.ToDecimal(newData[tb_SODetail.WT]), 3, MidpointRounding.ToEven);
                // The weight check runs before the row is added, so a pack with zero or negative
                // weight is never put in the table, and no rows after it are read.
                if (ConvertEx.ToDecimal(newData[tb_SODetail.WT]) <= 0)
                {
                    Msg.Warning("当前打包重量不能为零！");
                    return;
                }
                // The row joins the table only after it has passed the weight check above.
                gridData.Rows.Add(newData);
            }
            // The focused row was captured before any rows were added. If it is an unfilled row
            // the user had just appended (no WoolSpec), it is dropped so the imported lines take
            // its place.
            if (currentRow != null && currentRow.RowState == DataRowState.Added && currentRow[tb_SODetail.WoolSpec] == DBNull.Value)
            {
                gridData.Rows.Remove(currentRow);
            }
            // The grid is refreshed before the totals are read, so the footer sums already include
            // the imported rows.
            gcDetail.RefreshDataSource();
            UpdateTotalQty();
            if (duplicateList.Count > 0)
            {
                // Each skipped pack appears on its own line beneath the heading text.
                Msg.Warning("以下记录已出库但未审核，已自动忽略：\r\n" + string.Join("\r\n", duplicateList.ToArray()));
            }
        }

        /// <summary>
        /// Scans the detail table for a live row whose f_related_order_rowIndex equals the given
        /// index exactly, as strings. An empty index never matches, and the first hit ends the
        /// scan.
        /// </summary>
        private bool IsImportPackExists(DataTable detailTable, string relatedOrderRowIndex)
        {
            if (string.IsNullOrEmpty(relatedOrderRowIndex))
            {
                return false;
            }
            foreach (DataRow row in detailTable.Rows)
            {
                // Reading a field of a Deleted DataRow throws, so those rows are skipped. This
                // also means a pack removed from this note can be imported again.
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                string rowValue = ConvertEx.ToString(row[tb_SODetail.f_related_order_rowIndex]);
                if (rowValue == relatedOrderRowIndex)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a label from whichever of note number, order, vat, spec and pack number are
        /// non-empty, in that fixed order. If all are empty, it falls back to the raw row index.
        /// </summary>
        private string GetImportPackDisplayName(DataRow row, string relatedOrderRowIndex, string soDocNo)
        {
            // Every part is read through GetImportPackValue, so a column missing from the picked
            // table simply leaves that part out of the label.
            string vatNo = ConvertEx.ToString(GetImportPackValue(row, "f_Vat"));
            string woolSpec = ConvertEx.ToString(GetImportPackValue(row, "f_WoolSpec"));
            string batchNo = ConvertEx.ToString(GetImportPackValue(row, "f_batch_no"));
            string orderCode = ConvertEx.ToString(GetImportPackValue(row, "f_related_order_code"));
            string displayName = string.Empty;
            // For example, with note number X1, vat V2 and the other parts empty, the result is
            // "出库单号:X1 缸号:V2" once the trailing space is trimmed.
            if (!string.IsNullOrEmpty(soDocNo))
            {
                displayName += "出库单号:" + soDocNo + " ";
            }
            if (!string.IsNullOrEmpty(orderCode))
            {
                displayName += "订单号:" + orderCode + " ";
            }
            if (!string.IsNullOrEmpty(vatNo))
            {
                displayName += "缸号:" + vatNo + " ";
            }
            if (!string.IsNullOrEmpty(woolSpec))
            {
                displayName += "规格:" + woolSpec + " ";
            }
            if (!string.IsNullOrEmpty(batchNo))
            {
                displayName += "包号:" + batchNo + " ";
            }
            // The text is trimmed before the test because each part adds a trailing space.
            if (!string.IsNullOrEmpty(displayName.Trim()))
            {
                return displayName.Trim();
            }
            return relatedOrderRowIndex;
        }

        /// <summary>
        /// Returns the first listed column that exists in the source table and holds a non-empty
        /// value. Missing columns are skipped instead of throwing. An empty string counts as
        /// missing, and DBNull is returned when nothing matches.
        /// </summary>
        private object GetImportPackValue(DataRow row, params string[] columnNames)
        {
            // For example, with f_stand_pack_qty holding an empty string and f_qty holding 5, the
            // call with both names returns 5. If neither column exists in the table, it returns
            // DBNull.
            foreach (string columnName in columnNames)
            {
                if (!row.Table.Columns.Contains(columnName))
                {
                    continue;
                }
                object value = row[columnName];
                // The value is returned as the raw object, so callers get the source column's own
                // type rather than a string.
                if (value != DBNull.Value && ConvertEx.ToString(value) != string.Empty)
                {
                    return value;
                }
            }
            return DBNull.Value;
        }



        /// <summary>
        /// Adds order lines marked "直接出库" with price 0, then drops an unfilled placeholder row.
        /// </summary>
        public void DoSearchCaallBackByPO(DataTable resultTable)
        {
            if (resultTable == null)
            {
                return;
            }
            if (resultTable != null || resultTable.Rows.Count == 0)
            {
                // As in the other imports, the focused row is captured before rows are added, so
                // it can be dropped as a placeholder afterwards.
                DataRow currentRow = gvDetail.GetDataRow(gvDetail.FocusedRowHandle);
                DataTable table1 = _BLL.CurrentBusiness.Tables[tb_SODetail.__TableName];
                // Each order line becomes one new row. There is no duplicate check and no weight
                // check here, so a zero-weight line is only stopped later by ValidatingDetailData
                // during save. Header totals are not refreshed by this method, and DoSave
                // recomputes them.
                foreach (DataRow kyRow in resultTable.Rows)
                {
                    DataRow newRow = table1.NewRow();
                    // Order lines get a fresh BatchNo, as pack imports do, while stock picks keep
                    // the source batch.
                    newRow[tb_SODetail.BatchNo] = Globals.NewRowID();
                    newRow[tb_SODetail.WoolSpec] = kyRow["WoolSpec"];
                    // Order lines have no vat, and both ColorID and ColorName take the source
                    // ColorName.
                    newRow[tb_SODetail.DocType] = "直接出库";
                    newRow[tb_SODetail.VatID] = DBNull.Value;
                    newRow[tb_SODetail.WT] = kyRow["WT"];
                    newRow[tb_SODetail.RefWT] = kyRow["WT"];
                    newRow[tb_SODetail.ColorID] = kyRow["ColorName"];
                    newRow[tb_SODetail.ColorName] = kyRow["ColorName"];
                    // The contract column is filled from the order's DocNo.
                    newRow[tb_SODetail.ContactNo] = kyRow["DocNo"];
                    newRow[tb_SODetail.SingleWeight] = kyRow["SingleWeight"];
                    newRow[tb_SODetail.Price] = 0;
                    newRow[tb_SODetail.ProductCode] = kyRow["ProductCode"];
                    newRow[tb_SODetail.Number] = kyRow["PackQty"];
                    newRow[tb_SODetail.Qty] = kyRow["Qty"];
                    newRow[tb_SODetail.RowIndex] = kyRow["RowIndex"];
                    newRow[tb_SODetail.TotalQty] = kyRow["TotalQty"];
                    newRow[tb_SODetail.Remark] = kyRow["DetailRemark"];
                    // With Price fixed at 0, this works out to 0 for every order line until a
                    // price is entered in the grid.
                    newRow[tb_SODetail.Amount] = Math.Round(ConvertEx.ToDecimal(newRow[tb_SODetail.Price]) * ConvertEx.ToDecimal(newRow[tb_SODetail.WT]), 3, MidpointRounding.ToEven);
                    table1.Rows.Add(newRow);
                }
                // Here an unfilled placeholder row is recognised by an empty ProductCode, whereas
                // the stock and pack imports check WoolSpec.
                if (currentRow != null && currentRow.RowState == DataRowState.Added && currentRow[tb_SODetail.ProductCode] == DBNull.Value)
                {
                    table1.Rows.Remove(currentRow);
                }
                gcDetail.RefreshDataSource();
            }
        }

        //计算明细重量、金额
        private void UpdateDetailAmount(DataRow R)
        {
            decimal singleWeightValue = ConvertEx.ToDecimal(R[tb_SODetail.SingleWeight]);
            decimal qtyValue = ConvertEx.ToDecimal(R[tb_SODetail.TotalQty]);
            // Weight is SingleWeight in grams times TotalQty, rounded to 0.01 g with banker's
            // rounding, then divided by 1000 to give kg. For example, 12.345 g × 3 = 37.035, which
            // rounds to 37.04 and becomes 0.03704 kg. The value written to WT is always this
            // derived figure when both SingleWeight and TotalQty are filled. If either is empty
            // (new rows start at zero), the current WT is kept.
            decimal weight = singleWeightValue == 0 || qtyValue == 0
                ? ConvertEx.ToDecimal(R[tb_SODetail.WT])
                : Math.Round(singleWeightValue * qtyValue, 2, MidpointRounding.ToEven) / 1000;
            // Price is read before WT is overwritten, but Amount below uses the new weight, so a
            // derived weight and its amount always change together.
            decimal priceValue = ConvertEx.ToDecimal(R[tb_SODetail.Price]);
            R[tb_SODetail.WT] = weight;
            // Amount is kg × price, rounded to 3 places with banker's rounding. For example, 10 kg
            // × 12.5 = 125.000, and 0.0125 rounds to 0.012.
            R[tb_SODetail.Amount] = Math.Round(weight * priceValue, 3, MidpointRounding.ToEven);
        }

        //更新明细件数、数量
        private void UpdateTotalQty()
        {
            // Totals are taken from the grid's footer summaries, not from the DataTable. They
            // therefore reflect only what the grid has summed so far, which is why callers refresh
            // or post the row first.
            decimal totalWT = ConvertEx.ToDecimal(colD_WT.SummaryItem.SummaryValue);
            // Both sums come from the footer items set up on colD_WT and colD_Amount in the
            // designer.
            decimal totalAmt = ConvertEx.ToDecimal(colD_Amount.SummaryItem.SummaryValue);
            // The weight goes through the bound editor, so the header row and the visible box stay
            // in step.
            SetEditorBindingValue(txtTotalWT, totalWT, true);
            // The amount goes straight into the bound header row, because no editor on this form
            // shows it.
            _BLL.DataBindRow[tb_SO.TotalAmount] = totalAmt;
        }

        //引用查询
        private void DoSearchCallBack(DataTable resultTable)
        {
            // Handles rows picked from stock for the current customer. Each source row becomes one
            // detail row, and the first row with zero or negative weight stops the import with a
            // shortage warning.
            if (resultTable == null || resultTable.Rows.Count == 0) { return; }
            DataRow currentRow = gvDetail.GetDataRow(gvDetail.FocusedRowHandle);
            DataTable table1 = _BLLInstance.CurrentBusiness.Tables[tb_SODetail.__TableName];
            foreach (DataRow kyRow in resultTable.Rows)
            {
                DataRow newRow = table1.NewRow();
                // Stock lines keep the source BatchNo instead of taking a fresh id.
                newRow[tb_SODetail.BatchNo] = kyRow["BatchNo"];
                newRow[tb_SODetail.WoolSpec] = kyRow["WoolSpec"];
                // VatID receives the source VatName, and the source row id goes into VatRowID.
                newRow[tb_SODetail.VatID] = kyRow["VatName"];
                newRow[tb_SODetail.VatRowID] = kyRow["VatRowID"];
                newRow[tb_SODetail.WT] = kyRow["WT"];
                newRow[tb_SODetail.RefWT] = kyRow["WT"];
                // Stock lines keep the source BatchNo and price, but TotalQty is never set here.
                // The user must enter it before saving, because ValidatingDetailData rejects a
                // zero TotalQty.
                newRow[tb_SODetail.DocType] = "正常出库";
                newRow[tb_SODetail.ColorID] = kyRow["ColorID"];
                newRow[tb_SODetail.ColorName] = kyRow["ColorName"];
                newRow[tb_SODetail.ContactNo] = kyRow["ContactNo"];
                newRow[tb_SODetail.Price] = kyRow["Price"];
                newRow[tb_SODetail.ProductCode] = kyRow["ProductCode"];
                // Unlike the pack and order imports, the source price is kept, so the line amount
                // is nonzero at once. For example, 20 kg at 3.5 gives 70.000.
                newRow[tb_SODetail.Amount] = Math.Round(ConvertEx.ToDecimal(newRow[tb_SODetail.Price]) * ConvertEx.ToDecimal(newRow[tb_SODetail.WT]), 3, MidpointRounding.ToEven);
                newRow[tb_SODetail.Number] = kyRow["PackQty"];
                // The weight is read from the source row before the new row is added. The first
                // row with zero or negative weight stops the loop, and that row is never added.
                if (ConvertEx.ToDecimal(kyRow["WT"]) <= 0)
                {
                    Msg.Warning("当前库存不足！");
                    return;
                }
                table1.Rows.Add(newRow);
            }
            // A placeholder row is dropped only when it was newly added and its WoolSpec is still
            // empty, so a filled row the user was editing is kept.
            if (currentRow != null && currentRow.RowState == DataRowState.Added && currentRow[tb_SODetail.WoolSpec] == DBNull.Value)
            {
                table1.Rows.Remove(currentRow);
            }
            // Header totals are not recomputed here and follow on the next weight or price edit,
            // or at save.
            gcDetail.RefreshDataSource();
        }

        private void OnEmbeddedNavigatorButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            try
            {
                // The sender is the navigator, and its parent is the detail grid, whose first view
                // is the one edited.
                GridControl tempGrid = (GridControl)((GridControlNavigator)sender).Parent;
                GridView gridView = (GridView)tempGrid.Views[0];
                // Navigator buttons are identified by image index: 0 appends a line, 1 inserts
                // one, 2 deletes the focused line, and 3 picks lines from stock for the selected
                // customer.
                if (e.Button.ImageIndex == 0 || e.Button.ImageIndex == 1)
                {
                    CreateOneDetail(gridView, e.Button.ImageIndex);
                }
                else if (e.Button == tempGrid.EmbeddedNavigator.Buttons.CustomButtons[2])
                {
                    if (Msg.AskQuestion("真的要删除这条记录?"))
                    {
                        // Other loops in this form skip rows in the Deleted state that this call
                        // can leave in the table.
                        gridView.DeleteRow(gridView.FocusedRowHandle);
                    }
                }
                else if (e.Button.ImageIndex == 3)
                {
                    string custCode = ConvertEx.ToString(txtCustomerCode.EditValue);
                    if (string.IsNullOrEmpty(custCode))
                    {
                        Msg.Warning("客户信息不能为空！");
                        // Returning here leaves e.Handled false, so the navigator's default
                        // handling still runs.
                        return;
                    }
                    // Rows the user picks come back through DoSearchCallBack.
                    frmFuzzySearDyeVatID.ExecuteTable(custCode, new SearchCallBackTable(DoSearchCallBack));
                }
                // Marking the click handled stops the navigator from running its own action for
                // these buttons.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown to the user. It is not rethrown, so the form
                // stays open.
                LogUserOperate.Write(ex);
                Msg.ShowException(ex);
            }
        }

        protected override void ButtonStateChanged(UpdateType currentState)
        {
            // Detail editors, the grid's custom buttons and cell editing are open only while
            // adding or modifying. The fields set below are read-only in every state, because they
            // are filled by lookups, by the customer editor, or by save and approval.
            bool boolVal = (currentState == UpdateType.Add) || (currentState == UpdateType.Modify);
            // The editor panel and the grid's custom buttons follow the same editing flag as the
            // grid cells.
            this.SetDetailEditorsAccessable(pcDetailEditor, boolVal);
            this.SetGridCustomButtonAccessable(gcDetail, boolVal);
            gvDetail.OptionsBehavior.Editable = boolVal;
            // The document number stays enabled but read-only, so it can still be selected and
            // copied.
            txtDocNo.Enabled = true;
            txtDocNo.Properties.ReadOnly = true;
            txtDocNo.Properties.ReadOnly = true;
            txtTotalWT.Properties.ReadOnly = true;
            txtCarDriver.Properties.ReadOnly = true;
            txtCarDriverPhone.Properties.ReadOnly = true;
            txtCustomerName.Enabled = false;
            txtStatus.Properties.ReadOnly = true;
            txtCreationDate.Properties.ReadOnly = true;
            txtCreatedBy.Properties.ReadOnly = true;
            txtAppDate.Properties.ReadOnly = true;
            txtAppUser.Properties.ReadOnly = true;
            // The header label shows the base form's name for the current mode.
            lbStateName.Text = this.UpdateTypeName;
        }

        protected override void DoBindingDetailGrid(DataSet dataSource)
        {
            // Clearing the source first makes the grid rebind even when the same table object is
            // passed again.
            gcDetail.DataSource = null;
            // Rebinding points the grid at the new detail table. The footer sums that
            // UpdateTotalQty reads then come from this table's rows.
            gcDetail.DataSource = dataSource.Tables[tb_SODetail.__TableName];
        }

        protected override void DoBindingSummaryEditor(DataTable summary)
        {
            // The base binding runs first, and the header panel editors are then bound to the same
            // summary table.
            base.DoBindingSummaryEditor(summary);
            this.DoBindingEditorPanel(pcDetailEditor, summary);
            // The overlay image is refreshed from the business object each time the header is
            // rebound.
            ucOpacityImage1.ShowImage(_BLLInstance);
        }

        /*新增或插入一行数据*/
        private void CreateOneDetail(DevExpress.XtraGrid.Views.Grid.GridView gridView, int buttonIndex)
        {
            // Appending moves to the last row first, so the focused handle points past the
            // existing lines.
            if (buttonIndex == 0)
            {
                gvDetail.MoveLast();
            }

            // An empty grid has no focused row to insert before, so an insert becomes an append.
            if (gvDetail.RowCount == 0)
            {
                buttonIndex = 0;
            }

            // NewRow only creates the row. It joins the table through Add or InsertAt below.
            DataRow kyRow = _BLL.CurrentBusiness.Tables[tb_SODetail.__TableName].NewRow();
            if (buttonIndex == 0)
            {
                _BLL.CurrentBusiness.Tables[tb_SODetail.__TableName].Rows.Add(kyRow);
                gcDetail.RefreshDataSource();
                // After the refresh, the new row is the last one, so focus is placed on it for
                // typing.
                gvDetail.FocusedRowHandle = gvDetail.RowCount - 1;
            }
            else if (buttonIndex == 1)
            {
                // The focused row handle is used as the DataTable index. The two only agree while
                // the grid is unsorted and unfiltered.
                _BLL.CurrentBusiness.Tables[tb_SODetail.__TableName].Rows.InsertAt(kyRow, gvDetail.FocusedRowHandle);
                // After the insert, focus is moved back by one handle.
                gvDetail.FocusedRowHandle = gvDetail.FocusedRowHandle - 1;
            }
            // The caret goes to the first visible column so the user can start typing at once.
            gvDetail.FocusedColumn = gvDetail.VisibleColumns[0];
        }

        public override void DoSave(IButtonInfo sender)
        {
            base.UpdateLastControl();
            UpdateTotalQty();
            // The order matters here. The last editor value is committed, then the header totals
            // are refreshed, and only then is validation run, so what is validated and saved
            // matches the grid.
            if (!ValidatingSummaryData(_BLL.CurrentBusiness.Tables[tb_SO.__TableName])) { return; }
            if (!ValidatingDetailData(_BLL.CurrentBusiness.Tables[tb_SODetail.__TableName])) { return; } //验证明细
            try
            {
                // The wait form is shown only after validation has passed, so validation warnings
                // are not covered by it.
                frmWaiting.ShowMe(this);

                // New detail rows get an id, and every live row is linked to the header's f_id.
                // Deleted rows are skipped because their fields cannot be read.
                foreach (DataRow kyRow in _BLL.CurrentBusiness.Tables[tb_SODetail.__TableName].Rows)
                {
                    if (kyRow.RowState != DataRowState.Deleted)
                    {
                        if (ConvertEx.ToString(kyRow[tb_SODetail.f_id]) == string.Empty)
                        {
                            // Only rows without an id get one, so ids of rows that were already
                            // saved are kept.
                            kyRow[tb_SODetail.f_id] = Globals.NewRowID();
                        }
                        // Every live row is relinked to the header's f_id, including rows that
                        // came in by import.
                        kyRow[tb_SODetail.f_order_id] = _BLL.DataBindRow[tb_SO.f_id];
                    }
                }
                // The save set is built from the whole current business data set, header and
                // detail.
                DataSet saveData = _BLL.CreateSaveData(_BLL.CurrentBusiness);
                SaveResult rlt = _BLL.Update(saveData);
                // When the save fails, nothing is rebound and base.DoSave is not called.
                if (rlt.Success)
                {
                    if (this._UpdateType == UpdateType.Add)
                    {
                        // On add, the key column takes the document number returned by the save.
                        _BLL.DataBindRow[tb_SO.__KeyName] = rlt.DocNo;
                    }
                    if (this._UpdateType == UpdateType.Modify)
                    {
                        // Only edits of an existing note call NotifyUser. New notes do not.
                        _BLL.NotifyUser();
                    }
                    // The returned document number is passed on, so the summary grid can be loaded
                    // by that number when no search has filled it.
                    UpdateSummaryCurrentRow(_BLL.DataBindRow, rlt.DocNo);
                    // The editors are rebound from DataBinder so they show the key and values as
                    // saved.
                    this.DoBindingSummaryEditor(_BLL.DataBinder);
                    // The newly saved note is appended to the summary grid, so focus moves to the
                    // last row.
                    if (this._UpdateType == UpdateType.Add) { this.gvSummary.MoveLast(); }
                    // The base save step runs only after the summary row and editors have been
                    // updated.
                    base.DoSave(sender);
                    // The wait form is hidden before the approval question so it does not cover
                    // the dialog. The finally block hides it again after a failed save or an
                    // exception.
                    frmWaiting.HideMe(this);
                    if (Msg.AskQuestion("当前单据保存成功！是否现在审核该[出库单]?\r\n选择<是>---该单据将会立即生效;\r\n选择<否>---只保存当前单据但不生效，直到您审核后，该单据才生效。\r\n在下次打开未审核单据时，您可以进行审核。"))
                    {
                        // DoApproval reads the focused summary row, so after an add the MoveLast
                        // above is what makes the new note the one approved.
                        DoApproval(); //审核
                    }
                }
                else
                {
                    // The user is told the save failed, and the editors keep their unsaved
                    // contents.
                    Msg.Warning("保存失败!");
                }
            }
            finally
            {
                frmWaiting.HideMe(this);
            }
        }

        /// <summary>
        /// Keeps the summary grid in step after a save. The current header row is passed to
        /// UpdateSummaryRow once the grid has a data source.
        /// </summary>
        protected void UpdateSummaryCurrentRow(DataRow currentRow, string docNo)
        {
            // When no search has bound the summary grid yet, it is first filled by querying on
            // this note's number, with "-" sent when there is none. Only after that can the row be
            // updated.
            if (this.gcSummary.DataSource == null)
            {
                QuerySO q = new QuerySO();
                q.DocNo = string.IsNullOrEmpty(docNo) ? "-" : docNo;
                // Both dates are DateTime.MinValue and the customer code is empty, so the only
                // value taken from this note is its number.
                q.FromDocDate = DateTime.MinValue;
                q.EndDocDate = DateTime.MinValue;
                q.CustomerCode = string.Empty;
                DataTable resultTable = this._BLLInstance.Query(q);
                this.DoBindingSummaryGrid(resultTable);
            }
            // The row update runs whether or not the grid was just filled.
            this.UpdateSummaryRow(currentRow);
        }
        #endregion

        #region 查询
        private void btnEmpty_Click(object sender, EventArgs e)
        {
            // Clears every editor in the search panel. Nothing is queried until the search button
            // is pressed.
            ClearContainerEditorText(pnlSearch);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            DRAROVIO.Common.CCursor.ShowWaitCursor();
            // The query is built from the four search boxes as they stand, and empty boxes are
            // passed through unchanged.
            QuerySO q = new QuerySO();
            q.DocNo = ConvertEx.ToString(txt_DocNo.EditValue);
            q.FromDocDate = txt_FromDocDate.DateTime;
            q.EndDocDate = txt_EndDocDate.DateTime;
            q.CustomerCode = ConvertEx.ToString(txt_CustomerCode.EditValue);
            DataTable resultTable = this._BLLInstance.Query(q);
            // Binding the result replaces whatever the summary grid showed before.
            this.DoBindingSummaryGrid(resultTable);
            // The summary page is brought to the front so the results are visible.
            this.ShowSummaryPage(true);
            DRAROVIO.Common.CCursor.ShowDefaultCursor();
            // The empty-result warning is shown only after the cursor has been restored.
            if (this.gvSummary.RowCount == 0) { Msg.Warning("没有找到数据!"); }
        }
        #endregion

        #region 验证
        //页面数据验证
        private bool ValidatingSummaryData(DataTable summary)
        {
            // Checks are made in order, and the first failure moves focus and stops the save.
            if (ConvertEx.ToString(txtDocDate.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("出库日期不能为空!");
                txtDocDate.Focus();
                return false;
            }
            if (ConvertEx.ToString(txtCustomerCode.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("客户编号不能为空!");
                txtCustomerName.Focus();
                return false;
            }
            return true;
        }

        private void gvDetail_KeyDown(object sender, KeyEventArgs e)
        {
            GridMovetor.OnGridViewKeyDown(gvDetail, e);
        }

        //页面表格数据验证
        private bool ValidatingDetailData(DataTable detail)
        {
            ((bllBase)_BLLInstance).RemoveEmptyRow(detail, tb_SODetail.ProductCode);
            // The emptiness check reads the grid's row count after RemoveEmptyRow has been run on
            // the table.
            if (gvDetail.RowCount == 0)
            {
                gcDetail.Focus();
                Msg.Warning("出库单明细不能为空！");
                return false;
            }
            // Rows are checked in table order, and the first failing row is focused and reported.
            foreach (DataRow R in detail.Rows)
            {
                if (R.RowState != DataRowState.Deleted)
                {
                    // Only zero is rejected. A negative weight or quantity passes this check.
                    if (ConvertEx.ToDecimal(R[tb_SODetail.WT]) == 0)
                    {
                        gcDetail.Focus();
                        // Row handles are mapped from the row's position in the DataTable. Deleted
                        // rows still count in that position.
                        gvDetail.FocusedRowHandle = gvDetail.GetRowHandle(detail.Rows.IndexOf(R));
                        // The weight column is focused so the user can correct the value straight
                        // away.
                        gvDetail.FocusedColumn = this.colD_WT;
                        Msg.Warning("重量不能为零!");
                        return false;
                    }
                    if (ConvertEx.ToDecimal(R[tb_SODetail.TotalQty]) == 0)
                    {
                        gcDetail.Focus();
                        gvDetail.FocusedRowHandle = gvDetail.GetRowHandle(detail.Rows.IndexOf(R));
                        // For a zero quantity, the TotalQty column of that row is focused.
                        gvDetail.FocusedColumn = this.colD_TotalQty;
                        Msg.Warning("数量不能为零!");
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region 审核/反审核
        /// <summary>
        /// The toolbar overrides ignore the button argument and call the private methods below.
        /// </summary>
        public override void DoApproval(IButtonInfo button) { DoApproval(); }
        public override void DoApprovalUndo(IButtonInfo button) { UnDoApproval(); }
        private void DoApproval()
        {
            // AssertFocusedRow is called before the focused summary row is read.
            this.AssertFocusedRow();
            DataRow currentRow = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            // Approval acts on the focused summary row, not on the editor contents, and an already
            // approved note is refused.
            if (this._BLL.IsApproved(currentRow))
            {
                Msg.Warning("该出库单已审核！");
                return;
            }
            if (Msg.AskQuestion("确定要审核该出库单？"))
            {
                //审核
                _BLLInstance.Approval(currentRow);
                // The grid row is redrawn so its approval flag and status show the change.
                _SummaryView.RefreshRow(_SummaryView.FocusedRowHandle);
                // The editor is reloaded so it shows the new status, approval user and approval
                // date.
                DoViewContent(null);
                Msg.ShowInformation("该出库单审核已成功！");
            }
        }

        private void UnDoApproval()
        {
            // Reversal follows the same steps as approval: check the focused row, confirm, call
            // the business object, then redraw and reload.
            this.AssertFocusedRow();
            DataRow currentRow = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            // Only an approved note can be reversed.
            if (this._BLL.IsApproved(currentRow))
            {
                if (Msg.AskQuestion("确定要反审核该出库单？"))
                {
                    //反审核
                    _BLLInstance.UnApproval(currentRow);
                    _SummaryView.RefreshRow(_SummaryView.FocusedRowHandle);
                    // The editor is reloaded so approval user and date are cleared or changed as
                    // the business object left them.
                    DoViewContent(null);
                    Msg.ShowInformation("该出库单反审成功！");
                }
            }
            else
            {
                Msg.Warning("该出库单未审核！");
            }
        }
        #endregion

        #region 打印
        public override void DoPrint(IButtonInfo button)
        {
            this.AssertFocusedRow();
            // The document number comes from the focused summary row, not from the header editors,
            // so unsaved edits are not printed.
            string KeyValue = ConvertEx.ToString(this.GetSummaryFieldValue(tb_SO.__KeyName));
            // The report is opened with a query that carries only that document number.
            frmReportSO.Execute(new QuerySO() { DocNo = KeyValue });
        }
        #endregion

        #region 摘要Grid
        private void gvSummary_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Runs on every focus move in the summary grid, so the approval buttons follow the row
            // under the cursor.
            DataRow currentRow = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            // An approved note can only be reversed. For an unapproved note, Approve is enabled
            // only outside editing, and during editing the button states are left untouched.
            if (this._BLL.IsApproved(currentRow))
            {
                _buttons.GetButtonByName("btnApproval").Enable = false;
                _buttons.GetButtonByName("btnUnApproval").Enable = true;
            }
            else
            {
                // UpdateType.None is treated as view mode. While adding or modifying, the buttons
                // keep whatever state they had.
                if (this._UpdateType == UpdateType.None)
                {
                    _buttons.GetButtonByName("btnApproval").Enable = true;
                    _buttons.GetButtonByName("btnUnApproval").Enable = false;
                }
            }
        }
        #endregion

        #region 生成的代码
        /// <summary>
        /// Designer-created components are disposed before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue4 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue5 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSO));
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_Status = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShipCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalWT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_CarNo = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colCarDriver = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarDriverPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_Remark = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colCreationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlagApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_FlagApp = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colAppDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAppUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pcEditorHeaderPanel = new DevExpress.XtraEditors.PanelControl();
            this.picNote = new System.Windows.Forms.PictureBox();
            this.lbStateName = new DevExpress.XtraEditors.LabelControl();
            this.lblHSeperator = new System.Windows.Forms.Label();
            this.lblEditorBusinessName = new DevExpress.XtraEditors.LabelControl();
            this.ucOpacityImage1 = new DRAROVIO.Library.UserControls.ucOpacityImage();
            this.pcDetailEditor = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtShipCompany = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomerCode = new DRAROVIO.Library.UserControls.ucDT_CustomerEditor();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.lblDocNo = new DevExpress.XtraEditors.LabelControl();
            this.txtDocNo = new DevExpress.XtraEditors.TextEdit();
            this.lblDocDate = new DevExpress.XtraEditors.LabelControl();
            this.txtDocDate = new DevExpress.XtraEditors.DateEdit();
            this.lblCustomerCode = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalWT = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalWT = new DevExpress.XtraEditors.TextEdit();
            this.lblCarNo = new DevExpress.XtraEditors.LabelControl();
            this.txtCarNo = new DevExpress.XtraEditors.ButtonEdit();
            this.lblCarDriver = new DevExpress.XtraEditors.LabelControl();
            this.txtCarDriver = new DevExpress.XtraEditors.TextEdit();
            this.lblCarDriverPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtCarDriverPhone = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCreationDate = new DevExpress.XtraEditors.LabelControl();
            this.txtCreationDate = new DevExpress.XtraEditors.DateEdit();
            this.lblCreatedBy = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedBy = new DevExpress.XtraEditors.TextEdit();
            this.lblAppDate = new DevExpress.XtraEditors.LabelControl();
            this.txtAppDate = new DevExpress.XtraEditors.DateEdit();
            this.lblAppUser = new DevExpress.XtraEditors.LabelControl();
            this.txtAppUser = new DevExpress.XtraEditors.TextEdit();
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.gcDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colD_BatchNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_ContactNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_VatID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_ProductCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_WoolSpec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_SingleWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_WT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_ColorID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_ColorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_Price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_Amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_Number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_OtherQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_Qty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_TotalQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_Remark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.txt_CustomerCode = new DRAROVIO.Library.UserControls.ucDT_CustomerEditor();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_EndDocDate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_DocNo = new DevExpress.XtraEditors.LabelControl();
            this.txt_DocNo = new DevExpress.XtraEditors.TextEdit();
            this.lbl_DocDate = new DevExpress.XtraEditors.LabelControl();
            this.txt_FromDocDate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_CustomerCode = new DevExpress.XtraEditors.LabelControl();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.btnEmpty = new DevExpress.XtraEditors.SimpleButton();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.tpSummary.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).BeginInit();
            this.tcBusiness.SuspendLayout();
            this.tpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).BeginInit();
            this.gcNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_CarNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Remark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEditorHeaderPanel)).BeginInit();
            this.pcEditorHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).BeginInit();
            this.pcDetailEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalWT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarDriver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarDriverPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CustomerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndDocDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndDocDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DocNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FromDocDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FromDocDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // tpSummary
            // 
            this.tpSummary.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpSummary.Appearance.PageClient.Options.UseBackColor = true;
            this.tpSummary.Controls.Add(this.tableLayoutPanel1);
            this.tpSummary.Size = new System.Drawing.Size(1003, 591);
            // 
            // pnlSummary
            // 
            this.pnlSummary.Location = new System.Drawing.Point(2, 2);
            this.pnlSummary.Size = new System.Drawing.Size(1005, 617);
            // 
            // tcBusiness
            // 
            this.tcBusiness.Size = new System.Drawing.Size(1005, 617);
            // 
            // tpDetail
            // 
            this.tpDetail.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpDetail.Appearance.PageClient.Options.UseBackColor = true;
            this.tpDetail.Controls.Add(this.pcDetail);
            this.tpDetail.Controls.Add(this.pcDetailEditor);
            this.tpDetail.Size = new System.Drawing.Size(1003, 591);
            // 
            // gcNavigator
            // 
            this.gcNavigator.Size = new System.Drawing.Size(833, 26);
            this.controlNavigatorSummary.Buttons.Append.Visible = false;
            this.controlNavigatorSummary.Buttons.CancelEdit.Visible = false;
            this.controlNavigatorSummary.Buttons.Edit.Visible = false;
            this.controlNavigatorSummary.Buttons.EndEdit.Visible = false;
            this.controlNavigatorSummary.Buttons.NextPage.Visible = false;
            this.controlNavigatorSummary.Buttons.PrevPage.Visible = false;
            this.controlNavigatorSummary.Buttons.Remove.Visible = false;
            this.controlNavigatorSummary.Location = new System.Drawing.Point(655, 2);
            this.lblAboutInfo.Location = new System.Drawing.Point(458, 2);
            this.DefaultLookAndFeel.LookAndFeel.SkinName = "";
            // 
            // colStatus
            // 
            this.colStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatus.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colStatus.Caption = "状态";
            this.colStatus.ColumnEdit = this.repM_Status;
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 2;
            this.colStatus.Width = 91;
            // 
            // repM_Status
            // 
            this.repM_Status.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.repM_Status.Appearance.Options.UseBackColor = true;
            this.repM_Status.AutoHeight = false;
            this.repM_Status.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repM_Status.Name = "repM_Status";
            this.repM_Status.NullText = "";
            this.repM_Status.PopupWidth = 300;
            // 
            // gcSummary
            // 
            this.gcSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummary.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcSummary.Location = new System.Drawing.Point(3, 63);
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repM_CarNo,
            this.repM_Remark,
            this.repM_Status,
            this.repM_FlagApp});
            this.gcSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcSummary.Size = new System.Drawing.Size(997, 525);
            this.gcSummary.TabIndex = 10;
            this.gcSummary.UseEmbeddedNavigator = true;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPeriod,
            this.colDocNo,
            this.colDocDate,
            this.colCustomerCode,
            this.colShipCompany,
            this.colTotalWT,
            this.colTotalAmount,
            this.colCarNo,
            this.colCarDriver,
            this.colCarDriverPhone,
            this.colRemark,
            this.colStatus,
            this.colCreationDate,
            this.colCreatedBy,
            this.colFlagApp,
            this.colAppDate,
            this.colAppUser});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.colStatus;
            gridFormatRule1.Name = "SOStatus1";
            formatConditionRuleValue4.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Hyperlink;
            formatConditionRuleValue4.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue4.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue4.Value1 = "1";
            gridFormatRule1.Rule = formatConditionRuleValue4;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Column = this.colStatus;
            gridFormatRule2.Name = "SOStatus4";
            formatConditionRuleValue5.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
            formatConditionRuleValue5.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue5.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue5.Value1 = "4";
            gridFormatRule2.Rule = formatConditionRuleValue5;
            this.gvSummary.FormatRules.Add(gridFormatRule1);
            this.gvSummary.FormatRules.Add(gridFormatRule2);
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            this.gvSummary.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvSummary.OptionsView.ShowFooter = true;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            this.gvSummary.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvSummary_FocusedRowChanged);
            // 
            // colPeriod
            // 
            this.colPeriod.AppearanceHeader.Options.UseTextOptions = true;
            this.colPeriod.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPeriod.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colPeriod.Caption = "记账期间";
            this.colPeriod.FieldName = "Period";
            this.colPeriod.Name = "colPeriod";
            this.colPeriod.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Period", "共{0}条")});
            this.colPeriod.Visible = true;
            this.colPeriod.VisibleIndex = 1;
            // 
            // colDocNo
            // 
            this.colDocNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colDocNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDocNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDocNo.Caption = "出库单号";
            this.colDocNo.FieldName = "DocNo";
            this.colDocNo.Name = "colDocNo";
            this.colDocNo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "DocNo", "条数:{0}")});
            this.colDocNo.Visible = true;
            this.colDocNo.VisibleIndex = 3;
            this.colDocNo.Width = 103;
            // 
            // colDocDate
            // 
            this.colDocDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colDocDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDocDate.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDocDate.Caption = "出库日期";
            this.colDocDate.FieldName = "DocDate";
            this.colDocDate.Name = "colDocDate";
            this.colDocDate.Visible = true;
            this.colDocDate.VisibleIndex = 4;
            this.colDocDate.Width = 108;
            // 
            // colCustomerCode
            // 
            this.colCustomerCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colCustomerCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCustomerCode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCustomerCode.Caption = "客户信息";
            this.colCustomerCode.FieldName = "CustomerName";
            this.colCustomerCode.Name = "colCustomerCode";
            this.colCustomerCode.Visible = true;
            this.colCustomerCode.VisibleIndex = 5;
            this.colCustomerCode.Width = 158;
            // 
            // colShipCompany
            // 
            this.colShipCompany.AppearanceHeader.Options.UseTextOptions = true;
            this.colShipCompany.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colShipCompany.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colShipCompany.Caption = "接收单位";
            this.colShipCompany.FieldName = "ShipCompany";
            this.colShipCompany.Name = "colShipCompany";
            this.colShipCompany.Visible = true;
            this.colShipCompany.VisibleIndex = 6;
            this.colShipCompany.Width = 195;
            // 
            // colTotalWT
            // 
            this.colTotalWT.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalWT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalWT.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colTotalWT.Caption = "本单重量";
            this.colTotalWT.FieldName = "TotalWT";
            this.colTotalWT.Name = "colTotalWT";
            this.colTotalWT.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalWT", "合:{0:0.##}")});
            this.colTotalWT.Visible = true;
            this.colTotalWT.VisibleIndex = 10;
            this.colTotalWT.Width = 120;
            // 
            // colTotalAmount
            // 
            this.colTotalAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalAmount.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colTotalAmount.Caption = "本单金额";
            this.colTotalAmount.FieldName = "TotalAmount";
            this.colTotalAmount.Name = "colTotalAmount";
            this.colTotalAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", "合:{0:0.##}")});
            this.colTotalAmount.Visible = true;
            this.colTotalAmount.VisibleIndex = 11;
            this.colTotalAmount.Width = 120;
            // 
            // colCarNo
            // 
            this.colCarNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colCarNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCarNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCarNo.Caption = "送货汽车";
            this.colCarNo.ColumnEdit = this.repM_CarNo;
            this.colCarNo.FieldName = "CarNo";
            this.colCarNo.Name = "colCarNo";
            this.colCarNo.Visible = true;
            this.colCarNo.VisibleIndex = 7;
            this.colCarNo.Width = 108;
            // 
            // repM_CarNo
            // 
            this.repM_CarNo.AutoHeight = false;
            this.repM_CarNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repM_CarNo.Name = "repM_CarNo";
            // 
            // colCarDriver
            // 
            this.colCarDriver.AppearanceHeader.Options.UseTextOptions = true;
            this.colCarDriver.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCarDriver.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCarDriver.Caption = "驾驶员";
            this.colCarDriver.FieldName = "CarDriver";
            this.colCarDriver.Name = "colCarDriver";
            this.colCarDriver.Visible = true;
            this.colCarDriver.VisibleIndex = 8;
            this.colCarDriver.Width = 104;
            // 
            // colCarDriverPhone
            // 
            this.colCarDriverPhone.AppearanceHeader.Options.UseTextOptions = true;
            this.colCarDriverPhone.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCarDriverPhone.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCarDriverPhone.Caption = "联系电话";
            this.colCarDriverPhone.FieldName = "CarDriverPhone";
            this.colCarDriverPhone.Name = "colCarDriverPhone";
            this.colCarDriverPhone.Visible = true;
            this.colCarDriverPhone.VisibleIndex = 9;
            this.colCarDriverPhone.Width = 108;
            // 
            // colRemark
            // 
            this.colRemark.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemark.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRemark.Caption = "备注";
            this.colRemark.ColumnEdit = this.repM_Remark;
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 12;
            this.colRemark.Width = 201;
            // 
            // repM_Remark
            // 
            this.repM_Remark.Name = "repM_Remark";
            // 
            // colCreationDate
            // 
            this.colCreationDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colCreationDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCreationDate.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCreationDate.Caption = "制单时间";
            this.colCreationDate.FieldName = "CreationDate";
            this.colCreationDate.Name = "colCreationDate";
            this.colCreationDate.Visible = true;
            this.colCreationDate.VisibleIndex = 14;
            this.colCreationDate.Width = 96;
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.AppearanceHeader.Options.UseTextOptions = true;
            this.colCreatedBy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCreatedBy.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCreatedBy.Caption = "制单人";
            this.colCreatedBy.FieldName = "CreatedBy";
            this.colCreatedBy.Name = "colCreatedBy";
            this.colCreatedBy.Visible = true;
            this.colCreatedBy.VisibleIndex = 13;
            this.colCreatedBy.Width = 97;
            // 
            // colFlagApp
            // 
            this.colFlagApp.AppearanceHeader.Options.UseTextOptions = true;
            this.colFlagApp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFlagApp.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colFlagApp.Caption = "审核";
            this.colFlagApp.ColumnEdit = this.repM_FlagApp;
            this.colFlagApp.FieldName = "FlagApp";
            this.colFlagApp.Name = "colFlagApp";
            this.colFlagApp.Visible = true;
            this.colFlagApp.VisibleIndex = 0;
            this.colFlagApp.Width = 46;
            // 
            // repM_FlagApp
            // 
            this.repM_FlagApp.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.repM_FlagApp.Appearance.Options.UseBackColor = true;
            this.repM_FlagApp.AutoHeight = false;
            this.repM_FlagApp.Caption = "Check";
            this.repM_FlagApp.Name = "repM_FlagApp";
            this.repM_FlagApp.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // colAppDate
            // 
            this.colAppDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppDate.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colAppDate.Caption = "审核时间";
            this.colAppDate.FieldName = "AppDate";
            this.colAppDate.Name = "colAppDate";
            this.colAppDate.Visible = true;
            this.colAppDate.VisibleIndex = 16;
            this.colAppDate.Width = 98;
            // 
            // colAppUser
            // 
            this.colAppUser.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppUser.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppUser.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colAppUser.Caption = "审核人";
            this.colAppUser.FieldName = "AppUser";
            this.colAppUser.Name = "colAppUser";
            this.colAppUser.Visible = true;
            this.colAppUser.VisibleIndex = 15;
            this.colAppUser.Width = 97;
            // 
            // pcEditorHeaderPanel
            // 
            this.pcEditorHeaderPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.pcEditorHeaderPanel.Appearance.Options.UseBackColor = true;
            this.pcEditorHeaderPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcEditorHeaderPanel.Controls.Add(this.picNote);
            this.pcEditorHeaderPanel.Controls.Add(this.lbStateName);
            this.pcEditorHeaderPanel.Controls.Add(this.lblHSeperator);
            this.pcEditorHeaderPanel.Controls.Add(this.lblEditorBusinessName);
            this.pcEditorHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcEditorHeaderPanel.Location = new System.Drawing.Point(2, 2);
            this.pcEditorHeaderPanel.Name = "pcEditorHeaderPanel";
            this.pcEditorHeaderPanel.Size = new System.Drawing.Size(999, 55);
            this.pcEditorHeaderPanel.TabIndex = 1;
            // 
            // picNote
            // 
            this.picNote.Image = global::DRAROVIO.BusinessCenter.Properties.Resources.Truck_Right_Green_48px;
            this.picNote.Location = new System.Drawing.Point(5, 2);
            this.picNote.Name = "picNote";
            this.picNote.Size = new System.Drawing.Size(48, 48);
            this.picNote.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picNote.TabIndex = 390;
            this.picNote.TabStop = false;
            // 
            // lbStateName
            // 
            this.lbStateName.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lbStateName.Appearance.Options.UseForeColor = true;
            this.lbStateName.Location = new System.Drawing.Point(480, 32);
            this.lbStateName.Name = "lbStateName";
            this.lbStateName.Size = new System.Drawing.Size(58, 14);
            this.lbStateName.TabIndex = 388;
            this.lbStateName.Text = "(查看模式)";
            // 
            // lblHSeperator
            // 
            this.lblHSeperator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHSeperator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblHSeperator.Location = new System.Drawing.Point(0, 54);
            this.lblHSeperator.Name = "lblHSeperator";
            this.lblHSeperator.Size = new System.Drawing.Size(999, 1);
            this.lblHSeperator.TabIndex = 391;
            // 
            // lblEditorBusinessName
            // 
            this.lblEditorBusinessName.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblEditorBusinessName.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblEditorBusinessName.Appearance.Options.UseFont = true;
            this.lblEditorBusinessName.Appearance.Options.UseForeColor = true;
            this.lblEditorBusinessName.Location = new System.Drawing.Point(59, 25);
            this.lblEditorBusinessName.Name = "lblEditorBusinessName";
            this.lblEditorBusinessName.Size = new System.Drawing.Size(180, 23);
            this.lblEditorBusinessName.TabIndex = 387;
            this.lblEditorBusinessName.Text = "出库单资料管理窗体";
            // 
            // ucOpacityImage1
            // 
            this.ucOpacityImage1.BackColor = System.Drawing.Color.Transparent;
            this.ucOpacityImage1.BorderThickness = 1F;
            this.ucOpacityImage1.FillMode = DRAROVIO.Library.UserControls.ImageFillMode.Squeeze;
            this.ucOpacityImage1.Image = null;
            this.ucOpacityImage1.Location = new System.Drawing.Point(819, 60);
            this.ucOpacityImage1.Name = "ucOpacityImage1";
            this.ucOpacityImage1.Opacity = 1F;
            this.ucOpacityImage1.Size = new System.Drawing.Size(155, 100);
            this.ucOpacityImage1.TabIndex = 392;
            this.ucOpacityImage1.TabStop = false;
            // 
            // pcDetailEditor
            // 
            this.pcDetailEditor.Controls.Add(this.labelControl2);
            this.pcDetailEditor.Controls.Add(this.txtShipCompany);
            this.pcDetailEditor.Controls.Add(this.ucOpacityImage1);
            this.pcDetailEditor.Controls.Add(this.txtCustomerCode);
            this.pcDetailEditor.Controls.Add(this.lblDocNo);
            this.pcDetailEditor.Controls.Add(this.txtDocNo);
            this.pcDetailEditor.Controls.Add(this.lblDocDate);
            this.pcDetailEditor.Controls.Add(this.txtDocDate);
            this.pcDetailEditor.Controls.Add(this.lblCustomerCode);
            this.pcDetailEditor.Controls.Add(this.txtCustomerName);
            this.pcDetailEditor.Controls.Add(this.lblTotalWT);
            this.pcDetailEditor.Controls.Add(this.txtTotalWT);
            this.pcDetailEditor.Controls.Add(this.lblCarNo);
            this.pcDetailEditor.Controls.Add(this.txtCarNo);
            this.pcDetailEditor.Controls.Add(this.lblCarDriver);
            this.pcDetailEditor.Controls.Add(this.txtCarDriver);
            this.pcDetailEditor.Controls.Add(this.lblCarDriverPhone);
            this.pcDetailEditor.Controls.Add(this.txtCarDriverPhone);
            this.pcDetailEditor.Controls.Add(this.lblRemark);
            this.pcDetailEditor.Controls.Add(this.txtRemark);
            this.pcDetailEditor.Controls.Add(this.lblStatus);
            this.pcDetailEditor.Controls.Add(this.txtStatus);
            this.pcDetailEditor.Controls.Add(this.lblCreationDate);
            this.pcDetailEditor.Controls.Add(this.txtCreationDate);
            this.pcDetailEditor.Controls.Add(this.lblCreatedBy);
            this.pcDetailEditor.Controls.Add(this.txtCreatedBy);
            this.pcDetailEditor.Controls.Add(this.lblAppDate);
            this.pcDetailEditor.Controls.Add(this.txtAppDate);
            this.pcDetailEditor.Controls.Add(this.lblAppUser);
            this.pcDetailEditor.Controls.Add(this.txtAppUser);
            this.pcDetailEditor.Controls.Add(this.pcEditorHeaderPanel);
            this.pcDetailEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcDetailEditor.Location = new System.Drawing.Point(0, 0);
            this.pcDetailEditor.Name = "pcDetailEditor";
            this.pcDetailEditor.Size = new System.Drawing.Size(1003, 237);
            this.pcDetailEditor.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 116);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 393;
            this.labelControl2.Text = "接收单位：";
            // 
            // txtShipCompany
            // 
            this.txtShipCompany.Location = new System.Drawing.Point(86, 113);
            this.txtShipCompany.Name = "txtShipCompany";
            this.txtShipCompany.Size = new System.Drawing.Size(516, 20);
            this.txtShipCompany.TabIndex = 394;
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.CustomerNameControl = this.txtCustomerName;
            this.txtCustomerCode.CustomerNameField = "CustomerName";
            this.txtCustomerCode.Location = new System.Drawing.Point(86, 87);
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCustomerCode.Size = new System.Drawing.Size(120, 20);
            this.txtCustomerCode.TabIndex = 4;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(205, 87);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.txtCustomerName.Properties.Appearance.Options.UseBackColor = true;
            this.txtCustomerName.Size = new System.Drawing.Size(204, 20);
            this.txtCustomerName.TabIndex = 0;
            // 
            // lblDocNo
            // 
            this.lblDocNo.Location = new System.Drawing.Point(20, 63);
            this.lblDocNo.Name = "lblDocNo";
            this.lblDocNo.Size = new System.Drawing.Size(60, 14);
            this.lblDocNo.TabIndex = 0;
            this.lblDocNo.Text = "出库单号：";
            // 
            // txtDocNo
            // 
            this.txtDocNo.Location = new System.Drawing.Point(86, 61);
            this.txtDocNo.Name = "txtDocNo";
            this.txtDocNo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtDocNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtDocNo.Size = new System.Drawing.Size(120, 20);
            this.txtDocNo.TabIndex = 0;
            // 
            // lblDocDate
            // 
            this.lblDocDate.Location = new System.Drawing.Point(223, 64);
            this.lblDocDate.Name = "lblDocDate";
            this.lblDocDate.Size = new System.Drawing.Size(60, 14);
            this.lblDocDate.TabIndex = 0;
            this.lblDocDate.Text = "出库日期：";
            // 
            // txtDocDate
            // 
            this.txtDocDate.EditValue = null;
            this.txtDocDate.Location = new System.Drawing.Point(289, 61);
            this.txtDocDate.Name = "txtDocDate";
            this.txtDocDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDocDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDocDate.Size = new System.Drawing.Size(120, 20);
            this.txtDocDate.TabIndex = 1;
            // 
            // lblCustomerCode
            // 
            this.lblCustomerCode.Location = new System.Drawing.Point(20, 89);
            this.lblCustomerCode.Name = "lblCustomerCode";
            this.lblCustomerCode.Size = new System.Drawing.Size(60, 14);
            this.lblCustomerCode.TabIndex = 0;
            this.lblCustomerCode.Text = "客户编号：";
            // 
            // lblTotalWT
            // 
            this.lblTotalWT.Location = new System.Drawing.Point(416, 90);
            this.lblTotalWT.Name = "lblTotalWT";
            this.lblTotalWT.Size = new System.Drawing.Size(60, 14);
            this.lblTotalWT.TabIndex = 0;
            this.lblTotalWT.Text = "合计重量：";
            // 
            // txtTotalWT
            // 
            this.txtTotalWT.Location = new System.Drawing.Point(482, 87);
            this.txtTotalWT.Name = "txtTotalWT";
            this.txtTotalWT.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtTotalWT.Properties.Appearance.Options.UseBackColor = true;
            this.txtTotalWT.Size = new System.Drawing.Size(120, 20);
            this.txtTotalWT.TabIndex = 0;
            // 
            // lblCarNo
            // 
            this.lblCarNo.Location = new System.Drawing.Point(20, 142);
            this.lblCarNo.Name = "lblCarNo";
            this.lblCarNo.Size = new System.Drawing.Size(60, 14);
            this.lblCarNo.TabIndex = 0;
            this.lblCarNo.Text = "送货汽车：";
            // 
            // txtCarNo
            // 
            this.txtCarNo.Location = new System.Drawing.Point(86, 140);
            this.txtCarNo.Name = "txtCarNo";
            this.txtCarNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCarNo.Size = new System.Drawing.Size(120, 20);
            this.txtCarNo.TabIndex = 0;
            // 
            // lblCarDriver
            // 
            this.lblCarDriver.Location = new System.Drawing.Point(235, 143);
            this.lblCarDriver.Name = "lblCarDriver";
            this.lblCarDriver.Size = new System.Drawing.Size(48, 14);
            this.lblCarDriver.TabIndex = 0;
            this.lblCarDriver.Text = "驾驶员：";
            // 
            // txtCarDriver
            // 
            this.txtCarDriver.Location = new System.Drawing.Point(289, 140);
            this.txtCarDriver.Name = "txtCarDriver";
            this.txtCarDriver.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtCarDriver.Properties.Appearance.Options.UseBackColor = true;
            this.txtCarDriver.Size = new System.Drawing.Size(120, 20);
            this.txtCarDriver.TabIndex = 0;
            // 
            // lblCarDriverPhone
            // 
            this.lblCarDriverPhone.Location = new System.Drawing.Point(416, 143);
            this.lblCarDriverPhone.Name = "lblCarDriverPhone";
            this.lblCarDriverPhone.Size = new System.Drawing.Size(60, 14);
            this.lblCarDriverPhone.TabIndex = 0;
            this.lblCarDriverPhone.Text = "联系电话：";
            // 
            // txtCarDriverPhone
            // 
            this.txtCarDriverPhone.Location = new System.Drawing.Point(482, 140);
            this.txtCarDriverPhone.Name = "txtCarDriverPhone";
            this.txtCarDriverPhone.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtCarDriverPhone.Properties.Appearance.Options.UseBackColor = true;
            this.txtCarDriverPhone.Size = new System.Drawing.Size(120, 20);
            this.txtCarDriverPhone.TabIndex = 0;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(44, 168);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(36, 14);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(86, 166);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(516, 60);
            this.txtRemark.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(440, 64);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(36, 14);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "状态：";
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(482, 61);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtStatus.Properties.Appearance.Options.UseBackColor = true;
            this.txtStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtStatus.Properties.NullText = "";
            this.txtStatus.Properties.PopupWidth = 300;
            this.txtStatus.Size = new System.Drawing.Size(120, 20);
            this.txtStatus.TabIndex = 0;
            // 
            // lblCreationDate
            // 
            this.lblCreationDate.Location = new System.Drawing.Point(612, 90);
            this.lblCreationDate.Name = "lblCreationDate";
            this.lblCreationDate.Size = new System.Drawing.Size(60, 14);
            this.lblCreationDate.TabIndex = 0;
            this.lblCreationDate.Text = "制单时间：";
            // 
            // txtCreationDate
            // 
            this.txtCreationDate.EditValue = null;
            this.txtCreationDate.Location = new System.Drawing.Point(678, 87);
            this.txtCreationDate.Name = "txtCreationDate";
            this.txtCreationDate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtCreationDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtCreationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCreationDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCreationDate.Size = new System.Drawing.Size(120, 20);
            this.txtCreationDate.TabIndex = 2;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.Location = new System.Drawing.Point(624, 64);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(48, 14);
            this.lblCreatedBy.TabIndex = 0;
            this.lblCreatedBy.Text = "制单人：";
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Location = new System.Drawing.Point(678, 61);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtCreatedBy.Properties.Appearance.Options.UseBackColor = true;
            this.txtCreatedBy.Size = new System.Drawing.Size(120, 20);
            this.txtCreatedBy.TabIndex = 0;
            // 
            // lblAppDate
            // 
            this.lblAppDate.Location = new System.Drawing.Point(612, 142);
            this.lblAppDate.Name = "lblAppDate";
            this.lblAppDate.Size = new System.Drawing.Size(60, 14);
            this.lblAppDate.TabIndex = 0;
            this.lblAppDate.Text = "审核时间：";
            // 
            // txtAppDate
            // 
            this.txtAppDate.EditValue = null;
            this.txtAppDate.Location = new System.Drawing.Point(678, 139);
            this.txtAppDate.Name = "txtAppDate";
            this.txtAppDate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtAppDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtAppDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtAppDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtAppDate.Size = new System.Drawing.Size(120, 20);
            this.txtAppDate.TabIndex = 3;
            // 
            // lblAppUser
            // 
            this.lblAppUser.Location = new System.Drawing.Point(624, 116);
            this.lblAppUser.Name = "lblAppUser";
            this.lblAppUser.Size = new System.Drawing.Size(48, 14);
            this.lblAppUser.TabIndex = 0;
            this.lblAppUser.Text = "审核人：";
            // 
            // txtAppUser
            // 
            this.txtAppUser.Location = new System.Drawing.Point(678, 113);
            this.txtAppUser.Name = "txtAppUser";
            this.txtAppUser.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtAppUser.Properties.Appearance.Options.UseBackColor = true;
            this.txtAppUser.Size = new System.Drawing.Size(120, 20);
            this.txtAppUser.TabIndex = 0;
            // 
            // pcDetail
            // 
            this.pcDetail.Controls.Add(this.gcDetail);
            this.pcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetail.Location = new System.Drawing.Point(0, 237);
            this.pcDetail.Name = "pcDetail";
            this.pcDetail.Size = new System.Drawing.Size(1003, 354);
            this.pcDetail.TabIndex = 0;
            // 
            // gcDetail
            // 
            this.gcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDetail.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcDetail.Location = new System.Drawing.Point(2, 2);
            this.gcDetail.MainView = this.gvDetail;
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gcDetail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcDetail.Size = new System.Drawing.Size(999, 350);
            this.gcDetail.TabIndex = 11;
            this.gcDetail.UseEmbeddedNavigator = true;
            this.gcDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colD_BatchNo,
            this.colD_ContactNo,
            this.colD_VatID,
            this.colD_ProductCode,
            this.colD_WoolSpec,
            this.colD_SingleWeight,
            this.colD_WT,
            this.colD_ColorID,
            this.colD_ColorName,
            this.colD_Price,
            this.colD_Amount,
            this.colD_Number,
            this.colD_OtherQty,
            this.colD_Qty,
            this.colD_TotalQty,
            this.colD_Remark});
            this.gvDetail.GridControl = this.gcDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // colD_BatchNo
            // 
            this.colD_BatchNo.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colD_BatchNo.AppearanceCell.Options.UseBackColor = true;
            this.colD_BatchNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_BatchNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_BatchNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_BatchNo.Caption = "批号";
            this.colD_BatchNo.FieldName = "BatchNo";
            this.colD_BatchNo.Name = "colD_BatchNo";
            this.colD_BatchNo.OptionsColumn.AllowEdit = false;
            this.colD_BatchNo.OptionsColumn.ReadOnly = true;
            this.colD_BatchNo.Visible = true;
            this.colD_BatchNo.VisibleIndex = 0;
            this.colD_BatchNo.Width = 142;
            // 
            // colD_ContactNo
            // 
            this.colD_ContactNo.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.colD_ContactNo.AppearanceCell.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.colD_ContactNo.AppearanceCell.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colD_ContactNo.AppearanceCell.Options.UseBackColor = true;
            this.colD_ContactNo.AppearanceCell.Options.UseBorderColor = true;
            this.colD_ContactNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_ContactNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_ContactNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_ContactNo.Caption = "合同号";
            this.colD_ContactNo.FieldName = "ContactNo";
            this.colD_ContactNo.Name = "colD_ContactNo";
            this.colD_ContactNo.Visible = true;
            this.colD_ContactNo.VisibleIndex = 1;
            this.colD_ContactNo.Width = 112;
            // 
            // colD_VatID
            // 
            this.colD_VatID.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_VatID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_VatID.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_VatID.Caption = "缸号";
            this.colD_VatID.FieldName = "VatID";
            this.colD_VatID.Name = "colD_VatID";
            this.colD_VatID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "PlaneID", "条数:{0}")});
            this.colD_VatID.Visible = true;
            this.colD_VatID.VisibleIndex = 2;
            this.colD_VatID.Width = 100;
            // 
            // colD_ProductCode
            // 
            this.colD_ProductCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_ProductCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_ProductCode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_ProductCode.Caption = "货号";
            this.colD_ProductCode.FieldName = "ProductCode";
            this.colD_ProductCode.Name = "colD_ProductCode";
            this.colD_ProductCode.Visible = true;
            this.colD_ProductCode.VisibleIndex = 3;
            // 
            // colD_WoolSpec
            // 
            this.colD_WoolSpec.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_WoolSpec.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_WoolSpec.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_WoolSpec.Caption = "规格";
            this.colD_WoolSpec.FieldName = "WoolSpec";
            this.colD_WoolSpec.Name = "colD_WoolSpec";
            this.colD_WoolSpec.Visible = true;
            this.colD_WoolSpec.VisibleIndex = 3;
            this.colD_WoolSpec.Width = 105;
            // 
            // colD_SingleWeight
            // 
            this.colD_SingleWeight.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_SingleWeight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_SingleWeight.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_SingleWeight.Caption = "克重(g)";
            this.colD_SingleWeight.FieldName = "SingleWeight";
            this.colD_SingleWeight.Name = "colD_SingleWeight";
            this.colD_SingleWeight.Visible = true;
            this.colD_SingleWeight.VisibleIndex = 4;
            this.colD_SingleWeight.Width = 81;
            // 
            // colD_WT
            // 
            this.colD_WT.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_WT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_WT.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_WT.Caption = "重量(kg)";
            this.colD_WT.FieldName = "WT";
            this.colD_WT.Name = "colD_WT";
            this.colD_WT.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "WT", "合计:{0:0.##}")});
            this.colD_WT.Visible = true;
            this.colD_WT.VisibleIndex = 6;
            this.colD_WT.Width = 126;
            // 
            // colD_ColorID
            // 
            this.colD_ColorID.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_ColorID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_ColorID.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_ColorID.Caption = "色号";
            this.colD_ColorID.FieldName = "ColorID";
            this.colD_ColorID.Name = "colD_ColorID";
            this.colD_ColorID.Visible = true;
            this.colD_ColorID.VisibleIndex = 4;
            // 
            // colD_ColorName
            // 
            this.colD_ColorName.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_ColorName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_ColorName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_ColorName.Caption = "色别";
            this.colD_ColorName.FieldName = "ColorName";
            this.colD_ColorName.Name = "colD_ColorName";
            this.colD_ColorName.Visible = true;
            this.colD_ColorName.VisibleIndex = 5;
            // 
            // colD_Price
            // 
            this.colD_Price.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_Price.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_Price.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_Price.Caption = "单价";
            this.colD_Price.FieldName = "Price";
            this.colD_Price.Name = "colD_Price";
            this.colD_Price.Visible = true;
            this.colD_Price.VisibleIndex = 7;
            // 
            // colD_Amount
            // 
            this.colD_Amount.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_Amount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_Amount.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_Amount.Caption = "金额";
            this.colD_Amount.FieldName = "Amount";
            this.colD_Amount.Name = "colD_Amount";
            this.colD_Amount.OptionsColumn.AllowEdit = false;
            this.colD_Amount.OptionsColumn.ReadOnly = true;
            this.colD_Amount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "合计:{0:0.##}")});
            this.colD_Amount.Visible = true;
            this.colD_Amount.VisibleIndex = 8;
            // 
            // colD_Number
            // 
            this.colD_Number.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_Number.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_Number.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_Number.Caption = "件数";
            this.colD_Number.FieldName = "Number";
            this.colD_Number.Name = "colD_Number";
            this.colD_Number.Visible = true;
            this.colD_Number.VisibleIndex = 9;
            this.colD_Number.Width = 114;
            // 
            // colD_OtherQty
            // 
            this.colD_OtherQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_OtherQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_OtherQty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_OtherQty.Caption = "零头数量";
            this.colD_OtherQty.FieldName = "OtherQty";
            this.colD_OtherQty.Name = "colD_OtherQty";
            // 
            // colD_Qty
            // 
            this.colD_Qty.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_Qty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_Qty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_Qty.Caption = "数量";
            this.colD_Qty.FieldName = "Qty";
            this.colD_Qty.Name = "colD_Qty";
            // 
            // colD_TotalQty
            // 
            this.colD_TotalQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_TotalQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_TotalQty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_TotalQty.Caption = "总数量";
            this.colD_TotalQty.FieldName = "TotalQty";
            this.colD_TotalQty.Name = "colD_TotalQty";
            this.colD_TotalQty.Visible = true;
            this.colD_TotalQty.VisibleIndex = 10;
            this.colD_TotalQty.Width = 90;
            // 
            // colD_Remark
            // 
            this.colD_Remark.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_Remark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_Remark.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_Remark.Caption = "备注说明";
            this.colD_Remark.FieldName = "Remark";
            this.colD_Remark.Name = "colD_Remark";
            this.colD_Remark.Visible = true;
            this.colD_Remark.VisibleIndex = 10;
            this.colD_Remark.Width = 388;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit1.ValueChecked = "Y";
            this.repositoryItemCheckEdit1.ValueUnchecked = "N";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gcSummary, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1003, 591);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.txt_CustomerCode);
            this.pnlSearch.Controls.Add(this.labelControl1);
            this.pnlSearch.Controls.Add(this.txt_EndDocDate);
            this.pnlSearch.Controls.Add(this.lbl_DocNo);
            this.pnlSearch.Controls.Add(this.txt_DocNo);
            this.pnlSearch.Controls.Add(this.lbl_DocDate);
            this.pnlSearch.Controls.Add(this.txt_FromDocDate);
            this.pnlSearch.Controls.Add(this.lbl_CustomerCode);
            this.pnlSearch.Controls.Add(this.picSearch);
            this.pnlSearch.Controls.Add(this.btnEmpty);
            this.pnlSearch.Controls.Add(this.btnQuery);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearch.Location = new System.Drawing.Point(3, 3);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(997, 54);
            this.pnlSearch.TabIndex = 11;
            // 
            // txt_CustomerCode
            // 
            this.txt_CustomerCode.CustomerNameControl = null;
            this.txt_CustomerCode.CustomerNameField = "CustomerName";
            this.txt_CustomerCode.Location = new System.Drawing.Point(136, 29);
            this.txt_CustomerCode.Name = "txt_CustomerCode";
            this.txt_CustomerCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_CustomerCode.Size = new System.Drawing.Size(120, 20);
            this.txt_CustomerCode.TabIndex = 25;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(289, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = "截止日期：";
            // 
            // txt_EndDocDate
            // 
            this.txt_EndDocDate.EditValue = null;
            this.txt_EndDocDate.Location = new System.Drawing.Point(355, 29);
            this.txt_EndDocDate.Name = "txt_EndDocDate";
            this.txt_EndDocDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_EndDocDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_EndDocDate.Size = new System.Drawing.Size(120, 20);
            this.txt_EndDocDate.TabIndex = 24;
            // 
            // lbl_DocNo
            // 
            this.lbl_DocNo.Location = new System.Drawing.Point(70, 8);
            this.lbl_DocNo.Name = "lbl_DocNo";
            this.lbl_DocNo.Size = new System.Drawing.Size(60, 14);
            this.lbl_DocNo.TabIndex = 0;
            this.lbl_DocNo.Text = "出库单号：";
            // 
            // txt_DocNo
            // 
            this.txt_DocNo.Location = new System.Drawing.Point(136, 5);
            this.txt_DocNo.Name = "txt_DocNo";
            this.txt_DocNo.Size = new System.Drawing.Size(120, 20);
            this.txt_DocNo.TabIndex = 0;
            // 
            // lbl_DocDate
            // 
            this.lbl_DocDate.Location = new System.Drawing.Point(289, 8);
            this.lbl_DocDate.Name = "lbl_DocDate";
            this.lbl_DocDate.Size = new System.Drawing.Size(60, 14);
            this.lbl_DocDate.TabIndex = 0;
            this.lbl_DocDate.Text = "起始日期：";
            // 
            // txt_FromDocDate
            // 
            this.txt_FromDocDate.EditValue = null;
            this.txt_FromDocDate.Location = new System.Drawing.Point(355, 5);
            this.txt_FromDocDate.Name = "txt_FromDocDate";
            this.txt_FromDocDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_FromDocDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_FromDocDate.Size = new System.Drawing.Size(120, 20);
            this.txt_FromDocDate.TabIndex = 1;
            // 
            // lbl_CustomerCode
            // 
            this.lbl_CustomerCode.Location = new System.Drawing.Point(70, 32);
            this.lbl_CustomerCode.Name = "lbl_CustomerCode";
            this.lbl_CustomerCode.Size = new System.Drawing.Size(60, 14);
            this.lbl_CustomerCode.TabIndex = 0;
            this.lbl_CustomerCode.Text = "客户编号：";
            // 
            // picSearch
            // 
            this.picSearch.Image = global::DRAROVIO.BusinessCenter.Properties.Resources.Search_48px_1187237_easyicon_net;
            this.picSearch.Location = new System.Drawing.Point(5, 2);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(48, 48);
            this.picSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSearch.TabIndex = 22;
            this.picSearch.TabStop = false;
            // 
            // btnEmpty
            // 
            this.btnEmpty.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnEmpty.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEmpty.ImageOptions.SvgImage")));
            this.btnEmpty.Location = new System.Drawing.Point(595, 4);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(90, 45);
            this.btnEmpty.TabIndex = 21;
            this.btnEmpty.Text = "清空(&E)";
            this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnQuery.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnQuery.ImageOptions.SvgImage")));
            this.btnQuery.Location = new System.Drawing.Point(499, 4);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(90, 45);
            this.btnQuery.TabIndex = 20;
            this.btnQuery.Text = "查询(&S)";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // frmSO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(1009, 621);
            this.Name = "frmSO";
            this.Text = "出库单";
            this.Load += new System.EventHandler(this.frmSO_Load);
            this.tpSummary.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).EndInit();
            this.tcBusiness.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).EndInit();
            this.gcNavigator.ResumeLayout(false);
            this.gcNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_CarNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Remark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEditorHeaderPanel)).EndInit();
            this.pcEditorHeaderPanel.ResumeLayout(false);
            this.pcEditorHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).EndInit();
            this.pcDetailEditor.ResumeLayout(false);
            this.pcDetailEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalWT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarDriver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarDriverPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CustomerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndDocDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndDocDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DocNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FromDocDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FromDocDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// UpdateSummaryCurrentRow treats a null DataSource on this grid as meaning no search has
        /// filled it yet.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraEditors.PanelControl pcEditorHeaderPanel;
        private DevExpress.XtraEditors.PanelControl pcDetailEditor;
        private DevExpress.XtraEditors.LabelControl lblEditorBusinessName;
        private DevExpress.XtraEditors.LabelControl lbStateName;
        private System.Windows.Forms.Label lblHSeperator;
        private System.Windows.Forms.PictureBox picNote;
        private DevExpress.XtraGrid.Columns.GridColumn colDocNo;
        private DevExpress.XtraEditors.LabelControl lblDocNo;
        /// <summary>
        /// Kept enabled but read-only by ButtonStateChanged, so the number can be selected and
        /// copied.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn colDocDate;
        private DevExpress.XtraEditors.LabelControl lblDocDate;
        private DevExpress.XtraEditors.DateEdit txtDocDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCode;
        private DevExpress.XtraEditors.LabelControl lblCustomerCode;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalWT;
        private DevExpress.XtraEditors.LabelControl lblTotalWT;
        /// <summary>
        /// Written by UpdateTotalQty from the detail grid's weight footer sum.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtTotalWT;
        private DevExpress.XtraGrid.Columns.GridColumn colCarNo;
        private DevExpress.XtraEditors.LabelControl lblCarNo;
        /// <summary>
        /// Its button and its Validating event both run the driver lookup that fills the driver
        /// name and phone.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit txtCarNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repM_CarNo;
        private DevExpress.XtraGrid.Columns.GridColumn colCarDriver;
        private DevExpress.XtraEditors.LabelControl lblCarDriver;
        private DevExpress.XtraEditors.TextEdit txtCarDriver;
        private DevExpress.XtraGrid.Columns.GridColumn colCarDriverPhone;
        private DevExpress.XtraEditors.LabelControl lblCarDriverPhone;
        private DevExpress.XtraEditors.TextEdit txtCarDriverPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repM_Remark;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LookUpEdit txtStatus;
        /// <summary>
        /// Filled with the note status list in InitializeForm.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repM_Status;
        private DevExpress.XtraGrid.Columns.GridColumn colCreationDate;
        private DevExpress.XtraEditors.LabelControl lblCreationDate;
        private DevExpress.XtraEditors.DateEdit txtCreationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
        private DevExpress.XtraEditors.LabelControl lblCreatedBy;
        private DevExpress.XtraEditors.TextEdit txtCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagApp;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repM_FlagApp;
        private DevExpress.XtraGrid.Columns.GridColumn colAppDate;
        private DevExpress.XtraEditors.LabelControl lblAppDate;
        private DevExpress.XtraEditors.DateEdit txtAppDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAppUser;
        private DevExpress.XtraEditors.LabelControl lblAppUser;
        private DevExpress.XtraEditors.TextEdit txtAppUser;
        private DevExpress.XtraEditors.PanelControl pcDetail;
        /// <summary>
        /// Holds the search panel in a fixed 60-pixel row above the summary grid.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Holds the search boxes read by btnQuery_Click and cleared by btnEmpty_Click.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lbl_DocNo;
        private DevExpress.XtraEditors.TextEdit txt_DocNo;
        private DevExpress.XtraEditors.LabelControl lbl_DocDate;
        private DevExpress.XtraEditors.DateEdit txt_FromDocDate;
        private DevExpress.XtraEditors.LabelControl lbl_CustomerCode;
        private DevExpress.XtraEditors.SimpleButton btnEmpty;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private System.Windows.Forms.PictureBox picSearch;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit txt_EndDocDate;
        /// <summary>
        /// The header customer editor. It is linked to txtCustomerName through CustomerNameControl,
        /// and its value gates the stock pick and the pack import.
        /// </summary>
        private DRAROVIO.Library.UserControls.ucDT_CustomerEditor txtCustomerCode;
        /// <summary>
        /// Refreshed from the business object in DoBindingSummaryEditor.
        /// </summary>
        private DRAROVIO.Library.UserControls.ucOpacityImage ucOpacityImage1;
        /// <summary>
        /// Customer filter in the search panel. It has no linked name control.
        /// </summary>
        private DRAROVIO.Library.UserControls.ucDT_CustomerEditor txt_CustomerCode;
        private DevExpress.XtraGrid.GridControl gcDetail;
        /// <summary>
        /// CellValueChanged and KeyDown on this view are wired in InitializeForm, not in the
        /// designer.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colD_BatchNo;
        private DevExpress.XtraGrid.Columns.GridColumn colD_ContactNo;
        private DevExpress.XtraGrid.Columns.GridColumn colD_VatID;
        private DevExpress.XtraGrid.Columns.GridColumn colD_WoolSpec;
        /// <summary>
        /// Its Sum footer is the source of the header total weight.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colD_WT;
        private DevExpress.XtraGrid.Columns.GridColumn colD_ColorID;
        private DevExpress.XtraGrid.Columns.GridColumn colD_ColorName;
        private DevExpress.XtraGrid.Columns.GridColumn colD_Price;
        /// <summary>
        /// Read-only in the grid, so Amount changes only through code. Its Sum footer feeds the
        /// header TotalAmount.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colD_Amount;
        private DevExpress.XtraGrid.Columns.GridColumn colD_Number;
        private DevExpress.XtraGrid.Columns.GridColumn colD_Remark;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriod;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colD_ProductCode;
        /// <summary>
        /// This column has no Visible setting in the designer, so it is not shown.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colD_OtherQty;
        /// <summary>
        /// ValidatingDetailData focuses this column when a row's TotalQty is zero.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colD_TotalQty;
        /// <summary>
        /// Like OtherQty, this column is not shown. Qty is still filled by the pack and order
        /// imports.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colD_Qty;
        private DevExpress.XtraGrid.Columns.GridColumn colShipCompany;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtShipCompany;
        /// <summary>
        /// Grams per piece. UpdateDetailAmount multiplies it by TotalQty and divides by 1000 to get
        /// the kg weight.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colD_SingleWeight;
        #endregion
    }
}
