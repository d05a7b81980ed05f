/*
 * A modal dialog that fills one scheduling slot with customer, colour, spec, weight, contract
 * number and remark. The constructor builds the editors in code, loads the given model into them
 * and wires the buttons. The colour and spec pickers store hidden IDs in that model. OK checks the
 * input, builds a new PlaneModel from the editors plus the carried-over fields, and closes with
 * OK; ShowForm returns that model, or null.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DRAROVIO.Common;
using DRAROVIO.Library.UserControls;
using DRAROVIO.Models.ModelsCustomer;

namespace DRAROVIO.BusinessCenter.CommonForm
{
    /// <summary>
    /// 排缸：给一个缸位定客户、色号（客户的配方）、规格、重量（不超过缸的容量）、合同号和备注。
    /// 确定返回新的排缸内容，取消返回null
    /// </summary>
    public class frmDialogPlaneAdd : Library.frmBaseDialog
    {
        /// <summary>
        /// The pickers write ColorGUID and ProductCode into this object, which is the caller's own
        /// model when one is passed, even if the dialog is later cancelled.
        /// </summary>
        private readonly PlaneModel _Model;
        /// <summary>
        /// A capacity of zero or less turns off the upper weight limit.
        /// </summary>
        private readonly decimal _Capacity;
        /// <summary>
        /// This is set only by a successful OK and is otherwise null.
        /// </summary>
        private PlaneModel _Result;
        public ucDT_CustomerEditor txtCustomerCode;
        public TextEdit txtCustomerName;
        public ButtonEdit txtColorID;
        public TextEdit txtColorName;
        public ButtonEdit txtWoolSpec;
        public TextEdit txtWT;
        public TextEdit txtContactNo;
        public TextEdit txtRemark;

        public frmDialogPlaneAdd(PlaneModel model, decimal capacity)
        {
            _Model = model ?? new PlaneModel();
            _Capacity = capacity;
            this.Text = "排缸";
            // The name box is disabled; it is linked to the customer editor through
            // CustomerNameControl, and its text goes into the result on OK.
            txtCustomerName = new TextEdit { Name = "txtCustomerName", Enabled = false };
            txtCustomerCode = new ucDT_CustomerEditor { Name = "txtCustomerCode", CustomerNameControl = txtCustomerName };
            txtColorID = new ButtonEdit { Name = "txtColorID" };
            txtColorID.ButtonClick += txtColorID_ButtonClick;
            txtColorName = new TextEdit { Name = "txtColorName", Enabled = false };
            txtWoolSpec = new ButtonEdit { Name = "txtWoolSpec" };
            txtWoolSpec.ButtonClick += txtWoolSpec_ButtonClick;
            txtWT = new TextEdit { Name = "txtWT" };
            txtContactNo = new TextEdit { Name = "txtContactNo" };
            txtRemark = new TextEdit { Name = "txtRemark" };

            AddRow(0, "客户：", txtCustomerCode, txtCustomerName);
            AddRow(1, "色号：", txtColorID, txtColorName);
            AddRow(2, "规格：", txtWoolSpec, null);
            AddRow(3, "重量(公斤)：", txtWT, null);
            AddRow(4, "合同编号：", txtContactNo, null);
            AddRow(5, "备注说明：", txtRemark, null);

            txtCustomerCode.EditValue = _Model.CustomerCode;
            txtCustomerName.EditValue = _Model.CustomerName;
            txtColorID.EditValue = _Model.ColorID;
            txtColorName.EditValue = _Model.ColorName;
            txtWoolSpec.EditValue = _Model.WoolSpec;
            txtWT.EditValue = _Model.WT;
            txtContactNo.EditValue = _Model.ContactNo;
            txtRemark.EditValue = _Model.Remark;
            btnOk.Click += btnOk_Click;
            // Closing a modal form this way leaves DialogResult as Cancel, so ShowForm returns
            // null.
            btnCancel.Click += (s, e) => { _Result = null; this.Close(); };
        }

        private void AddRow(int index, string caption, BaseEdit editor, BaseEdit nameEditor)
        {
            // Rows are 40 pixels apart starting at 20, so the weight row (index 3) sits at 140
            // with its label at 143. Editors start at x 110 and name boxes at x 300.
            int top = 20 + index * 40;
            panelControl1.Controls.Add(new LabelControl { Text = caption, Location = new Point(20, top + 3) });
            editor.Location = new Point(110, top);
            editor.Size = new Size(180, 20);
            panelControl1.Controls.Add(editor);
            if (nameEditor == null) return;
            nameEditor.Location = new Point(300, top);
            nameEditor.Size = new Size(200, 20);
            panelControl1.Controls.Add(nameEditor);
        }

        private void txtColorID_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string customerCode = ConvertEx.ToString(txtCustomerCode.EditValue);
            // The colour search is limited to the chosen customer's colours, so a customer is
            // required first.
            if (customerCode == string.Empty)
            {
                Msg.Warning("请先选择客户！");
                return;
            }
            frmFuzzySearchColor.Execute(txtColorID, customerCode, row =>
            {
                // A null row means the search was closed without a choice, so the current colour
                // is kept.
                if (row == null) return;
                // No editor shows the GUID, so it is kept in the model and copied into the result
                // on OK.
                _Model.ColorGUID = ConvertEx.ToString(row["GUID"]);
                txtColorID.EditValue = row["ColorID"];
                txtColorName.EditValue = row["ColorName"];
            });
        }

        private void txtWoolSpec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Unlike the colour picker, an empty customer code is passed on here instead of being
            // blocked.
            frmFuzzyWoolSpec.Execute(txtWoolSpec, ConvertEx.ToString(txtCustomerCode.EditValue), row =>
            {
                if (row == null) return;
                _Model.ProductCode = ConvertEx.ToString(row["f_id"]);
                txtWoolSpec.EditValue = row["f_WoolSpec"];
            });
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The checks run in order; the first one that fails shows a warning and leaves the
            // dialog open.
            decimal wt = ConvertEx.ToDecimal(txtWT.EditValue);
            if (ConvertEx.ToString(txtCustomerCode.EditValue) == string.Empty) { Msg.Warning("客户不能为空！"); return; }
            if (ConvertEx.ToString(txtColorID.EditValue) == string.Empty) { Msg.Warning("色号不能为空！"); return; }
            if (ConvertEx.ToString(txtWoolSpec.EditValue) == string.Empty) { Msg.Warning("规格不能为空！"); return; }
            if (wt <= 0) { Msg.Warning("重量必须大于零！"); return; }
            // With a capacity of 500, a weight of 500 passes and 500.5 is rejected; with a
            // capacity of 0, any positive weight passes.
            if (_Capacity > 0 && wt > _Capacity) { Msg.Warning("重量不能超过缸的容量(" + _Capacity + "公斤)！"); return; }

            // Period, plane, row, contract type, product code and the order row indexes are not
            // edited here, so they are copied from the input model.
            _Result = new PlaneModel
            {
                Period = _Model.Period,
                PlaneID = _Model.PlaneID,
                RowID = _Model.RowID,
                CustomerCode = ConvertEx.ToString(txtCustomerCode.EditValue),
                CustomerName = ConvertEx.ToString(txtCustomerName.EditValue),
                ColorGUID = _Model.ColorGUID,
                ColorID = ConvertEx.ToString(txtColorID.EditValue),
                ColorName = ConvertEx.ToString(txtColorName.EditValue),
                WoolSpec = ConvertEx.ToString(txtWoolSpec.EditValue),
                WT = wt,
                ContactNo = ConvertEx.ToString(txtContactNo.EditValue),
                ContactType = _Model.ContactType,
                ProductCode = _Model.ProductCode,
                PORowIndex = _Model.PORowIndex,
                Remark = ConvertEx.ToString(txtRemark.EditValue),
                f_related_order_rowIndex = _Model.f_related_order_rowIndex,
            };
            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 编辑一个缸位（model为null时新排），返回排缸内容，取消时返回null
        /// </summary>
        public static PlaneModel ShowForm(PlaneModel model, decimal capacity)
        {
            using (frmDialogPlaneAdd form = new frmDialogPlaneAdd(model, capacity))
            {
                // The form is disposed after _Result is read; the returned model is a plain object
                // and stays usable.
                return form.ShowDialog() == System.Windows.Forms.DialogResult.OK ? form._Result : null;
            }
        }
    }
}
