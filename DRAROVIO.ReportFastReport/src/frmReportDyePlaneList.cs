/*
 * Shows a dialog that previews or prints a dye plan list for one document number. Execute fills
 * the number box and opens the dialog modally. Preview and print both go through InitializeReport,
 * which loads rptDyePlanList.frx, fetches one table for the typed number from bllDyePlaneNew,
 * registers it as source "M" and binds it to band Data1. DoDesignReport opens the layout in the
 * designer without data.
 */
using System.Data;
using System.Windows.Forms;

using FastReport;
using DRAROVIO.Business;

namespace DRAROVIO.ReportFastReport
{
    public partial class frmReportDyePlaneList : DRAROVIO.Library.FastReportForms.frmBasePrint
    {
        private bllDyePlaneNew _BllInstance;

        /// <summary>
        /// Resolved against the executable's folder, so the Reports directory must sit beside the
        /// program.
        /// </summary>
        string fileName = Application.StartupPath +  @"\Reports\rptDyePlanList.frx";

        public frmReportDyePlaneList()
        {
            InitializeComponent();

            _BllInstance = new bllDyePlaneNew();
        }

        string _docNo = string.Empty;
        public static void Execute(string docNo)
        {
            // The query uses _docNo, which is taken from the text box before previewing or
            // printing.
            frmReportDyePlaneList frm = new frmReportDyePlaneList() { _docNo = docNo };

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

        /// <summary>
        /// The document number is checked with AssertNUll before any report object is loaded or any
        /// data is fetched.
        /// </summary>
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

            _docNo = this.txt_DocNo.Text;
            DataTable table = _BllInstance.GetReport(_docNo);
            // The layout's expressions refer to this source by the name "M", and the two calls
            // below look it up by the same name.
            table.TableName = "M";

            oReport.RegisterData(table, "M");

            // Registered data starts disabled, so without this line the layout cannot use the
            // table and GetDataSource gives a source Data1 would not print from.
            oReport.GetDataSource("M").Enabled = true;


            ((FastReport.DataBand)oReport.FindObject("Data1")).DataSource = oReport.GetDataSource("M");
    
            return oReport;
        }

        
    }
}
