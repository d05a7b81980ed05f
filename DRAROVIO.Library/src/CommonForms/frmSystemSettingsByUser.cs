/*
 * Lets the current user view and edit system parameters. On Load it lists every parameter from
 * sys_SystemSettings and appends parameters that exist only in the user's sys_SystemSettingsByUser
 * rows. It then replaces each value with the effective one from SystemSettings.Current. Save sends
 * only the edited rows to CommonData.PostUserSettings, so unchanged parameters are never written
 * as personal settings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.DB;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 我的设置：当前用户的系统参数（sys_SystemSettingsByUser），没有个人设置的参数显示系统设置
    /// </summary>
    public class frmSystemSettingsByUser : frmBase
    {
        private DataGridView gvSettings;
        private SimpleButton btnSave;
        private DataTable _Settings;

        public frmSystemSettingsByUser()
        {
            gvSettings = new DataGridView();
            gvSettings.Dock = DockStyle.Fill;
            gvSettings.AllowUserToAddRows = false;
            gvSettings.AllowUserToDeleteRows = false;
            gvSettings.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            btnSave = new SimpleButton();
            btnSave.Text = "保存(&S)";
            btnSave.Dock = DockStyle.Bottom;
            btnSave.Click += new EventHandler(btnSave_Click);
            this.Controls.Add(gvSettings);
            this.Controls.Add(btnSave);
            this.Name = "frmSystemSettingsByUser";
            this.Text = "我的设置";
            this.Load += new EventHandler(frmSystemSettingsByUser_Load);
        }

        private void frmSystemSettingsByUser_Load(object sender, EventArgs e)
        {
            try
            {
                IDatabase db = DatabaseProvider.SystemDatabase;
                _Settings = db.GetTable("SELECT ParamCode,ParamName,ParamValue,Description FROM sys_SystemSettings ORDER BY ParamCode");
                //只有个人设置的参数（如皮肤）
                CommandHelper cmd = db.CreateCommand("SELECT ParamCode,ParamName,ParamValue,Description FROM sys_SystemSettingsByUser WHERE UserID=@UserID ORDER BY ParamCode");
                // The account is passed as a command parameter instead of being joined into the
                // SQL text.
                cmd.AddParam("@UserID", DbType.String, Loginer.CurrentUser.Account, ParameterDirection.Input);
                foreach (DataRow row in db.GetTable(cmd.Command).Rows)
                {
                    // Quotes in the code are doubled for the DataTable filter syntax. A code
                    // already present in the system list is skipped, so each ParamCode appears
                    // only once.
                    if (_Settings.Select("ParamCode='" + ConvertEx.ToString(row["ParamCode"]).Replace("'", "''") + "'").Length == 0)
                        _Settings.ImportRow(row);
                }
                foreach (DataRow row in _Settings.Rows)
                    row["ParamValue"] = SystemSettings.Current.GetValue(ConvertEx.ToString(row["ParamCode"]));
                // Marks the loaded values as unchanged; without this every row would count as
                // modified, and all of them would be saved.
                _Settings.AcceptChanges();
                gvSettings.DataSource = _Settings;
                gvSettings.Columns["ParamCode"].ReadOnly = true;
                gvSettings.Columns["ParamName"].ReadOnly = true;
                gvSettings.Columns["Description"].ReadOnly = true;
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell still being edited; otherwise GetChanges would miss its new
                // value.
                gvSettings.EndEdit();
                DataTable changes = _Settings.GetChanges(DataRowState.Modified);
                // GetChanges returns null when no row was modified.
                if (changes == null) return;
                foreach (DataRow row in changes.Rows)
                    CommonData.PostUserSettings(Loginer.CurrentUser, ConvertEx.ToString(row["ParamCode"]), ConvertEx.ToString(row["ParamValue"]));
                // Resets the row states so a second Save does not post the same values again.
                _Settings.AcceptChanges();
                Msg.ShowInformation("保存成功！");
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }
    }
}
