using System.IO;
using System.Data;
using System.Data.SqlClient;

using DRAROVIO.Core;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 表字段
    /// </summary>
    public class ORMFields
    {
        /// <summary>
        /// 显示序号
        /// </summary>
        public const string colSortID = "colSortID";

        /// <summary>
        /// 名称
        /// </summary>
        public const string colName = "colName";

        /// <summary>
        /// 类型
        /// </summary>
        public const string colType = "colType";

        /// <summary>
        /// SqlDbType
        /// </summary>
        public const string colSqlDbType = "colSqlDbType";

        /// <summary>
        /// 长度
        /// </summary>
        public const string colLength = "colLength";

        /// <summary>
        /// 是否查询字段
        /// </summary>
        public const string colIsLookup = "colIsLookup";

        /// <summary>
        /// 是否增删改字段
        /// </summary>
        public const string colIsAddOrUpdate = "colIsAddOrUpdate";

        /// <summary>
        /// 是否主键
        /// </summary>
        public const string colIsPrimaryKey = "colIsPrimaryKey";

        /// <summary>
        /// 是否外键-键值对
        /// </summary>
        public const string colIsForeignKey = "colIsForeignKey";

        /// <summary>
        /// 是否外键-关联
        /// </summary>
        public const string colIsNumberKey = "colIsNumberKey";

        /// <summary>
        /// 是否自增列
        /// </summary>
        public const string colIsIdentity = "colIsIdentity";

    }

    /// <summary>
    /// 组件信息表
    /// </summary>
    public class ConfigComponentTable : ORMFields
    {
        /// <summary>
        /// 最外层表生成基础Form代码
        /// </summary>
        public const string GenerateComponent = "GenerateComponent";



        /// <summary>
        /// 列表是否显示
        /// </summary>
        public const string ColumnVisible = "ColumnVisible";

        /// <summary>
        /// 列表单元格是否允许编辑
        /// </summary>
        public const string ColumnEnable = "ColumnEnable";

        /// <summary>
        /// 列表单元格背景色
        /// </summary>
        public const string ColumnBackColor = "ColumnBackColor";

        /// <summary>
        /// 列表单元格前景色
        /// </summary>
        public const string ColumnForeColor = "ColumnForeColor";

        /// <summary>
        /// 编辑控件是否允许编辑
        /// </summary>
        public const string EditorEnable = "EditorEnable";

        /// <summary>
        /// 编辑控件背景色
        /// </summary>
        public const string EditorBackColor = "EditorBackColor";

        /// <summary>
        /// 编辑控件前景色
        /// </summary>
        public const string EditorForeColor = "EditorForeColor";

        /// <summary>
        /// 字段中文名称
        /// </summary>
        public const string FieldCaption = "FieldCaption";

        /// <summary>
        /// 控件类型
        /// </summary>
        public const string ControlType = "ControlType";

        /// <summary>
        /// 控件类型配置值
        /// </summary>
        public const string ControlConfigKey = "ControlConfigKey";

        /// <summary>
        /// 列小计
        /// </summary>
        public const string IsSubTotal = "IsSubTotal";

    }

    /// <summary>
    /// 检索条件表
    /// </summary>
    public class ConfigSearchTable : ORMFields
    {
        /// <summary>
        /// 查询条件类型
        /// </summary>
        public const string QueryType = "QueryType";

        /// <summary>
        /// 查询字段匹配类型
        /// </summary>
        public const string MatchType = "MatchType";

        /// <summary>
        /// 字段中文名称
        /// </summary>
        public const string FieldCaption = "FieldCaption";

        /// <summary>
        /// 编辑控件背景色
        /// </summary>
        public const string EditorBackColor = "EditorBackColor";

        /// <summary>
        /// 编辑控件前景色
        /// </summary>
        public const string EditorForeColor = "EditorForeColor";

        /// <summary>
        /// 控件类型
        /// </summary>
        public const string ControlType = "ControlType";

        /// <summary>
        /// 控件类型配置值
        /// </summary>
        public const string ControlConfigKey = "ControlConfigKey";

    }

    /// <summary>
    /// 内容校验表
    /// </summary>
    public class ConfigValidateTable : ORMFields
    {
        /// <summary>
        /// 校验类型
        /// </summary>
        public const string ValidateType = "ValidateType";

        /// <summary>
        /// 字段中文名称
        /// </summary>
        public const string FieldCaption = "FieldCaption";

    }

    /// <summary>
    /// SP字段
    /// </summary>
    public class SPParamItem
    {
        /// <summary>
        /// 字段名称
        /// </summary>
        public string ParamName { get; set; }

        /// <summary>
        /// 字段类型
        /// </summary>
        public string ParamType { get; set; }

        /// <summary>
        /// 字段值
        /// </summary>
        public string ParamValue { get; set; }
    }
}
