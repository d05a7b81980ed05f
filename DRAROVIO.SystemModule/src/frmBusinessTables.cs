/*
 * Maintains records of document headers, form names and namespaces, a key field and five
 * table/name pairs, shown in a summary grid and edited in a detail panel. On Load, InitializeForm
 * sets the grid wrapper, detail panel and business object before running the base initializer. The
 * overrides below plug into the base form's add, save, validation and button-state steps.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Business;

namespace DRAROVIO.SystemModule
{
    /// <summary>
    /// 单据表头维护功能窗体
    /// </summary>
    public partial class frmBusinessTables : frmBaseDataDictionary
    {
        #region 窗体级方法定义

        public frmBusinessTables()
        {
            InitializeComponent();
        }

        private void frmBusinessTables_Load(object sender, EventArgs e)
        {
            // 初始化窗体
            this.InitializeForm();
        }

        #endregion

        #region 窗体级方法重写

        /// <summary>
        /// 初始化窗体
        /// </summary>
        protected override void InitializeForm()
        {
            // 设置表格空间名称
            _SummaryView = new DevGridView(gvSummary);
            // 设置明细关联的控件
            _DetailGroupControl = pcDetailEditor;
            // 实例化前台数据类
            _BLL = new bllBusinessTables();
            // Keeps the same object as _BLL, typed as bllBusinessTables.
            _BLLInstance = _BLL as bllBusinessTables;

            // Runs after the fields above are set, so the base initializer can use them.
            base.InitializeForm();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        protected override void DoBindingSummaryEditor(DataTable summary)
        {
            this.DoBindingEditorPanel(pcDetailEditor, summary);
        }

        /// <summary>
        /// 新增单据
        /// </summary>
        public override void DoAdd(IButtonInfo sender)
        {
            base.DoAdd(sender);
            // The placeholder is written only if the base call actually switched to Add mode.
            if (_UpdateType == UpdateType.Add)
            {
                this.SetEditorBindingValue(txtRowID, "*自动生成*", true);
            }
        }

        /// <summary>
        /// 执行保存
        /// </summary>
        public override void DoSave(IButtonInfo sender)
        {
            // Saving goes through DoSaveEx rather than the base DoSave.
            this.DoSaveEx(sender);
        }

        /// <summary>
        /// 验证单据数据正确性
        /// </summary>
        protected override bool ValidatingData()
        {
            // 验证单据表头
            if ((ConvertEx.ToString(txtDocCode.EditValue)).Trim() == string.Empty)
            {
                // A whitespace-only value counts as empty; the first empty field warns, takes
                // focus and stops validation.
                Msg.Warning("单据表头不能为空!");
                txtDocCode.Focus();
                return false;
            }

            // 验证单据名称
            if ((ConvertEx.ToString(txtFormName.EditValue)).Trim() == string.Empty)
            {
                Msg.Warning("单据名称不能为空!");
                txtFormName.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 控制控件显示状态
        /// </summary>
        protected override void ButtonStateChanged(UpdateType currentState)
        {
            base.ButtonStateChanged(currentState);

            // Set after the base call so RowID stays locked in every state.
            txtRowID.Enabled = false;
            txtRowID.Properties.ReadOnly = true;
        }

        #endregion
    }
}
