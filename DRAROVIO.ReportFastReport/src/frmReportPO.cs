/*
 * Shows a dialog that previews or prints a purchase order as a master-detail report. Execute
 * copies the DocNo of the caller's query into the text box and opens the dialog modally. On
 * preview or print, InitializeReport stores the box text back into the query and gets two tables
 * from bllPO, registered as "M" and "D". Band Data1 prints M rows, and band Data2 prints D rows
 * joined to each M row by a relation on the document number. DoDesignReport opens rptPO.frx
 * without data.
 */
using System.Data;
using System.Windows.Forms;

using FastReport;
using DRAROVIO.Business;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;

namespace DRAROVIO.ReportFastReport
{
    public partial class frmReportPO : DRAROVIO.Library.FastReportForms.frmBasePrint
    {
        private bllPO _BllInstance;

        string fileName = Application.StartupPath +  @"\Reports\rptPO.frx";

        /// <summary>
        /// Default filters used only if Execute is not the entry point; Execute swaps in the
        /// caller's query object.
        /// </summary>
        QueryPO Param = new QueryPO();

        public frmReportPO()
        {
            InitializeComponent();

            _BllInstance = new bllPO();
        }

        public static void Execute(QueryPO P)
        {
            // The query runs from Param, whose document number is taken from the text box
            // before previewing or printing.
            frmReportPO frm = new frmReportPO() { Param = P };

            frm.txt_DocNo.Text = P.DocNo;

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
            oReport.Prepare();
            oReport.PrintPrepared();
        }

        private Report InitializeReport()
        {
            FastReport.Report oReport = new FastReport.Report();
            oReport.Load(fileName);

            Param.DocNo = this.txt_DocNo.Text;
            // The result needs two tables: index 0 for the master band and index 1 for the detail
            // band. Fewer makes Tables[1] throw.
            DataSet TABLE = _BllInstance.QueryReportData(Param);

            TABLE.Tables[0].TableName = "M";

            TABLE.Tables[1].TableName = "D";

            oReport.RegisterData(TABLE.Tables[0], "M");

            oReport.RegisterData(TABLE.Tables[1], "D");

            oReport.GetDataSource("M").Enabled = true;

            // Both sources start disabled after RegisterData, so each is enabled before the bands
            // and layout expressions use them.
            oReport.GetDataSource("D").Enabled = true;

            ((FastReport.DataBand)oReport.FindObject("Data1")).DataSource = oReport.GetDataSource("M");

            FastReport.DataBand band = (FastReport.DataBand)oReport.FindObject("Data2");
            band.DataSource = oReport.GetDataSource("D");
            // Rebuilt on every call, so the link does not rely on the .frx layout. Data2 then
            // prints, for each M row, only the D rows whose key column matches that row's DocNo.
            band.Relation = new FastReport.Data.Relation();
            band.Relation.ParentColumns = new string[] { "DocNo" };
            band.Relation.ParentDataSource = oReport.GetDataSource("M");
            band.Relation.ChildColumns = new string[] { "DOcNo" };
            band.Relation.ChildDataSource = oReport.GetDataSource("D");


            return oReport;
        }

        
    }
}
