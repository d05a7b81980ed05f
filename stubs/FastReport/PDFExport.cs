// Stand-in for FastReport .NET (not served by the NuGet registry): the PDF export. It writes the
// prepared bands with PDFsharp as plain text at the places the layout gives (page header and footer
// on every page, a new page when a band does not fit). Latin text uses the font PDFsharp ships;
// Chinese text uses a CJK TrueType font of the system (Debian: fonts-droid-fallback) when one is
// found, else it is left without glyphs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace FastReport.Export
{
    public class ExportBase
    {
        /// <summary>
        /// In this stub the base export does nothing and writes no file; FastReport .NET's base
        /// export writes the report's pages to the file, with each export class supplying its
        /// format.
        /// </summary>
        public virtual void Export(Report report, string fileName)
        {
        }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport : FastReport.Export.ExportBase
    {
        private const string LatinFamily = "StandIn Latin";
        private const string CjkFamily = "StandIn CJK";
        // FastReport units are 1/96 inch; PDF points are 1/72 inch.
        private const double PointsPerUnit = 0.75;
        private const double PointsPerMillimetre = 72 / 25.4;

        private static readonly object _Lock = new object();

        public override void Export(Report report, string fileName)
        {
            lock (_Lock)
            {
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new StandInFontResolver();
            }
            PdfDocument document = new PdfDocument();
            document.Info.Title = report.Name;
            List<PreparedBand> bands = report.PreparedBands ?? new List<PreparedBand>();
            foreach (var pageBands in bands.GroupBy(b => b.Page))
                WritePage(document, pageBands.Key, pageBands.ToList());
            if (document.PageCount == 0)
                document.AddPage();
            document.Save(fileName);
        }

        private static void WritePage(PdfDocument document, ReportPage page, List<PreparedBand> bands)
        {
            List<PreparedBand> headers = bands.Where(b => b.Kind == "PageHeaderBand").ToList();
            List<PreparedBand> footers = bands.Where(b => b.Kind == "PageFooterBand").ToList();
            double left = page.LeftMargin * PointsPerMillimetre;
            double top = page.TopMargin * PointsPerMillimetre;
            double footerHeight = footers.Sum(b => b.Height) * PointsPerUnit;
            double bottom = (page.PaperHeight - page.BottomMargin) * PointsPerMillimetre - footerHeight;
            XGraphics graphics = null;
            double y = 0;
            foreach (PreparedBand band in bands.Where(b => b.Kind != "PageHeaderBand" && b.Kind != "PageFooterBand"))
            {
                double height = band.Height * PointsPerUnit;
                if (graphics == null || (y + height > bottom && y > top))
                {
                    if (graphics != null)
                        EndPage(graphics, footers, left, bottom);
                    PdfPage pdfPage = document.AddPage();
                    pdfPage.Width = XUnit.FromMillimeter(page.PaperWidth);
                    pdfPage.Height = XUnit.FromMillimeter(page.PaperHeight);
                    graphics = XGraphics.FromPdfPage(pdfPage);
                    y = top;
                    // The report title comes before the page header on the first page.
                    if (band.Kind == "ReportTitleBand")
                        y = DrawBand(graphics, band, left, y);
                    foreach (PreparedBand header in headers)
                        y = DrawBand(graphics, header, left, y);
                    if (band.Kind == "ReportTitleBand")
                        continue;
                }
                y = DrawBand(graphics, band, left, y);
            }
            if (graphics != null)
                EndPage(graphics, footers, left, bottom);
        }

        private static void EndPage(XGraphics graphics, List<PreparedBand> footers, double left, double y)
        {
            foreach (PreparedBand footer in footers)
                y = DrawBand(graphics, footer, left, y);
            graphics.Dispose();
        }

        private static double DrawBand(XGraphics graphics, PreparedBand band, double left, double y)
        {
            foreach (PreparedText text in band.Texts)
            {
                if (string.IsNullOrEmpty(text.Text))
                    continue;
                TextObject source = text.Source;
                XFontStyleEx style = source.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular;
                XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode);
                XFont latin = new XFont(LatinFamily, source.FontSize, style, options);
                XFont cjk = new XFont(CjkFamily, source.FontSize, style, options);
                // The text is drawn in runs, each in the font that has its characters.
                var runs = SplitRuns(text.Text).Select(r => new { r.Text, Font = r.Cjk ? cjk : latin }).ToList();
                double width = runs.Sum(r => graphics.MeasureString(r.Text, r.Font).Width);
                // FastReport's default padding of 2 units keeps the text off the box edges.
                double x = left + (source.Left + 2) * PointsPerUnit;
                double boxWidth = (source.Width - 4) * PointsPerUnit;
                if (source.HorzAlign == "Center")
                    x += (boxWidth - width) / 2;
                else if (source.HorzAlign == "Right")
                    x += boxWidth - width;
                double baseline = y + source.Top * PointsPerUnit;
                foreach (var run in runs)
                {
                    graphics.DrawString(run.Text, run.Font, XBrushes.Black, new XPoint(x, baseline), XStringFormats.TopLeft);
                    x += graphics.MeasureString(run.Text, run.Font).Width;
                }
            }
            return y + band.Height * PointsPerUnit;
        }

        private static IEnumerable<(string Text, bool Cjk)> SplitRuns(string text)
        {
            int start = 0;
            for (int i = 1; i <= text.Length; i++)
            {
                if (i == text.Length || IsCjk(text[i]) != IsCjk(text[start]))
                {
                    yield return (text.Substring(start, i - start), IsCjk(text[start]));
                    start = i;
                }
            }
        }

        private static bool IsCjk(char c)
        {
            return c >= '\u2E80';
        }

        /// <summary>
        /// Gives PDFsharp its fonts: Latin from the font PDFsharp ships, CJK from the first
        /// CJK TrueType file found in the system's font folders.
        /// </summary>
        private class StandInFontResolver : IFontResolver
        {
            private static readonly string[] CjkFiles = { "DroidSansFallbackFull.ttf", "DroidSansFallback.ttf", "simhei.ttf", "msyh.ttf" };

            private byte[] _Cjk;

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(familyName == CjkFamily ? CjkFamily : LatinFamily, isBold, isItalic);
            }

            public byte[] GetFont(string faceName)
            {
                if (faceName == CjkFamily)
                    return _Cjk ?? (_Cjk = FindCjkFont() ?? PdfSharp.WPFonts.FontDataHelper.SegoeWP);
                return PdfSharp.WPFonts.FontDataHelper.SegoeWP;
            }

            private static byte[] FindCjkFont()
            {
                string[] folders = { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts" };
                foreach (string name in CjkFiles)
                {
                    foreach (string folder in folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f)))
                    {
                        string file = Directory.EnumerateFiles(folder, name, SearchOption.AllDirectories).FirstOrDefault();
                        if (file != null)
                            return File.ReadAllBytes(file);
                    }
                }
                return null;
            }
        }
    }
}
