/*
 * Small contracts shared by the code generator. IClassGenerator turns a GenerateORMParam into
 * source text. The config item classes carry per-field settings for editor components and search
 * conditions. ResultReport collects success and message pairs in the order they are added.
 */
using System.Collections.Generic;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 代码生成向导的控制器(WizardController、WizardQueryForm)。项目中没有通过此接口的调用。
    /// </summary>
    public interface IWizard
    {
    }

    /// <summary>
    /// 生成类代码的组件
    /// </summary>
    public interface IClassGenerator
    {
        /// <summary>
        /// Returns the generated class source as a single string.
        /// </summary>
        string Generate(GenerateORMParam param);
    }

    /// <summary>
    /// 字段的组件配置项：是否为该字段生成编辑组件
    /// </summary>
    public class GenerateComponentConfigItem
    {
        public string FieldName { get; set; }
        public bool IsGenerateComponent { get; set; }
    }

    /// <summary>
    /// 查询功能的条件字段：字段名、数据库类型名(如int、varchar、datetime)及匹配方式(ConfigMatchType的名称)
    /// </summary>
    public class SearchFunctionItem
    {
        public string FieldName { get; set; }
        /// <summary>
        /// GenerateDAL_DataDict passes this text to GeneratorTools.IsDateTimeType and
        /// IsNumericType; anything else is treated as a string field.
        /// </summary>
        public string FieldType { get; set; }
        /// <summary>
        /// Must equal a ConfigMatchType member name to get a SQL operator in the generated Query.
        /// </summary>
        public string MatchType { get; set; }
    }

    /// <summary>
    /// 内容校验项(配置它的向导界面不在本项目中)
    /// </summary>
    public class ValidateItem
    {
    }

    /// <summary>
    /// 生成结果的报告：每一步是否成功及说明
    /// </summary>
    public class ResultReport
    {
        /// <summary>
        /// Entries keep their insertion order, and duplicates are kept as well.
        /// </summary>
        private List<KeyValuePair<bool, string>> _Items = new List<KeyValuePair<bool, string>>();

        public void AddReport(bool success, string message)
        {
            _Items.Add(new KeyValuePair<bool, string>(success, message));
        }
    }
}
