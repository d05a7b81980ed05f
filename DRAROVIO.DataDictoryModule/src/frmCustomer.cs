/*
 * Edits customer records together with their wool-spec rows on a summary/detail data-dictionary
 * form. InitializeForm hands the grid, the editor panel and bllCustomer to the base form, and then
 * binds the wool-spec lookup. The detail editor and the wool grid both read bllCustomer's
 * CurrentCustomerData, which DoSave writes back in one UpdateCustomer call. Customer codes
 * beginning with "*" skip the duplicate check and are resolved to their real number after saving.
 */
using System;
using System.Data;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Models;

namespace DRAROVIO.DataDictoryModule
{
    /// <summary>
    /// 客户档案（dt_Customer）及客户的羊毛规格（dt_customer_wool）
    /// </summary>
    public partial class frmCustomer : frmBaseDataDictionary
    {
        /// <summary>
        /// 查看手机号（菜单menuCustomer的自定义功能）
        /// </summary>
        public const int ACTION_VIEWMOBILE = 65536;

        /// <summary>
        /// The same object as _BLL, typed to reach customer-only members such as
        /// CurrentCustomerData and UpdateCustomer.
        /// </summary>
        private bllCustomer _BLLInstance;

        public frmCustomer()
        {
            InitializeComponent();
        }

        private void frmCustomer_Load(object sender, EventArgs e)
        {
            this.InitializeForm();
        }

        protected override void InitializeForm()
        {
            _SummaryView = new DevGridView(gvSummary);
            _DetailGroupControl = pcDetailEditor;
            _BLL = new bllCustomer();
            _BLLInstance = _BLL as bllCustomer;

            base.InitializeForm();

            // Both field arguments are SpecName, so a wool row holds the spec name itself.
            DataBinder.BindingLookupEditDataSource(repWoolSpec, new bllWoolSpec().GetSummaryData(false), dt_WoolSpec.SpecName, dt_WoolSpec.SpecName);

            // Without the right the mobile number is neither listed nor shown in the editor.
            if (!ButtonAuthorized(ACTION_VIEWMOBILE))
            {
                colContactPhone.Visible = false;
                lblContactPhone.Visible = false;
                txtContactPhone.Visible = false;
            }
        }

        protected override void DoBindingSummaryEditor(DataTable summary)
        {
            this.DoBindingEditorPanel(pcDetailEditor, summary);
            // The wool grid edits the table inside CurrentCustomerData, the same DataSet that
            // DoSave passes to UpdateCustomer.
            gcWool.DataSource = _BLLInstance.CurrentCustomerData.Tables[dt_customer_wool.__TableName];
        }

        public override void DoAdd(IButtonInfo sender)
        {
            base.DoAdd(sender);
            // The data layer numbers a new record whose key starts with "*"; a code typed over it is kept.
            if (IsAddMode)
            {
                this.SetEditorBindingValue(txtCustomerCode, "*自动生成*", true);
                // 客户的羊毛规格记录客户的f_id
                _BLL.DataBinderRow[dt_Customer.f_id] = Globals.NewRowID();
            }
        }

        /// <summary>
        /// 客户和羊毛规格一起保存（bllCustomer.UpdateCustomer）
        /// </summary>
        public override void DoSave(IButtonInfo sender)
        {
            // Pushes values still held in the last editor and in the wool grid's active cell into
            // their rows, so the last typed value is not lost.
            this.UpdateLastControl();
            gvWool.PostEditor();
            gvWool.UpdateCurrentRow();
            if (!this.ValidatingData()) return;

            DataRow row = _BLL.DataBinderRow;
            foreach (DataRow wool in _BLLInstance.CurrentCustomerData.Tables[dt_customer_wool.__TableName].Rows)
            {
                // Only new wool rows without an f_id get one; loaded rows and rows that already
                // have an id keep theirs.
                if (wool.RowState == DataRowState.Added && ConvertEx.ToString(wool[dt_customer_wool.f_id]) == string.Empty)
                    wool[dt_customer_wool.f_id] = Globals.NewRowID();
            }
            // On failure the method returns before AcceptChanges, so the wool rows keep their
            // changed states and a retry sends them again.
            if (!_BLLInstance.UpdateCustomer(_BLLInstance.CurrentCustomerData))
            {
                Msg.Warning("保存失败！");
                return;
            }

            // The number given by the data layer stays in the saved copy; it is found again by the
            // customer's f_id.
            string key = ConvertEx.ToString(row[dt_Customer.CustomerCode]);
            if (IsAddMode && key.StartsWith("*"))
            {
                foreach (DataRow saved in _BLL.GetSummaryData(false).Rows)
                    if (ConvertEx.ToString(saved[dt_Customer.f_id]) == ConvertEx.ToString(row[dt_Customer.f_id])) key = ConvertEx.ToString(saved[dt_Customer.CustomerCode]);
            }
            // Clears the Added/Modified states of the saved wool rows, so the id loop on the next
            // save skips them.
            _BLLInstance.CurrentCustomerData.Tables[dt_customer_wool.__TableName].AcceptChanges();
            this.AfterSaved(key);
        }

        /// <summary>
        /// 按查询内容模糊查询
        /// </summary>
        public override void DoSearch(IButtonInfo sender)
        {
            // The trimmed text goes to FuzzySearch, and its result replaces the summary grid
            // before the summary page is shown.
            this.DoBindingSummaryGrid(_BLLInstance.FuzzySearch(ConvertEx.ToString(txtContent.EditValue).Trim()));
            this.ShowSummaryPage(true);
        }

        protected override bool ValidatingData()
        {
            string key = ConvertEx.ToString(txtCustomerCode.EditValue).Trim();
            if (key == string.Empty)
            {
                Msg.Warning("客户编号不能为空!");
                txtCustomerCode.Focus();
                return false;
            }

            // Runs only when adding, and only for a typed code, because a "*" code gets its number
            // on save.
            if (IsAddMode && !key.StartsWith("*") && _BLL.CheckNoExists(key))
            {
                Msg.Warning("客户编号已存在，不能重复添加!");
                txtCustomerCode.Focus();
                return false;
            }

            // The name is required in both add and edit mode, checked after trimming.
            if (ConvertEx.ToString(txtCustomerName.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("客户名称不能为空!");
                txtCustomerName.Focus();
                return false;
            }

            return true;
        }

        protected override void ButtonStateChanged(UpdateType currentState)
        {
            base.ButtonStateChanged(currentState);
            // The number is the record's key: it can only be given when adding.
            txtCustomerCode.Properties.ReadOnly = currentState != UpdateType.Add;
        }
    }
}
