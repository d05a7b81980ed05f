/*
 * Previews or prints a color report for a dye plan whose key is typed as a number. Execute fills
 * the box and opens the dialog modally. The static DoPrint(int) builds a form it never shows and
 * prints straight from it. Every path goes through InitializeReport, which converts the box text
 * to an integer, gets two tables from bllDyePlaneNew, and binds them as "M" to Data1 and "D" to
 * Data2. No relation is set between the two bands.
 */
using System.Data;
using System.Windows.Forms;

using FastReport;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.ReportFastReport
{
    public partial class frmReportPlaneNew : DRAROVIO.Library.FastReportForms.frmBasePrint
    {
        private bllDyePlaneNew _BllInstance;

        /// <summary>
        /// Built from the executable's folder; the design, preview and print paths all load this
        /// same layout.
        /// </summary>
        string fileName = Application.StartupPath +  @"\Reports\rptColor.frx";

        public frmReportPlaneNew()
        {
            InitializeComponent();

            _BllInstance = new bllDyePlaneNew();
        }

        public static void Execute(string docNo)
        {
            frmReportPlaneNew frm = new frmReportPlaneNew();

            frm.txtDocNo.Text = docNo;

            frm.ShowDialog();
        }

        protected override void DoPrint()
        {
            Assertion.AssertEditorEmpty((DevExpress.XtraEditors.BaseEdit)this.txtDocNo, "请输入单据编号", true);

            FastReport.Report oReport = this.InitializeReport();
            oReport.Prepare();
            oReport.PrintPrepared();
        }

        /// <summary>
        /// Lets a caller print one record by its id without the dialog appearing; the hidden form
        /// only serves as a holder for the text box and the business object.
        /// </summary>
        public static void DoPrint(int isid)
        {
            frmReportPlaneNew frm = new frmReportPlaneNew();

            frm.txtDocNo.Text = ConvertEx.ToString(isid);

            // The id is turned into text first so it can pass the same editor check used by the
            // dialog paths, here with a message asking the user to select a row.
            Assertion.AssertEditorEmpty((DevExpress.XtraEditors.BaseEdit)frm.txtDocNo, "请选择一条需要打印的内容！", true);

            FastReport.Report oReport = frm.InitializeReport();
            oReport.Prepare();
            oReport.PrintPrepared();
        }

        protected override void DoPreview()
        {
            Assertion.AssertEditorEmpty((DevExpress.XtraEditors.BaseEdit)this.txtDocNo, "请输入单据编号", true);

            DRAROVIO.Library.FastReportForms.frmPreview.Preview(InitializeReport(), this);
        }

        protected override void DoDesignReport()
        {
            FastReport.Report oReport = new FastReport.Report();
            oReport.Load(fileName);
            oReport.Design(true);
        }

        private Report InitializeReport()
        {
            FastReport.Report oReport = new FastReport.Report();
            oReport.Load(fileName);

            // The box text goes through ConvertEx.ToInt because the lookup takes an integer key.
            // Two tables must come back, or the Tables[1] lookup throws.
            DataSet TABLES = _BllInstance.GetColorReport(ConvertEx.ToInt(this.txtDocNo.Text));

            TABLES.Tables[0].TableName = "M";
            oReport.RegisterData(TABLES.Tables[0], "M");

            TABLES.Tables[1].TableName = "D";
            oReport.RegisterData(TABLES.Tables[1], "D");


            // Sources start disabled after registration; both are enabled so Data1 and Data2 can
            // be bound to them below.
            oReport.GetDataSource("M").Enabled = true;
            oReport.GetDataSource("D").Enabled = true;

            ((FastReport.DataBand)oReport.FindObject("Data1")).DataSource = oReport.GetDataSource("M");
            ((FastReport.DataBand)oReport.FindObject("Data2")).DataSource = oReport.GetDataSource("D");

            return oReport;
        }

        
    }
}
