/*
 * Describes one data column of a detail report by field name, caption, optional type text and
 * subtotal flag. The constructors only preset name, caption and type, so IsSubTotal stays false
 * and FieldType stays null unless they are set.
 */
namespace DRAROVIO.CodeGeneratorCore.Report
{
    /// <summary>
    /// 明细报表里的某个数据列
    /// </summary>
    public class ReportDataColumn
    {
        public ReportDataColumn()
        {
        }
        public ReportDataColumn(string fieldName, string fieldCaption)
        {
            this.FieldName = fieldName;
            FieldCaption = fieldCaption;
        }
        public ReportDataColumn(string fieldName, string fieldCaption, string fieldType)
        {
            this.FieldName = fieldName;
            FieldCaption = fieldCaption;
            this.FieldType = fieldType;
        }

        public string FieldName { set; get; }
        public string FieldType { set; get; }
        public string FieldCaption { set; get; }
        public bool IsSubTotal { set; get; }
    }
}
