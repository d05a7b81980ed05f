/*
 * Maintains the rules that build document numbers: a grid lists the rules, and a detail panel
 * edits one rule. In that panel, four combo slots are joined into a token format such as
 * "<年年年年><月月>". The format is stored next to the sequence length, the current value, the reset
 * mode and two flags. Whenever a slot changes in add or edit mode, OnConfigItemChanged writes the
 * joined format to txtRuleFormat, and DoPreviewCode builds a sample number from it. Going the
 * other way, DoShowConfigItem splits a stored format back into the slots when a record is viewed,
 * edited or saved. The overrides hook the base form's add, edit, view, save and delete flow, and
 * InitializeForm sets up the shared grid view, panel and business object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Models;

namespace DRAROVIO.SystemModule
{
    /// <summary>
    /// 单据编码规则维护窗体
    /// </summary>
    public class frmDocNoRule : DRAROVIO.Library.frmBaseDataDictionary
    {
        #region Constructor
        //构造函数
        public frmDocNoRule()
        {
            // Creates the controls and wires their event handlers; the binding setup that needs
            // data waits for the Load event.
            InitializeComponent();
        }
        #endregion

        #region 窗体加载
        /// <summary>
        /// Wired to Load in InitializeComponent, so InitializeForm runs only after every designer
        /// control exists.
        /// </summary>
        private void frm_DocNoRule_Load(object sender, EventArgs e)
        {
            this.InitializeForm();
        }

        #region override InitializeForm
        /// <summary>
        /// Refers to the same object as _BLL, cast once in InitializeForm; it stays null before
        /// that call.
        /// </summary>
        private bllDocNoRule _BLLInstance;

        protected override void InitializeForm()
        {
            // The summary view, detail panel and BLL are assigned before base.InitializeForm, so
            // the base call runs with them already set.
            this._SummaryView = new DevGridView(gvSummary);
            this._DetailGroupControl = pcDetailEditor;
            this._BLL = new bllDocNoRule();

            // Keeps a typed reference for members only bllDocNoRule has, such as CheckNoExistsEx.
            this._BLLInstance = this._BLL as bllDocNoRule;

            base.InitializeForm();

            //绑定用户和复选框
            DataBinderTools.BoundUser(this.repM_User);
            DataBinderTools.BoundUser(this.txtCreatedBy);
            DataBinderTools.BoundCheckEdit(this.repM_Check);
            DataBinderTools.BoundCheckEdit(this.txtFlagSpilitNo);
            DataBinderTools.BoundCheckEdit(this.txtFlagIncludeDocCode);
            DataBinderTools.BoundCheckEdit(this.repM_Check);
            //绑定单据
            DataBinderTools.BoundBusinessTables(this.repM_Doc, false);
            // txtDocCode is the panel's document lookup; repM_Doc above serves the grid's DocCode
            // column.
            DataBinderTools.BoundBusinessTables(this.txtDocCode, false);

            //绑定配置项目
            LoadConfigItem(txxtItem1);
            // All four slots get the same list, replacing the entries set in InitializeComponent.
            LoadConfigItem(txxtItem2);
            LoadConfigItem(txxtItem3);
            LoadConfigItem(txxtItem4);
        }

        /// <summary>
        /// The designer lists are replaced at load time, so only these five choices are offered in
        /// every slot.
        /// </summary>
        private void LoadConfigItem(ComboBoxEdit combo)
        {
            // Clearing first keeps the designer entries from being merged with the new list; the
            // AddRange order is the dropdown order.
            combo.Properties.Items.Clear();
            // "<无>" lets a slot be filled while adding nothing to a number: it stays in the stored
            // format, and DoPreviewCode removes it.
            combo.Properties.Items.AddRange(new object[] { "<无>", "<年年年年>", "<年年>", "<月月>", "<日日>" });
        }

        /// <summary>
        /// The base call loads the record first; the preview and slots are then rebuilt from the
        /// loaded txtRuleFormat.
        /// </summary>
        public override void DoViewContent(IButtonInfo sender)
        {
            base.DoViewContent(sender);

            //解析编码规则，设置预览
            this.DoPreviewCode();

            //解析编码规则，设置对应的控件显示
            this.DoShowConfigItem();
        }

        /// <summary>
        /// Reverses OnConfigItemChanged by turning the stored format back into slot values.
        /// </summary>
        private void DoShowConfigItem()
        {
            // An empty stored format leaves the four item editors as they were.
            if (this.txtRuleFormat.Text != "")
            {
                // Adjacent tokens are split by inserting "|" between "><", so "<年年年年><月月>" yields
                // "<年年年年>" and "<月月>"; slots beyond the token count are cleared.
                var items = this.txtRuleFormat.Text.Replace("><", ">|<").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                // A format with more than four tokens shows only the first four here, and a format
                // without "><" lands whole in slot 1.
                this.txxtItem1.Text = items.Length > 0 ? items[0] : "";
                this.txxtItem2.Text = items.Length > 1 ? items[1] : "";
                this.txxtItem3.Text = items.Length > 2 ? items[2] : "";
                this.txxtItem4.Text = items.Length > 3 ? items[3] : "";
            }
        }

        /// <summary>
        /// After base.DoEdit the form is in edit mode, so each slot assignment in DoShowConfigItem
        /// can reach OnConfigItemChanged, which rewrites txtRuleFormat from the slots before the
        /// preview below.
        /// </summary>
        public override void DoEdit(IButtonInfo sender)
        {
            base.DoEdit(sender);

            //修改时直接从列表进入，同查看一样解析编码规则，设置对应的控件显示和预览
            this.DoShowConfigItem();
            this.DoPreviewCode();
        }

        public override void DoSave(IButtonInfo sender)
        {
            base.DoSave(sender);
            // After a successful save the form is back in view mode, so the item editors are
            // rebuilt from the saved format.
            if (IsViewMode)
            {
                //解析编码规则，设置对应的控件显示
                this.DoShowConfigItem();
            }
        }

        /// <summary>
        /// After the base call binds the panel, the rule format and the two check boxes are bound
        /// by field name to the summary table.
        /// </summary>
        protected override void DoBindingSummaryEditor(System.Data.DataTable summary)
        {
            base.DoBindingEditorPanel(pcDetailEditor, summary);

            DataBinder.BindingTextEdit(this.txtRuleFormat, summary, sys_DocNoRule.RuleFormat);
            DataBinder.BindingCheckEdit(this.txtFlagSpilitNo, summary, sys_DocNoRule.FlagSpilitNo);
            DataBinder.BindingCheckEdit(this.txtFlagIncludeDocCode, summary, sys_DocNoRule.FlagIncludeDocCode);
        }

        /// <summary>
        /// Returns the user's answer; keyValue is filled even when the user declines, so a caller
        /// must check the return value.
        /// </summary>
        public override bool DoBeforeDelete(ref string keyValue)
        {
            base.AssertFocusedRow();

            DataRow row = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            // The key of the focused row is returned through keyValue for the delete that follows
            // confirmation.
            keyValue = row[_BLL.KeyFieldName].ToString();

            return Msg.AskQuestion("确定要删除当前记录吗?");
        }

        public override void DoAdd(IButtonInfo sender)
        {
            base.DoAdd(sender);
            if (this.IsAddMode)
            {
                // Each new row gets a fresh RowID before any editor value is set.
                this._BLLInstance.DataBinderRow[sys_DocNoRule.RowID]=Globals.NewRowID();
                // The creator and date come from the login and the clock; ButtonStateChanged makes
                // both editors read-only.
                this.SetEditorBindingValue(txtCreatedBy, Loginer.CurrentUser.Account, true);
                this.SetEditorBindingValue(this.txtCreationDate, DateTime.Now, true);
                // A new rule starts as four-digit year only, an 8-digit sequence starting at 0,
                // reset on, doc code included and no separator.
                this.SetEditorBindingValue(this.txxtItem1, "<年年年年>", true);
                this.SetEditorBindingValue(this.txxtItem2, "", true);
                this.SetEditorBindingValue(this.txxtItem3, "", true);
                this.SetEditorBindingValue(this.txxtItem4, "", true);
                // The sequence starts at "0"; the user can't change it, because ButtonStateChanged
                // disables this editor.
                this.SetEditorBindingValue(this.txtCurrentValue, "0", true);
                // "8" is above both minimums in txtNoLength_Validating, so the default passes that
                // check.
                this.SetEditorBindingValue(this.txtNoLength, "8", true);
                this.SetEditorBindingValue(this.txtResetZero,"归零", true);
                this.SetEditorBindingValue(this.txtFlagIncludeDocCode, "Y", true);
                this.SetEditorBindingValue(this.txtFlagSpilitNo, "N", true);

                // The defaults above are combined into the rule format and preview once, so a new
                // record starts with a consistent format.
                this.OnConfigItemChanged();
            }
        }

        /// <summary>
        /// Returning false blocks the save; warnings that point at a specific editor also move
        /// focus there.
        /// </summary>
        protected override bool ValidatingData()
        {
            // The checks run in order and stop at the first failure, so only one warning is shown
            // per save attempt.
            if (ConvertEx.ToString(this.txtDocCode.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("单据编号不能为空!");
                this.txtDocCode.Focus();
                return false;
            }

            // Trimmed text is compared, so a format of only spaces counts as empty.
            if (ConvertEx.ToString(this.txtRuleFormat.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("编码规则不能为空!");
                this.txtRuleFormat.Focus();
                return false;
            }
            // Resetting the sequence needs a year token; the check only looks for the character
            // "年" anywhere in the format.
            if (this.txtResetZero.Text == "归零" && this.txtRuleFormat.Text.IndexOf("年") < 0)
            {
                // Unlike the other checks, this one moves focus nowhere, so the user must change
                // either the format or the reset mode.
                Msg.Warning("当前规则不支持序号归零！务必定义年份条件！");
                return false;
            }

            // Empty and "<无>" slots match none of the three patterns below.
            var items = new string[] { this.txxtItem1.Text, this.txxtItem2.Text, this.txxtItem3.Text, this.txxtItem4.Text };

            // Contains("年年") matches both "<年年>" and "<年年年年>", so picking the two-digit and
            // four-digit year together also counts as a duplicate.
            var query_year = items.Where(n => n.Contains("年年")) ;
            // Example: slots "<年年年年>", "<月月>", "<月月>" and "" give a month count of 2, which
            // triggers the duplicate warning.
            var query_month = items.Where(n => n.Contains("月月")) ;
            var query_day = items.Where(n => n.Contains("日日"));
            if (query_year.ToArray().Length>1 || query_month.ToArray().Length > 1 || query_day.ToArray().Length > 1)
            {
                Msg.Warning("规则子项目重复定义！");
                return false;
            }

            // A month or day token requires the reset option, so that the sequence restarts within
            // each period.
            if (query_month.ToArray().Length!=0 || query_day.ToArray().Length != 0)
            {
                // Example: "<年年年年><月月>" with "不归零" fails here, and focus moves to the reset combo.
                if (this.txtResetZero.Text != "归零")
                {
                    Msg.Warning("配置项目包含<月><日>的，必须归零!");
                    this.txtResetZero.Focus();
                    return false;
                }
            } 

            // The duplicate check runs only when adding, because the doc code can't be changed in
            // edit mode (see ButtonStateChanged).
            if (this.IsAddMode)
            {
                // CheckNoExistsEx is one of the members reached through the typed _BLLInstance
                // rather than _BLL.
                if (_BLLInstance.CheckNoExistsEx(this.txtDocCode.EditValue.ToString()))
                {
                    Msg.Warning(string.Format("编码规则不能重复添加!"));
                    return false;
                }
            }

            // Every check passed; saving may go ahead.
            return true;
        }
        #endregion

        #region UI Event
        protected override void ButtonStateChanged(UpdateType currentState)
        {
            // These assignments run after the base call, so they take precedence over whatever the
            // base set for the same editors.
            base.ButtonStateChanged(currentState);
            this.txtCreationDate.Properties.ReadOnly = true;
            this.txtCreatedBy.Properties.ReadOnly = true;
            // The current sequence value is shown but never edited here.
            this.txtCurrentValue.Enabled = false;
            // The doc code is the rule's identity and can only be chosen when adding.
            this.txtDocCode.Enabled = currentState == UpdateType.Add;
            // Both flags can be toggled only while adding or editing.
            this.txtFlagSpilitNo.Enabled = this.IsAddOrEditMode;
            this.txtFlagIncludeDocCode.Enabled = this.IsAddOrEditMode;
            // _txtPrefix is filled only by DoPreviewCode and is never typed into.
            this._txtPrefix.Properties.ReadOnly = true;
        }

        #endregion

        #region txxtItem EditValueChanged
        private void txxtItem1_EditValueChanged(object sender, EventArgs e)
        {
            // Item changes are ignored in view mode, so loading a record into the editors doesn't
            // rewrite its format.
            if (this.IsAddOrEditMode)
            {
                this.OnConfigItemChanged();
            }
        }

        /// <summary>
        /// Same guard as slot 1; each slot's EditValueChanged is wired to its own copy of this
        /// handler.
        /// </summary>
        private void txxtItem2_EditValueChanged(object sender, EventArgs e)
        {
            if (this.IsAddOrEditMode)
            {
                this.OnConfigItemChanged();
            }
        }

        private void txxtItem3_EditValueChanged(object sender, EventArgs e)
        {
            if (this.IsAddOrEditMode)
            {
                this.OnConfigItemChanged();
            }
        }

        private void txxtItem4_EditValueChanged(object sender, EventArgs e)
        {
            if (this.IsAddOrEditMode)
            {
                this.OnConfigItemChanged();
            }
        }

        /// <summary>
        /// Example: slots "&lt;年年年年&gt;", "&lt;月月&gt;", "" and "" give "&lt;年年年年&gt;&lt;月月&gt;"; a
        /// slot set to "&lt;无&gt;" is copied into the format as is.
        /// </summary>
        private void OnConfigItemChanged()
        {
            // The rule format is the plain concatenation of the four items; empty items add
            // nothing.
            string ruleFormat = this.txxtItem1.Text + this.txxtItem2.Text + this.txxtItem3.Text + this.txxtItem4.Text;

            // The format is written to its editor first because DoPreviewCode reads it from
            // txtRuleFormat.Text.
            this.SetEditorBindingValue(this.txtRuleFormat, ruleFormat,true);

            //计算预览
            this.DoPreviewCode();

        }
        #endregion

        #region 生成预览
        /// <summary>
        /// Builds a sample number from the current editors without touching the stored sequence
        /// value; the label and the prefix box are its only output.
        /// </summary>
        private void DoPreviewCode()
        {
            // With no rule there is nothing to format, so only a prompt is shown.
            if (this.txtRuleFormat.Text == "")
            {
                this.lblPreview.Text = "请定义规则.";
                return;
            }
            var rule = this.txtRuleFormat.Text;
            // The length is read as text from the editor, so a value being typed is previewed at
            // once.
            var noLength = ConvertEx.ToInt(this.txtNoLength.Text);
            // A blank or non-numeric length converts to 0 and falls back to 5 digits for the
            // preview.
            if (noLength == 0) noLength = 5;//默认5位

            //是否包含编码
            string _prefix = "";
            // When the box is unchecked, the number starts with the first token.
            if (this.txtFlagIncludeDocCode.Checked)
            {
                // The lookup's EditValue is the doc code that becomes the prefix text.
                _prefix = this.txtDocCode.EditValue.ToString();
            }

            // The doc code is prepended before token replacement, so it always comes first in the
            // preview.
            rule = _prefix + rule;
            // "<无>" marks an unused slot and contributes nothing to the number.
            rule = rule.Replace("<无>", "");
            // The date tokens are replaced with a fixed sample date, not today's date. For
            // example, doc code "SO", rule "<年年年年><月月>", length 5 and separator on give
            // "SO201706-00008".
            rule = rule.Replace("<年年年年>", "2017");
            rule = rule.Replace("<年年>", "17");
            rule = rule.Replace("<月月>", "06");
            rule = rule.Replace("<日日>", "18");
            //如果包含了分隔符
            rule = rule + (this.txtFlagSpilitNo.Checked ? "-" : "") + "8".PadLeft(noLength, '0');

            // The sequence part is "8" padded on the left with zeros: length 3 gives "008", and a
            // length of 1 leaves just "8".
            this.lblPreview.Text = "生成编号：" + rule;
            // The prefix box shows the doc code whether or not the include flag is checked.
            _txtPrefix.Text = txtDocCode.EditValue.ToString();
        }
        #endregion

        #region txtDocCode EditValueChanged
        /// <summary>
        /// Changing the document refreshes the prefix in the preview and in _txtPrefix.
        /// </summary>
        private void txtDocCode_EditValueChanged(object sender, EventArgs e)
        {
            // As in the other editor handlers, nothing is written back while the form only
            // displays a record.
            if (this.IsAddOrEditMode)
            {
                // The edited value is written back to the bound row before the preview is rebuilt
                // from the editors.
                this.SetEditorBindingValue(sender as TextEdit, (sender as TextEdit).EditValue,false);
                //设置预览
                this.DoPreviewCode();
            }
        }
        #endregion

        #region txtFlagSpilitNo_CheckedChanged
        /// <summary>
        /// Toggling the separator adds or removes the "-" before the sequence in the preview.
        /// </summary>
        private void txtFlagSpilitNo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsAddOrEditMode)
            {
                this.SetEditorBindingValue(sender as CheckEdit, (sender as CheckEdit).EditValue, false);
                //设置预览
                this.DoPreviewCode();
            }
        }
        #endregion

        #region txtNoLength EditValueChanged
        /// <summary>
        /// EditValueChanged fires as the value changes, so the preview follows the length as it is
        /// typed.
        /// </summary>
        private void txtNoLength_EditValueChanged(object sender, EventArgs e)
        {
            if (this.IsAddOrEditMode)
            {
                this.SetEditorBindingValue(sender as TextEdit, (sender as TextEdit).EditValue,false);
                //设置预览
                this.DoPreviewCode();
            }
        }

        /// <summary>
        /// The minimum sequence length is 3 when a fourth item is used, otherwise 5. It is enforced
        /// only in add mode. Setting e.Cancel keeps focus in the editor after the value is raised
        /// to the minimum.
        /// </summary>
        private void txtNoLength_Validating(object sender, CancelEventArgs e)
        {
            //如果包括第四项，最少3位，否则最少5位
            if (this.txxtItem4.Text != "")
            {
                // Example: with slot 4 set to "<日日>" and "2" typed while adding, the value becomes
                // 3 and the warning is shown.
                if(this.IsAddMode && ConvertEx.ToInt(this.txtNoLength.Text)<3)
                {
                    this.SetEditorBindingValue(this.txtNoLength, 3,true);
                    // Cancelling the Validating event keeps focus in the length editor.
                    e.Cancel = true;
                    Msg.Warning("序号长度最少3位，最大5位!");
                }
            }
            else
            {
                // Example: with slot 4 empty, typing "4" while adding raises the value to 5; in
                // edit mode any length is accepted here.
                if(this.IsAddMode && ConvertEx.ToInt(this.txtNoLength.Text)<5)
                {
                    this.SetEditorBindingValue(this.txtNoLength, 5,true);
                    e.Cancel = true;
                    Msg.Warning("序号长度最少5位，最大9位!");
                }
            }
        }
        #endregion

        #region txtFlagIncludeDocCode_CheckedChanged
        /// <summary>
        /// The include flag decides whether the doc code leads the preview; _txtPrefix shows it
        /// either way.
        /// </summary>
        private void txtFlagIncludeDocCode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsAddOrEditMode)
            {
                this.SetEditorBindingValue(sender as CheckEdit, (sender as CheckEdit).EditValue, false);
                //设置预览
                this.DoPreviewCode();
            }
        }
        #endregion

        #endregion

        #region Designer

        /// <summary>
        /// Holds the designer components; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraEditors.PanelControl pcDetailEditor;
        private DevExpress.XtraGrid.Columns.GridColumn colDocCode;
        private DevExpress.XtraEditors.LabelControl lblDocCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRuleFormat;
        private DevExpress.XtraEditors.LabelControl lblRuleFormat;
        /// <summary>
        /// Holds the joined format: OnConfigItemChanged writes it, and DoPreviewCode,
        /// DoShowConfigItem and ValidatingData read it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtRuleFormat;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentValue;
        private DevExpress.XtraEditors.LabelControl lblCurrentValue;
        /// <summary>
        /// Shows the stored sequence value; ButtonStateChanged keeps it disabled.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCurrentValue;
        private DevExpress.XtraGrid.Columns.GridColumn colResetZero;
        private DevExpress.XtraEditors.LabelControl lblResetZero;
        private DevExpress.XtraGrid.Columns.GridColumn colCreationDate;
        private DevExpress.XtraEditors.LabelControl lblCreationDate;
        private DevExpress.XtraEditors.DateEdit txtCreationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
        private DevExpress.XtraEditors.LabelControl lblCreatedBy;
        /// <summary>
        /// Offers "归零" and "不归零"; ValidatingData compares its text against "归零".
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit txtResetZero;
        private DevExpress.XtraEditors.LookUpEdit txtDocCode;
        /// <summary>
        /// Slot editors have typing disabled by their designer settings, so only list entries can
        /// be chosen.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit txxtItem1;
        private DevExpress.XtraEditors.ComboBoxEdit txxtItem3;
        private DevExpress.XtraEditors.ComboBoxEdit txxtItem2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit txxtItem4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit txtCreatedBy;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repM_Station;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repM_User;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repM_Doc;
        /// <summary>
        /// Receives either the sample number or the prompt from DoPreviewCode.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblPreview;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevExpress.XtraEditors.CheckEdit txtFlagSpilitNo;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Read by DoPreviewCode and checked for a minimum in txtNoLength_Validating.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtNoLength;
        private DevExpress.XtraEditors.CheckEdit txtFlagIncludeDocCode;
        private DevExpress.XtraGrid.Columns.GridColumn colNoLength;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagSpilitNo;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagIncludeDocCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repM_Check;
        /// <summary>
        /// Read-only copy of the doc code, refreshed by every DoPreviewCode call.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit _txtPrefix;
        private DevExpress.XtraEditors.LabelControl labelControl7;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when no designer component was registered with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid and detail panel and wires the Load, EditValueChanged, CheckedChanged
        /// and Validating events to the handlers above; the Suspend/Resume and BeginInit/EndInit
        /// pairs hold back layout until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDocCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_Doc = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colRuleFormat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNoLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResetZero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlagSpilitNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_Check = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colFlagIncludeDocCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_User = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repM_Station = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.pcDetailEditor = new DevExpress.XtraEditors.PanelControl();
            this._txtPrefix = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtFlagIncludeDocCode = new DevExpress.XtraEditors.CheckEdit();
            this.txtFlagSpilitNo = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblPreview = new DevExpress.XtraEditors.LabelControl();
            this.txxtItem4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txxtItem3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtRuleFormat = new DevExpress.XtraEditors.TextEdit();
            this.txxtItem2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRuleFormat = new DevExpress.XtraEditors.LabelControl();
            this.txxtItem1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblDocCode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentValue = new DevExpress.XtraEditors.LabelControl();
            this.txtNoLength = new DevExpress.XtraEditors.TextEdit();
            this.txtCurrentValue = new DevExpress.XtraEditors.TextEdit();
            this.lblResetZero = new DevExpress.XtraEditors.LabelControl();
            this.lblCreationDate = new DevExpress.XtraEditors.LabelControl();
            this.txtCreationDate = new DevExpress.XtraEditors.DateEdit();
            this.lblCreatedBy = new DevExpress.XtraEditors.LabelControl();
            this.txtResetZero = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtDocCode = new DevExpress.XtraEditors.LookUpEdit();
            this.txtCreatedBy = new DevExpress.XtraEditors.LookUpEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.repM_Doc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Check)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_User)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Station)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).BeginInit();
            this.pcDetailEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtPrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlagIncludeDocCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlagSpilitNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txxtItem4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txxtItem3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuleFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txxtItem2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txxtItem1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResetZero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tpSummary
            // 
            this.tpSummary.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpSummary.Appearance.PageClient.Options.UseBackColor = true;
            this.tpSummary.Controls.Add(this.gcSummary);
            this.tpSummary.Size = new System.Drawing.Size(973, 588);
            // 
            // pnlSummary
            // 
            this.pnlSummary.Location = new System.Drawing.Point(2, 2);
            this.pnlSummary.Size = new System.Drawing.Size(979, 617);
            // 
            // tcBusiness
            // 
            this.tcBusiness.Size = new System.Drawing.Size(979, 617);
            // 
            // tpDetail
            // 
            this.tpDetail.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpDetail.Appearance.PageClient.Options.UseBackColor = true;
            this.tpDetail.Controls.Add(this.pcDetailEditor);
            this.tpDetail.PageEnabled = false;
            this.tpDetail.Size = new System.Drawing.Size(973, 588);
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
            this.gcSummary.Location = new System.Drawing.Point(0, 0);
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repM_Station,
            this.repM_User,
            this.repM_Doc,
            this.repM_Check});
            this.gcSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcSummary.Size = new System.Drawing.Size(973, 588);
            this.gcSummary.TabIndex = 10;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.ColumnPanelRowHeight = 30;
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocCode,
            this.colRuleFormat,
            this.colNoLength,
            this.colCurrentValue,
            this.colResetZero,
            this.colFlagSpilitNo,
            this.colFlagIncludeDocCode,
            this.colCreationDate,
            this.colCreatedBy});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            this.gvSummary.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.gvSummary.OptionsView.ShowFooter = true;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            this.gvSummary.RowHeight = 25;
            // 
            // colDocCode
            // 
            this.colDocCode.Caption = "单据名称";
            this.colDocCode.ColumnEdit = this.repM_Doc;
            this.colDocCode.FieldName = "DocCode";
            this.colDocCode.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colDocCode.Name = "colDocCode";
            this.colDocCode.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "DocCode", "{0}")});
            this.colDocCode.Visible = true;
            this.colDocCode.VisibleIndex = 0;
            this.colDocCode.Width = 146;
            // 
            // repM_Doc
            // 
            this.repM_Doc.AutoHeight = false;
            this.repM_Doc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repM_Doc.Name = "repM_Doc";
            // 
            // colRuleFormat
            // 
            this.colRuleFormat.Caption = "编码规则";
            this.colRuleFormat.FieldName = "RuleFormat";
            this.colRuleFormat.Name = "colRuleFormat";
            this.colRuleFormat.Visible = true;
            this.colRuleFormat.VisibleIndex = 1;
            this.colRuleFormat.Width = 230;
            // 
            // colNoLength
            // 
            this.colNoLength.Caption = "序号长度";
            this.colNoLength.FieldName = "NoLength";
            this.colNoLength.Name = "colNoLength";
            this.colNoLength.Visible = true;
            this.colNoLength.VisibleIndex = 4;
            // 
            // colCurrentValue
            // 
            this.colCurrentValue.Caption = "当前序号";
            this.colCurrentValue.FieldName = "CurrentValue";
            this.colCurrentValue.Name = "colCurrentValue";
            this.colCurrentValue.Visible = true;
            this.colCurrentValue.VisibleIndex = 2;
            this.colCurrentValue.Width = 71;
            // 
            // colResetZero
            // 
            this.colResetZero.Caption = "归零方式";
            this.colResetZero.FieldName = "ResetZero";
            this.colResetZero.Name = "colResetZero";
            this.colResetZero.Visible = true;
            this.colResetZero.VisibleIndex = 3;
            this.colResetZero.Width = 79;
            // 
            // colFlagSpilitNo
            // 
            this.colFlagSpilitNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colFlagSpilitNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFlagSpilitNo.Caption = "分隔符";
            this.colFlagSpilitNo.ColumnEdit = this.repM_Check;
            this.colFlagSpilitNo.FieldName = "FlagSpilitNo";
            this.colFlagSpilitNo.Name = "colFlagSpilitNo";
            this.colFlagSpilitNo.Visible = true;
            this.colFlagSpilitNo.VisibleIndex = 5;
            this.colFlagSpilitNo.Width = 59;
            // 
            // repM_Check
            // 
            this.repM_Check.AutoHeight = false;
            this.repM_Check.Caption = "Check";
            this.repM_Check.Name = "repM_Check";
            // 
            // colFlagIncludeDocCode
            // 
            this.colFlagIncludeDocCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colFlagIncludeDocCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFlagIncludeDocCode.Caption = "包含字头";
            this.colFlagIncludeDocCode.ColumnEdit = this.repM_Check;
            this.colFlagIncludeDocCode.FieldName = "FlagIncludeDocCode";
            this.colFlagIncludeDocCode.Name = "colFlagIncludeDocCode";
            this.colFlagIncludeDocCode.Visible = true;
            this.colFlagIncludeDocCode.VisibleIndex = 6;
            this.colFlagIncludeDocCode.Width = 69;
            // 
            // colCreationDate
            // 
            this.colCreationDate.Caption = "创建日期";
            this.colCreationDate.FieldName = "CreationDate";
            this.colCreationDate.Name = "colCreationDate";
            this.colCreationDate.Visible = true;
            this.colCreationDate.VisibleIndex = 7;
            this.colCreationDate.Width = 100;
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.Caption = "创建人";
            this.colCreatedBy.ColumnEdit = this.repM_User;
            this.colCreatedBy.FieldName = "CreatedBy";
            this.colCreatedBy.Name = "colCreatedBy";
            this.colCreatedBy.Visible = true;
            this.colCreatedBy.VisibleIndex = 8;
            this.colCreatedBy.Width = 100;
            // 
            // repM_User
            // 
            this.repM_User.AutoHeight = false;
            this.repM_User.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repM_User.Name = "repM_User";
            // 
            // repM_Station
            // 
            this.repM_Station.AutoHeight = false;
            this.repM_Station.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repM_Station.Name = "repM_Station";
            // 
            // pcDetailEditor
            // 
            this.pcDetailEditor.Controls.Add(this._txtPrefix);
            this.pcDetailEditor.Controls.Add(this.labelControl7);
            this.pcDetailEditor.Controls.Add(this.txtFlagIncludeDocCode);
            this.pcDetailEditor.Controls.Add(this.txtFlagSpilitNo);
            this.pcDetailEditor.Controls.Add(this.panelControl1);
            this.pcDetailEditor.Controls.Add(this.lblDocCode);
            this.pcDetailEditor.Controls.Add(this.labelControl6);
            this.pcDetailEditor.Controls.Add(this.lblCurrentValue);
            this.pcDetailEditor.Controls.Add(this.txtNoLength);
            this.pcDetailEditor.Controls.Add(this.txtCurrentValue);
            this.pcDetailEditor.Controls.Add(this.lblResetZero);
            this.pcDetailEditor.Controls.Add(this.lblCreationDate);
            this.pcDetailEditor.Controls.Add(this.txtCreationDate);
            this.pcDetailEditor.Controls.Add(this.lblCreatedBy);
            this.pcDetailEditor.Controls.Add(this.txtResetZero);
            this.pcDetailEditor.Controls.Add(this.txtDocCode);
            this.pcDetailEditor.Controls.Add(this.txtCreatedBy);
            this.pcDetailEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetailEditor.Location = new System.Drawing.Point(0, 0);
            this.pcDetailEditor.Name = "pcDetailEditor";
            this.pcDetailEditor.Size = new System.Drawing.Size(973, 588);
            this.pcDetailEditor.TabIndex = 0;
            // 
            // _txtPrefix
            // 
            this._txtPrefix.EditValue = "SO";
            this._txtPrefix.Location = new System.Drawing.Point(447, 54);
            this._txtPrefix.Name = "_txtPrefix";
            this._txtPrefix.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this._txtPrefix.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._txtPrefix.Properties.Appearance.Options.UseFont = true;
            this._txtPrefix.Properties.Appearance.Options.UseForeColor = true;
            this._txtPrefix.Properties.MaxLength = 1;
            this._txtPrefix.Size = new System.Drawing.Size(62, 24);
            this._txtPrefix.TabIndex = 6;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl7.Location = new System.Drawing.Point(378, 56);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(70, 17);
            this.labelControl7.TabIndex = 5;
            this.labelControl7.Text = "单据字头：";
            // 
            // txtFlagIncludeDocCode
            // 
            this.txtFlagIncludeDocCode.Location = new System.Drawing.Point(145, 383);
            this.txtFlagIncludeDocCode.Name = "txtFlagIncludeDocCode";
            this.txtFlagIncludeDocCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtFlagIncludeDocCode.Properties.Appearance.Options.UseFont = true;
            this.txtFlagIncludeDocCode.Properties.Caption = "包含单据字头";
            this.txtFlagIncludeDocCode.Size = new System.Drawing.Size(152, 21);
            this.txtFlagIncludeDocCode.TabIndex = 4;
            this.txtFlagIncludeDocCode.CheckedChanged += new System.EventHandler(this.txtFlagIncludeDocCode_CheckedChanged);
            // 
            // txtFlagSpilitNo
            // 
            this.txtFlagSpilitNo.Location = new System.Drawing.Point(145, 350);
            this.txtFlagSpilitNo.Name = "txtFlagSpilitNo";
            this.txtFlagSpilitNo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtFlagSpilitNo.Properties.Appearance.Options.UseFont = true;
            this.txtFlagSpilitNo.Properties.Caption = "序号前加间隔符号";
            this.txtFlagSpilitNo.Size = new System.Drawing.Size(152, 21);
            this.txtFlagSpilitNo.TabIndex = 4;
            this.txtFlagSpilitNo.CheckedChanged += new System.EventHandler(this.txtFlagSpilitNo_CheckedChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Ivory;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pictureBox2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.lblPreview);
            this.panelControl1.Controls.Add(this.txxtItem4);
            this.panelControl1.Controls.Add(this.txxtItem3);
            this.panelControl1.Controls.Add(this.txtRuleFormat);
            this.panelControl1.Controls.Add(this.txxtItem2);
            this.panelControl1.Controls.Add(this.lblRuleFormat);
            this.panelControl1.Controls.Add(this.txxtItem1);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Location = new System.Drawing.Point(51, 96);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(578, 133);
            this.panelControl1.TabIndex = 3;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::DRAROVIO.SystemModule.Properties.Resources.accept;
            this.pictureBox2.Location = new System.Drawing.Point(102, 94);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Location = new System.Drawing.Point(96, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(50, 17);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "项目1：";
            // 
            // lblPreview
            // 
            this.lblPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblPreview.Location = new System.Drawing.Point(134, 97);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(210, 19);
            this.lblPreview.TabIndex = 0;
            this.lblPreview.Text = "参考：XX20150506-00001";
            // 
            // txxtItem4
            // 
            this.txxtItem4.Location = new System.Drawing.Point(428, 31);
            this.txxtItem4.Name = "txxtItem4";
            this.txxtItem4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txxtItem4.Properties.Appearance.Options.UseFont = true;
            this.txxtItem4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txxtItem4.Properties.Items.AddRange(new object[] {
            "<公司编号>",
            "<年年>",
            "<年年年年>",
            "<月月>",
            "<日日>"});
            this.txxtItem4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txxtItem4.Size = new System.Drawing.Size(107, 22);
            this.txxtItem4.TabIndex = 2;
            this.txxtItem4.EditValueChanged += new System.EventHandler(this.txxtItem4_EditValueChanged);
            // 
            // txxtItem3
            // 
            this.txxtItem3.Location = new System.Drawing.Point(318, 31);
            this.txxtItem3.Name = "txxtItem3";
            this.txxtItem3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txxtItem3.Properties.Appearance.Options.UseFont = true;
            this.txxtItem3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txxtItem3.Properties.Items.AddRange(new object[] {
            "<公司编号>",
            "<年年>",
            "<年年年年>",
            "<月月>",
            "<日日>"});
            this.txxtItem3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txxtItem3.Size = new System.Drawing.Size(107, 22);
            this.txxtItem3.TabIndex = 2;
            this.txxtItem3.EditValueChanged += new System.EventHandler(this.txxtItem3_EditValueChanged);
            // 
            // txtRuleFormat
            // 
            this.txtRuleFormat.EditValue = "<年年><月月>";
            this.txtRuleFormat.Location = new System.Drawing.Point(98, 65);
            this.txtRuleFormat.Name = "txtRuleFormat";
            this.txtRuleFormat.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtRuleFormat.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtRuleFormat.Properties.Appearance.Options.UseBackColor = true;
            this.txtRuleFormat.Properties.Appearance.Options.UseFont = true;
            this.txtRuleFormat.Size = new System.Drawing.Size(437, 22);
            this.txtRuleFormat.TabIndex = 0;
            // 
            // txxtItem2
            // 
            this.txxtItem2.Location = new System.Drawing.Point(208, 31);
            this.txxtItem2.Name = "txxtItem2";
            this.txxtItem2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txxtItem2.Properties.Appearance.Options.UseFont = true;
            this.txxtItem2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txxtItem2.Properties.Items.AddRange(new object[] {
            "<公司编号>",
            "<年年>",
            "<年年年年>",
            "<月月>",
            "<日日>"});
            this.txxtItem2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txxtItem2.Size = new System.Drawing.Size(107, 22);
            this.txxtItem2.TabIndex = 2;
            this.txxtItem2.EditValueChanged += new System.EventHandler(this.txxtItem2_EditValueChanged);
            // 
            // lblRuleFormat
            // 
            this.lblRuleFormat.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblRuleFormat.Location = new System.Drawing.Point(22, 65);
            this.lblRuleFormat.Name = "lblRuleFormat";
            this.lblRuleFormat.Size = new System.Drawing.Size(70, 17);
            this.lblRuleFormat.TabIndex = 0;
            this.lblRuleFormat.Text = "编码规则：";
            // 
            // txxtItem1
            // 
            this.txxtItem1.Location = new System.Drawing.Point(98, 31);
            this.txxtItem1.Name = "txxtItem1";
            this.txxtItem1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txxtItem1.Properties.Appearance.Options.UseFont = true;
            this.txxtItem1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txxtItem1.Properties.Items.AddRange(new object[] {
            "<无>",
            "<公司编号>",
            "<年年>",
            "<年年年年>",
            "<月月>",
            "<日日>"});
            this.txxtItem1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txxtItem1.Size = new System.Drawing.Size(107, 22);
            this.txxtItem1.TabIndex = 2;
            this.txxtItem1.EditValueChanged += new System.EventHandler(this.txxtItem1_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl4.Location = new System.Drawing.Point(22, 32);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(70, 17);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "配置项目：";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl5.Location = new System.Drawing.Point(427, 7);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(50, 17);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "项目4：";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Location = new System.Drawing.Point(208, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(50, 17);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "项目2：";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl3.Location = new System.Drawing.Point(317, 7);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(50, 17);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "项目3：";
            // 
            // lblDocCode
            // 
            this.lblDocCode.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblDocCode.Location = new System.Drawing.Point(72, 56);
            this.lblDocCode.Name = "lblDocCode";
            this.lblDocCode.Size = new System.Drawing.Size(70, 17);
            this.lblDocCode.TabIndex = 0;
            this.lblDocCode.Text = "单据名称：";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl6.Location = new System.Drawing.Point(72, 244);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(70, 17);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "序号长度：";
            // 
            // lblCurrentValue
            // 
            this.lblCurrentValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCurrentValue.Location = new System.Drawing.Point(72, 280);
            this.lblCurrentValue.Name = "lblCurrentValue";
            this.lblCurrentValue.Size = new System.Drawing.Size(70, 17);
            this.lblCurrentValue.TabIndex = 0;
            this.lblCurrentValue.Text = "当前序号：";
            // 
            // txtNoLength
            // 
            this.txtNoLength.Location = new System.Drawing.Point(146, 243);
            this.txtNoLength.Name = "txtNoLength";
            this.txtNoLength.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtNoLength.Properties.Appearance.Options.UseFont = true;
            this.txtNoLength.Properties.MaxLength = 1;
            this.txtNoLength.Size = new System.Drawing.Size(139, 22);
            this.txtNoLength.TabIndex = 0;
            this.txtNoLength.EditValueChanged += new System.EventHandler(this.txtNoLength_EditValueChanged);
            this.txtNoLength.Validating += new System.ComponentModel.CancelEventHandler(this.txtNoLength_Validating);
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(146, 278);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCurrentValue.Properties.Appearance.Options.UseFont = true;
            this.txtCurrentValue.Size = new System.Drawing.Size(139, 22);
            this.txtCurrentValue.TabIndex = 0;
            // 
            // lblResetZero
            // 
            this.lblResetZero.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblResetZero.Location = new System.Drawing.Point(72, 312);
            this.lblResetZero.Name = "lblResetZero";
            this.lblResetZero.Size = new System.Drawing.Size(70, 17);
            this.lblResetZero.TabIndex = 0;
            this.lblResetZero.Text = "归零方式：";
            // 
            // lblCreationDate
            // 
            this.lblCreationDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCreationDate.Location = new System.Drawing.Point(416, 277);
            this.lblCreationDate.Name = "lblCreationDate";
            this.lblCreationDate.Size = new System.Drawing.Size(70, 17);
            this.lblCreationDate.TabIndex = 0;
            this.lblCreationDate.Text = "创建日期：";
            // 
            // txtCreationDate
            // 
            this.txtCreationDate.EditValue = null;
            this.txtCreationDate.Location = new System.Drawing.Point(490, 274);
            this.txtCreationDate.Name = "txtCreationDate";
            this.txtCreationDate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtCreationDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCreationDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtCreationDate.Properties.Appearance.Options.UseFont = true;
            this.txtCreationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCreationDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCreationDate.Size = new System.Drawing.Size(139, 22);
            this.txtCreationDate.TabIndex = 1;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCreatedBy.Location = new System.Drawing.Point(430, 242);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(56, 17);
            this.lblCreatedBy.TabIndex = 0;
            this.lblCreatedBy.Text = "创建人：";
            // 
            // txtResetZero
            // 
            this.txtResetZero.Location = new System.Drawing.Point(146, 309);
            this.txtResetZero.Name = "txtResetZero";
            this.txtResetZero.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtResetZero.Properties.Appearance.Options.UseFont = true;
            this.txtResetZero.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtResetZero.Properties.Items.AddRange(new object[] {
            "归零",
            "不归零"});
            this.txtResetZero.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtResetZero.Size = new System.Drawing.Size(139, 22);
            this.txtResetZero.TabIndex = 0;
            // 
            // txtDocCode
            // 
            this.txtDocCode.Location = new System.Drawing.Point(145, 54);
            this.txtDocCode.Name = "txtDocCode";
            this.txtDocCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtDocCode.Properties.Appearance.Options.UseFont = true;
            this.txtDocCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDocCode.Properties.NullText = "";
            this.txtDocCode.Size = new System.Drawing.Size(217, 22);
            this.txtDocCode.TabIndex = 0;
            this.txtDocCode.EditValueChanged += new System.EventHandler(this.txtDocCode_EditValueChanged);
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Location = new System.Drawing.Point(490, 239);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtCreatedBy.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCreatedBy.Properties.Appearance.Options.UseBackColor = true;
            this.txtCreatedBy.Properties.Appearance.Options.UseFont = true;
            this.txtCreatedBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCreatedBy.Properties.NullText = "";
            this.txtCreatedBy.Size = new System.Drawing.Size(139, 22);
            this.txtCreatedBy.TabIndex = 0;
            // 
            // frmDocNoRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(983, 621);
            this.Name = "frmDocNoRule";
            this.Text = "编码规则";
            this.Load += new System.EventHandler(this.frm_DocNoRule_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.repM_Doc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Check)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_User)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Station)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).EndInit();
            this.pcDetailEditor.ResumeLayout(false);
            this.pcDetailEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtPrefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlagIncludeDocCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlagSpilitNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txxtItem4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txxtItem3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuleFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txxtItem2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txxtItem1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResetZero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
