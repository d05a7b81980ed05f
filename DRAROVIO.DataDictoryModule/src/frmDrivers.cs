/*
 * Edits driver records on a form with a summary grid and a detail panel, filling in the hooks its
 * base form calls. Loading wires the grid view, the detail panel and a bllDrivers data object.
 * Adding puts a placeholder number in the key box, and ValidatingData checks the number and then
 * the name.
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
    /// 驾驶员信息（dt_Drivers）
    /// </summary>
    public partial class frmDrivers : frmBaseDataDictionary
    {
        /// <summary>
        /// Same object as _BLL, kept typed as bllDrivers so FuzzySearch needs no cast.
        /// </summary>
        private bllDrivers _BLLInstance;

        public frmDrivers()
        {
            InitializeComponent();
        }

        private void frmDrivers_Load(object sender, EventArgs e)
        {
            this.InitializeForm();
        }

        protected override void InitializeForm()
        {
            _SummaryView = new DevGridView(gvSummary);
            _DetailGroupControl = pcDetailEditor;
            _BLL = new bllDrivers();
            _BLLInstance = _BLL as bllDrivers;

            // Base setup runs last, once the summary view, the detail panel and _BLL are all set.
            base.InitializeForm();
        }

        public override void DoAdd(IButtonInfo sender)
        {
            base.DoAdd(sender);
            // The data layer numbers a new record whose key starts with "*"; a code typed over it is kept.
            if (IsAddMode) this.SetEditorBindingValue(txtDriverNo, "*自动生成*", true);
        }

        /// <summary>
        /// 保存后取回生成的编号
        /// </summary>
        public override void DoSave(IButtonInfo sender)
        {
            this.DoSaveEx(sender);
        }

        /// <summary>
        /// 按查询内容模糊查询
        /// </summary>
        public override void DoSearch(IButtonInfo sender)
        {
            // The query is trimmed, so " 12 " is sent as "12", and the result is bound to the
            // summary grid before that page is shown.
            this.DoBindingSummaryGrid(_BLLInstance.FuzzySearch(ConvertEx.ToString(txtContent.EditValue).Trim()));
            this.ShowSummaryPage(true);
        }

        /// <summary>
        /// Stops at the first failure, warning and focusing that box.
        /// </summary>
        protected override bool ValidatingData()
        {
            string key = ConvertEx.ToString(txtDriverNo.EditValue).Trim();
            if (key == string.Empty)
            {
                Msg.Warning("驾驶员编号不能为空!");
                txtDriverNo.Focus();
                return false;
            }

            // In add mode a typed number such as "D01" goes to CheckNoExists, while the
            // placeholder starts with "*" and is skipped; in edit mode the box is read-only, so no
            // check runs.
            if (IsAddMode && !key.StartsWith("*") && _BLL.CheckNoExists(key))
            {
                Msg.Warning("驾驶员编号已存在，不能重复添加!");
                txtDriverNo.Focus();
                return false;
            }

            if (ConvertEx.ToString(txtDriverName.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("姓名不能为空!");
                txtDriverName.Focus();
                return false;
            }

            return true;
        }

        protected override void ButtonStateChanged(UpdateType currentState)
        {
            base.ButtonStateChanged(currentState);
            // The number is the record's key: it can only be given when adding.
            txtDriverNo.Properties.ReadOnly = currentState != UpdateType.Add;
        }
    }
}
