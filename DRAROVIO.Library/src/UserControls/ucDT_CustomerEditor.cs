/*
 * Edits a customer code by looking customers up with bllCustomer.FuzzySearch on the typed text.
 * The button always shows the match list, while leaving the editor takes a single match directly
 * and asks only when several match. The chosen row's code is written back into this editor through
 * CommonTools.SetEditorBindingValue, and its name goes to CustomerNameControl when one is set.
 * _LastText remembers the last code set, so validation skips text that was already resolved.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Models;

namespace DRAROVIO.Library.UserControls
{
    /// <summary>
    /// 客户编号编辑框：按钮或离开时按输入的内容模糊查找客户（编号、名称、助记码、联系人、电话），
    /// 找到一个时填入客户编号，多个时从列表中选择；客户名称写到CustomerNameControl
    /// </summary>
    public class ucDT_CustomerEditor : ButtonEdit
    {
        /// <summary>
        /// Code written by the last successful pick. Validating that same text again runs no
        /// search.
        /// </summary>
        private string _LastText;

        public ucDT_CustomerEditor()
        {
            // Default name column. SetCustomer writes no name when the found table lacks this
            // column.
            this.CustomerNameField = dt_Customer.CustomerName;
            this.ButtonClick += new ButtonPressedEventHandler(OnButtonClick);
            this.Validating += new CancelEventHandler(OnValidating);
        }

        /// <summary>
        /// 显示客户名称的编辑框
        /// </summary>
        public TextEdit CustomerNameControl { get; set; }

        /// <summary>
        /// 客户资料中名称的字段
        /// </summary>
        public string CustomerNameField { get; set; }

        private void OnButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (this.Properties.ReadOnly) return;
            SearchCustomer(ConvertEx.ToString(this.EditValue), true);
        }

        private void OnValidating(object sender, CancelEventArgs e)
        {
            string text = ConvertEx.ToString(this.EditValue).Trim();
            // Empty text is allowed, and unchanged text passes without a search; e.g. after
            // picking C001 and leaving the editor again, the text equals _LastText and nothing is
            // queried.
            if (this.Properties.ReadOnly || text == "" || text == _LastText) return;
            // A failed search cancels validation, so focus stays in the editor until a customer is
            // found or the text is changed.
            if (!SearchCustomer(text, false)) e.Cancel = true;
        }

        private bool SearchCustomer(string content, bool always)
        {
            DataTable customers = new bllCustomer().FuzzySearch(content.Trim());
            DataRow selected = null;
            // always is true from the button: even a single match opens the list, so the user
            // confirms it. From validation, one match is taken at once. No match shows a warning,
            // and the method returns false.
            if (customers.Rows.Count == 1 && !always)
                selected = customers.Rows[0];
            else if (customers.Rows.Count > 0)
                selected = SelectCustomer(customers);
            else
                Msg.Warning("客户资料不存在！");

            if (selected == null) return false;
            SetCustomer(selected);
            return true;
        }

        private void SetCustomer(DataRow customer)
        {
            // Recorded so the next validation of this same code skips the search.
            _LastText = ConvertEx.ToString(customer[dt_Customer.CustomerCode]);
            CommonTools.SetEditorBindingValue(this, _LastText, true);
            if (this.CustomerNameControl != null && customer.Table.Columns.Contains(this.CustomerNameField))
                CommonTools.SetEditorBindingValue(this.CustomerNameControl, customer[this.CustomerNameField], true);
        }

        /// <summary>
        /// 从客户列表中选一个，取消时返回null
        /// </summary>
        private DataRow SelectCustomer(DataTable customers)
        {
            using (XtraForm dialog = new XtraForm())
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill };
                foreach (DataRow row in customers.Rows)
                    list.Items.Add(ConvertEx.ToString(row[dt_Customer.CustomerCode]) + "  " + ConvertEx.ToString(row[dt_Customer.CustomerName]));
                // Preselects the first row; the table is never empty here, because SearchCustomer
                // calls this only when it has rows.
                list.SelectedIndex = 0;
                list.DoubleClick += delegate { dialog.DialogResult = DialogResult.OK; };
                list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) dialog.DialogResult = DialogResult.OK; };
                dialog.Controls.Add(list);
                dialog.Text = "选择客户";
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.Size = new Size(360, 300);
                // Closing the dialog any way other than double-click or Enter gives a result other
                // than OK and returns null. List indexes match table row order because the items
                // were added in that order.
                if (dialog.ShowDialog(this.FindForm()) != DialogResult.OK || list.SelectedIndex < 0) return null;
                return customers.Rows[list.SelectedIndex];
            }
        }
    }
}
