/*
 * Draws money amounts in grid columns as one digit per fixed-width slot, like ledger paper, with
 * vertical lines between the slots. The constructor hooks the view's CustomDrawCell and the grid
 * control's PaintEx events. AddAmountColumn registers a column by its Name with a ColRenderer
 * sized to a given slot count. CustomDrawCell replaces the default text with digits placed right
 * to left, and PaintEx then draws the slot lines over each registered column. ColRenderer reads
 * LineSpace and the colors from its owning AmountCellRender on every paint, so later changes to
 * them show on the next repaint.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DRAROVIO.Library
{

    public class AmountCellRender
    {
        /// <summary>
        /// View whose cell-draw event and whose grid control's paint event are hooked in the
        /// constructor.
        /// </summary>
        private GridView _GridView = null;

        /// <summary>
        /// 标准列颜色
        /// </summary>
        public Color NormalColor { get; set; } = Color.FromArgb(189, 185, 185);

        /// <summary>
        /// 特大标准列颜色
        /// </summary>
        public Color SpecialColor { get; set; } = Color.Green;

        /// <summary>
        /// Color of the line between the second and third slots from the right, which separates the
        /// two decimal digits from the integer part.
        /// </summary>
        public Color RedColor { get; set; } = Color.Red;
        /// <summary>
        /// Pixel width of one digit slot; registered columns get a width of LineSpace times their
        /// slot count.
        /// </summary>
        public int LineSpace { get; set; } = 14;

        /// <summary>
        /// Keyed by GridColumn.Name, so Dictionary.Add throws for a second column with the same
        /// name; both draw handlers look columns up by that name.
        /// </summary>
        Dictionary<string, ColRenderer> ColumnConfig = new Dictionary<string, ColRenderer>();
        /// <summary>
        /// Registered columns in the order they were added; PaintEx walks this list to draw the
        /// lines.
        /// </summary>
        List<GridColumn> ColList = new List<GridColumn>();
        public AmountCellRender(GridView gv)
        {
            _GridView = gv;

            _GridView.CustomDrawCell += _GridView_CustomDrawCell;
            _GridView.GridControl.PaintEx += GridControl_PaintEx;
        }

        /// <summary>
        /// Runs after the grid has painted, so the lines land on top of the cell contents, the
        /// header and, if chosen, the footer.
        /// </summary>
        private void GridControl_PaintEx(object sender, DevExpress.XtraGrid.PaintExEventArgs e)
        {
            BaseViewInfo vi = ((sender as DevExpress.XtraGrid.GridControl).FocusedView as GridView).GetViewInfo();
            foreach (GridColumn col in ColList)
            {
                GridViewInfo grid = vi as GridViewInfo;
                GridColumnInfoArgs headInfo = grid.ColumnsInfo[col];

                // A registered column with no header info in the current layout gets no lines.
                if (headInfo == null)
                    continue;

                int height = 0;
                int top = 0;
                int h1 = 0;
                // With FillHeader the lines start at the header's top and grow by its height;
                // otherwise they start just below the header.
                if (FillHeader)
                {
                    top = headInfo.Bounds.Y;
                    h1 = headInfo.Bounds.Height;
                }
                else
                {
                    top = headInfo.Bounds.Y + headInfo.Bounds.Height;
                }


                // FillBackGround spans the whole rows area, plus the footer when FillFoot is set;
                // otherwise lines stop at the last row, e.g. 3 rows of 20 px in a 300 px area give
                // 60 px lines.
                if (FillBackGround)
                {
                    int heightRow = grid.ViewRects.Rows.Height;
                    if (FillFoot)
                        height = heightRow + grid.FooterInfo.Bounds.Height;
                    else
                        height = heightRow;
                }
                else
                {
                    int heightTotal = grid.ViewRects.RowsTotalHeight;
                    int heightRow = grid.ViewRects.Rows.Height;
                    height = heightTotal > heightRow ? heightRow : heightTotal;
                }

                height += h1;
                // Each slot line is 1 px wide.
                ColumnConfig[col.Name].DrawRectangle(e, headInfo.Bounds, 1, top, height);
            }
        }
        private void _GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (ColumnConfig.ContainsKey(e.Column.Name))
            {
                // Clearing the text and setting Handled stops the grid's own text drawing, so only
                // the slot digits appear.
                e.DisplayText = "";

                ColRenderer obj = ColumnConfig[e.Column.Name];
                var bounds = e.Bounds;
                // A null or non-numeric value makes Draw paint nothing, leaving the cell blank.
                obj.Draw(bounds, e.Graphics, e.Appearance.Font, e.CellValue?.ToString());
                e.Handled = true;
            }
        }

        public bool FillBackGround { get; set; }

        public bool FillFoot { get; set; }

        public bool FillHeader { get; set; }

        /// <summary>
        /// 添加金额列
        /// </summary>
        /// <param name="col">列</param>
        /// <param name="quantCount">分位数量</param>
        public void AddAmountColumn(GridColumn col, int quantCount = 11)
        {
            // The owner band is also resized here, to this column's width plus its siblings'
            // widths.
            if (col is BandedGridColumn)
            {
                // With the defaults, 14 px times 11 slots gives a 154 px column.
                col.Width = LineSpace * quantCount;
                ColumnConfig.Add(col.Name, new ColRenderer(this, quantCount));
                ColList.Add(col);

                GridBand band = (col as BandedGridColumn).OwnerBand;
                int bandTotalWidth = 0;
                foreach (GridColumn column in band.Columns)
                {
                    if (column != col)
                        bandTotalWidth += column.Width;
                }
                (col as BandedGridColumn).OwnerBand.Width = col.Width + bandTotalWidth;
            }
            else
            {
                col.Width = LineSpace * quantCount;

                var renderer = new ColRenderer(this, quantCount);
                ColumnConfig.Add(col.Name, renderer);

                ColList.Add(col);
            }
        }
    }

    /// <summary>
    /// Draws one registered column: its digits through Draw, called per cell, and its separator
    /// lines through DrawRectangle, called per paint.
    /// </summary>
    public class ColRenderer
    {
        AmountCellRender _setting;
        public ColRenderer(AmountCellRender obj, int quantileCount)
        {
            _setting = obj;

            QuantileCount = quantileCount;
        }
        int QuantileCount { get; set; }
        int LineSpace => _setting.LineSpace;
        Color RedColor => _setting.RedColor;
        public Color SpecialColor => _setting.SpecialColor;
        public Color NormalColor => _setting.NormalColor;

        /// <summary>
        /// Slot 1 is the rightmost; slot n receives digit n of the reversed list from
        /// GetSplitValues. Drawing stops after QuantileCount slots or when the cell width runs out,
        /// so 1234.5 becomes digits 0,5,4,3,2,1 in slots 1 to 6, and digits beyond the slot count
        /// are not drawn.
        /// </summary>
        public void Draw(Rectangle cellBounds, Graphics graphics, System.Drawing.Font font, string sFormattedValue)
        {
            int width = cellBounds.Width;
            int quanlity = 1;
            List<string> vals = GetSplitValues(sFormattedValue);
            while (width > 0)
            {
                if (vals != null)
                {
                    if (vals.Count >= quanlity)
                        WriteValue(cellBounds, graphics, quanlity, vals[quanlity - 1], font);
                    if (quanlity >= QuantileCount)
                        break;
                    if (width - LineSpace > 0)
                        width -= LineSpace;
                    else
                        width = 0;

                    quanlity++;
                }
                else
                    break;
            }
        }

        public void DrawRectangle(DevExpress.XtraGrid.PaintExEventArgs e, System.Drawing.Rectangle colRect, int width, int top, int height)
        {
            int imgWidth = colRect.Width;
            int quantity = 1;
            while (imgWidth > 0)
            {
                if (imgWidth - LineSpace > 0)
                {
                    imgWidth -= LineSpace;
                    Color c = System.Drawing.Color.Empty;
                    if (quantity == 2)
                        c = RedColor;
                    else if (quantity > 2 && (quantity - 2) % 3 == 0)
                    {
                        c = SpecialColor;
                    }
                    else
                    {
                        c = NormalColor;
                    }
                    if (c != Color.Empty)
                    {
                        // The line sits 2 px left of the slot boundary; e.g. Left 100 and width
                        // 154 put the first line at 100 + 140 - 2 = 238.
                        Rectangle rect = new Rectangle(colRect.Left + imgWidth - 2, top, width, height);
                        e.Cache.Graphics.FillRectangle(new System.Drawing.SolidBrush(c), rect);
                    }
                }
                else
                    imgWidth = 0;

                quantity++;
            }

            // Fixed grey borders are drawn on the column's left and right edges regardless of the
            // slot count.
            Rectangle left = new Rectangle(colRect.Left - 1, top, width + 1, height);
            e.Cache.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(161, 157, 157)), left);

            Rectangle right = new Rectangle(colRect.Left + colRect.Width - 1, top, width + 1, height);
            e.Cache.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(161, 157, 157)), right);
        }
        private void WriteValue(Rectangle cellBounds, Graphics graphics, int i, string val, System.Drawing.Font font)
        {
            System.Drawing.SizeF size = graphics.MeasureString(val, font);
            // Centres the text in its slot when it fits; e.g. 8 px text in a 14 px slot is shifted
            // by 3 px. Text wider than the slot starts at the slot's left edge.
            int spaceWidth = LineSpace < size.Width ? 0 : Convert.ToInt32((Convert.ToDouble(LineSpace) / 2) - (size.Width / 2));
            // The left edge of slot i is i slots in from the cell's right edge.
            int point = cellBounds.Right - (i * LineSpace) + spaceWidth;

            using (System.Drawing.SolidBrush textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
            {
                // Vertically centred in the cell.
                graphics.DrawString(val, font, textBrush, point, cellBounds.Top + (cellBounds.Height / 2) - (size.Height / 2));
            }
        }


        /// <summary>
        /// Returns null for unparsable text, an empty list for zero, and otherwise the characters
        /// of the value in reverse order, so index 0 is the hundredths digit.
        /// </summary>
        private List<string> GetSplitValues(string sFormattedValue)
        {
            decimal parsedDecimal = default(decimal);
            // Parsing uses decimal.TryParse with the current culture.
            if (decimal.TryParse(sFormattedValue, out parsedDecimal))
            {
                if (parsedDecimal == decimal.Zero)
                    return new List<string>();

                string stringValue;
                // "#0.00" rounds to two decimals and keeps at least one integer digit, so 0.5
                // gives "0.50" and then "050". A negative value keeps its minus sign, which gets a
                // slot of its own left of the digits.
                stringValue = parsedDecimal.ToString("#0.00").Replace(".", "");

                List<string> formattedDecimal = new List<string>();
                // Inserting each character at the front reverses the string.
                foreach (char chr in stringValue)
                    formattedDecimal.Insert(0, chr.ToString());

                return formattedDecimal;
            }
            return null;
        }
    }
}
