/*
 * Dialog for editing one user-role assignment. ExecuteAdd builds a new UserRoleItem with
 * server-time defaults, and ExecuteEdit takes an existing one; both bind it to the editors, show
 * the dialog modally and return _Modified. btnOK_Click checks the expiry date, copies the role
 * from the lookup and sets _Modified. On cancel, ExecuteEdit restores the editable fields; on OK,
 * it writes the object back into its data row.
 */
using DevExpress.XtraEditors;
using DRAROVIO.Business;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.Properties;
using DRAROVIO.Models;
using System;
using System.Windows.Forms;

namespace DRAROVIO.Library.PermissionForms
{
    public class frmUserRoleEditor : frmEditorBase
    {
        #region 对象与变量

        UserRoleItem _CurrentObject;
        /// <summary>
        /// Set to true only by btnOK_Click; closing the dialog any other way leaves it false.
        /// </summary>
        bool _Modified = false;

        bllPermission _BLL;

        #endregion

        #region 窗体控件
        private System.ComponentModel.IContainer components = null;
        private DateEdit txtExpireDate;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private MemoEdit txtMemo;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private PictureBox pictureBox1;
        private TextEdit txtUserName;
        private LookUpEdit txtRole;
        private LabelControl labelControl12;
        #endregion

        private frmUserRoleEditor()
        {
            InitializeComponent();
        }

        private void frmUserRoleEditor_Load(object sender, EventArgs e)
        {
            // The role list is loaded on Load, after BindingObject has already bound txtRole to
            // RoleID.
            _BLL = new bllPermission();
            // Supplies the rows that turn the bound RoleID into the role name shown in txtRole.
            var source = _BLL.GetRoleData();
            DataBinder.BindingLookupEditDataSource(txtRole, source, tb_MyRole.RoleName, tb_MyRole.RoleID);
        }

        /// <summary>
        /// Returns true only when the user confirmed with OK.
        /// </summary>
        public static bool ExecuteEdit(UserRoleItem roleItem)
        {
            frmUserRoleEditor _frm = new frmUserRoleEditor();
            // Only ExpireDate and Description are saved for restoring; the account and role
            // editors are read-only, so these are the fields a cancelled dialog can have changed.
            var oldExpireDate = roleItem.ExpireDate;
            var oldDescription = roleItem.Description;
            _frm.BindingObject(roleItem);
            _frm.ShowDialog();

            // UpdateInnerDataRow runs only after OK; a cancel skips the sync to the data row.
            if (_frm._Modified)
            {
                //--刷新当前对象
                _frm._CurrentObject.UpdateInnerDataRow();//--将Entity数据同步到dr
            }
            else
            {
                roleItem.ExpireDate = oldExpireDate;
                roleItem.Description = oldDescription;
            }
            return _frm._Modified;
        }

        /// <summary>
        /// 添加
        /// </summary>
        public static bool ExecuteAdd(string Account, ItemExtend tag, out UserRoleItem roleItem)
        {
            // The defaults come from the server clock, so the creation time and the expiry do not
            // depend on the client's clock.
            DateTime serverTime = CommonData.ServerTime;//--服务器时间

            frmUserRoleEditor _frm = new frmUserRoleEditor();

            roleItem = new UserRoleItem();
            roleItem.Code = tag.Code;
            roleItem.Name = tag.Name;
            roleItem.Account = Account;
            // Code and RoleID both take tag.Code, and Name and RoleName both take tag.Name.
            roleItem.RoleID = tag.Code;
            roleItem.RoleName = tag.Name;
            //--过期时间预设为十年
            roleItem.ExpireDate = serverTime.AddYears(10);

            // The assignment is recorded against the current login's data set and account.
            roleItem.DataSetID = Loginer.CurrentUser.DBID;
            roleItem.CreateUser = Loginer.CurrentUser.Account;
            roleItem.CreateTime = serverTime;
            roleItem.Description = "预设过期日期为十年";

            _frm.BindingObject(roleItem);
            _frm.ShowDialog();

            // This returns true only after OK, so the caller should treat roleItem as confirmed
            // only in that case.
            return _frm._Modified;
        }

        /// <summary>
        /// The editors are bound directly to roleItem, so edits write into the object while the
        /// dialog is open, even before OK.
        /// </summary>
        void BindingObject(UserRoleItem roleItem)
        {
            // Kept for btnOK_Click and for the write-back in ExecuteEdit.
            _CurrentObject = roleItem;

            DataBinder.BindingTextEdit(txtUserName, roleItem, tb_MyUserRoles.Account);
            DataBinder.BindingTextEdit(txtRole, roleItem, tb_MyUserRoles.RoleID);
            DataBinder.BindingTextEdit(txtExpireDate, roleItem, tb_MyUserRoles.ExpireDate);
            DataBinder.BindingTextEdit(txtMemo, roleItem, tb_MyUserRoles.Description);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DateTime expireDate = txtExpireDate.DateTime;
            // Subtracting a day gives a grace window rather than a midnight cutoff: at 15:00
            // today, a date earlier than 15:00 yesterday is rejected, while today's date
            // (midnight) is accepted.
            if (expireDate.CompareTo(DateTime.Now.AddDays(-1)) < 0)
            {
                Msg.Warning("过期日期不能小于当天的日期！");
                txtExpireDate.Focus();
                return;
            }

            // RoleID and RoleName are copied from the lookup editor only on OK, so a cancelled
            // dialog leaves them unchanged.
            _CurrentObject.RoleID = ConvertEx.ToString(txtRole.EditValue);
            // RoleName takes the lookup's display text, which matches the chosen RoleID only once
            // the role list from Load is bound.
            _CurrentObject.RoleName = txtRole.Text;

            //--关闭窗口
            _Modified = true;
            // _Modified is set before closing because the Execute methods read it right after
            // ShowDialog returns.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Lays out the editors. labelControl13, labelControl14, btnOK, btnCancel and panelControl1
        /// are not declared here, so they come from frmEditorBase. Only the expiry date and memo
        /// editors accept input.
        /// </summary>
        private void InitializeComponent()
        {
            txtExpireDate = new DevExpress.XtraEditors.DateEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            txtMemo = new DevExpress.XtraEditors.MemoEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            txtRole = new DevExpress.XtraEditors.LookUpEdit();
            txtUserName = new DevExpress.XtraEditors.TextEdit();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtExpireDate.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtExpireDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMemo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtRole.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUserName.Properties).BeginInit();
            base.SuspendLayout();
            // 
            // labelControl14
            // 
            labelControl14.Location = new System.Drawing.Point(55, 265);
            // 
            // labelControl13
            // 
            labelControl13.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl13.Appearance.Options.UseForeColor = true;
            labelControl13.Location = new System.Drawing.Point(41, 267);
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(337, 261);
            btnCancel.TabIndex = 5;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(244, 261);
            btnOK.TabIndex = 4;
            btnOK.Click += btnOK_Click;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(labelControl12);
            panelControl1.Controls.Add(txtUserName);
            panelControl1.Controls.Add(txtRole);
            panelControl1.Controls.Add(pictureBox1);
            panelControl1.Controls.Add(labelControl4);
            panelControl1.Controls.Add(labelControl3);
            panelControl1.Controls.Add(labelControl2);
            panelControl1.Controls.Add(txtMemo);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Controls.Add(txtExpireDate);
            panelControl1.Size = new System.Drawing.Size(410, 232);
            // 
            // txtExpireDate
            // 
            txtExpireDate.EditValue = null;
            txtExpireDate.Location = new System.Drawing.Point(98, 104);
            txtExpireDate.Name = "txtExpireDate";
            txtExpireDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtExpireDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtExpireDate.Size = new System.Drawing.Size(114, 21);
            txtExpireDate.TabIndex = 2;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(32, 107);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(60, 14);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "过期日期：";
            // 
            // txtMemo
            // 
            txtMemo.Location = new System.Drawing.Point(98, 140);
            txtMemo.Name = "txtMemo";
            txtMemo.Size = new System.Drawing.Size(275, 63);
            txtMemo.TabIndex = 3;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(53, 142);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(36, 14);
            labelControl2.TabIndex = 3;
            labelControl2.Text = "备注：";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(54, 68);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(36, 14);
            labelControl3.TabIndex = 4;
            labelControl3.Text = "角色：";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(56, 34);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(36, 14);
            labelControl4.TabIndex = 5;
            labelControl4.Text = "用户：";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Resources._24_customer;
            pictureBox1.Location = new System.Drawing.Point(15, 28);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(24, 24);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 6;
            pictureBox1.TabStop = false;
            // 
            // txtRole
            // 
            txtRole.Location = new System.Drawing.Point(98, 68);
            txtRole.Name = "txtRole";
            txtRole.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtRole.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RoleID", 100, "角色编号"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RoleName", 250, "角色名称") });
            txtRole.Properties.NullText = "";
            txtRole.Properties.PopupWidth = 350;
            txtRole.Properties.ReadOnly = true;
            txtRole.Size = new System.Drawing.Size(247, 21);
            txtRole.TabIndex = 1;
            // 
            // txtUserName
            // 
            txtUserName.Location = new System.Drawing.Point(98, 31);
            txtUserName.Name = "txtUserName";
            txtUserName.Properties.ReadOnly = true;
            txtUserName.Size = new System.Drawing.Size(249, 21);
            txtUserName.TabIndex = 0;
            // 
            // labelControl12
            // 
            labelControl12.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl12.Appearance.Options.UseForeColor = true;
            labelControl12.Location = new System.Drawing.Point(218, 107);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(7, 14);
            labelControl12.TabIndex = 72;
            labelControl12.Text = "*";
            // 
            // frmUserRoleEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(435, 304);
            Name = "frmUserRoleEditor";
            Text = "用户临时角色编辑界面";
            Load += frmUserRoleEditor_Load;
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtExpireDate.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtExpireDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMemo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtRole.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtUserName.Properties).EndInit();
            base.ResumeLayout(false);
            PerformLayout();
        }
    }
}
