// Stand-in for DevExpress WinForms, built on System.Windows.Forms: printing (DevExpress.XtraPrinting).
// There is no printer here, so printing a grid writes its header and rows to a plain text file and
// says where it went. Only the members the program calls.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraPrinting
{
    public enum BrickAlignment { None, Near, Center, Far }

    internal static class PrintHelper
    {
        /// <summary>Folder the printouts are written to.</summary>
        internal static string OutputFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("DRAROVIO_PRINT_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "DRAROVIO-print");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>The grid's shown columns and rows as tab-separated text.</summary>
        internal static string GridText(GridControl grid, string title, bool header)
        {
            var sb = new StringBuilder();
            if (!string.IsNullOrEmpty(title)) sb.AppendLine(title).AppendLine();
            var view = grid == null ? null : grid.MainView as ColumnView;
            if (view == null) return sb.ToString();
            var cols = view.VisibleColumns;
            if (header)
            {
                var h = new string[cols.Count];
                for (int i = 0; i < cols.Count; i++) h[i] = cols[i].Caption;
                sb.AppendLine(string.Join("\t", h));
            }
            for (int r = 0; r < view.RowCount; r++)
            {
                var cells = new string[cols.Count];
                for (int i = 0; i < cols.Count; i++) cells[i] = view.GetRowCellDisplayText(r, cols[i]);
                sb.AppendLine(string.Join("\t", cells));
            }
            var gv = view as GridView;
            if (gv != null && gv.OptionsView.ShowFooter)
            {
                var sums = new string[cols.Count];
                bool any = false;
                for (int i = 0; i < cols.Count; i++)
                {
                    var parts = new System.Collections.Generic.List<string>();
                    foreach (GridSummaryItem s in cols[i].Summary) { string t = s.SummaryText; if (!string.IsNullOrEmpty(t)) { parts.Add(t); any = true; } }
                    sums[i] = string.Join(" ", parts);
                }
                if (any) sb.AppendLine(string.Join("\t", sums));
            }
            return sb.ToString();
        }

        internal static string Write(string text, string name)
        {
            string path = Path.Combine(OutputFolder, name + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt");
            File.WriteAllText(path, text, Encoding.UTF8);
            return path;
        }

        internal static void Tell(string path)
        {
            Console.WriteLine("Printed to " + path);
            if (Environment.GetEnvironmentVariable("DRAROVIO_PRINT_QUIET") == null)
                MessageBox.Show("没有打印机：打印内容已写入文件\n" + path, "打印");
        }

        internal static string Print(GridControl grid, bool quiet)
        {
            string path = Write(GridText(grid, null, true), string.IsNullOrEmpty(grid.Name) ? "grid" : grid.Name);
            if (!quiet) Tell(path);
            return path;
        }
    }

    public class PageHeaderArea
    {
        readonly StringCollection _content = new StringCollection();
        public StringCollection Content { get { return _content; } }
        public Font Font { get; set; }
        public BrickAlignment LineAlignment { get; set; }
    }

    public class PageFooterArea : PageHeaderArea { }

    public class PageHeaderFooter
    {
        public PageHeaderArea Header { get; } = new PageHeaderArea();
        public PageFooterArea Footer { get; } = new PageFooterArea();
    }

    public class LinkCollection : CollectionBase
    {
        public void AddRange(object[] links) { foreach (object l in links) List.Add(l); }
        public object this[int index] { get { return List[index]; } }
    }

    public class PrintingSystem : Component
    {
        readonly LinkCollection _links = new LinkCollection();
        public PrintingSystem() { }
        public PrintingSystem(IContainer container) { if (container != null) container.Add(this); }
        public LinkCollection Links { get { return _links; } }
    }

    /// <summary>Prints a grid: its page header, columns and rows go to a text file.</summary>
    public class PrintableComponentLink : Component
    {
        readonly PageHeaderFooter _headerFooter = new PageHeaderFooter();
        public PrintableComponentLink() { }
        public PrintableComponentLink(PrintingSystem ps) { if (ps != null) ps.Links.AddRange(new object[] { this }); }
        public object Component { get; set; }
        /// <summary>
        /// The setter ignores its value, so the header and footer object can't be replaced in this
        /// stub, unlike DevExpress, where PageHeaderFooter can be assigned.
        /// </summary>
        public object PageHeaderFooter { get { return _headerFooter; } set { } }
        /// <summary>
        /// Landscape is only stored, and the text output ignores it, unlike DevExpress, where it
        /// sets the page orientation.
        /// </summary>
        public bool Landscape { get; set; }
        public string LastOutputPath { get; private set; }

        string Render()
        {
            string title = string.Join(" ", JoinHeader(_headerFooter.Header.Content)).Trim();
            var grid = Component as GridControl;
            bool header = true;
            var gv = grid == null ? null : grid.MainView as GridView;
            if (gv != null) header = gv.OptionsPrint.PrintHeader;
            return PrintHelper.GridText(grid, title, header);
        }

        static string[] JoinHeader(StringCollection c)
        {
            var a = new string[c.Count];
            c.CopyTo(a, 0);
            return a;
        }


        /// <summary>
        /// ShowPreview writes the title and grid text to a file under OutputFolder and reports its
        /// path, unlike DevExpress, which opens a print preview window.
        /// </summary>
        public void ShowPreview()
        {
            LastOutputPath = PrintHelper.Write(Render(), "print");
            PrintHelper.Tell(LastOutputPath);
        }

        /// <summary>
        /// Print sends nothing to a printer here and only does what ShowPreview does, unlike
        /// DevExpress, which prints the document.
        /// </summary>
        public void Print() { ShowPreview(); }
    }
}
