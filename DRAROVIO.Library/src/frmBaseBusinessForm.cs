/*
 * Adds document handling on top of frmBaseDataForm for forms whose data lives in a
 * bllBaseBusiness. List commands read the key of the focused summary row, load that document into
 * _BLL, and pass its master and detail data to the overridable binding methods before switching
 * the update type. Approved documents cannot be edited or deleted, and the approve, unapprove and
 * attachment buttons follow the view or edit mode. The subclass must assign _BLL before any
 * command runs, since only SummaryKeyFieldName checks it for null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 业务单据窗体的基类：单据列表（主表）与单据明细页（主表编辑控件和明细表格），
    /// 标准按钮加审核、反审核和附件，单据经过业务对象（bllBaseBusiness）读取、新增、删除；
    /// 保存由子类完成（单据号由保存结果返回）
    /// </summary>
    public class frmBaseBusinessForm : frmBaseDataForm
    {
        /// <summary>
        /// 业务对象
        /// </summary>
        protected bllBaseBusiness _BLL;

        protected override string SummaryKeyFieldName
        {
            // Returns null while _BLL is unset instead of throwing.
            get { return _BLL == null ? null : _BLL.KeyFieldName; }
        }

        /// <summary>
        /// 标准按钮加审核、反审核和附件
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();
            // Both approval buttons need the approval right; the attachment button has its own
            // right. beginGroup puts a separator before the approve and attachment buttons only.
            if (ButtonAuthorized(ACTION_APPROVAL))
            {
                AddButton("btnApproval", "审核", true, new OnButtonClick(DoApproval));
                AddButton("btnUnApproval", "反审核", false, new OnButtonClick(DoApprovalUndo));
            }
            if (ButtonAuthorized(ACTION_ATTACHMENT)) AddButton("btnAttachment", "附件", true, new OnButtonClick(DoAttachment));
        }

        protected override void SetEditMode()
        {
            base.SetEditMode();
            // None of these three buttons work while editing, so unsaved data cannot be approved
            // or given attachments.
            SetButtonEnable("btnApproval", false);
            SetButtonEnable("btnUnApproval", false);
            SetButtonEnable("btnAttachment", false);
        }

        /// <summary>
        /// 查看状态：审核按钮按当前单据是否已审核
        /// </summary>
        protected override void SetViewMode()
        {
            base.SetViewMode();
            // Exactly one of approve and unapprove is enabled, decided by the document loaded in
            // _BLL.
            bool approved = _BLL != null && _BLL.IsApproved(_BLL.DataBindRow);
            SetButtonEnable("btnApproval", !approved);
            SetButtonEnable("btnUnApproval", approved);
            SetButtonEnable("btnAttachment", true);
        }

        #region 绑定，子类实现

        /// <summary>
        /// 绑定主表编辑控件
        /// </summary>
        protected virtual void DoBindingSummaryEditor(DataTable summary)
        {
        }

        /// <summary>
        /// 绑定明细表格
        /// </summary>
        protected virtual void DoBindingDetailGrid(DataSet dataSource)
        {
        }

        private void BindingCurrentBusiness()
        {
            // The master table goes to the DataBinder editors and the whole document DataSet to
            // the detail grid. Every GetDataByKey in this class is followed by this call, so the
            // editors show the newly loaded document.
            this.DoBindingSummaryEditor(_BLL.DataBinder);
            this.DoBindingDetailGrid(_BLL.CurrentBusiness);
        }

        /// <summary>
        /// Reads the key field of the focused summary row as text.
        /// </summary>
        private string FocusedDocNo()
        {
            this.AssertFocusedRow();
            return ConvertEx.ToString(_SummaryView.GetDataRow(_SummaryView.FocusedRowHandle)[_BLL.KeyFieldName]);
        }

        #endregion

        #region 按钮的操作

        /// <summary>
        /// 查看数据列表的当前单据
        /// </summary>
        public override void DoViewContent(IButtonInfo sender)
        {
            _BLL.GetDataByKey(FocusedDocNo(), true);
            this.BindingCurrentBusiness();
            this.SetUpdateType(UpdateType.None);
            this.ShowSummaryPage(false);
        }

        /// <summary>
        /// 新增单据：当前单据为空表加一条主表记录，单据号保存时生成
        /// </summary>
        public override void DoAdd(IButtonInfo sender)
        {
            // Loads by the key "-" before NewBusiness adds the master record; DoCancel makes the
            // same call to clear the page.
            _BLL.GetDataByKey("-", true);
            _BLL.NewBusiness();
            this.BindingCurrentBusiness();
            this.SetUpdateType(UpdateType.Add);
        }

        public override void DoEdit(IButtonInfo sender)
        {
            string docNo = FocusedDocNo();
            // Approval is checked on the list row before the document is loaded, so an approved
            // document is never opened for editing.
            if (_BLL.IsApproved(_SummaryView.GetDataRow(_SummaryView.FocusedRowHandle)))
            {
                Msg.Warning("单据已审核，不能修改！");
                return;
            }
            _BLL.GetDataByKey(docNo, true);
            this.BindingCurrentBusiness();
            this.SetUpdateType(UpdateType.Modify);
        }

        public override void DoDelete(IButtonInfo sender)
        {
            string docNo = FocusedDocNo();
            if (_BLL.IsApproved(_SummaryView.GetDataRow(_SummaryView.FocusedRowHandle)))
            {
                Msg.Warning("单据已审核，不能删除！");
                return;
            }
            // The list row is removed only when Delete reports success.
            if (!Msg.AskQuestion("确定要删除单据[" + docNo + "]吗?")) return;
            if (_BLL.Delete(docNo))
                this.RemoveFocusedSummaryRow();
            else
                Msg.Warning("删除失败！");
        }

        /// <summary>
        /// 子类保存成功后调用：回到查看状态
        /// </summary>
        public override void DoSave(IButtonInfo sender)
        {
            // AcceptChanges marks all rows unchanged, so the saved data no longer counts as
            // modified.
            if (_BLL.CurrentBusiness != null) _BLL.CurrentBusiness.AcceptChanges();
            this.SetUpdateType(UpdateType.None);
        }

        public override void DoCancel(IButtonInfo sender)
        {
            if (!Msg.AskQuestion("要取消修改吗?")) return;
            this.SetUpdateType(UpdateType.None);
            // With a focused list row, the form reloads and shows that row, dropping unsaved
            // edits. With none, it clears to an empty document and returns to the list page.
            if (_SummaryView.IsValidRowHandle(_SummaryView.FocusedRowHandle))
                this.DoViewContent(sender);
            else
            {
                _BLL.GetDataByKey("-", true);
                this.BindingCurrentBusiness();
                this.ShowSummaryPage(true);
            }
        }

        /// <summary>
        /// 审核当前单据（bllBaseBusiness.ApprovalBusiness）
        /// </summary>
        public virtual void DoApproval(IButtonInfo button)
        {
            // Runs only in view mode, and the approved check uses the list row. After approving,
            // the row is refreshed and the document reloaded so the page shows the new state.
            if (!IsViewMode) return;
            this.AssertFocusedRow();
            DataRow row = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            if (_BLL.IsApproved(row))
            {
                Msg.Warning("单据已审核！");
                return;
            }
            if (!Msg.AskQuestion("确定要审核当前单据吗?")) return;
            _BLL.ApprovalBusiness(row);
            _SummaryView.RefreshRow(_SummaryView.FocusedRowHandle);
            this.DoViewContent(null);
        }

        /// <summary>
        /// 反审核当前单据，由子类实现
        /// </summary>
        public virtual void DoApprovalUndo(IButtonInfo button)
        {
        }

        /// <summary>
        /// 给当前单据加附件（tb_AttachFile，按单据号）
        /// </summary>
        public virtual void DoAttachment(IButtonInfo button)
        {
            string docNo = FocusedDocNo();
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Title = "单据[" + docNo + "]的附件";
                if (dialog.ShowDialog() != DialogResult.OK) return;

                // The document's existing attachments are loaded first, so a file with the same
                // name replaces the stored one instead of being added twice; e.g. attaching a.pdf
                // again later leaves one a.pdf.
                IAttachmentStorage storage = new AttachmentFactory().CreateEmptyStorage();
                storage.AttachmentStorage = new dalAttachFile(Loginer.CurrentUser).GetData(docNo);
                foreach (string file in dialog.FileNames)
                {
                    string fileName = System.IO.Path.GetFileName(file);
                    if (storage.Exists(fileName)) storage.DeleteFile(fileName);
                    storage.AddFile(file);
                }
                // Only rows added in this call are given the document number.
                foreach (DataRow row in storage.AttachmentStorage.Rows)
                    if (row.RowState == DataRowState.Added) row[tb_AttachFile.DocID] = docNo;
                storage.Save();
                Msg.ShowInformation("附件已保存，单据[" + docNo + "]共有" + storage.AttachmentStorage.Rows.Count + "个附件。");
            }
        }

        #endregion
    }
}
