/*
 * A check box and an editable caption side by side in one control. The two public properties read
 * and write the inner editors directly, so the control stores no value of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DRAROVIO.Library.UserControls
{
    /// <summary>
    /// 复选框加可编辑的标题（如菜单功能的自定义名称）
    /// </summary>
    public class ucCheckEdit : XtraUserControl
    {
        private CheckEdit chkBox;
        private TextEdit txtText;

        public ucCheckEdit()
        {
            this.chkBox = new CheckEdit();
            this.txtText = new TextEdit();
            this.SuspendLayout();
            this.chkBox.Dock = DockStyle.Left;
            this.chkBox.Name = "chkBox";
            this.chkBox.Properties.Caption = "";
            this.chkBox.Size = new Size(20, 21);
            this.txtText.Dock = DockStyle.Fill;
            this.txtText.Name = "txtText";
            // The fill-docked text box is added before the left-docked check box; WinForms docks
            // the last-added control first, so the check box takes its 20 pixels at the left edge
            // and the text fills the rest.
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.chkBox);
            this.Name = "ucCheckEdit";
            // The default size is 88 by 21; when the control is resized, the check box keeps its
            // 20-pixel width and the text box takes the change.
            this.Size = new Size(88, 21);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string CheckText
        {
            get { return txtText.Text; }
            set { txtText.Text = value; }
        }

        /// <summary>
        /// 是否勾选
        /// </summary>
        public bool IsChecked
        {
            get { return chkBox.Checked; }
            set { chkBox.Checked = value; }
        }
    }
}
