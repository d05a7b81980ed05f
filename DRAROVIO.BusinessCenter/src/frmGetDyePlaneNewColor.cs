/*
 * Report form for a date range: the top grid lists the colors scheduled in it and the lower grid
 * the dye totals used by them. The default range runs from the first day of the server month to
 * the server date, so a server time on the 15th gives the 1st to the 15th. Both grids get print
 * support in the constructor, and each query reloads both with the same two dates.
 */
using System;
using DRAROVIO.Business;
using DRAROVIO.Models;
using DRAROVIO.Library;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 染料统计：日期范围内排缸的颜色（按客户、规格）及所用染料的合计
    /// </summary>
    public partial class frmGetDyePlaneNewColor : frmBaseChild
    {
        /// <summary>
        /// Created in the constructor and used for both report calls in DoQuery.
        /// </summary>
        private bllDyePlaneNew _BLLInstance;
        //当前服务器时间
        private DateTime serverTime = CommonData.ServerTime;

        public frmGetDyePlaneNewColor()
        {
            InitializeComponent();
            _BLLInstance = new bllDyePlaneNew();
            new GridViewPrint(gvSummary, this.Text);
            new GridViewPrint(gvDye, this.Text);
        }

        private void frmGetDyePlaneNewColor_Load(object sender, EventArgs e)
        {
            InitButtons();
            txtFromDate.DateTime = new DateTime(serverTime.Year, serverTime.Month, 1);
            txtEndDate.DateTime = serverTime.Date;
        }

        private void DoQuery()
        {
            frmWaiting.ShowMe(this, "正在加载数据，请稍候......");
            gcSummary.DataSource = _BLLInstance.GetPlanceNewColor(txtFromDate.DateTime, txtEndDate.DateTime);
            // The dye totals come back as a DataSet, and only the table named
            // tb_DyePlaneNewDetailColor.__TableName is bound to the lower grid.
            gcDye.DataSource = _BLLInstance.GetTotalDyeName(txtFromDate.DateTime, txtEndDate.DateTime).Tables[tb_DyePlaneNewDetailColor.__TableName];
            frmWaiting.HideMe(this);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            DoQuery();
        }

        private void btnEmpty_Click(object sender, EventArgs e)
        {
            ClearContainerEditorText(pnlSearch);
        }
    }
}
