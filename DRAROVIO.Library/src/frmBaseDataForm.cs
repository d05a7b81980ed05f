/*
 * Builds the shared frame for data forms: a tab control with a list page and a detail page, a
 * navigator strip over the tab header, and a toolbar whose buttons are created only for the
 * actions the menu permission allows. _UpdateType holds the state (None, Add or Modify).
 * SetUpdateType switches it, enables or disables pages and buttons, and makes the detail editors
 * editable or read-only. Subclasses set _SummaryView and _DetailGroupControl before calling
 * InitializeForm and override the Do* handlers. Saving relies on UpdateLastControl to flush
 * pending edits, and on UpdateSummaryRow to copy the saved row back into the list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 数据窗体（基础资料、业务单据）共同的基类：数据列表页与明细编辑页、查看与编辑状态、
    /// 新增/修改/删除/保存/取消/查询/打印按钮（按菜单的权限值创建）、编辑控件的绑定
    /// </summary>
    public class frmBaseDataForm : frmBaseChild, IDataOperatable
    {
        #region 权限值（tb_MyActions）

        /// <summary>
        /// The permission values are distinct powers of two, so several can share one mask; for
        /// example 1 | 4 = 5 stands for add plus edit.
        /// </summary>
        public const int ACTION_ADD = 1;
        public const int ACTION_DELETE = 2;
        public const int ACTION_EDIT = 4;
        public const int ACTION_SEARCH = 8;
        public const int ACTION_APPROVAL = 16;
        public const int ACTION_PRINT = 32;
        public const int ACTION_ATTACHMENT = 4096;

        #endregion

        #region 设计器控件

        protected PanelControl pnlSummary;
        protected XtraTabControl tcBusiness;
        protected XtraTabPage tpSummary;
        protected XtraTabPage tpDetail;
        protected PanelControl gcNavigator;
        protected ControlNavigator controlNavigatorSummary;
        protected LabelControl lblAboutInfo;
        protected PictureBox pictureBox1;

        #endregion

        /// <summary>
        /// 数据列表
        /// </summary>
        protected ISummaryView _SummaryView;

        /// <summary>
        /// 明细编辑页的编辑控件容器
        /// </summary>
        protected PanelControl _DetailGroupControl;

        /// <summary>
        /// 当前的编辑状态
        /// </summary>
        protected UpdateType _UpdateType = UpdateType.None;

        public frmBaseDataForm()
        {
            this.pnlSummary = new PanelControl();
            this.tcBusiness = new XtraTabControl();
            this.tpSummary = new XtraTabPage();
            this.tpDetail = new XtraTabPage();
            this.gcNavigator = new PanelControl();
            this.controlNavigatorSummary = new ControlNavigator();
            this.lblAboutInfo = new LabelControl();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pnlSummary)).BeginInit();
            this.pnlSummary.SuspendLayout();
            ((ISupportInitialize)(this.tcBusiness)).BeginInit();
            this.tcBusiness.SuspendLayout();
            ((ISupportInitialize)(this.gcNavigator)).BeginInit();
            this.gcNavigator.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            this.tpSummary.Name = "tpSummary";
            this.tpSummary.Text = "数据列表";
            this.tpDetail.Name = "tpDetail";
            this.tpDetail.Text = "明细资料";

            this.tcBusiness.Dock = DockStyle.Fill;
            this.tcBusiness.Name = "tcBusiness";
            this.tcBusiness.TabPages.AddRange(new XtraTabPage[] { this.tpSummary, this.tpDetail });
            // The form opens on the list page; the detail page is reached only through
            // ShowSummaryPage(false).
            this.tcBusiness.SelectedTabPage = this.tpSummary;

            this.pictureBox1.Location = new Point(430, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(22, 22);
            // A blank 22 by 22 bitmap fills the picture box until a subclass replaces it.
            this.pictureBox1.Image = new Bitmap(22, 22);

            this.lblAboutInfo.Location = new Point(458, 2);
            this.lblAboutInfo.Name = "lblAboutInfo";

            this.controlNavigatorSummary.Location = new Point(655, 2);
            this.controlNavigatorSummary.Name = "controlNavigatorSummary";
            this.controlNavigatorSummary.Size = new Size(175, 22);

            // Anchored to the top right, so the navigator strip keeps its distance from the right
            // edge when the form is resized.
            this.gcNavigator.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.gcNavigator.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcNavigator.Controls.Add(this.pictureBox1);
            this.gcNavigator.Controls.Add(this.lblAboutInfo);
            this.gcNavigator.Controls.Add(this.controlNavigatorSummary);
            this.gcNavigator.Location = new Point(150, 0);
            this.gcNavigator.Name = "gcNavigator";
            this.gcNavigator.Size = new Size(833, 26);

            // Added before the tab control, so the strip sits in front of it in z-order and
            // overlays the tab header row, which the fill-docked tab control would otherwise
            // cover.
            this.pnlSummary.Controls.Add(this.gcNavigator);
            this.pnlSummary.Controls.Add(this.tcBusiness);
            this.pnlSummary.Dock = DockStyle.Fill;
            this.pnlSummary.Name = "pnlSummary";

            this.Controls.Add(this.pnlSummary);
            this.Name = "frmBaseDataForm";
            ((ISupportInitialize)(this.pnlSummary)).EndInit();
            this.pnlSummary.ResumeLayout(false);
            ((ISupportInitialize)(this.tcBusiness)).EndInit();
            this.tcBusiness.ResumeLayout(false);
            ((ISupportInitialize)(this.gcNavigator)).EndInit();
            this.gcNavigator.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #region 状态

        public bool IsAddMode
        {
            get { return _UpdateType == UpdateType.Add; }
        }

        public bool IsEditMode
        {
            get { return _UpdateType == UpdateType.Modify; }
        }

        public bool IsViewMode
        {
            get { return _UpdateType == UpdateType.None; }
        }

        public bool IsAddOrEditMode
        {
            get { return _UpdateType == UpdateType.Add || _UpdateType == UpdateType.Modify; }
        }

        /// <summary>
        /// 当前状态的名称
        /// </summary>
        public string UpdateTypeName
        {
            get
            {
                switch (_UpdateType)
                {
                    case UpdateType.Add: return "新增";
                    case UpdateType.Modify: return "修改";
                    default: return "查看";
                }
            }
        }

        /// <summary>
        /// 正在新增或修改（关闭程序前提示保存）
        /// </summary>
        public bool DataChanged
        {
            // True in Add or Modify state, whether or not any field was actually changed.
            get { return IsAddOrEditMode; }
        }

        #endregion

        #region 初始化

        /// <summary>
        /// 初始化窗体：数据列表、按钮和查看状态。子类在调用前设置_BLL、_SummaryView和_DetailGroupControl
        /// </summary>
        protected virtual void InitializeForm()
        {
            // Double-click opens the focused record; the navigator is only attached when the view
            // is a GridView, because it needs the owning GridControl.
            if (_SummaryView != null)
            {
                _SummaryView.BindingDoubleClick(new EventHandler(OnSummaryViewDoubleClick));
                GridView view = _SummaryView.View as GridView;
                if (view != null) this.controlNavigatorSummary.NavigatableControl = view.GridControl;
            }

            this.InitButtons();
            // Buttons are registered with the main window only when the form is an MDI child.
            if (this.MdiParent != null) this.RegisterButtons();

            // Starts in view state and explicitly refreshes button and editor states, because
            // SetUpdateType is not called here.
            _UpdateType = UpdateType.None;
            this.SetViewMode();
            this.ButtonStateChanged(_UpdateType);
            this.ShowSummaryPage(true);
        }

        /// <summary>
        /// 标准按钮，按当前用户在菜单上的权限值创建
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();
            // View is always offered; the other buttons depend on ButtonAuthorized for their
            // permission value.
            AddButton("btnView", "查看", false, new OnButtonClick(DoViewContent));
            if (ButtonAuthorized(ACTION_SEARCH)) AddButton("btnSearch", "查询", false, new OnButtonClick(DoSearch));
            if (ButtonAuthorized(ACTION_ADD)) AddButton("btnAdd", "新增", true, new OnButtonClick(DoAdd));
            if (ButtonAuthorized(ACTION_DELETE)) AddButton("btnDelete", "删除", false, new OnButtonClick(DoDelete));
            if (ButtonAuthorized(ACTION_EDIT)) AddButton("btnEdit", "修改", false, new OnButtonClick(DoEdit));
            // Save and Cancel exist when either add or edit is allowed, since both states end with
            // save or cancel.
            if (ButtonAuthorized(ACTION_ADD) || ButtonAuthorized(ACTION_EDIT))
            {
                AddButton("btnSave", "保存", true, new OnButtonClick(DoSave));
                AddButton("btnCancel", "取消", false, new OnButtonClick(DoCancel));
            }
            if (ButtonAuthorized(ACTION_PRINT)) AddButton("btnPrint", "打印", true, new OnButtonClick(DoPrint));
        }

        protected void SetButtonEnable(string name, bool enable)
        {
            IButtonInfo button = _buttons.GetButtonByName(name);
            // Buttons that were never created for lack of permission are skipped, so the state
            // methods can name all buttons unconditionally.
            if (button != null) button.Enable = enable;
        }

        #endregion

        #region 查看与编辑状态

        /// <summary>
        /// 编辑状态：只能在明细页编辑，保存和取消可用
        /// </summary>
        protected virtual void SetEditMode()
        {
            // The list page is disabled so the user cannot leave the record half-edited; only Save
            // and Cancel stay usable.
            this.tpSummary.PageEnabled = false;
            this.tpDetail.PageEnabled = true;
            this.ShowSummaryPage(false);
            foreach (string name in new string[] { "btnView", "btnSearch", "btnAdd", "btnDelete", "btnEdit", "btnPrint" })
                SetButtonEnable(name, false);
            SetButtonEnable("btnSave", true);
            SetButtonEnable("btnCancel", true);
            // Disabling the navigator stops record movement in the list while editing.
            this.controlNavigatorSummary.Enabled = false;
        }

        /// <summary>
        /// 查看状态：保存和取消不可用
        /// </summary>
        protected virtual void SetViewMode()
        {
            // The detail page is not disabled and no page is selected here, so the current page
            // stays shown.
            this.tpSummary.PageEnabled = true;
            foreach (string name in new string[] { "btnView", "btnSearch", "btnAdd", "btnDelete", "btnEdit", "btnPrint" })
                SetButtonEnable(name, true);
            SetButtonEnable("btnSave", false);
            SetButtonEnable("btnCancel", false);
            this.controlNavigatorSummary.Enabled = true;
        }

        /// <summary>
        /// 状态改变后设置编辑控件
        /// </summary>
        protected virtual void ButtonStateChanged(UpdateType currentState)
        {
            if (_DetailGroupControl != null)
                this.SetDetailEditorsAccessable(_DetailGroupControl, currentState == UpdateType.Add || currentState == UpdateType.Modify);
        }

        /// <summary>
        /// 进入新的状态
        /// </summary>
        protected void SetUpdateType(UpdateType updateType)
        {
            // The field is set first, so IsAddOrEditMode and ButtonStateChanged both see the new
            // state.
            _UpdateType = updateType;
            if (IsAddOrEditMode) this.SetEditMode();
            else this.SetViewMode();
            this.ButtonStateChanged(_UpdateType);
        }

        /// <summary>
        /// 显示数据列表页（true）或明细页（false）
        /// </summary>
        protected void ShowSummaryPage(bool isShow)
        {
            // The detail page is enabled first so it can be selected even after a previous
            // SetEditMode or initial state left it disabled.
            if (!isShow) this.tpDetail.PageEnabled = true;
            this.tcBusiness.SelectedTabPage = isShow ? this.tpSummary : this.tpDetail;
        }

        #endregion

        #region 按钮的操作，子类实现

        public virtual void DoViewContent(IButtonInfo sender) { }

        public virtual void DoAdd(IButtonInfo sender) { }

        public virtual void DoEdit(IButtonInfo sender) { }

        public virtual void DoDelete(IButtonInfo sender) { }

        public virtual void DoSave(IButtonInfo sender) { }

        public virtual void DoCancel(IButtonInfo sender) { }

        /// <summary>
        /// 查询：显示数据列表页
        /// </summary>
        public virtual void DoSearch(IButtonInfo sender)
        {
            this.ShowSummaryPage(true);
        }

        /// <summary>
        /// 打印：预览数据列表
        /// </summary>
        public virtual void DoPrint(IButtonInfo sender)
        {
            // Does nothing unless the list is a GridView; the preview prints the whole grid
            // control.
            GridView view = _SummaryView == null ? null : _SummaryView.View as GridView;
            if (view == null) return;
            DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
            link.Component = view.GridControl;
            link.ShowPreview();
        }

        private void OnSummaryViewDoubleClick(object sender, EventArgs e)
        {
            // Ignored while adding or editing, or when no row is focused; exceptions thrown by
            // DoViewContent, such as the one from AssertFocusedRow, are shown in a message instead
            // of leaving the event handler. It passes a null sender, so DoViewContent overrides
            // must accept null.
            if (!IsViewMode || _SummaryView == null || !_SummaryView.IsValidRowHandle(_SummaryView.FocusedRowHandle)) return;
            try
            {
                this.DoViewContent(null);
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }

        #endregion

        #region 数据列表

        /// <summary>
        /// 数据列表必须有当前记录，否则抛出异常（由按钮的点击处理显示）
        /// </summary>
        protected void AssertFocusedRow()
        {
            if (_SummaryView == null || !_SummaryView.IsValidRowHandle(_SummaryView.FocusedRowHandle))
                throw new CustomException("请选择一条记录！");
        }

        /// <summary>
        /// 绑定数据列表
        /// </summary>
        protected virtual void DoBindingSummaryGrid(DataTable dataSource)
        {
            // A form without a list view simply skips binding.
            if (_SummaryView == null) return;
            _SummaryView.DataSource = dataSource;
            _SummaryView.RefreshDataSource();
        }

        /// <summary>
        /// 数据列表当前记录的字段值
        /// </summary>
        protected object GetSummaryFieldValue(string fieldName)
        {
            if (_SummaryView == null || !_SummaryView.IsValidRowHandle(_SummaryView.FocusedRowHandle)) return null;
            DataRow row = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            // Returns null when there is no view, no valid focused row, no row, or no such column;
            // otherwise it returns the raw value, which may be DBNull.
            return row == null || !row.Table.Columns.Contains(fieldName) ? null : row[fieldName];
        }

        /// <summary>
        /// 删除成功后从数据列表移去当前记录，回到数据列表页
        /// </summary>
        protected void RemoveFocusedSummaryRow()
        {
            int rowHandle = _SummaryView.FocusedRowHandle;
            // The DataRow is fetched before RemoveRow, because afterwards the handle no longer
            // points at it.
            DataRow row = _SummaryView.GetDataRow(rowHandle);
            _SummaryView.RemoveRow(rowHandle);
            // A row still attached to its table is committed with AcceptChanges on the whole
            // table, so it no longer counts as a pending change; a detached row has no table to
            // commit.
            if (row != null && row.RowState != DataRowState.Detached) row.Table.AcceptChanges();
            this.ShowSummaryPage(true);
        }

        /// <summary>
        /// 数据列表的主键字段，子类按业务对象给出
        /// </summary>
        protected virtual string SummaryKeyFieldName
        {
            get { return null; }
        }

        /// <summary>
        /// 保存后把编辑的数据写到数据列表：列表中有同一主键的记录时更新它，
        /// 否则新增时加一行、修改时更新当前记录
        /// </summary>
        protected virtual void UpdateSummaryRow(DataRow drSource)
        {
            if (drSource == null || _SummaryView == null) return;
            DataTable summary = _SummaryView.DataSource as DataTable;
            if (summary == null) return;

            DataRow row = null;
            string key = this.SummaryKeyFieldName;
            // Matching by key needs the key column in both tables. Values are compared as strings
            // from ConvertEx.ToString, and deleted rows are skipped because their current values
            // cannot be read.
            if (!string.IsNullOrEmpty(key) && summary.Columns.Contains(key) && drSource.Table.Columns.Contains(key))
            {
                foreach (DataRow r in summary.Rows)
                    if (r.RowState != DataRowState.Deleted && ConvertEx.ToString(r[key]) == ConvertEx.ToString(drSource[key])) { row = r; break; }
            }
            // With no key match, Modify falls back on the focused row, but Add never does, so a
            // new record is appended instead of overwriting the focused one.
            if (row == null && _UpdateType != UpdateType.Add && _SummaryView.IsValidRowHandle(_SummaryView.FocusedRowHandle))
                row = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);

            if (row == null)
            {
                // Example: after adding a record with key "12" that is not yet in the list, a new
                // list row takes the saved values, is added, is committed to Unchanged, and
                // becomes focused through MoveLast.
                row = summary.NewRow();
                CommonTools.ReplaceDataRowChanges(drSource, row);
                summary.Rows.Add(row);
                row.AcceptChanges();
                _SummaryView.RefreshDataSource();
                _SummaryView.MoveLast();
            }
            else
            {
                CommonTools.ReplaceDataRowChanges(drSource, row);
                // Commits the copied values so the list row carries no pending change.
                row.AcceptChanges();
                _SummaryView.RefreshRow(_SummaryView.FocusedRowHandle);
            }
        }

        #endregion

        #region 编辑控件

        /// <summary>
        /// 按控件名称（txt+字段名）绑定编辑控件
        /// </summary>
        protected void DoBindingEditorPanel(Control editorPanel, DataTable dataSource)
        {
            CommonTools.DoBindingEditorPanel(editorPanel, dataSource);
        }

        /// <summary>
        /// 设置编辑控件绑定的字段值
        /// </summary>
        protected void SetEditorBindingValue(Control bindingControl, object value, bool setEditorValue)
        {
            CommonTools.SetEditorBindingValue(bindingControl, value, setEditorValue);
        }

        protected void SetEditorBindingValue(Control bindingControl, object value)
        {
            // Same as the three-argument overload with setEditorValue false.
            CommonTools.SetEditorBindingValue(bindingControl, value, false);
        }

        /// <summary>
        /// 编辑控件是否可编辑
        /// </summary>
        protected void SetDetailEditorsAccessable(Control container, bool value)
        {
            CommonTools.SetControlAccessable(container, value);
        }

        /// <summary>
        /// 表格导航条的自定义按钮（新增、插入、删除行等）是否可用
        /// </summary>
        protected void SetGridCustomButtonAccessable(GridControl gridControl, bool value)
        {
            // Only the custom buttons change; the navigator's built-in buttons keep their state.
            foreach (DevExpress.XtraEditors.NavigatorCustomButton button in gridControl.EmbeddedNavigator.Buttons.CustomButtons)
                button.Enabled = value;
        }

        /// <summary>
        /// 把正在编辑的控件的值写到数据源
        /// </summary>
        protected void UpdateLastControl()
        {
            Control control = this.ActiveControl;
            // Descends through nested container controls to the innermost focused control, since
            // the form's ActiveControl may be a user control that wraps the real editor.
            while (control is ContainerControl && (control as ContainerControl).ActiveControl != null)
                control = (control as ContainerControl).ActiveControl;
            // Walks back up to the form, excluding the form itself. Each binding on the way writes
            // its current value to the data source, and a grid posts its open cell editor and
            // commits its current row. This catches edits that have not yet been written because
            // focus never left the editor, as when a toolbar button is clicked.
            for (; control != null && control != this; control = control.Parent)
            {
                foreach (Binding binding in control.DataBindings)
                    binding.WriteValue();
                if (control is GridControl && (control as GridControl).MainView is GridView)
                {
                    GridView view = (control as GridControl).MainView as GridView;
                    view.PostEditor();
                    view.UpdateCurrentRow();
                }
            }
        }

        #endregion
    }
}
