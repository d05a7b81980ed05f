/*
 * Defines two fixed-size dialog bases that build their layout in code: a content panel above OK
 * and Cancel buttons. frmEditorBase adds a red asterisk legend under its 374 by 240 panel to mark
 * required fields. frmBaseDialog is larger, with a 600 by 380 panel in a 626 by 450 client area.
 * Both are fixed, centered dialogs, and subclasses place their editors inside panelControl1.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 编辑对话框的基类：编辑面板、确定与取消按钮、必填项的提示
    /// </summary>
    public class frmEditorBase : frmBase
    {
        protected PanelControl panelControl1;
        protected SimpleButton btnOK;
        protected SimpleButton btnCancel;
        protected LabelControl labelControl13;
        protected LabelControl labelControl14;

        public frmEditorBase()
        {
            this.panelControl1 = new PanelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.labelControl13 = new LabelControl();
            this.labelControl14 = new LabelControl();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();

            // The panel ends at y 252 (12 + 240), so the buttons at y 262 and the legend at y 267
            // to 268 sit just below it.
            this.panelControl1.Location = new Point(12, 12);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(374, 240);
            this.panelControl1.TabIndex = 0;

            // The red asterisk and the text beside it form the legend for the asterisks placed
            // next to required editors.
            this.labelControl13.Appearance.ForeColor = Color.Red;
            this.labelControl13.Location = new Point(12, 268);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Text = "*";

            this.labelControl14.Location = new Point(22, 267);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Text = "为必填项目";

            this.btnOK.Location = new Point(206, 262);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(84, 33);
            this.btnOK.TabIndex = 1;
            // The ampersand makes Alt+O the keyboard shortcut, as Alt+C is for Cancel.
            this.btnOK.Text = "确定(&O)";

            this.btnCancel.Location = new Point(299, 262);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(84, 33);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";

            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl14);
            // A fixed border with no maximize or minimize box keeps the hand-placed layout at its
            // designed size.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmEditorBase";
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// 对话框的基类：内容面板、确定与取消按钮
    /// </summary>
    public class frmBaseDialog : frmBase
    {
        protected PanelControl panelControl1;
        protected SimpleButton btnOk;
        protected SimpleButton btnCancel;

        public frmBaseDialog()
        {
            this.panelControl1 = new PanelControl();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();

            this.panelControl1.Location = new Point(12, 12);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(600, 380);
            this.panelControl1.TabIndex = 0;

            // Buttons at y 405 sit below the panel, which ends at y 392 (12 + 380), inside the
            // 450-high client area.
            this.btnOk.Location = new Point(440, 405);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(84, 33);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定(&O)";

            this.btnCancel.Location = new Point(530, 405);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(84, 33);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";

            // The client size is set explicitly here, and it fits the panel plus the 84-wide
            // buttons ending at x 614.
            this.ClientSize = new Size(626, 450);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmBaseDialog";
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
