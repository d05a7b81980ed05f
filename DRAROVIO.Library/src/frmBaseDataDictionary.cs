/*
 * Gives a master-data form its full cycle on top of the shared data-form base. The list is filled
 * from _BLL.GetSummaryData(true). Viewing or editing asks _BLL to build a DataBinder from the
 * focused row, or from null for a new record, and binds the detail editors to it. Save, delete and
 * cancel all go back through _BLL. A subclass must assign _BLL before InitializeForm runs. After a
 * save, AfterSaved copies the binder row into the list while the form is still in Add or Modify
 * state, and only then returns to view state.
 */
using System;
using System.Data;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 基础资料窗体的基类：数据列表（GetSummaryData），编辑面板绑定当前资料（DataBinder），
    /// 新增、修改、删除、保存、取消经过业务对象（bllBaseDataDict）
    /// </summary>
    public class frmBaseDataDictionary : frmBaseDataForm
    {
        /// <summary>
        /// 业务对象
        /// </summary>
        protected bllBaseDataDict _BLL;

        protected override string SummaryKeyFieldName
        {
            // Returns null when no business object is set, so UpdateSummaryRow skips its key
            // lookup and falls back on the focused row.
            get { return _BLL == null ? null : _BLL.KeyFieldName; }
        }

        protected override void InitializeForm()
        {
            // Base setup runs first so the buttons exist and view state is set before the list is
            // loaded; with no _BLL the list stays unbound.
            base.InitializeForm();
            if (_BLL != null) this.DoBindingSummaryGrid(_BLL.GetSummaryData(true));
        }

        /// <summary>
        /// 绑定编辑面板，子类绑定自己的编辑控件
        /// </summary>
        protected virtual void DoBindingSummaryEditor(DataTable summary)
        {
            // By default every editor in the detail container is bound; callers always pass
            // _BLL.DataBinder here, not the list table.
            if (_DetailGroupControl != null) this.DoBindingEditorPanel(_DetailGroupControl, summary);
        }

        /// <summary>
        /// 查看数据列表的当前资料
        /// </summary>
        public override void DoViewContent(IButtonInfo sender)
        {
            // Throws when nothing is focused, so GetDataRow below always receives a valid row
            // handle.
            this.AssertFocusedRow();
            _BLL.CreateDataBinder(_SummaryView.GetDataRow(_SummaryView.FocusedRowHandle));
            this.DoBindingSummaryEditor(_BLL.DataBinder);
            // View state makes the editors read-only, then the detail page is shown, because
            // SetViewMode itself never switches pages.
            this.SetUpdateType(UpdateType.None);
            this.ShowSummaryPage(false);
        }

        public override void DoAdd(IButtonInfo sender)
        {
            // A null row asks for a binder for a new record, so no focused row is needed; Add
            // state then switches to the detail page through SetEditMode.
            _BLL.CreateDataBinder(null);
            this.DoBindingSummaryEditor(_BLL.DataBinder);
            this.SetUpdateType(UpdateType.Add);
        }

        public override void DoEdit(IButtonInfo sender)
        {
            this.AssertFocusedRow();
            _BLL.CreateDataBinder(_SummaryView.GetDataRow(_SummaryView.FocusedRowHandle));
            this.DoBindingSummaryEditor(_BLL.DataBinder);
            this.SetUpdateType(UpdateType.Modify);
        }

        /// <summary>
        /// 删除前确认，keyValue返回要删除的资料的主键
        /// </summary>
        public virtual bool DoBeforeDelete(ref string keyValue)
        {
            this.AssertFocusedRow();
            // The key is read before the question is asked; if AskQuestion returns false, DoDelete
            // stops and the key is not used.
            keyValue = ConvertEx.ToString(_SummaryView.GetDataRow(_SummaryView.FocusedRowHandle)[_BLL.KeyFieldName]);
            return Msg.AskQuestion("确定要删除当前记录吗?");
        }

        public override void DoDelete(IButtonInfo sender)
        {
            string keyValue = string.Empty;
            if (!this.DoBeforeDelete(ref keyValue)) return;
            // The list row is removed only after the business delete reports success; on failure
            // the list is left untouched.
            if (_BLL.Delete(keyValue))
                this.RemoveFocusedSummaryRow();
            else
                Msg.Warning("删除失败！");
        }

        /// <summary>
        /// 保存前检查编辑的资料
        /// </summary>
        protected virtual bool ValidatingData()
        {
            return true;
        }

        /// <summary>
        /// 保存当前资料（bllBaseDataDict.Update）
        /// </summary>
        public override void DoSave(IButtonInfo sender)
        {
            // Pushes the value still held by the focused editor into the binder, so ValidatingData
            // and Update see the last edit.
            this.UpdateLastControl();
            if (!this.ValidatingData()) return;
            if (_BLL.Update())
                this.AfterSaved(null);
            else
                Msg.Warning("保存失败！");
        }

        /// <summary>
        /// 保存当前资料，新增时取回生成的主键（bllBaseDataDict.UpdateEx）
        /// </summary>
        public virtual void DoSaveEx(IButtonInfo sender)
        {
            this.UpdateLastControl();
            if (!this.ValidatingData()) return;
            // Unlike DoSave, the result carries the key created for a new record, which AfterSaved
            // writes into the row.
            SaveResultEx result = _BLL.UpdateEx();
            if (result.Success)
                this.AfterSaved(result.GeneratedKey);
            else
                Msg.Warning("保存失败！");
        }

        protected void AfterSaved(string generatedKey)
        {
            DataRow row = _BLL.DataBinderRow;
            // Example: adding with generated key "12" writes "12" into the binder row's key
            // column, so UpdateSummaryRow can match it in the list; in Modify state, or with a
            // null or empty key, the column is left as it is.
            if (IsAddMode && !string.IsNullOrEmpty(generatedKey) && row.Table.Columns.Contains(_BLL.KeyFieldName))
                row[_BLL.KeyFieldName] = generatedKey;
            // Must run before SetUpdateType(None), because UpdateSummaryRow reads the current
            // state to choose between appending a row and updating the focused one.
            this.UpdateSummaryRow(row);
            // Commits the binder so the saved values become its unchanged baseline before it is
            // rebound in view state.
            _BLL.DataBinder.AcceptChanges();
            this.SetUpdateType(UpdateType.None);
            this.DoBindingSummaryEditor(_BLL.DataBinder);
        }

        public override void DoCancel(IButtonInfo sender)
        {
            // View state is set first; a valid focused row is then re-read through DoViewContent,
            // discarding the edits, while a cancelled add on an empty list clears the editors and
            // returns to the list.
            if (!Msg.AskQuestion("要取消修改吗?")) return;
            this.SetUpdateType(UpdateType.None);
            if (_SummaryView.IsValidRowHandle(_SummaryView.FocusedRowHandle))
                this.DoViewContent(sender);
            else
            {
                if (_DetailGroupControl != null) this.ClearContainerEditorText(_DetailGroupControl);
                this.ShowSummaryPage(true);
            }
        }

        /// <summary>
        /// 重新读取数据列表
        /// </summary>
        public override void DoSearch(IButtonInfo sender)
        {
            // Reloads the list from the business object, then the base call switches to the list
            // page.
            this.DoBindingSummaryGrid(_BLL.GetSummaryData(true));
            base.DoSearch(sender);
        }
    }
}
