/*
 * Shows a dialog that takes an order number and previews, prints or opens for editing an order
 * report laid out in rptSO.frx. Execute builds the form, stores the caller's query in Param, fills
 * the text box from it and shows the form modally. Preview and print both go through
 * InitializeReport. It copies the box into Param, fetches a two-table DataSet through bllSO,
 * registers the tables as M and D, and binds them to two bands as master and detail. Design loads
 * only the layout.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FastReport.Data;
using DRAROVIO.Interfaces;
using DRAROVIO.Business;
using FastReport;
using System.Data;
using DRAROVIO.Library.FastReportForms;

namespace DRAROVIO.ReportFastReport
{
    public class frmReportSO : frmBasePrint
    {
        /// <summary>
        /// Created in the constructor and queried again on every preview or print.
        /// </summary>
        bllSO _BllInstance = null;
        private IContainer components = null;
        private TextEdit txt_DocNo;
        private LabelControl labelControl1;
        /// <summary>
        /// Built from the startup folder, so the layout must sit in a Reports subfolder beside the
        /// executable.
        /// </summary>
        string fileName = Application.StartupPath + @"\Reports\rptSO.frx";
        /// <summary>
        /// Execute replaces this with the caller's query; only DocNo is later overwritten.
        /// </summary>
        QuerySO Param = new QuerySO();

        public frmReportSO()
        {
            InitializeComponent();
            _BllInstance = new bllSO();
        }

        public static void Execute(QuerySO P)
        {
            // InitializeReport queries with this Param, whose order number is taken from the text
            // box before previewing or printing.
            frmReportSO dlg = new frmReportSO() { Param = P };
            // Lets the user see or change the order number before picking an action.
            dlg.txt_DocNo.Text = P.DocNo;
            dlg.ShowDialog();
        }

        protected override void DoPreview()
        {
            AssertNUll(txt_DocNo, "请输入单据号！");
            frmPreview.Preview(InitializeReport(), this);
        }

        protected override void DoDesignReport()
        {
            // The layout opens for editing without any order data loaded.
            Report report = new Report();
            report.Load(fileName);
            report.Design(true);
        }

        protected override void DoPrint()
        {
            AssertNUll(txt_DocNo, "请输入单据号！");
            Report report = InitializeReport();
            // PrintPrepared needs a prepared report, whereas preview receives it unprepared.
            report.Prepare();
            report.PrintPrepared();
        }

        private Report InitializeReport()
        {
            FastReport.Report report = new FastReport.Report();
            report.Load(fileName);
            // The box wins over the value given to Execute: if Execute got SO001 and the user
            // typed SO002, SO002 is queried.
            Param.DocNo = this.txt_DocNo.Text;
            DataSet ds = _BllInstance.QueryReportData(Param);
            // The layout file and the lookups below refer to these names, so table 0 must be the
            // header and table 1 the lines.
            ds.Tables[0].TableName = "M";
            ds.Tables[1].TableName = "D";
            report.RegisterData(ds.Tables[0], "M");   //注册数据源
            report.RegisterData(ds.Tables[1], "D");
            // Turns the registered sources on so the bands can read them.
            report.GetDataSource("M").Enabled = true;
            report.GetDataSource("D").Enabled = true;

            // Data1 and Data2 must exist as data bands in rptSO.frx, or the cast yields null.
            DataBand data1 = report.FindObject("Data1") as DataBand;
            data1.DataSource = report.GetDataSource("M");
            DataBand data2 = report.FindObject("Data2") as DataBand;
            data2.DataSource = report.GetDataSource("D");
            // Linking D to M by order number makes Data2 print only the lines of the current Data1
            // order.
            data2.Relation = new Relation();
            data2.Relation.ParentColumns = new string[] { "DocNo" };
            data2.Relation.ParentDataSource = report.GetDataSource("M");
            data2.Relation.ChildColumns = new string[] { "DOcNo" };
            data2.Relation.ChildDataSource = report.GetDataSource("D");
            // Returned unprepared; each caller decides whether to prepare it.
            return report;
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so only the base disposal does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the order-number box and its label inside groupControl1 from frmBasePrint and
        /// sets the form's size.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_DocNo = new TextEdit();
            this.labelControl1 = new LabelControl();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.txt_DocNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txt_DocNo);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Size = new Size(390, 253);
            // 
            // panel2
            // 
            this.panel2.Location = new Point(0, 33);
            this.panel2.Size = new Size(390, 253);
            // 
            // DefaultLookAndFeel
            // 
            this.DefaultLookAndFeel.LookAndFeel.SkinName = "";
            // 
            // txt_DocNo
            // 
            this.txt_DocNo.Location = new Point(154, 116);
            this.txt_DocNo.Name = "txt_DocNo";
            this.txt_DocNo.Size = new Size(148, 20);
            this.txt_DocNo.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(88, 119);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(60, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "单据编号：";
            // 
            // frmReportSO
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.ClientSize = new Size(390, 286);
            this.Name = "frmReportSO";
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.txt_DocNo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
