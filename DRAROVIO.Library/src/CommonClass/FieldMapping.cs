/*
 * Simple holders for data import. FieldEntity pairs a field name with its display title,
 * FieldMapping links a source field to a target field, and OperateReportItem records one result
 * line of an operation report.
 */
namespace DRAROVIO.Library
{
    /// <summary>
    /// 导入字段：字段名与显示的标题
    /// </summary>
    public class FieldEntity
    {
        public FieldEntity(string fieldName, string titleName)
        {
            FieldName = fieldName;
            TitleName = titleName;
        }

        public string FieldName { get; set; }

        public string TitleName { get; set; }
    }

    /// <summary>
    /// 导入的字段对应关系：来源字段 -> 目标字段
    /// </summary>
    public class FieldMapping
    {
        public FieldMapping(string sourceField, string targetField)
        {
            SourceField = sourceField;
            TargetField = targetField;
        }

        public string SourceField { get; set; }

        public string TargetField { get; set; }
    }

    /// <summary>
    /// 操作报告的一项（如导入数据每行的结果）
    /// </summary>
    public class OperateReportItem
    {
        public OperateReportItem(bool isError, string operate, string key, string message)
        {
            IsError = isError;
            Operate = operate;
            Key = key;
            Message = message;
        }

        /// <summary>
        /// OperateReportItem cannot change after construction because its setters are private,
        /// unlike the other two classes.
        /// </summary>
        public bool IsError { get; private set; }

        public string Operate { get; private set; }

        public string Key { get; private set; }

        public string Message { get; private set; }
    }
}
