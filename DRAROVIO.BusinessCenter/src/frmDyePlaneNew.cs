/*
 * Keeps dye vat scheduling documents: a header with plan date, shift, total and completed weight
 * and approval fields, and detail rows that place one order into a numbered slot of a vat. The
 * detail rows live in tb_DyePlaneNewDetail of the business DataSet. gcDetail shows a separate
 * display table with one row per slot, and each vat has a "Vat_"+VatID text column and a matching
 * "_Status" column, built by DoBindingDetailGrid and rebuilt by RefreshData. Each right-click menu
 * handler finds its detail row from the clicked column's Tag and the row handle, changes it, and
 * then either patches that one display cell or rebuilds the whole display table. Saving sends the
 * DataSet through the business object, then runs the follow-up sync calls and approval. Completing
 * or cancelling a slot goes to the server at once, outside the save.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DRAROVIO.Library.CommonClass;

using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Business;
using DRAROVIO.Models.ModelsCustomer;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using Control = System.Windows.Forms.Control;
using static DRAROVIO.BusinessCenter.frmDyePlaneNew;
using DRAROVIO.ReportFastReport;

namespace DRAROVIO.BusinessCenter
{

    /// <summary>
    /// A business form built on frmBaseBusinessForm, with a searchable list page (gcSummary) and a
    /// detail page that holds the header editors, the vat grid gcDetail and the gridControl2 side
    /// grid bound to "ReportSum".
    /// </summary>
    public class frmDyePlaneNew : frmBaseBusinessForm
    {
        /// <summary>
        /// The values are stored in tb_DyePlaneNewDetail.Status and passed to UpdatePlaneStatus.
        /// Status 1 marks a slot that is scheduled but still open.
        /// </summary>
        public enum PlaneStatus
        {
             /// <summary>
             /// These numbers also appear as plain literals 2 and 4 in PlanePrint,
             /// PlaneStatusChanged and gvDetail_CustomDrawCell, so a change here means changing
             /// those literals as well.
             /// </summary>
             完成 = 2,
            取消 = 4
        }


        /// <summary>
        /// Refers to the same object as the base _BLL once InitializeForm has run, and is used for
        /// the calls that belong only to this form: status update, summary sync, colour refresh,
        /// query, approval and reversal.
        /// </summary>
        private bllDyePlaneNew _BLLInstance = null;

        /// <summary>
        /// Popup menu on gvDetail. ButtonStateChanged sets its Status to 1 or 2, which are the same
        /// numbers given as the first argument of addMenu in InitializeForm.
        /// </summary>
        private GridViewAddPopupMenuOption gridViewOption;
        
        public frmDyePlaneNew()
        {
            InitializeComponent();
        }

        #region private DateTime serverTime var of current class====
        /// <summary>
        /// Read once when the form instance is created, so it keeps that moment's server time for
        /// as long as the form stays open.
        /// </summary>
        private DateTime serverTime = CommonData.ServerTime;
        #endregion

        /// <summary>
        /// The business object, the menu and the grid events are set up here at Load and not in the
        /// constructor, so _BLL and gridViewOption are null until the form loads.
        /// </summary>
        private void frmDyePlaneNew_Load(object sender, EventArgs e)
        {
            InitializeForm();
        }

        /// <summary>
        /// 初始化窗体：业务对象、数据列表、班次的数据源，排缸表格的右键菜单（编辑时排缸、扫码、插入、删除、
        /// 删除并清除空位；查看时打印、完成、取消；查看随时可用）和表格事件
        /// </summary>
        protected override void InitializeForm()
        {
            // A single instance is stored in two fields. Base class code works through _BLL and
            // this form's own calls go through the typed _BLLInstance, so both always see the same
            // DataSet.
            _BLLInstance = new bllDyePlaneNew();
            _BLL = _BLLInstance;
            // _SummaryView wraps gvSummary. The approval handlers and gvSummary_FocusedRowChanged
            // read the focused document row through it.
            _SummaryView = new DevGridView(gvSummary);
            _DetailGroupControl = pcDetailEditor;

            // The menu is built before base.InitializeForm, so the handler is attached before any
            // state change can set the menu's Status.
            gridViewOption = new GridViewAddPopupMenuOption(gvDetail);
            gridViewOption.addMenu(0, "menu_View", "查看");
            gridViewOption.addMenu(1, "menu_SetData", "排缸");
            gridViewOption.addMenu(1, "menu_SetScanData", "扫码排缸");
            gridViewOption.addMenu(1, "menu_InsertData", "插入排缸");
            gridViewOption.addMenu(1, "menu_Delete", "删除排缸");
            gridViewOption.addMenu(1, "menu_DeleteClear", "删除并清除空位");
            gridViewOption.addMenu(2, "menu_Print", "打印");
            gridViewOption.addMenu(2, "menu_Complete", "完成");
            gridViewOption.addMenu(2, "menu_Cancel", "取消");
            gridViewOption.OnMenuItemClick += Option_OnMenuItemClick;
            // The base call comes after _BLL, _SummaryView and _DetailGroupControl are assigned,
            // so those fields are already set when it runs.
            base.InitializeForm();

            // The same shift lookup is bound twice: once to the list grid's in-cell editor and
            // once to the header editor txtWorkType.
            DataBinderTools.BoundWorkType(repM_WorkType);
            DataBinderTools.BoundWorkType(txtWorkType);
            DataBinderTools.BoundCheckEdit(repM_FlagApp);
            // The three captions are matched by position in OnEmbeddedNavigatorButtonClick:
            // ImageIndex 0 appends, 1 inserts, and CustomButtons[2] deletes.
            DetailGridButtons.Add(gcDetail, OnEmbeddedNavigatorButtonClick, "新增", "插入", "删除");
            gvDetail.CellValueChanged += OnCellValueChanged;
            // Keyboard movement in the vat grid is handed to GridMovetor.
            gvDetail.KeyDown += gvDetail_KeyDown;
        }

        /// <summary>
        /// 审核在保存时自动进行（本窗体对审核的权限值返回否，基类不建审核按钮）：
        /// 有审核权限时仍建审核和反审核按钮，由数据列表的当前单据启用
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();
            // This calls base.ButtonAuthorized directly, so the override below that blocks 4096
            // and 16 does not apply to this check.
            if (base.ButtonAuthorized(ACTION_APPROVAL))
            {
                // The approve button starts enabled and the reverse button starts disabled.
                // gvSummary_FocusedRowChanged later swaps them to match the focused document.
                AddButton("btnApproval", "审核", true, new OnButtonClick(DoApproval));
                AddButton("btnUnApproval", "反审核", false, new OnButtonClick(DoApprovalUndo));
            }
        }

        /// <summary>
        /// It only appends blank rows, and every column of a blank row is DBNull, so
        /// gvDetail_CustomDrawCell leaves those cells uncoloured. For example, a 5-row table gets
        /// 19 rows added.
        /// </summary>
        private void InitData(DataTable dataSource)
        {
            // The grid always shows at least 24 slot rows, so an empty vat still has cells to
            // right click. Tables that already have 24 or more rows are left unchanged.
            while (dataSource.Rows.Count < 24)
            {
                dataSource.Rows.Add();
            }
        }

        public override bool ButtonAuthorized(int authorityValue)
        {
            // Authority values 4096 and 16 are always reported as unauthorized on this form,
            // whatever the base class would allow.
            if (authorityValue == 4096) { return false; }
            if (authorityValue == 16) { return false; }
            return base.ButtonAuthorized(authorityValue);
        }
        #region _Event Handler            

        private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        #region 排缸管理

        /// <summary>
        /// Opens a read-only detail dialog for the clicked slot. Unlike PlaneEdit, the model here
        /// does not carry Period.
        /// </summary>
        private void PlaneView(GridViewAddPopupMenuOption.MenuModelArgs args)
        {
            string vatid = args.gridColumn.Tag?.ToString() + string.Empty;
            int vatsort = args.RowHandle + 1;
            // The grid row handle is zero based while VatSort is one based, so row handle 0 is
            // slot 1 of the vat. The vat ID comes from the column Tag that DoBindingDetailGrid
            // sets, and a missing Tag becomes an empty string rather than null.
            var row = _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName].Select(string.Format("{0}='{1}' AND {2}={3}", tb_DyePlaneNewDetail.VatID, vatid, tb_DyePlaneNewDetail.VatSort, vatsort)).FirstOrDefault();
            // DataTable.Select skips rows marked Deleted, so a slot removed with PlaneDelete
            // counts as empty here as well.
            if (row == null)
            {
                Msg.Warning("排缸数据为空");
                return;
            }

            // CustomerName, ColorID and ColorName are read from the detail table using the
            // column-name constants of the customer and colour tables, because the detail table
            // carries those display columns under the same names.
            var model = new PlaneModel()
            {
                PlaneID = ConvertEx.ToString(row[tb_DyePlaneNewDetail.PlaneID]),
                RowID = ConvertEx.ToString(row[tb_DyePlaneNewDetail.RowID]),
                CustomerCode = ConvertEx.ToString(row[tb_DyePlaneNewDetail.CustomerCode]),
                CustomerName = ConvertEx.ToString(row[dt_Customer.CustomerName]),
                ColorGUID = ConvertEx.ToString(row[tb_DyePlaneNewDetail.ColorGUID]),
                ColorID = ConvertEx.ToString(row[tb_CustomerColor.ColorID]),
                ColorName = ConvertEx.ToString(row[tb_CustomerColor.ColorName]),
                WoolSpec = ConvertEx.ToString(row[tb_DyePlaneNewDetail.WoolSpec]),
                WT = ConvertEx.ToDecimal(row[tb_DyePlaneNewDetail.WT]),
                ContactNo = ConvertEx.ToString(row[tb_DyePlaneNewDetail.ContactNo]),
                Remark = ConvertEx.ToString(row[tb_DyePlaneNewDetail.Remark]),
                ContactType = ConvertEx.ToString(row[tb_DyePlaneNewDetail.ContactType]),
                PORowIndex = ConvertEx.ToInt(row[tb_DyePlaneNewDetail.PORowIndex]),
                ProductCode = ConvertEx.ToString(row[tb_DyePlaneNewDetail.ProductCode]),
            };
            // This view is read-only and shows the slot details without changing any data.
            CommonForm.frmDialogPlaneDetail.ShowForm(model);
        }

        /// <summary>
        /// Prints the whole plan through frmReportDyePlaneList. Single slot sheets go through
        /// PlanePrint from the popup menu instead.
        /// </summary>
        public override void DoPrint(IButtonInfo button)
        { 
            // Stops the print when no summary row is focused, before the key is read.
            this.AssertFocusedRow();

            // The whole plan is printed by the key of the focused summary row.
            frmReportDyePlaneList.Execute(ConvertEx.ToString(base.GetSummaryFieldValue(tb_DyePlaneNew.__KeyName)));
        }

        /// <summary>
        /// Fills the clicked slot from a scanned customer order instead of the manual dialog.
        /// </summary>
        private void ScanBarcode(GridViewAddPopupMenuOption.MenuModelArgs args)
        {
            // The scan dialog returns null when the user cancels, and the slot is then left alone.
            var model = CommonForm.frmScanCustomerOrder.ShowForm();
            if (model == null)
                return;
            // The scanned order's related row index is checked against the related row index of
            // every non-deleted slot in this plan, so the same barcode cannot be placed twice.
            if (IsScanCodeExists(model.f_related_order_rowIndex))
            {
                Msg.Warning("该条码已排缸，请勿重复扫码！");
                return;
            }
            // If the clicked slot already holds an order, SetPlaneData overwrites that row's
            // fields instead of adding a second row.
            SetPlaneData(args, model);
        }

        /// <summary>
        /// The check covers every vat in the plan, not only the clicked column. Deleted rows have
        /// to be skipped because reading a field of a Deleted DataRow throws.
        /// </summary>
        private bool IsScanCodeExists(string scanCode)
        {
            // An empty scan value never counts as a duplicate.
            if (string.IsNullOrEmpty(scanCode))
                return false;
            // 从当前业务数据集中查找是否已有相同关联订单行号的排缸记录
            return _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName]
                .AsEnumerable()
                .Where(row => row.RowState != DataRowState.Deleted)
                .Any(row => ConvertEx.ToString(row[tb_DyePlaneNewDetail.f_related_order_rowIndex]) == scanCode);
        }


        /// <summary>
        /// Opens the add/edit dialog for the clicked slot, prefilled when the slot is occupied and
        /// limited by the vat's capacity, then writes the result back through SetPlaneData.
        /// </summary>
        private void PlaneEdit(GridViewAddPopupMenuOption.MenuModelArgs args)
        {
            string vatid = args.gridColumn.Tag?.ToString() + string.Empty;
            int vatsort = args.RowHandle + 1;
            // The vat ID is placed inside quotes in the filter text, so it is matched as a string
            // against VatID, while the slot number is matched as a number.
            var row = _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName].Select(string.Format("{0}='{1}' AND {2}={3}", tb_DyePlaneNewDetail.VatID, vatid, tb_DyePlaneNewDetail.VatSort, vatsort)).FirstOrDefault();
            // When the slot is empty the model is null, and the dialog opens as a new assignment.
            var model = row == null ? null : new PlaneModel()
            {
                Period = ConvertEx.ToString(_BLL.DataBindRow[tb_DyePlaneNew.Period]),
                PlaneID = ConvertEx.ToString(row[tb_DyePlaneNewDetail.PlaneID]),
                RowID = ConvertEx.ToString(row[tb_DyePlaneNewDetail.RowID]),
                CustomerCode = ConvertEx.ToString(row[tb_DyePlaneNewDetail.CustomerCode]),
                CustomerName = ConvertEx.ToString(row[dt_Customer.CustomerName]),
                ColorGUID = ConvertEx.ToString(row[tb_DyePlaneNewDetail.ColorGUID]),
                ColorID = ConvertEx.ToString(row[tb_CustomerColor.ColorID]),
                ColorName = ConvertEx.ToString(row[tb_CustomerColor.ColorName]),
                WoolSpec = ConvertEx.ToString(row[tb_DyePlaneNewDetail.WoolSpec]),
                WT = ConvertEx.ToDecimal(row[tb_DyePlaneNewDetail.WT]),
                ContactNo = ConvertEx.ToString(row[tb_DyePlaneNewDetail.ContactNo]),
                Remark = ConvertEx.ToString(row[tb_DyePlaneNewDetail.Remark]),
                ContactType = ConvertEx.ToString(row[tb_DyePlaneNewDetail.ContactType]),
                PORowIndex = ConvertEx.ToInt(row[tb_DyePlaneNewDetail.PORowIndex]),
                ProductCode = ConvertEx.ToString(row[tb_DyePlaneNewDetail.ProductCode]),
            };

            // Capacity comes from the dt_Vat table of the same business DataSet that
            // DoBindingDetailGrid uses to build the vat columns.
            var vatRow = _BLL.CurrentBusiness.Tables[dt_Vat.__TableName].Select(dt_Vat.VatID + "='" + vatid + "'").FirstOrDefault();
            // If the vat is not in the dt_Vat table, the capacity passed to the dialog is 0.
            decimal capacity = 0;
            if (vatRow != null)
            {
                capacity = ConvertEx.ToDecimal(vatRow[dt_Vat.Capacity]);
            }
            // The dialog returns a new PlaneModel on OK. The model passed in is only used to
            // prefill it.
            var view = CommonForm.frmDialogPlaneAdd.ShowForm(model, capacity);
            // A cancelled dialog leaves the slot and the data untouched.
            if (view == null)
                return;

            SetPlaneData(args, view);
        }

        /// <summary>
        /// Stores one order in a slot in two places. The display cell text is written directly
        /// without a RefreshData, and the matching tb_DyePlaneNewDetail row is created or updated.
        /// </summary>
        private void SetPlaneData(GridViewAddPopupMenuOption.MenuModelArgs args,PlaneModel v)
        {
            string vatid = args.gridColumn.Tag?.ToString() + string.Empty;
            int vatsort = args.RowHandle + 1;
            // gcDetail.DataSource is the display table bound in DoBindingDetailGrid. Indexing it
            // by args.RowHandle depends on row handles matching table rows, which holds while
            // gvDetail sorting is turned off, as the designer sets it.
            DataTable dtSource = (DataTable)this.gcDetail.DataSource;
            // The text lines follow the same order as RefreshData and PlaneStatusChanged use, so a
            // cell looks the same whichever path wrote it.
            dtSource.Rows[args.RowHandle][args.gridColumn.FieldName] =
                    "合同编号:" + v.ContactNo + Environment.NewLine
                    + "客户：" + v.CustomerName + Environment.NewLine +
                    "规格：" + v.WoolSpec + Environment.NewLine +
                    "色号：" + v.ColorID + Environment.NewLine +
                    "色别：" + v.ColorName + Environment.NewLine +
                    "重量：" + v.WT.ToString() + "公斤" + Environment.NewLine +
                     "已确认重量：" + 0.ToString() + "公斤" + Environment.NewLine +
                    "备注说明：" + v.Remark + Environment.NewLine +
                    "状态：已排缸";
            // This flag drives the cell colour in gvDetail_CustomDrawCell. Status 1 gets no
            // special colour.
            dtSource.Rows[args.RowHandle][args.gridColumn.FieldName + "_Status"] = 1;

            // The same VatID and VatSort lookup as the other handlers, so at most the first
            // matching non-deleted row is reused.
            var table = _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName];
            var row = table.Select(string.Format("{0}='{1}' AND {2}={3}", tb_DyePlaneNewDetail.VatID, vatid, tb_DyePlaneNewDetail.VatSort, vatsort)).FirstOrDefault();
            // A new detail row gets status 1 and a fresh RowID. An existing row keeps its own
            // status and RowID, and its order fields are overwritten.
            if (row == null)
            {
                // Rows.Add() with no arguments adds the row at once with column defaults, and the
                // assignments below then fill it.
                row = table.Rows.Add();
                row[tb_DyePlaneNewDetail.Status] = 1;
                row[tb_DyePlaneNewDetail.RowID] = Globals.NewRowID();
            }
            // The plan number is copied from the header editor, so for a document that is not
            // saved yet it carries whatever txtPlaneID holds at this moment.
            row[tb_DyePlaneNewDetail.PlaneID] = txtPlaneID.EditValue;

            row[tb_DyePlaneNewDetail.VatID] = vatid;
            row[tb_DyePlaneNewDetail.VatSort] = vatsort;
            row[tb_DyePlaneNewDetail.CustomerCode] = v.CustomerCode;
            row[tb_DyePlaneNewDetail.ColorGUID] = v.ColorGUID;
            row[tb_DyePlaneNewDetail.WoolSpec] = v.WoolSpec;
            row[tb_DyePlaneNewDetail.WT] = v.WT;
            // Re-assigning a slot resets its confirmed weight to 0, which matches the "已确认重量：0"
            // text shown above.
            row[tb_DyePlaneNewDetail.Sync_SOQty] = 0;
            // The customer and colour display values are stored on the detail row so that
            // RefreshData can rebuild the cell text without any lookup.
            row[dt_Customer.CustomerName] = v.CustomerName;
            row[tb_CustomerColor.ColorID] = v.ColorID;
            row[tb_CustomerColor.ColorName] = v.ColorName;
            row[tb_DyePlaneNewDetail.ProductCode] = v.ProductCode;

            row[tb_DyePlaneNewDetail.ContactNo] = v.ContactNo;
            row[tb_DyePlaneNewDetail.ContactType] = v.ContactType;
            row[tb_DyePlaneNewDetail.PORowIndex] = v.PORowIndex;
            row[tb_DyePlaneNewDetail.Remark] = v.Remark;
            // Storing the related order row index here is what lets IsScanCodeExists reject a
            // later scan of the same barcode.
            row[tb_DyePlaneNewDetail.f_related_order_rowIndex] = v.f_related_order_rowIndex;

            // Column widths are refit because the new nine-line text can be wider than the old
            // content.
            gvDetail.BestFitColumns();

        }

        /// <summary>
        /// Inserts an order before the clicked slot. Every slot of that vat from the clicked number
        /// on moves down one place, and then the display is rebuilt.
        /// </summary>
        private void PlaneInsert(GridViewAddPopupMenuOption.MenuModelArgs args)
        {
            string vatid = args.gridColumn.Tag?.ToString() + string.Empty;
            int vatsort = args.RowHandle + 1;
            var row = _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName].Select(string.Format("{0}='{1}' AND {2}={3}", tb_DyePlaneNewDetail.VatID, vatid, tb_DyePlaneNewDetail.VatSort, vatsort)).FirstOrDefault();
            // Here the prefill model also carries f_related_order_rowIndex, so the dialog receives
            // the scan reference of the order currently in that slot.
            var model = row == null ? null : new PlaneModel()
            {
                Period = ConvertEx.ToString(_BLL.DataBindRow[tb_DyePlaneNew.Period]),
                PlaneID = ConvertEx.ToString(row[tb_DyePlaneNewDetail.PlaneID]),
                RowID = ConvertEx.ToString(row[tb_DyePlaneNewDetail.RowID]),
                CustomerCode = ConvertEx.ToString(row[tb_DyePlaneNewDetail.CustomerCode]),
                CustomerName = ConvertEx.ToString(row[dt_Customer.CustomerName]),
                ColorGUID = ConvertEx.ToString(row[tb_DyePlaneNewDetail.ColorGUID]),
                ColorID = ConvertEx.ToString(row[tb_CustomerColor.ColorID]),
                ColorName = ConvertEx.ToString(row[tb_CustomerColor.ColorName]),
                WoolSpec = ConvertEx.ToString(row[tb_DyePlaneNewDetail.WoolSpec]),
                WT = ConvertEx.ToDecimal(row[tb_DyePlaneNewDetail.WT]),
                ContactNo = ConvertEx.ToString(row[tb_DyePlaneNewDetail.ContactNo]),
                Remark = ConvertEx.ToString(row[tb_DyePlaneNewDetail.Remark]),
                ContactType = ConvertEx.ToString(row[tb_DyePlaneNewDetail.ContactType]),
                PORowIndex = ConvertEx.ToInt(row[tb_DyePlaneNewDetail.PORowIndex]),
                ProductCode = ConvertEx.ToString(row[tb_DyePlaneNewDetail.ProductCode]),
                f_related_order_rowIndex = ConvertEx.ToString(row[tb_DyePlaneNewDetail.f_related_order_rowIndex]),
            };

            // Capacity lookup works the same way as in PlaneEdit: a vat missing from dt_Vat gives
            // the dialog 0.
            var vatRow = _BLL.CurrentBusiness.Tables[dt_Vat.__TableName].Select(dt_Vat.VatID + "='" + vatid + "'").FirstOrDefault();
            decimal capacity = 0;
            if (vatRow != null)
            {
                capacity = ConvertEx.ToDecimal(vatRow[dt_Vat.Capacity]);
            }
            var view = CommonForm.frmDialogPlaneAdd.ShowForm(model, capacity);
            // A cancelled dialog returns here before any slot is shifted, so the plan stays
            // unchanged.
            if (view == null)
                return;

            //  移动后面的排程
            foreach (var r in _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName].Select(string.Format("{0}='{1}' AND {2}>={3}", tb_DyePlaneNewDetail.VatID, vatid, tb_DyePlaneNewDetail.VatSort, vatsort)))
            {
                // Select returns an array fixed before the loop starts, so raising VatSort inside
                // the loop cannot bring a row back into the set. For example, in vat A1 with slots
                // 3, 4 and 5 filled, inserting at 3 turns them into 4, 5 and 6.
                r[tb_DyePlaneNewDetail.VatSort] = ConvertEx.ToInt(r[tb_DyePlaneNewDetail.VatSort]) + 1;
            }

            // The new row is added after the shift, so it is not moved itself and takes the freed
            // slot number vatsort.
            var dyeRow = _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName].Rows.Add();
            dyeRow[tb_DyePlaneNewDetail.Status] = 1;
            // StatusName is set because RefreshData reads it for the "状态" line of the rebuilt
            // cell.
            dyeRow["StatusName"] = "已排缸";
            dyeRow[tb_DyePlaneNewDetail.RowID] = Globals.NewRowID();
            // Status 1 and a new RowID match what SetPlaneData gives a new row.
            dyeRow[tb_DyePlaneNewDetail.PlaneID] = txtPlaneID.EditValue;

            dyeRow[tb_DyePlaneNewDetail.VatID] = vatid;
            dyeRow[tb_DyePlaneNewDetail.VatSort] = vatsort;
            dyeRow[tb_DyePlaneNewDetail.CustomerCode] = view.CustomerCode;
            dyeRow[tb_DyePlaneNewDetail.ColorGUID] = view.ColorGUID;
            dyeRow[tb_DyePlaneNewDetail.WoolSpec] = view.WoolSpec;
            dyeRow[tb_DyePlaneNewDetail.WT] = view.WT;
            dyeRow[tb_DyePlaneNewDetail.Sync_SOQty] = 0;
            dyeRow[dt_Customer.CustomerName] = view.CustomerName;
            dyeRow[tb_CustomerColor.ColorID] = view.ColorID;
            dyeRow[tb_CustomerColor.ColorName] = view.ColorName;

            dyeRow[tb_DyePlaneNewDetail.ContactNo] = view.ContactNo;
            dyeRow[tb_DyePlaneNewDetail.ContactType] = view.ContactType;
            dyeRow[tb_DyePlaneNewDetail.PORowIndex] = view.PORowIndex;
            dyeRow[tb_DyePlaneNewDetail.Remark] = view.Remark;
            dyeRow[tb_DyePlaneNewDetail.ProductCode] = view.ProductCode;
            dyeRow[tb_DyePlaneNewDetail.f_related_order_rowIndex] = view.f_related_order_rowIndex;


            //  重新显示
            this.RefreshData();

            // Refits widths after the full rebuild, because every cell below the insert point has
            // moved.
            gvDetail.BestFitColumns();
        }

        /// <summary>
        /// Removes the order from the clicked slot after confirmation. Later slots keep their
        /// numbers, so a gap stays. PlaneDeleteClear is the handler that shifts slot numbers.
        /// </summary>
        private void PlaneDelete(GridViewAddPopupMenuOption.MenuModelArgs args)
        {
            string vatid = args.gridColumn.Tag?.ToString() + string.Empty;
            int vatsort = args.RowHandle +1;
            // The caption shows vat and slot, for example "A1-3" for vat A1 and slot 3.
            if (!Msg.AskQuestion($"缸号:{vatid}-{vatsort}{Environment.NewLine}确定要删除排缸吗?"))
                return;
            // Looked up after the confirmation, so cancelling the prompt changes neither table.
            var row = _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName].Select(string.Format("{0}='{1}' AND {2}={3}", tb_DyePlaneNewDetail.VatID, vatid, tb_DyePlaneNewDetail.VatSort, vatsort)).FirstOrDefault();
            // Delete only marks the row, so the save set can still send the deletion. An empty
            // slot is a no-op.
            row?.Delete();
            // The display cell is set to DBNull so gvDetail_CustomDrawCell stops colouring it and
            // the slot looks empty.
            gcDetail.RefreshDataSource();
            (this.gcDetail.DataSource as DataTable).Rows[args.RowHandle][args.gridColumn.FieldName] = DBNull.Value;
        }

        /// <summary>
        /// Prints or designs the sheet for a single slot, identified by the detail row's isid.
        /// </summary>
        private void PlanePrint(GridViewAddPopupMenuOption.MenuModelArgs args)
        {
            string vatid   = args.gridColumn.Tag?.ToString() + string.Empty;
            int    vatsort = args.RowHandle + 1;
            // This lookup is the same as the others, written with string interpolation instead of
            // string.Format.
            var row = _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName]
                .Select($"{tb_DyePlaneNewDetail.VatID}='{vatid}' AND {tb_DyePlaneNewDetail.VatSort}={vatsort}")
                .FirstOrDefault();
            if (row == null)
            {
                Msg.ShowError("数据为空！");
                return;
            }
            // A cancelled slot (status 4) cannot be printed.
            if (ConvertEx.ToInt(row[tb_DyePlaneNewDetail.Status]) == 4)
            {
                Msg.Warning("该数据已取消，不允许打印！");
                return;
            }
            // isid is passed to the report, so the row must have been loaded from the server with
            // that key filled in.
            int id = ConvertEx.ToInt(row[tb_DyePlaneNewDetail.isid]);
            // This setting opens the report designer instead of sending the sheet straight to the
            // printer.
            if (SystemSettings.Current.PlaneShowDesign)
                frmReportPlaneNew.Execute(id.ToString());
            else
                frmReportPlaneNew.DoPrint(id);
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        private void RefreshData()
        {
            // Rebuilds the whole display table from tb_DyePlaneNewDetail. Insert and
            // PlaneDeleteClear call it after they renumber slots.
            var bizSet = _BLL.CurrentBusiness;
            // The name differs in case from "DataSource" in DoBindingDetailGrid.
            // DataTableCollection falls back to a case-insensitive match when exactly one table
            // matches that way.
            var dtSource = bizSet.Tables["dataSource"];
            // Every cell is rebuilt from the detail table. Text that was only written to the
            // display table is lost here.
            dtSource.Rows.Clear();

            // Vats are visited in dt_Vat row order, and each fills only its own "Vat_"+VatID and
            // status columns, so vats never overwrite each other.
            foreach (DataRow r in bizSet.Tables[dt_Vat.__TableName].Rows)
            {
                string fieldName = "Vat_"  + r[dt_Vat.VatID]?.ToString();
                string vatstatus = "Vat_" + r[dt_Vat.VatID]?.ToString() +"_Status";
                // Select leaves out rows marked Deleted, so slots removed with PlaneDelete
                // disappear from the rebuilt grid.
                var dytRows = bizSet.Tables[tb_DyePlaneNewDetail.__TableName].Select(string.Format("{0}='{1}'", tb_DyePlaneNewDetail.VatID, r[dt_Vat.VatID]));
                for (int i = 0; i < dytRows.Length; i++)
                {
                        int vatSort = ConvertEx.ToInt(dytRows[i][tb_DyePlaneNewDetail.VatSort]);
                        // Display rows are added until slot vatSort has a row. A vat with slot 30
                        // grows the table to 30 rows, even past the 24 that InitData pads to.
                        while (dtSource.Rows.Count < vatSort)
                        {
                            dtSource.Rows.Add();
                        }
                        // Slot numbers are one based, so slot 1 goes to display row 0.
                        var dr = dtSource.Rows[vatSort - 1];
                        // The raw status number is copied so gvDetail_CustomDrawCell can colour
                        // the cell after the rebuild.
                        dr[vatstatus] = dytRows[i][tb_DyePlaneNewDetail.Status];

                        // Every value goes through ToString, so DBNull fields give empty text
                        // instead of failing.
                        dr[fieldName] = "合同编号：" + dytRows[i][tb_DyePlaneNewDetail.ContactNo]?.ToString() + Environment.NewLine +
                        "客户：" + dytRows[i][dt_Customer.CustomerName]?.ToString() + Environment.NewLine +
                        "规格：" + dytRows[i][tb_DyePlaneNewDetail.WoolSpec]?.ToString() + Environment.NewLine +
                        "色号：" + dytRows[i][tb_CustomerColor.ColorID]?.ToString() + Environment.NewLine +
                        "色别：" + dytRows[i][tb_CustomerColor.ColorName]?.ToString() + Environment.NewLine +
                        "重量：" + dytRows[i][tb_DyePlaneNewDetail.WT]?.ToString() + "公斤" + Environment.NewLine +
                        "已确认重量："+ dytRows[i][tb_DyePlaneNewDetail.Sync_SOQty]?.ToString() + "公斤" + Environment.NewLine +
                        "备注说明:" + dytRows[i][tb_DyePlaneNewDetail.Remark]?.ToString() + Environment.NewLine +
                        "状态：" + dytRows[i]["StatusName"]?.ToString();
                }

            }
            // Padding is applied after the loop, so short plans still show 24 empty slots per vat.
            this.InitData(dtSource);
        }

        #region 清除排缸
        /// <summary>
        /// Renumbers the clicked vat without a confirmation prompt. Each slot after the clicked one
        /// moves up by one, and the display is then rebuilt.
        /// </summary>
        private void PlaneDeleteClear(GridViewAddPopupMenuOption.MenuModelArgs args)
        {
            string vatid = args.gridColumn.Tag?.ToString() + string.Empty;
            int vatsort = args.RowHandle + 1;
            // 移动后面的排程
            foreach (var r in _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName].Select(string.Format("{0}='{1}' AND {2}>{3}", tb_DyePlaneNewDetail.VatID, vatid, tb_DyePlaneNewDetail.VatSort, vatsort)))
            {
                // For example, with slot 2 empty and slots 3 and 4 filled, they become slots 2 and
                // 3.
                r[tb_DyePlaneNewDetail.VatSort] = ConvertEx.ToInt(r[tb_DyePlaneNewDetail.VatSort]) - 1;
            }
            this.RefreshData();
        }
        #endregion

        #endregion

        #region 根据状态改变图色 
        /// <summary>
        /// Menu entry for 完成. The status checks and the server update are done in
        /// PlaneStatusChanged.
        /// </summary>
        private void PlaneComplete(GridViewAddPopupMenuOption.MenuModelArgs args)
        {
            PlaneStatusChanged(args, PlaneStatus.完成);
        }

        /// <summary>
        /// Menu entry for 取消, handled the same way as completion.
        /// </summary>
        private void PlaneCancel(GridViewAddPopupMenuOption.MenuModelArgs args)
        {
            PlaneStatusChanged(args, PlaneStatus.取消);
        }

        /// <summary>
        /// Sets a slot to complete or cancelled on the server and then updates the cell, the status
        /// colour and the header totals from the server's reply.
        /// </summary>
        private void PlaneStatusChanged(GridViewAddPopupMenuOption.MenuModelArgs args, PlaneStatus Status)
        {
            string vatid = args.gridColumn.Tag?.ToString() + string.Empty;
            int vatsort = args.RowHandle + 1;
            // An empty slot is refused before any status check or prompt appears.
            var row = _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName].Select(string.Format("{0}='{1}' AND {2}={3}", tb_DyePlaneNewDetail.VatID, vatid, tb_DyePlaneNewDetail.VatSort, vatsort)).FirstOrDefault();
            if (row == null)
            {
                Msg.Warning("排缸数据为空");
                return;
            }
            // Status 8, 2 (complete) and 4 (cancel) are all final states, so none of them can be
            // changed again from this menu.
            if (ConvertEx.ToInt(row[tb_DyePlaneNewDetail.Status]) == 8)
            {
                Msg.Warning("已完成不允许修改状态！");
                return;
            }
            if (ConvertEx.ToInt(row[tb_DyePlaneNewDetail.Status]) == 2)
            {
                Msg.Warning("已完成，不允许再次完成！");
                return;
            }
            if (ConvertEx.ToInt(row[tb_DyePlaneNewDetail.Status]) == 4)
            {
                Msg.Warning("已取消，不允许修改状态！");
                return;
            }

            // {Status} is formatted with the enum member name, so the prompt shows 完成 or 取消.
            if (!Msg.AskQuestion($"确定要改变缸号【{vatid}-{vatsort}】状态为：【{Status}】吗"))
                return;
            // isid is the server key of the detail row, so a slot that has never been saved cannot
            // be updated this way.
            int isid = ConvertEx.ToInt(row[tb_DyePlaneNewDetail.isid]);
            // The status change goes straight to the server by isid. It is not held until Save,
            // and cancelling the later save does not undo it.
            var result = _BLLInstance.UpdatePlaneStatus(isid, (int)Status);
            // The local row and the cell are changed only when the server returns the updated row.
            // With an empty result the grid keeps its old status.
            if (result.Rows.Count > 0)
            {
                //  更改状态和显示
                row[tb_DyePlaneNewDetail.Status] = Status;
                // The cell text is built from the row the server returned, not from the local row,
                // so it shows what the server holds after the update.
                var value = "合同编号：" + result.Rows[0][tb_DyePlaneNewDetail.ContactNo]?.ToString() + Environment.NewLine +
                        "客户：" + result.Rows[0][tb_DyePlaneNewDetail.CustomerName]?.ToString() + Environment.NewLine +
                        "规格：" + result.Rows[0][tb_DyePlaneNewDetail.WoolSpec]?.ToString() + Environment.NewLine +
                        "色号：" + result.Rows[0][tb_CustomerColor.ColorID]?.ToString() + Environment.NewLine +
                        "色别：" + result.Rows[0][tb_CustomerColor.ColorName]?.ToString() + Environment.NewLine +
                        "重量：" + result.Rows[0][tb_DyePlaneNewDetail.WT]?.ToString() + "公斤" + Environment.NewLine +
                        "已确认重量：" + result.Rows[0][tb_DyePlaneNewDetail.WT]?.ToString() + "公斤" + Environment.NewLine +
                        "备注说明：" + result.Rows[0][tb_DyePlaneNewDetail.Remark]?.ToString() + Environment.NewLine +
                        "状态：" + result.Rows[0]["StatusName"]?.ToString();
                // SetRowCellValue writes into the display table, and the detail row was changed
                // just above, so both stay in step.
                gvDetail.SetRowCellValue(args.RowHandle, args.gridColumn, value);
                // The status column is written through GetDataRow because it is not a column of
                // the grid, and RefreshRowCell then repaints it with the new colour.
                gvDetail.GetDataRow(args.RowHandle)[args.gridColumn.FieldName + "_Status"] = result.Rows[0][tb_DyePlaneNewDetail.Status];
                gvDetail.RefreshRowCell(args.RowHandle, args.gridColumn);
                // 合计重量/完成重量 follow the slots' weights and states.
                _BLLInstance.SyncPlance_summary(ConvertEx.ToString(row[tb_DyePlaneNewDetail.PlaneID]));
                // Reloads the shown document so the header editors pick up the totals that the
                // sync step changed.
                this.DoViewContent(null);
                // Copies the reloaded bound row into the list grid so its weight columns match the
                // header.
                this.UpdateSummaryRow(_BLL.DataBindRow);
            }

        }
        #endregion


        /// <summary>
        /// Receives every popup menu click on gvDetail. args carries the clicked column, whose Tag
        /// is the VatID, and the row handle, which is the slot number minus one.
        /// </summary>
        private void Option_OnMenuItemClick(object sender, GridViewAddPopupMenuOption.MenuModelArgs args)
        {
            // Menu IDs must match those registered on gridViewOption. An unknown ID does nothing.
            switch (args.MenuID)
            {
                case "menu_View":
                    PlaneView(args);
                    break;
                case "menu_SetData":
                    PlaneEdit(args);
                    break;
                case "menu_SetScanData":
                    ScanBarcode(args);
                    break;
                case "menu_InsertData":
                    PlaneInsert(args);
                    break;
                case "menu_Delete":
                    PlaneDelete(args);
                    break;
                case "menu_DeleteClear":
                    PlaneDeleteClear(args);
                    break;
                case "menu_Print":
                    PlanePrint(args);
                    break;
                case "menu_Complete":
                    PlaneComplete(args);
                    break;
                case "menu_Cancel":
                    PlaneCancel(args);
                    break;
            }
        }

        /// <summary>
        /// Handles the custom buttons of gcDetail's embedded navigator that were added in
        /// InitializeForm. ButtonStateChanged keeps these buttons disabled in every state.
        /// </summary>
        private void OnEmbeddedNavigatorButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            try
            {
                // The sender is the navigator, and its Parent is the grid that owns it, so the
                // handler also works for whichever grid raised it.
                GridControl grid = (GridControl)((GridControlNavigator)sender).Parent;
                GridView gridView = (GridView)grid.Views[0];
                //自定义删除按钮方法，判断并避免与原生按钮冲突
                if (e.Button.ImageIndex == 0 || e.Button.ImageIndex == 1)
                {
                    // ImageIndex 0 means append and 1 means insert, which are the same codes
                    // CreateOneDetail expects.
                    CreateOneDetail(gridView, e.Button.ImageIndex);
                }
                else if (e.Button == grid.EmbeddedNavigator.Buttons.CustomButtons[2] && Msg.AskQuestion("真的要删除这条记录?"))
                {
                    // Deletion only runs after the user confirms, and it acts on the focused row
                    // of that grid's first view.
                    gridView.DeleteRow(gridView.FocusedRowHandle);
                }

                // Setting Handled stops the grid's own navigator action from running after the
                // custom one.
                e.Handled = true;//执行完自定义按钮的方法后禁用引用原按钮方法
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown to the user instead of escaping the event.
                LogUserOperate.Write(ex);
                Msg.ShowException(ex);
            }
        }
        #endregion _Event Handler

        #region _Base Abstract Member Implementation           
        /// <summary>
        /// Called by the base form when the edit mode changes. It sets which header editors can be
        /// used, locks the vat grid and chooses which popup menu group is offered.
        /// </summary>
        protected override void ButtonStateChanged(UpdateType currentState)
        {
            // Detail editors are usable only in Add or Modify mode. The vat grid itself is never
            // edited in place, and all changes go through the popup menu.
            bool enabled = currentState == UpdateType.Add || currentState == UpdateType.Modify;
            this.SetDetailEditorsAccessable(pcDetailEditor, enabled);
            // The navigator's custom buttons stay disabled in every mode, so slots are changed
            // only through the popup menu.
            this.SetGridCustomButtonAccessable(gcDetail, false);
            gvDetail.OptionsBehavior.Editable = false;
            // txtPlaneID stays enabled but read-only, so its number can be selected and copied but
            // not typed over.
            txtPlaneID.Enabled = true;

            // The plan number, weights, creation and approval fields are filled by the server or
            // by sync, so they are read-only in every mode.
            txtPlaneID.Properties.ReadOnly = true;
            txtPlaneID.Properties.ReadOnly = true;
            txtTotalWT.Properties.ReadOnly = true;
            txtCreationDate.Properties.ReadOnly = true;
            txtCreatedBy.Properties.ReadOnly = true;
            txtAppUser.Properties.ReadOnly = true;
            txtAppDate.Properties.ReadOnly = true;
            txtOkWT.Properties.ReadOnly = true;
            // Shows the current mode name in the header panel.
            lbStateName.Text = this.UpdateTypeName;
            var dr = gvSummary.GetFocusedDataRow();
            if (enabled)
            {
                // The popup menu option gets status 1 while editing and 2 in every other state.
                this.gridViewOption.Status = 1;
                return;
            }
            if (_BLL.IsApproved(dr))
            {
                this.gridViewOption.Status = 2;
                return;
            }
            this.gridViewOption.Status = 2;
        }

        /// <summary>
        /// Binds the detail page from the loaded DataSet, which is expected to contain
        /// "DataSource", dt_Vat and "ReportSum" tables.
        /// </summary>
        protected override void DoBindingDetailGrid(DataSet ds)
        {
            // "DataSource" is the display table. It holds one row per slot and one "Vat_"+VatID
            // column per vat.
            var table = ds.Tables["DataSource"];
            // The table is padded to 24 slots before it is bound, so the grid opens with empty
            // rows that can be right clicked.
            InitData(table);
            // The designer's placeholder column is dropped, and one column per vat is built in
            // dt_Vat row order.
            this.gvDetail.Columns.Clear();

            foreach (DataRow r in ds.Tables[dt_Vat.__TableName].Rows)
            {
                // Columns are created at run time, so the set of vats comes from the data and not
                // from the designer.
                var col = this.gvDetail.Columns.Add();
                var VatID = r[dt_Vat.VatID]?.ToString() + string.Empty;
                col.Caption = VatID;
                var caption = "Vat_" + VatID;
                // Tag carries the raw VatID that the menu handlers read back. FieldName must match
                // the display table's "Vat_"+VatID column.
                col.Tag = VatID;
                col.FieldName = caption;
                // The memo editor shows the multi-line slot text. The designer sets gvDetail's
                // RowHeight to 138 for these cells.
                col.ColumnEdit = this.repositoryItemMemoEdit1;
                col.MinWidth = 90;
                // Columns.Count already includes the new column, so each vat is placed after the
                // ones before it, in dt_Vat order.
                col.VisibleIndex = this.gvDetail.Columns.Count;
            }

            // The display table is bound only after the columns exist, so every "Vat_" field finds
            // its column.
            gcDetail.DataSource = table;
            gvDetail.BestFitColumns();

            // The side grid shows the "ReportSum" rows through the designer's DyeName and WT
            // columns.
            gridControl2.DataSource = ds.Tables["ReportSum"];
            gridView2.BestFitColumns();
        }

        /// <summary>
        /// Rebinds both the base summary editors and the header panel editors to the same summary
        /// table.
        /// </summary>
        protected override void DoBindingSummaryEditor(DataTable summary)
        {
            base.DoBindingSummaryEditor(summary);
            base.DoBindingEditorPanel(this.pcDetailEditor, summary);
            // The image control gets the business object each time the editors are rebound.
            ucOpacityImage1.ShowImage(_BLLInstance);
        }

        #endregion

        /// <summary>
        /// Adds an empty detail row to tb_DyePlaneNewDetail, either at the end (buttonIndex 0) or
        /// at the focused position (1), and then moves focus to the first visible column.
        /// </summary>
        private void CreateOneDetail(GridView gridView, int buttonIndex)
        {
            if (buttonIndex == 0)
            {
                // Moving to the last row first makes an append also leave focus at the end.
                gvDetail.MoveLast();
            }
            // With no rows there is no focused row to insert before, so the action falls back to
            // append.
            if (this.gvDetail.RowCount == 0)
            {
                buttonIndex = 0;
            }
            // NewRow only creates the row, and it joins the table in one of the two branches
            // below.
            var row = _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName].NewRow();
            if (buttonIndex == 0)
            {
                _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName].Rows.Add(row);
                gcDetail.RefreshDataSource();
                // The new last row gets focus after the data source refresh has made it visible.
                gvDetail.FocusedRowHandle = gvDetail.RowCount - 1;
            }
            else if (buttonIndex == 1)
            {
                // The new row is inserted at the focused position, and focus moves to the row
                // above it.
                _BLL.CurrentBusiness.Tables[tb_DyePlaneNewDetail.__TableName].Rows.InsertAt(row, this.gvDetail.FocusedRowHandle);
                // With FocusedRowHandle 3, for example, the row goes in at index 3 and focus moves
                // to handle 2.
                gvDetail.FocusedRowHandle = gvDetail.FocusedRowHandle - 1;
            }
            // Focus moves to the first visible column so typing begins at the left.
            this.gvDetail.FocusedColumn = gvDetail.VisibleColumns[0];
        }

        #region _Base Override Method            
        /// <summary>
        /// Saves the document, then on success fixes the key, refreshes the list row and editors,
        /// runs the sync calls, approves and reloads. Any failure leaves the waiting form closed.
        /// </summary>
        public override void DoSave(IButtonInfo sender)
        {
            // Commits the editor that still has focus, so its value is in the DataSet before
            // validation reads it.
            base.UpdateLastControl();
           
            // Plan date and shift are required before anything is sent to the server.
            if (!ValidatingSummaryData(_BLL.CurrentBusiness.Tables[tb_DyePlaneNew.__TableName]))
            {
                return;
            }
            try
            {
                // The waiting form is shown only after validation, so a failed check does not
                // flash it.
                frmWaiting.ShowMe(this);
                // Every non-deleted detail row must carry an f_id before the save set is built.
                // Rows that already have one keep it.
                foreach(DataRow row in _BLL.BusinessTables[tb_DyePlaneNewDetail.__TableName].Rows)
                {
                    if(row.RowState != DataRowState.Deleted)
                    {
                        if (ConvertEx.ToString(row[tb_DyePlaneNewDetail.f_id]) == string.Empty)
                            row[tb_DyePlaneNewDetail.f_id] = Globals.NewRowID();
                    }
                }
                // The save set is built from the whole current business DataSet, including rows
                // marked Deleted.
                DataSet dsSave = _BLL.CreateSaveData(_BLL.CurrentBusiness);
                // Update returns a result whose Success and DocNo are read below.
                var saveResult = _BLL.Update(dsSave);
                if (saveResult.Success)
                {
                    // A new document takes the number that the server assigned.
                    if (_UpdateType == UpdateType.Add)
                    {
                        // Only a new document needs the server number written into its key. An
                        // existing one keeps its key.
                        _BLL.DataBindRow[tb_DyePlaneNew.__KeyName] = saveResult.DocNo;
                    }

                    if (_UpdateType == UpdateType.Modify)
                    {
                        // NotifyUser runs only for changes to an existing document.
                        _BLL.NotifyUser();
                    }
                    // Passing DocNo lets UpdateSummaryCurrentRow query that document when the list
                    // grid has never been filled.
                    this.UpdateSummaryCurrentRow(_BLL.DataBindRow, saveResult.DocNo);
                    // Rebinding puts the server-assigned number and values into the header
                    // editors.
                    this.DoBindingSummaryEditor(_BLL.DataBinder);
                    if (_UpdateType == UpdateType.Add)
                    {
                        // A new document is added at the end of the list, so focus moves there.
                        gvSummary.MoveLast();
                    }
                    // The base save runs after the list has been updated, so the base class works
                    // on the saved document.
                    base.DoSave(sender);

                    // This step runs only after a successful save, because it needs the saved
                    // DocNo.
                    this._BLLInstance.RefreshColorDetail(saveResult.DocNo);
                    // Runs after RefreshColorDetail, so the summary figures are computed from the
                    // refreshed detail.
                    this._BLLInstance.SyncPlance_summary(saveResult.DocNo);

                    // Each successful save is followed by an approval call on the bound row.
                    this.DoApproval(_BLL.DataBindRow);//审批
                    // Reloads the saved document so the grid and editors show the server's values.
                    this.DoViewContent(null);   //显示
                    frmWaiting.HideMe(this);
                    Msg.ShowInformation("保存成功!");
                }
                else
                {
                    // On failure nothing is reloaded, so what the user entered stays on screen.
                    Msg.Warning("保存失败!");
                }
            }
            finally
            {
                // The waiting form is hidden here as well, so it also closes when the save fails
                // or throws.
                frmWaiting.HideMe(this);
            }

        }
        #endregion
        #region _Update Summary datasource
        /// <summary>
        /// Makes sure the list grid has a row for the document before UpdateSummaryRow copies
        /// currentRow into it.
        /// </summary>
        protected void UpdateSummaryCurrentRow(DataRow currentRow,string docNo)
        {
            // When no query has bound the summary grid yet, it is loaded with just this document
            // so UpdateSummaryRow has a row to update. An empty docNo is sent as "-", and both
            // dates are DateTime.MinValue.
            if (gcSummary.DataSource == null)
            {
                QueryDyePlaneNew queryCriteria = new QueryDyePlaneNew()
                {
                    PlaneID = string.IsNullOrEmpty(docNo) ? "-" : docNo,
                    FromDocDate = DateTime.MinValue,
                    EndDocDate = DateTime.MinValue
                };
                // The query result replaces the list grid's data source.
                var result = this._BLLInstance.Query(queryCriteria);
                this.DoBindingSummaryGrid(result);
            }
            // This runs in both cases, so the list row always takes the current bound row's
            // values.
            this.UpdateSummaryRow(currentRow);
            
        }
        #endregion

        /// <summary>
        /// Clears every editor in the search panel, so the next query runs without filters.
        /// </summary>
        private void btnEmpty_Click(object sender, EventArgs e)
        {
            this.ClearContainerEditorText(this.pnlSearch);
        }

        /// <summary>
        /// Runs a search from the number and date range in the search panel, then shows the list
        /// page with the results.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A wait cursor is shown while the query runs and the default cursor comes back before
            // any message.
            CCursor.ShowWaitCursor();
            QueryDyePlaneNew queryCriteria = new QueryDyePlaneNew()
            {
                PlaneID = ConvertEx.ToString(this.txt_PlaneID.EditValue),
                FromDocDate = this.txt_FromDocDate.DateTime,
                EndDocDate = this.txt_EndDocDate.DateTime
            };
            // Empty text in the number box is sent as an empty string through ConvertEx.ToString.
            var result = this._BLLInstance.Query(queryCriteria);
            this.DoBindingSummaryGrid(result);
            // Switches to the list page, even when nothing was found.
            this.ShowSummaryPage(true);
            CCursor.ShowDefaultCursor();
            // The no-data warning follows the binding, so the empty grid is already shown behind
            // it.
            if (gvSummary.RowCount == 0)
            {
                Msg.Warning("没有找到数据!");
            }
        }
        /// <summary>
        /// Returns false and focuses the first empty required editor. Whitespace counts as empty.
        /// </summary>
        private bool ValidatingSummaryData(DataTable summary)
        {

            // The plan date is checked before the shift, so when both are empty the date editor
            // gets the focus first.
            if (ConvertEx.ToString(this.txtDocDate.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("排缸日期不能为空!");
                this.txtDocDate.Focus();
                return false;
            }
            // An empty shift lookup also stops the save, and focus moves to it.
            if (ConvertEx.ToString(this.txtWorkType.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("班次不能为空!");
                this.txtWorkType.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lets GridMovetor decide how keys move the focus in the vat grid.
        /// </summary>
        private void gvDetail_KeyDown(object sender, KeyEventArgs e)
        {
             
            GridMovetor.OnGridViewKeyDown(this.gvDetail, e);
        }

        private bool ValidatingDetailData(DataTable detail)
        {
            foreach (DataRow dr in detail.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
            }
            return true;
        }

        private void gvDetail_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Empty slots keep the default look.
            if (e.CellValue == DBNull.Value)
                return;
            // Each vat column "Vat_X" has a matching "Vat_X_Status" column in the display table.
            // That value picks the cell colour, and it is compared in its string form.
            var status = gvDetail.GetRowCellValue(e.RowHandle, e.Column.FieldName + "_Status" ); 
            if ("2".Equals(status))
            {
                // 2 is PlaneStatus.完成.
                e.Appearance.BackColor = System.Drawing.Color.DodgerBlue;
            }
            else if ("4".Equals(status))
            {
                // 4 is PlaneStatus.取消.
                e.Appearance.BackColor = System.Drawing.Color.IndianRed;
            }
        }

       
        /// <summary>
        /// Runs whenever the list focus moves, and keeps the approve and reverse buttons in step
        /// with the document under the cursor.
        /// </summary>
        private void gvSummary_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A row handle with no data gives a null row, which IsApproved then receives.
            var dr = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            // Approve and reverse approval are mutually exclusive, and they follow the approval
            // state of the focused summary row.
            if (_BLL.IsApproved(dr))
            {
                _buttons.GetButtonByName("btnApproval").Enable = false;
                _buttons.GetButtonByName("btnUnApproval").Enable = true;
            }
            else
            {
                _buttons.GetButtonByName("btnApproval").Enable = true;
                _buttons.GetButtonByName("btnUnApproval").Enable = false;
            }
        }

        #region _Button Approval
        /// <summary>
        /// The toolbar approve path first checks that a row is focused, and then approves that list
        /// row.
        /// </summary>
        public override void DoApproval(IButtonInfo button)
        {
            this.AssertFocusedRow();
            this.DoApproval(_SummaryView.GetDataRow(_SummaryView.FocusedRowHandle));
        }

        /// <summary>
        /// Reverse approval goes through UnDoApproval, which checks the closed period and asks for
        /// confirmation.
        /// </summary>
        public override void DoApprovalUndo(IButtonInfo button)
        {
            UnDoApproval();
        }

        
        /// <summary>
        /// Shared by the toolbar button and DoSave. DoSave passes _BLL.DataBindRow instead of the
        /// focused list row.
        /// </summary>
        private void DoApproval(DataRow row)
        {
            // The business object approves the row that was passed in. The lines after it only
            // update what is shown.
            _BLLInstance.Approval(row);
            // The focused list row is repainted so the new approval flag appears.
            _SummaryView.RefreshRow(_SummaryView.FocusedRowHandle);
            this.DoViewContent(null);
            // Copies the reloaded bound row into the list so approver and approval date show
            // there.
            this.UpdateSummaryRow(_BLL.DataBindRow);

        }

        /// <summary>
        /// Reverses approval of the focused list row after the period and approval checks and the
        /// user's confirmation.
        /// </summary>
        private void UnDoApproval()
        {
            this.AssertFocusedRow();
            var dr = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            
            // Documents in a closed period cannot be reversed. This check comes before the
            // confirmation prompt.
            if (_BLL.IsPeriodEnd(dr))
            {
                Msg.Warning("该单据已月结，无法进行反审操作！");
                return;
            }

            // Reversal runs only on approved documents, and only after the user confirms.
            if (_BLL.IsApproved(dr) && Msg.AskQuestion("该排缸计划已完成，是否确定要反审？"))
            {
                // Reverses the row given, then repaints the list row and reloads the content so
                // the editors show the change.
                _BLLInstance.UnApproval(dr);
                Msg.ShowInformation("反审成功！");
                _SummaryView.RefreshRow(_SummaryView.FocusedRowHandle);
                this.DoViewContent(null);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the components the designer registers, and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraEditors.PanelControl pcEditorHeaderPanel;
        private DevExpress.XtraEditors.PanelControl pcDetailEditor;
        private DevExpress.XtraEditors.LabelControl lblEditorBusinessName;
        private DevExpress.XtraEditors.LabelControl lbStateName;
        private System.Windows.Forms.Label lblHSeperator;
        private System.Windows.Forms.PictureBox picNote;
        private DevExpress.XtraGrid.Columns.GridColumn colPlaneID;
        private DevExpress.XtraEditors.LabelControl lblPlaneID;
        private DevExpress.XtraEditors.TextEdit txtPlaneID;
        private DevExpress.XtraGrid.Columns.GridColumn colDocDate;
        private DevExpress.XtraEditors.LabelControl lblDocDate;
        private DevExpress.XtraEditors.DateEdit txtDocDate;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkType;
        private DevExpress.XtraEditors.LabelControl lblWorkType;
        private DevExpress.XtraEditors.LookUpEdit txtWorkType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repM_WorkType;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalWT;
        private DevExpress.XtraEditors.LabelControl lblTotalWT;
        private DevExpress.XtraEditors.TextEdit txtTotalWT;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repM_Remark;
        private DevExpress.XtraGrid.Columns.GridColumn colCreationDate;
        private DevExpress.XtraEditors.LabelControl lblCreationDate;
        private DevExpress.XtraEditors.DateEdit txtCreationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
        private DevExpress.XtraEditors.LabelControl lblCreatedBy;
        private DevExpress.XtraEditors.TextEdit txtCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colLastUpdateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colLastUpdatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colAppUser;
        private DevExpress.XtraEditors.LabelControl lblAppUser;
        private DevExpress.XtraEditors.TextEdit txtAppUser;
        private DevExpress.XtraGrid.Columns.GridColumn colAppDate;
        private DevExpress.XtraEditors.LabelControl lblAppDate;
        private DevExpress.XtraEditors.DateEdit txtAppDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagApp;
        private DevExpress.XtraGrid.Columns.GridColumn colOkWT;
        private DevExpress.XtraEditors.LabelControl lblOkWT;
        private DevExpress.XtraEditors.TextEdit txtOkWT;
        private DevExpress.XtraEditors.PanelControl pcDetail;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lbl_PlaneID;
        private DevExpress.XtraEditors.TextEdit txt_PlaneID;
        private DevExpress.XtraEditors.LabelControl lbl_DocDate;
        private DevExpress.XtraEditors.DateEdit txt_FromDocDate;
        private DevExpress.XtraEditors.SimpleButton btnEmpty;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private System.Windows.Forms.PictureBox picSearch;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit txt_EndDocDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repM_FlagApp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Side grid for the "ReportSum" table, bound in DoBindingDetailGrid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        /// <summary>
        /// The vat grid. Its columns are replaced at run time by DoBindingDetailGrid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// The memo editor that DoBindingDetailGrid gives to every vat column.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DRAROVIO.Library.UserControls.ucOpacityImage ucOpacityImage1;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriod;

        /// <summary>
        /// Designer layout and wiring. gvDetail is set non-editable, unsortable and cell-select
        /// with 138 pixel rows, and its CustomDrawCell is hooked up. gvSummary's FocusedRowChanged,
        /// the two search buttons and the form Load event are also attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDyePlaneNew));
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlaneID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_WorkType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTotalWT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOkWT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_Remark = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colCreationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastUpdateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastUpdatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAppUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAppDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlagApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_FlagApp = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pcEditorHeaderPanel = new DevExpress.XtraEditors.PanelControl();
            this.picNote = new System.Windows.Forms.PictureBox();
            this.lbStateName = new DevExpress.XtraEditors.LabelControl();
            this.lblHSeperator = new System.Windows.Forms.Label();
            this.lblEditorBusinessName = new DevExpress.XtraEditors.LabelControl();
            this.ucOpacityImage1 = new DRAROVIO.Library.UserControls.ucOpacityImage();
            this.pcDetailEditor = new DevExpress.XtraEditors.PanelControl();
            this.lblPlaneID = new DevExpress.XtraEditors.LabelControl();
            this.txtPlaneID = new DevExpress.XtraEditors.TextEdit();
            this.lblDocDate = new DevExpress.XtraEditors.LabelControl();
            this.txtDocDate = new DevExpress.XtraEditors.DateEdit();
            this.lblWorkType = new DevExpress.XtraEditors.LabelControl();
            this.txtWorkType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTotalWT = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalWT = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.lblCreationDate = new DevExpress.XtraEditors.LabelControl();
            this.txtCreationDate = new DevExpress.XtraEditors.DateEdit();
            this.lblCreatedBy = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedBy = new DevExpress.XtraEditors.TextEdit();
            this.lblAppUser = new DevExpress.XtraEditors.LabelControl();
            this.txtAppUser = new DevExpress.XtraEditors.TextEdit();
            this.lblAppDate = new DevExpress.XtraEditors.LabelControl();
            this.txtAppDate = new DevExpress.XtraEditors.DateEdit();
            this.lblOkWT = new DevExpress.XtraEditors.LabelControl();
            this.txtOkWT = new DevExpress.XtraEditors.TextEdit();
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_EndDocDate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_PlaneID = new DevExpress.XtraEditors.LabelControl();
            this.txt_PlaneID = new DevExpress.XtraEditors.TextEdit();
            this.lbl_DocDate = new DevExpress.XtraEditors.LabelControl();
            this.txt_FromDocDate = new DevExpress.XtraEditors.DateEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_WorkType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Remark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEditorHeaderPanel)).BeginInit();
            this.pcEditorHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).BeginInit();
            this.pcDetailEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaneID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalWT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOkWT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndDocDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndDocDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PlaneID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FromDocDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FromDocDate.Properties.CalendarTimeProperties)).BeginInit();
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
            // 
            // controlNavigatorSummary
            // 
            this.controlNavigatorSummary.Buttons.Append.Visible = false;
            this.controlNavigatorSummary.Buttons.CancelEdit.Visible = false;
            this.controlNavigatorSummary.Buttons.Edit.Visible = false;
            this.controlNavigatorSummary.Buttons.EndEdit.Visible = false;
            this.controlNavigatorSummary.Buttons.NextPage.Visible = false;
            this.controlNavigatorSummary.Buttons.PrevPage.Visible = false;
            this.controlNavigatorSummary.Buttons.Remove.Visible = false;
            this.controlNavigatorSummary.Location = new System.Drawing.Point(655, 2);
            // 
            // lblAboutInfo
            // 
            this.lblAboutInfo.Location = new System.Drawing.Point(458, 2);
            // 
            // DefaultLookAndFeel
            // 
            this.DefaultLookAndFeel.LookAndFeel.SkinName = "";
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
            this.repM_WorkType,
            this.repM_Remark,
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
            this.colPlaneID,
            this.colDocDate,
            this.colWorkType,
            this.colTotalWT,
            this.colOkWT,
            this.colRemark,
            this.colCreationDate,
            this.colCreatedBy,
            this.colLastUpdateDate,
            this.colLastUpdatedBy,
            this.colAppUser,
            this.colAppDate,
            this.colFlagApp});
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
            this.colPeriod.Visible = true;
            this.colPeriod.VisibleIndex = 0;
            // 
            // colPlaneID
            // 
            this.colPlaneID.AppearanceHeader.Options.UseTextOptions = true;
            this.colPlaneID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPlaneID.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colPlaneID.Caption = "排缸单号";
            this.colPlaneID.FieldName = "PlaneID";
            this.colPlaneID.Name = "colPlaneID";
            this.colPlaneID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "PlaneID", "条数:{0}")});
            this.colPlaneID.Visible = true;
            this.colPlaneID.VisibleIndex = 2;
            this.colPlaneID.Width = 106;
            // 
            // colDocDate
            // 
            this.colDocDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colDocDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDocDate.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDocDate.Caption = "排缸日期";
            this.colDocDate.FieldName = "DocDate";
            this.colDocDate.Name = "colDocDate";
            this.colDocDate.Visible = true;
            this.colDocDate.VisibleIndex = 3;
            this.colDocDate.Width = 124;
            // 
            // colWorkType
            // 
            this.colWorkType.AppearanceHeader.Options.UseTextOptions = true;
            this.colWorkType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWorkType.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colWorkType.Caption = "班次";
            this.colWorkType.ColumnEdit = this.repM_WorkType;
            this.colWorkType.FieldName = "WorkType";
            this.colWorkType.Name = "colWorkType";
            this.colWorkType.Visible = true;
            this.colWorkType.VisibleIndex = 4;
            this.colWorkType.Width = 87;
            // 
            // repM_WorkType
            // 
            this.repM_WorkType.AutoHeight = false;
            this.repM_WorkType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repM_WorkType.Name = "repM_WorkType";
            this.repM_WorkType.NullText = "";
            this.repM_WorkType.PopupWidth = 300;
            // 
            // colTotalWT
            // 
            this.colTotalWT.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalWT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalWT.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colTotalWT.Caption = "合计重量";
            this.colTotalWT.FieldName = "TotalWT";
            this.colTotalWT.Name = "colTotalWT";
            this.colTotalWT.Visible = true;
            this.colTotalWT.VisibleIndex = 5;
            this.colTotalWT.Width = 117;
            // 
            // colOkWT
            // 
            this.colOkWT.AppearanceHeader.Options.UseTextOptions = true;
            this.colOkWT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOkWT.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colOkWT.Caption = "完成重量";
            this.colOkWT.FieldName = "OkWT";
            this.colOkWT.Name = "colOkWT";
            this.colOkWT.Visible = true;
            this.colOkWT.VisibleIndex = 6;
            this.colOkWT.Width = 108;
            // 
            // colRemark
            // 
            this.colRemark.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemark.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRemark.Caption = "备注说明";
            this.colRemark.ColumnEdit = this.repM_Remark;
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 7;
            this.colRemark.Width = 235;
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
            this.colCreationDate.VisibleIndex = 9;
            this.colCreationDate.Width = 90;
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
            this.colCreatedBy.VisibleIndex = 8;
            this.colCreatedBy.Width = 88;
            // 
            // colLastUpdateDate
            // 
            this.colLastUpdateDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastUpdateDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastUpdateDate.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colLastUpdateDate.Caption = "修改时间";
            this.colLastUpdateDate.FieldName = "LastUpdateDate";
            this.colLastUpdateDate.Name = "colLastUpdateDate";
            this.colLastUpdateDate.Width = 100;
            // 
            // colLastUpdatedBy
            // 
            this.colLastUpdatedBy.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastUpdatedBy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastUpdatedBy.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colLastUpdatedBy.Caption = "修改人";
            this.colLastUpdatedBy.FieldName = "LastUpdatedBy";
            this.colLastUpdatedBy.Name = "colLastUpdatedBy";
            this.colLastUpdatedBy.Width = 100;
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
            this.colAppUser.VisibleIndex = 10;
            this.colAppUser.Width = 96;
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
            this.colAppDate.VisibleIndex = 11;
            this.colAppDate.Width = 123;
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
            this.colFlagApp.VisibleIndex = 1;
            this.colFlagApp.Width = 55;
            // 
            // repM_FlagApp
            // 
            this.repM_FlagApp.AutoHeight = false;
            this.repM_FlagApp.Name = "repM_FlagApp";
            // 
            // pcEditorHeaderPanel
            // 
            this.pcEditorHeaderPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.pcEditorHeaderPanel.Appearance.Options.UseBackColor = true;
            this.pcEditorHeaderPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcEditorHeaderPanel.Controls.Add(this.picNote);
            this.pcEditorHeaderPanel.Controls.Add(this.lbStateName);
            this.pcEditorHeaderPanel.Controls.Add(this.lblHSeperator);
            this.pcEditorHeaderPanel.Controls.Add(this.lblEditorBusinessName);
            this.pcEditorHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcEditorHeaderPanel.Location = new System.Drawing.Point(2, 2);
            this.pcEditorHeaderPanel.Name = "pcEditorHeaderPanel";
            this.pcEditorHeaderPanel.Size = new System.Drawing.Size(999, 51);
            this.pcEditorHeaderPanel.TabIndex = 1;
            // 
            // picNote
            // 
            this.picNote.Image = global::DRAROVIO.BusinessCenter.Properties.Resources.alarm_clock_48px;
            this.picNote.Location = new System.Drawing.Point(5, 2);
            this.picNote.Name = "picNote";
            this.picNote.Size = new System.Drawing.Size(48, 47);
            this.picNote.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picNote.TabIndex = 390;
            this.picNote.TabStop = false;
            // 
            // lbStateName
            // 
            this.lbStateName.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lbStateName.Appearance.Options.UseForeColor = true;
            this.lbStateName.Location = new System.Drawing.Point(493, 31);
            this.lbStateName.Name = "lbStateName";
            this.lbStateName.Size = new System.Drawing.Size(58, 14);
            this.lbStateName.TabIndex = 388;
            this.lbStateName.Text = "(查看模式)";
            // 
            // lblHSeperator
            // 
            this.lblHSeperator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHSeperator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblHSeperator.Location = new System.Drawing.Point(0, 50);
            this.lblHSeperator.Name = "lblHSeperator";
            this.lblHSeperator.Size = new System.Drawing.Size(999, 1);
            this.lblHSeperator.TabIndex = 391;
            // 
            // lblEditorBusinessName
            // 
            this.lblEditorBusinessName.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblEditorBusinessName.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblEditorBusinessName.Appearance.Options.UseFont = true;
            this.lblEditorBusinessName.Appearance.Options.UseForeColor = true;
            this.lblEditorBusinessName.Location = new System.Drawing.Point(59, 24);
            this.lblEditorBusinessName.Name = "lblEditorBusinessName";
            this.lblEditorBusinessName.Size = new System.Drawing.Size(200, 23);
            this.lblEditorBusinessName.TabIndex = 387;
            this.lblEditorBusinessName.Text = "排缸管理资料管理窗体";
            // 
            // ucOpacityImage1
            // 
            this.ucOpacityImage1.BackColor = System.Drawing.Color.Transparent;
            this.ucOpacityImage1.BorderThickness = 1F;
            this.ucOpacityImage1.FillMode = DRAROVIO.Library.UserControls.ImageFillMode.Zoom;
            this.ucOpacityImage1.Image = null;
            this.ucOpacityImage1.Location = new System.Drawing.Point(806, 56);
            this.ucOpacityImage1.Name = "ucOpacityImage1";
            this.ucOpacityImage1.Opacity = 1F;
            this.ucOpacityImage1.Size = new System.Drawing.Size(155, 100);
            this.ucOpacityImage1.TabIndex = 392;
            this.ucOpacityImage1.TabStop = false;
            // 
            // pcDetailEditor
            // 
            this.pcDetailEditor.Controls.Add(this.ucOpacityImage1);
            this.pcDetailEditor.Controls.Add(this.lblPlaneID);
            this.pcDetailEditor.Controls.Add(this.txtPlaneID);
            this.pcDetailEditor.Controls.Add(this.lblDocDate);
            this.pcDetailEditor.Controls.Add(this.txtDocDate);
            this.pcDetailEditor.Controls.Add(this.lblWorkType);
            this.pcDetailEditor.Controls.Add(this.txtWorkType);
            this.pcDetailEditor.Controls.Add(this.lblTotalWT);
            this.pcDetailEditor.Controls.Add(this.txtTotalWT);
            this.pcDetailEditor.Controls.Add(this.lblRemark);
            this.pcDetailEditor.Controls.Add(this.txtRemark);
            this.pcDetailEditor.Controls.Add(this.lblCreationDate);
            this.pcDetailEditor.Controls.Add(this.txtCreationDate);
            this.pcDetailEditor.Controls.Add(this.lblCreatedBy);
            this.pcDetailEditor.Controls.Add(this.txtCreatedBy);
            this.pcDetailEditor.Controls.Add(this.lblAppUser);
            this.pcDetailEditor.Controls.Add(this.txtAppUser);
            this.pcDetailEditor.Controls.Add(this.lblAppDate);
            this.pcDetailEditor.Controls.Add(this.txtAppDate);
            this.pcDetailEditor.Controls.Add(this.lblOkWT);
            this.pcDetailEditor.Controls.Add(this.txtOkWT);
            this.pcDetailEditor.Controls.Add(this.pcEditorHeaderPanel);
            this.pcDetailEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcDetailEditor.Location = new System.Drawing.Point(0, 0);
            this.pcDetailEditor.Name = "pcDetailEditor";
            this.pcDetailEditor.Size = new System.Drawing.Size(1003, 192);
            this.pcDetailEditor.TabIndex = 1;
            // 
            // lblPlaneID
            // 
            this.lblPlaneID.Location = new System.Drawing.Point(16, 62);
            this.lblPlaneID.Name = "lblPlaneID";
            this.lblPlaneID.Size = new System.Drawing.Size(60, 14);
            this.lblPlaneID.TabIndex = 0;
            this.lblPlaneID.Text = "排缸单号：";
            // 
            // txtPlaneID
            // 
            this.txtPlaneID.Location = new System.Drawing.Point(82, 59);
            this.txtPlaneID.Name = "txtPlaneID";
            this.txtPlaneID.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtPlaneID.Properties.Appearance.Options.UseBackColor = true;
            this.txtPlaneID.Size = new System.Drawing.Size(120, 20);
            this.txtPlaneID.TabIndex = 0;
            // 
            // lblDocDate
            // 
            this.lblDocDate.Location = new System.Drawing.Point(221, 62);
            this.lblDocDate.Name = "lblDocDate";
            this.lblDocDate.Size = new System.Drawing.Size(60, 14);
            this.lblDocDate.TabIndex = 0;
            this.lblDocDate.Text = "排缸日期：";
            // 
            // txtDocDate
            // 
            this.txtDocDate.EditValue = null;
            this.txtDocDate.Location = new System.Drawing.Point(289, 59);
            this.txtDocDate.Name = "txtDocDate";
            this.txtDocDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDocDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDocDate.Size = new System.Drawing.Size(120, 20);
            this.txtDocDate.TabIndex = 1;
            // 
            // lblWorkType
            // 
            this.lblWorkType.Location = new System.Drawing.Point(427, 62);
            this.lblWorkType.Name = "lblWorkType";
            this.lblWorkType.Size = new System.Drawing.Size(36, 14);
            this.lblWorkType.TabIndex = 0;
            this.lblWorkType.Text = "班次：";
            // 
            // txtWorkType
            // 
            this.txtWorkType.Location = new System.Drawing.Point(469, 59);
            this.txtWorkType.Name = "txtWorkType";
            this.txtWorkType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtWorkType.Properties.NullText = "";
            this.txtWorkType.Properties.PopupWidth = 300;
            this.txtWorkType.Size = new System.Drawing.Size(120, 20);
            this.txtWorkType.TabIndex = 0;
            // 
            // lblTotalWT
            // 
            this.lblTotalWT.Location = new System.Drawing.Point(16, 88);
            this.lblTotalWT.Name = "lblTotalWT";
            this.lblTotalWT.Size = new System.Drawing.Size(60, 14);
            this.lblTotalWT.TabIndex = 0;
            this.lblTotalWT.Text = "合计重量：";
            // 
            // txtTotalWT
            // 
            this.txtTotalWT.Location = new System.Drawing.Point(82, 85);
            this.txtTotalWT.Name = "txtTotalWT";
            this.txtTotalWT.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtTotalWT.Properties.Appearance.Options.UseBackColor = true;
            this.txtTotalWT.Size = new System.Drawing.Size(120, 20);
            this.txtTotalWT.TabIndex = 0;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(14, 114);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(60, 14);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = "备注说明：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(82, 111);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(507, 74);
            this.txtRemark.TabIndex = 0;
            // 
            // lblCreationDate
            // 
            this.lblCreationDate.Location = new System.Drawing.Point(604, 88);
            this.lblCreationDate.Name = "lblCreationDate";
            this.lblCreationDate.Size = new System.Drawing.Size(60, 14);
            this.lblCreationDate.TabIndex = 0;
            this.lblCreationDate.Text = "制单时间：";
            // 
            // txtCreationDate
            // 
            this.txtCreationDate.EditValue = null;
            this.txtCreationDate.Location = new System.Drawing.Point(670, 85);
            this.txtCreationDate.Name = "txtCreationDate";
            this.txtCreationDate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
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
            this.lblCreatedBy.Location = new System.Drawing.Point(616, 62);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(48, 14);
            this.lblCreatedBy.TabIndex = 0;
            this.lblCreatedBy.Text = "制单人：";
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Location = new System.Drawing.Point(670, 59);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtCreatedBy.Properties.Appearance.Options.UseBackColor = true;
            this.txtCreatedBy.Size = new System.Drawing.Size(120, 20);
            this.txtCreatedBy.TabIndex = 0;
            // 
            // lblAppUser
            // 
            this.lblAppUser.Location = new System.Drawing.Point(616, 114);
            this.lblAppUser.Name = "lblAppUser";
            this.lblAppUser.Size = new System.Drawing.Size(48, 14);
            this.lblAppUser.TabIndex = 0;
            this.lblAppUser.Text = "审核人：";
            // 
            // txtAppUser
            // 
            this.txtAppUser.Location = new System.Drawing.Point(670, 111);
            this.txtAppUser.Name = "txtAppUser";
            this.txtAppUser.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtAppUser.Properties.Appearance.Options.UseBackColor = true;
            this.txtAppUser.Size = new System.Drawing.Size(120, 20);
            this.txtAppUser.TabIndex = 0;
            // 
            // lblAppDate
            // 
            this.lblAppDate.Location = new System.Drawing.Point(602, 140);
            this.lblAppDate.Name = "lblAppDate";
            this.lblAppDate.Size = new System.Drawing.Size(60, 14);
            this.lblAppDate.TabIndex = 0;
            this.lblAppDate.Text = "审核时间：";
            // 
            // txtAppDate
            // 
            this.txtAppDate.EditValue = null;
            this.txtAppDate.Location = new System.Drawing.Point(670, 137);
            this.txtAppDate.Name = "txtAppDate";
            this.txtAppDate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtAppDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtAppDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtAppDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtAppDate.Size = new System.Drawing.Size(120, 20);
            this.txtAppDate.TabIndex = 4;
            // 
            // lblOkWT
            // 
            this.lblOkWT.Location = new System.Drawing.Point(221, 88);
            this.lblOkWT.Name = "lblOkWT";
            this.lblOkWT.Size = new System.Drawing.Size(60, 14);
            this.lblOkWT.TabIndex = 0;
            this.lblOkWT.Text = "完成重量：";
            // 
            // txtOkWT
            // 
            this.txtOkWT.Location = new System.Drawing.Point(289, 85);
            this.txtOkWT.Name = "txtOkWT";
            this.txtOkWT.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtOkWT.Properties.Appearance.Options.UseBackColor = true;
            this.txtOkWT.Size = new System.Drawing.Size(120, 20);
            this.txtOkWT.TabIndex = 0;
            // 
            // pcDetail
            // 
            this.pcDetail.Controls.Add(this.tableLayoutPanel2);
            this.pcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetail.Location = new System.Drawing.Point(0, 192);
            this.pcDetail.Name = "pcDetail";
            this.pcDetail.Size = new System.Drawing.Size(1003, 399);
            this.pcDetail.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel2.Controls.Add(this.gridControl2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.gcDetail, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(999, 395);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(822, 3);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(174, 389);
            this.gridControl2.TabIndex = 17;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3});
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "物料名称";
            this.gridColumn2.FieldName = "DyeName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 97;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "重量";
            this.gridColumn3.FieldName = "WT";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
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
            this.gcDetail.Location = new System.Drawing.Point(3, 3);
            this.gcDetail.MainView = this.gvDetail;
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gcDetail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcDetail.Size = new System.Drawing.Size(813, 389);
            this.gcDetail.TabIndex = 16;
            this.gcDetail.UseEmbeddedNavigator = true;
            this.gcDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.gvDetail.GridControl = this.gcDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsBehavior.Editable = false;
            this.gvDetail.OptionsCustomization.AllowSort = false;
            this.gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvDetail.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.RowHeight = 138;
            this.gvDetail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvDetail_CustomDrawCell);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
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
            this.pnlSearch.Controls.Add(this.labelControl1);
            this.pnlSearch.Controls.Add(this.txt_EndDocDate);
            this.pnlSearch.Controls.Add(this.lbl_PlaneID);
            this.pnlSearch.Controls.Add(this.txt_PlaneID);
            this.pnlSearch.Controls.Add(this.lbl_DocDate);
            this.pnlSearch.Controls.Add(this.txt_FromDocDate);
            this.pnlSearch.Controls.Add(this.picSearch);
            this.pnlSearch.Controls.Add(this.btnEmpty);
            this.pnlSearch.Controls.Add(this.btnQuery);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearch.Location = new System.Drawing.Point(3, 3);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(997, 54);
            this.pnlSearch.TabIndex = 11;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(265, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = "至：";
            // 
            // txt_EndDocDate
            // 
            this.txt_EndDocDate.EditValue = null;
            this.txt_EndDocDate.Location = new System.Drawing.Point(295, 29);
            this.txt_EndDocDate.Name = "txt_EndDocDate";
            this.txt_EndDocDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_EndDocDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_EndDocDate.Size = new System.Drawing.Size(120, 20);
            this.txt_EndDocDate.TabIndex = 24;
            // 
            // lbl_PlaneID
            // 
            this.lbl_PlaneID.Location = new System.Drawing.Point(73, 8);
            this.lbl_PlaneID.Name = "lbl_PlaneID";
            this.lbl_PlaneID.Size = new System.Drawing.Size(60, 14);
            this.lbl_PlaneID.TabIndex = 0;
            this.lbl_PlaneID.Text = "排缸单号：";
            // 
            // txt_PlaneID
            // 
            this.txt_PlaneID.Location = new System.Drawing.Point(139, 5);
            this.txt_PlaneID.Name = "txt_PlaneID";
            this.txt_PlaneID.Size = new System.Drawing.Size(276, 20);
            this.txt_PlaneID.TabIndex = 0;
            // 
            // lbl_DocDate
            // 
            this.lbl_DocDate.Location = new System.Drawing.Point(73, 32);
            this.lbl_DocDate.Name = "lbl_DocDate";
            this.lbl_DocDate.Size = new System.Drawing.Size(60, 14);
            this.lbl_DocDate.TabIndex = 0;
            this.lbl_DocDate.Text = "起始日期：";
            // 
            // txt_FromDocDate
            // 
            this.txt_FromDocDate.EditValue = null;
            this.txt_FromDocDate.Location = new System.Drawing.Point(139, 29);
            this.txt_FromDocDate.Name = "txt_FromDocDate";
            this.txt_FromDocDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_FromDocDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_FromDocDate.Size = new System.Drawing.Size(120, 20);
            this.txt_FromDocDate.TabIndex = 1;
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
            this.btnEmpty.Location = new System.Drawing.Point(541, 4);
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
            this.btnQuery.Location = new System.Drawing.Point(445, 4);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(90, 45);
            this.btnQuery.TabIndex = 20;
            this.btnQuery.Text = "查询(&S)";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // frmDyePlaneNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(1009, 621);
            this.Name = "frmDyePlaneNew";
            this.Text = "排缸管理";
            this.Load += new System.EventHandler(this.frmDyePlaneNew_Load);
            this.tpSummary.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).EndInit();
            this.tcBusiness.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).EndInit();
            this.gcNavigator.ResumeLayout(false);
            this.gcNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_WorkType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Remark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEditorHeaderPanel)).EndInit();
            this.pcEditorHeaderPanel.ResumeLayout(false);
            this.pcEditorHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).EndInit();
            this.pcDetailEditor.ResumeLayout(false);
            this.pcDetailEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaneID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalWT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOkWT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndDocDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndDocDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PlaneID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FromDocDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FromDocDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
