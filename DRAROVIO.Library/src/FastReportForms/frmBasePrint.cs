/*
 * Base dialog for report printing. The constructor lays out a top row of Preview, Print, Design
 * and Close buttons above a condition group that derived forms fill with editors. The first three
 * buttons call the virtual DoPreview, DoPrint and DoDesignReport through RunAction, which shows a
 * wait cursor and turns exceptions into messages. Subclasses override those methods and can call
 * AssertNUll to stop an action when a required condition is empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRAROVIO.Common;

namespace DRAROVIO.Library.FastReportForms
{
    /// <summary>
    /// 报表打印对话框的基类：条件面板（groupControl1），预览、打印、设计报表和关闭按钮
    /// </summary>
    public class frmBasePrint : frmBase
    {
        /// <summary>
        /// The panels and buttons are protected so that derived forms can add condition editors and
        /// change the button row.
        /// </summary>
        protected Panel panel1;
        protected Panel panel2;
        protected GroupControl groupControl1;
        protected SimpleButton btnPreview;
        protected SimpleButton btnPrint;
        protected SimpleButton btnDesign;
        protected SimpleButton btnClose;

        public frmBasePrint()
        {
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.groupControl1 = new GroupControl();
            this.btnPreview = new SimpleButton();
            this.btnPrint = new SimpleButton();
            this.btnDesign = new SimpleButton();
            this.btnClose = new SimpleButton();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            // Buttons are 70 pixels wide and placed 72 apart, which gives left edges 2, 74, 146
            // and 218 with a 2-pixel gap between them.
            int left = 2;
            foreach (SimpleButton button in new SimpleButton[] { btnPreview, btnPrint, btnDesign, btnClose })
            {
                button.Location = new Point(left, 3);
                button.Size = new Size(70, 27);
                left += 72;
                this.panel1.Controls.Add(button);
            }
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Text = "预览";
            // Each action goes through RunAction, so a failure shows a message instead of escaping
            // the click handler.
            this.btnPreview.Click += (s, e) => RunAction(DoPreview);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += (s, e) => RunAction(DoPrint);
            this.btnDesign.Name = "btnDesign";
            this.btnDesign.Text = "设计报表";
            this.btnDesign.Click += (s, e) => RunAction(DoDesignReport);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "关闭";
            // Close bypasses RunAction and closes the dialog directly.
            this.btnClose.Click += (s, e) => this.Close();

            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(390, 33);

            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "报表条件";

            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.groupControl1);
            // panel2 starts right under the 33-pixel button row; 33 plus its height of 253 fills
            // the 286-pixel client height.
            this.panel2.Location = new Point(0, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(390, 253);

            this.ClientSize = new Size(390, 286);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmBasePrint";
            this.Text = "打印报表";
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A CustomException, such as the one AssertNUll throws, shows only its message as a
        /// warning; any other exception gets the full exception dialog. The finally block restores
        /// the default cursor in both cases.
        /// </summary>
        private void RunAction(Action action)
        {
            try
            {
                CCursor.ShowWaitCursor();
                action();
            }
            catch (CustomException ex)
            {
                Msg.Warning(ex.Message);
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
            finally
            {
                CCursor.ShowDefaultCursor();
            }
        }

        /// <summary>
        /// 预览报表
        /// </summary>
        protected virtual void DoPreview()
        {
        }

        /// <summary>
        /// 打印报表
        /// </summary>
        protected virtual void DoPrint()
        {
        }

        /// <summary>
        /// 设计报表格式
        /// </summary>
        protected virtual void DoDesignReport()
        {
        }

        /// <summary>
        /// 条件不能为空：为空时把焦点移到编辑框并抛出异常（中止预览或打印）
        /// </summary>
        protected void AssertNUll(TextEdit edit, string message)
        {
            // The text is trimmed before the check, so a value made only of spaces is rejected
            // too.
            if (string.IsNullOrEmpty(ConvertEx.ToString(edit.EditValue).Trim()))
            {
                edit.Focus();
                // The exception ends the running action, and RunAction shows its message as a
                // warning.
                throw new CustomException(message);
            }
        }
    }
}
