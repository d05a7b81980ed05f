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
    public class frmSystemOptions : frmBaseChild
    {
        private DataGridView gvSettings;
        private DataTable _Settings;

        public frmSystemOptions()
        {
            gvSettings = new DataGridView();
            gvSettings.Name = "gvSettings";
            gvSettings.Dock = DockStyle.Fill;
            gvSettings.AllowUserToAddRows = false;
            gvSettings.AllowUserToDeleteRows = false;
            gvSettings.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.Controls.Add(gvSettings);
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Name = "frmSystemOptions";
            this.Text = "系统选项";
            this.Load += new EventHandler(frmSystemOptions_Load);
        }

        private static readonly System.Collections.Generic.Dictionary<string, string> Captions = new System.Collections.Generic.Dictionary<string, string>
        {
            { "ParamType", "参数类型" }, { "ParamCode", "参数编码" }, { "ParamName", "参数名称" }, { "ParamDataType", "参数数据类型" },
            { "ParamValue", "参数值" }, { "ParamList", "参数列表" }, { "Description", "参数说明" }
        };

        private IBridge_DataDict Bridge
        {
            get { return BridgeFactory.CreateDataDictBridge(typeof(sys_SystemSettings)); }
        }

        private void frmSystemOptions_Load(object sender, EventArgs e)
        {
            _Settings = Bridge.GetSummaryData();
            gvSettings.DataSource = _Settings;
            foreach (DataGridViewColumn col in gvSettings.Columns)
            {
                col.ReadOnly = col.DataPropertyName != sys_SystemSettings.ParamValue || !ButtonAuthorized(frmBaseDataForm.ACTION_EDIT);
                col.Visible = col.DataPropertyName != sys_SystemSettings.isid && col.DataPropertyName != sys_SystemSettings.RowID;
                if (Captions.ContainsKey(col.DataPropertyName)) col.HeaderText = Captions[col.DataPropertyName];
            }
            InitButtons();
        }

        public override void InitButtons()
        {
            base.InitButtons();
            if (ButtonAuthorized(frmBaseDataForm.ACTION_EDIT)) AddButton("btnSave", "保存", true, new OnButtonClick(DoSave));
        }

        public void DoSave(IButtonInfo sender)
        {
            gvSettings.EndEdit();
            this.BindingContext[_Settings].EndCurrentEdit();
            DataTable changes = _Settings.GetChanges();
            if (changes == null) return;
            if (bllBaseDataDict.Update(changes, typeof(sys_SystemSettings)))
            {
                _Settings.AcceptChanges();
                Msg.ShowInformation("保存成功! 重新登录后生效。");
            }
            else
                Msg.Warning("保存失败!");
        }
    }
}
