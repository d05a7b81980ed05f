/*
 * Shows one planned vat's content as read-only text: the constructor joins the PlaneModel fields
 * into labelled lines inside the dialog's panel, and ShowForm opens it modally and disposes it on
 * return.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRAROVIO.Models.ModelsCustomer;

namespace DRAROVIO.BusinessCenter.CommonForm
{
    /// <summary>
    /// 查看一个缸位的排缸内容（只读）
    /// </summary>
    public class frmDialogPlaneDetail : Library.frmBaseDialog
    {
        public frmDialogPlaneDetail(PlaneModel model)
        {
            this.Text = "排缸明细";
            MemoEdit txtDetail = new MemoEdit { Name = "txtDetail", Dock = DockStyle.Fill };
            txtDetail.Properties.ReadOnly = true;
            // Lines are split with CRLF so the memo shows one field per line, and a null field
            // adds nothing after its label because of string concatenation.
            txtDetail.Text = "合同编号：" + model.ContactNo + "\r\n客户：" + model.CustomerCode + " " + model.CustomerName
                + "\r\n规格：" + model.WoolSpec + "\r\n色号：" + model.ColorID + "\r\n色别：" + model.ColorName
                + "\r\n重量：" + model.WT + "公斤\r\n备注说明：" + model.Remark;
            panelControl1.Controls.Add(txtDetail);
            btnOk.Click += (s, e) => this.Close();
            btnCancel.Click += (s, e) => this.Close();
        }

        public static void ShowForm(PlaneModel model)
        {
            using (frmDialogPlaneDetail form = new frmDialogPlaneDetail(model))
            {
                form.ShowDialog();
            }
        }
    }
}
