/*
 * Supplies a print-preview entry to GridViewAddPopupMenuBase. When it is chosen, the entry builds
 * a PrintingSystem with a link to the view's grid control and puts HeadText in the middle of the
 * page header in bold 14 pt. It then turns off printing of the view's header and shows a landscape
 * preview.
 */
using DevExpress.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System;
using System.Drawing;

namespace DRAROVIO.Library
{
    public class GridViewPrint : GridViewAddPopupMenuBase
    {
        string headtext = "";
        public GridViewPrint(GridView View, string HeadText)
            : base(View, "预览打印")
        {
            DoEvent += DoPrint;
            headtext = HeadText;
            PopType = PopModel.查看状态;
        }

        void DoPrint(object sender, EventArgs e)
        {
            PrintingSystem ps = new PrintingSystem();
            PrintableComponentLink link = new PrintableComponentLink();
            ps.Links.AddRange(new object[] { link });
            link.Component = _View.GridControl;
            PageHeaderFooter phf = link.PageHeaderFooter as PageHeaderFooter;
            phf.Header.Content.Clear();
            // The three header parts are left, centre and right; only the centre holds text.
            phf.Header.Content.AddRange(new string[] { "", headtext, "" });
            phf.Header.Font = new Font("宋体", 14, FontStyle.Bold);
            phf.Header.LineAlignment = BrickAlignment.Center;


            // This changes the view's own print option, which stays off after the preview closes.
            _View.OptionsPrint.PrintHeader = false;
            link.Landscape = true;
            link.ShowPreview();
        }
    }
}
