/*
 * Shows the system settings in a grid and saves changed rows back through bllBaseDataDict. Only
 * the parameter value column can be edited, and only with the edit right, because the designer
 * locks every other column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Models;

namespace DRAROVIO.SystemModule
{
    /// <summary>
    /// 系统选项：系统参数（sys_SystemSettings）的值，重新登录后生效（SystemSettings.Current）
    /// </summary>
    public partial class frmSystemOptions : frmBaseChild
    {
        private DataTable _Settings;

        public frmSystemOptions()
        {
            InitializeComponent();
        }

        private IBridge_DataDict Bridge
        {
            // Each access creates a new bridge from BridgeFactory.
            get { return BridgeFactory.CreateDataDictBridge(typeof(sys_SystemSettings)); }
        }

        private void frmSystemOptions_Load(object sender, EventArgs e)
        {
            _Settings = Bridge.GetSummaryData();
            gcSettings.DataSource = _Settings;
            // 只能修改参数值
            colParamValue.OptionsColumn.AllowEdit = ButtonAuthorized(frmBaseDataForm.ACTION_EDIT);
            InitButtons();
        }

        public override void InitButtons()
        {
            base.InitButtons();
            if (ButtonAuthorized(frmBaseDataForm.ACTION_EDIT)) AddButton("btnSave", "保存", true, new OnButtonClick(DoSave));
        }

        public void DoSave(IButtonInfo sender)
        {
            // Closing the open cell editor and posting the row first puts the last typed value
            // into _Settings; otherwise GetChanges could miss it.
            gvSettings.CloseEditor();
            gvSettings.UpdateCurrentRow();
            DataTable changes = _Settings.GetChanges();
            if (changes == null) return;
            if (bllBaseDataDict.Update(changes, typeof(sys_SystemSettings)))
            {
                // Accepting the changes after success means the next save sends only later edits.
                _Settings.AcceptChanges();
                Msg.ShowInformation("保存成功! 重新登录后生效。");
            }
            else
                Msg.Warning("保存失败!");
        }
    }
}
