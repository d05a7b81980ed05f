/*
 * Produces C# source text for a query-parameter class and for the statement that creates and fills
 * one instance of it. GenerateModel writes a partial class Query<name> deriving from
 * QueryBusinessBase, with one property per search item typed DateTime, int or string by the item's
 * field type. GenerateModelInstance writes an object initializer that assigns those same property
 * names, using either fixed defaults or expressions that read editors named txt_<field>. Both
 * methods apply the same type tests in the same order, so each generated assignment matches its
 * property's type.
 */
using System.Text;

namespace DRAROVIO.CodeGeneratorCore.GeneratorCore
{
    public class GenerateQueryModel
    {
        public string GenerateModel(Params4BusinessBLL param)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("using System;");
            sb.AppendLine("");
            sb.AppendLine("namespace DRAROVIO.Interfaces");
            sb.AppendLine("{");

            //命名空间里的组件
            GeneratorTools.CreateComment(sb, param.ConcretelyName + "的查询参数");
            // The class name is "Query" plus ConcretelyName, so Order gives QueryOrder.
            // GenerateModelInstance builds the same name from ConcreteName, so the two values must
            // agree.
            sb.AppendLine("    public partial class Query" + param.ConcretelyName + " : QueryBusinessBase");
            sb.AppendLine("    {");
            sb.AppendLine("        //");
            sb.AppendLine("        //请将此文件移动到SBP.Interfaces模块的QueryModels目录下");
            sb.AppendLine("        //");
            sb.AppendLine("");

            foreach (SearchFunctionItem item in param.SearchFunctionItems)
            {
                // The DateTime test comes before the numeric test, so a type matching both becomes
                // DateTime. Numeric fields become int, as GenerateModelInstance fills them
                // (ConvertEx.ToInt) and the DAL sends them (DbType.Int32).
                if (GeneratorTools.IsDateTimeType(item.FieldType))
                    sb.AppendLine("        public DateTime " + item.FieldName + " {get;set;}");
                else if (GeneratorTools.IsNumericType(item.FieldType))
                    sb.AppendLine("        public int " + item.FieldName + " {get;set;}");
                else
                    sb.AppendLine("        public string " + item.FieldName + " {get;set;}");
                sb.AppendLine("");
            }
            sb.AppendLine("    }");
            sb.AppendLine("");
            sb.AppendLine("}");
            return sb.ToString();
        }
        /// <summary>
        /// 生成初始化Query类的方法。
        /// </summary>
        /// <param name="wizard"></param>
        /// <returns></returns>
        public string GenerateModelInstance(WizardController wizard, string docNoValue, bool useDefaultParam)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("            //实例化查询参数");
            sb.AppendLine("            Query" + wizard.ConcreteName + " P = new Query" + wizard.ConcreteName);
            sb.AppendLine("            {");

            string colValue = "";
            foreach (SearchFunctionItem item in wizard.SearchFunction)
            {
                // useDefaultParam picks constants (DateTime.MinValue, 0, an empty string) instead
                // of reading the txt_ editors, so the generated code needs no editor controls.
                if (GeneratorTools.IsDateTimeType(item.FieldType))
                {
                    if (useDefaultParam)
                        colValue = "DateTime.MinValue";
                    else
                        colValue = "txt_" + item.FieldName + ".DateTime";
                }
                else if (GeneratorTools.IsNumericType(item.FieldType))
                {
                    if (useDefaultParam)
                        colValue = "0";
                    else
                        colValue = "ConvertEx.ToInt(txt_" + item.FieldName + ".EditValue)";
                }
                else
                {
                    // For the document-number field, a non-empty docNoValue is pasted in as an
                    // expression and wins over useDefaultParam. For example, docNoValue
                    // "txtDocNo.Text" for field DocNo gives
                    // DocNo=String.IsNullOrEmpty(txtDocNo.Text)?"-":txtDocNo.Text. Only fields
                    // that are neither DateTime nor numeric reach this test.
                    if (wizard.DocNoFieldName == item.FieldName && !string.IsNullOrEmpty(docNoValue))
                    {
                        colValue = "String.IsNullOrEmpty(" + docNoValue + ")?\"-\":" + docNoValue;
                    }
                    else
                    {
                        if (useDefaultParam)
                            colValue = "\"\"";
                        else
                            colValue = "ConvertEx.ToString(txt_" + item.FieldName + ".EditValue)";
                    }
                }
                // Every line but the last gets a trailing comma, as a C# initializer needs. With
                // three items, positions 0 and 1 end in a comma and position 2 does not. IndexOf
                // finds the first equal item, so this depends on each item occurring once in the
                // list.
                if (wizard.SearchFunction.IndexOf(item) < wizard.SearchFunction.Count - 1)
                    sb.AppendLine("             " + item.FieldName + "=" + colValue + ",");
                else
                    sb.AppendLine("             " + item.FieldName + "=" + colValue);
            }
            sb.AppendLine("            };");
            return sb.ToString();
        }
    }
}
