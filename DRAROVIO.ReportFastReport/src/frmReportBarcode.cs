/*
 * Shows a dialog that previews or prints a barcode report for one document number. Execute fills
 * the number box and opens the dialog modally, and the base print form's preview and print
 * overrides then call InitializeReport. That method loads the rptBarcode.frx layout, fetches one
 * table for the typed number from bllPO, registers it as source "M" and binds it to band Data1.
 * DoDesignReport opens the same layout in the designer with no data attached.
 */
using System.Data;
using System.Windows.Forms;

using FastReport;
using DRAROVIO.Business;

namespace DRAROVIO.ReportFastReport
{
    public partial class frmReportBarcode : DRAROVIO.Library.FastReportForms.frmBasePrint
    {
        private bllPO _BllInstance;

        /// <summary>
        /// Built from the executable's folder, so the Reports directory must sit beside the
        /// program; preview, print and design all load this one path.
        /// </summary>
        string fileName = Application.StartupPath +  @"\Reports\rptBarcode.frx";

        public frmReportBarcode()
        {
            InitializeComponent();

            _BllInstance = new bllPO();
        }

        string _docNo = string.Empty;
        public static void Execute(string docNo)
        {
            // The query uses _docNo, which is taken from the text box before previewing or
            // printing.
            frmReportBarcode frm = new frmReportBarcode() { _docNo = docNo };

            frm.txt_DocNo.Text = docNo;

            frm.ShowDialog();
        }

        protected override void DoPreview()
        {
            this.AssertNUll(this.txt_DocNo, "请输入单据编号！");

            DRAROVIO.Library.FastReportForms.frmPreview.Preview(InitializeReport(), this);
        }

        protected override void DoDesignReport()
        {
            FastReport.Report oReport = new FastReport.Report();
            oReport.Load(fileName);
            oReport.Design(true);
        }

        protected override void DoPrint()
        {
            this.AssertNUll(this.txt_DocNo, "请输入单据编号！");

            FastReport.Report oReport = this.InitializeReport();
            // Prepare fills the pages from the bound data, and PrintPrepared sends only pages
            // already built, so the two calls must run in this order.
            oReport.Prepare();
            oReport.PrintPrepared();
        }

        private Report InitializeReport()
        {
            FastReport.Report oReport = new FastReport.Report();
            oReport.Load(fileName);

            _docNo = this.txt_DocNo.Text;
            DataTable table = _BllInstance.GetReportData(_docNo);
            table.TableName = "M";

            oReport.RegisterData(table, "M");

            // Registered data starts disabled; enabling "M" lets the layout use it. The band
            // binding below looks the source up by this same name.
            oReport.GetDataSource("M").Enabled = true;


            ((FastReport.DataBand)oReport.FindObject("Data1")).DataSource = oReport.GetDataSource("M");
    
            return oReport;
        }

        
    }
}
