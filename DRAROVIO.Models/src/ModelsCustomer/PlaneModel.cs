/*
 * Plain data carrier for one row of customer, colour, wool spec, weight, contract and product
 * values. It has no ORM attributes and no logic, so each value is whatever the caller assigns.
 */
namespace DRAROVIO.Models.ModelsCustomer
{
    public class PlaneModel
    {
        public string Period { get; set; }
        public string PlaneID { get; set; }
        public string RowID { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string ColorGUID { get; set; }
        public string ColorID { get; set; }
        public string ColorName { get; set; }
        public string WoolSpec { get; set; }
        /// <summary>
        /// WT is a decimal and, like the int fields, reads 0 until it is set; unset string
        /// properties read null.
        /// </summary>
        public decimal WT { get; set; }
        public string ContactNo { get; set; }
        public string ContactType { get; set; }
        public string ProductCode { get; set; }
        public int PORowIndex { get; set; }
        public int Temperature { get; set; }
        public decimal Insulationtime { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// This related-order row index is held as a string, while PORowIndex above is an int.
        /// </summary>
        public string f_related_order_rowIndex { get; set; }
    }
}
