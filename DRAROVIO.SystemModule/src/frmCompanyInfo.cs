/*
 * Loads the company record through bllCompanyInfo into _Data, binds it to the editor panel, and
 * saves edits through the same business object when Save is pressed. Load must run before DoSave,
 * because it creates _BLL and _Data. The user's edit right decides both whether the panel is
 * enabled and whether a Save button is added.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.SystemModule
{
    /// <summary>
    /// 公司资料（sys_CompanyInfo，只有一条记录）
    /// </summary>
    public partial class frmCompanyInfo : frmBaseChild
    {
        private bllCompanyInfo _BLL;
        private DataTable _Data;

        public frmCompanyInfo()
        {
            InitializeComponent();
        }

        private void frmCompanyInfo_Load(object sender, EventArgs e)
        {
            _BLL = new bllCompanyInfo();
            // The table must hold at least one row, because the next steps read Rows[0] and an
            // empty table throws there.
            _Data = _BLL.GetSummaryData(true);
            // 编辑控件按名称（txt+字段名）绑定
            CommonTools.DoBindingEditorPanel(pnlEditor, _Data);
            // 公司编号是记录的主键，保存过就不能再改
            txtCompanyCode.Properties.ReadOnly = _Data.Rows[0].RowState != DataRowState.Added;
            pnlEditor.Enabled = ButtonAuthorized(frmBaseDataForm.ACTION_EDIT);
            InitButtons();
        }

        public override void InitButtons()
        {
            base.InitButtons();
            if (ButtonAuthorized(frmBaseDataForm.ACTION_EDIT)) AddButton("btnSave", "保存", true, new OnButtonClick(DoSave));
        }

        public void DoSave(IButtonInfo sender)
        {
            if (ConvertEx.ToString(txtCompanyCode.EditValue).Trim() == string.Empty)
            {
                Msg.Warning("公司编号不能为空!");
                txtCompanyCode.Focus();
                return;
            }
            // Update takes no table, so it runs on the same _BLL that produced _Data. After it
            // succeeds, the code field is locked, just as a later load locks a saved row.
            if (_BLL.Update())
            {
                txtCompanyCode.Properties.ReadOnly = true;
                Msg.ShowInformation("保存成功!");
            }
            else
                Msg.Warning("保存失败!");
        }
    }
}
