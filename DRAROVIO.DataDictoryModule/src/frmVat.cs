/*
 * Edits vat records (dt_Vat) on the shared data-dictionary form. InitializeForm gives the base the
 * summary grid, the detail panel and a bllVat, and the base's add, save and state changes run
 * through the overrides here. A new record starts with a placeholder number, and that number can
 * be edited only while adding. ValidatingData refuses a save with no number, with a typed number
 * that already exists, or with no vat ID.
 */
using System;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.DataDictoryModule
{
    /// <summary>
    /// 缸体资料（dt_Vat）
    /// </summary>
    public partial class frmVat : frmBaseDataDictionary
    {
        /// <summary>
        /// Same object as _BLL, cast once to bllVat so its own members can be reached without
        /// recasting.
        /// </summary>
        private bllVat _BLLInstance;

        public frmVat()
        {
            InitializeComponent();
        }

        private void frmVat_Load(object sender, EventArgs e)
        {
            this.InitializeForm();
        }

        protected override void InitializeForm()
        {
            // All three fields are filled before base.InitializeForm runs, so they already hold
            // this form's objects when the base initialization starts.
            _SummaryView = new DevGridView(gvSummary);
            _DetailGroupControl = pcDetailEditor;
            _BLL = new bllVat();
            _BLLInstance = _BLL as bllVat;

            base.InitializeForm();
        }

        public override void DoAdd(IButtonInfo sender)
        {
            base.DoAdd(sender);
            // The data layer numbers a new record whose key starts with "*"; a code typed over it is kept.
            if (IsAddMode) this.SetEditorBindingValue(txtDocNo, "*自动生成*", true);
        }

        /// <summary>
        /// 保存后取回生成的编号
        /// </summary>
        public override void DoSave(IButtonInfo sender)
        {
            this.DoSaveEx(sender);
        }

        protected override bool ValidatingData()
        {
            // Trimmed, so a number made only of spaces counts as empty.
            string key = ConvertEx.ToString(txtDocNo.EditValue).Trim();
            if (key == string.Empty)
            {
                Msg.Warning("缸体编号不能为空!");
                txtDocNo.Focus();
                return false;
            }

            // The placeholder "*自动生成*" starts with "*" and skips the lookup, so only a typed
            // number such as "V001" is checked, and only in add mode, since the number is
            // read-only otherwise.
            if (IsAddMode && !key.StartsWith("*") && _BLL.CheckNoExists(key))
            {
                Msg.Warning("缸体编号已存在，不能重复添加!");
                txtDocNo.Focus();
                return false;
            }

            if (ConvertEx.ToString(txtVatID.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("缸号不能为空!");
                txtVatID.Focus();
                return false;
            }

            return true;
        }

        protected override void ButtonStateChanged(UpdateType currentState)
        {
            base.ButtonStateChanged(currentState);
            // The number is the record's key: it can only be given when adding.
            txtDocNo.Properties.ReadOnly = currentState != UpdateType.Add;
        }
    }
}
