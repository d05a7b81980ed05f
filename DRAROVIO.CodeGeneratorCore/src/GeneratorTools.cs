using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 代码生成的公共函数：文件头注释、字段类型的判断、写文件
    /// </summary>
    public static class GeneratorTools
    {
        //与ORMTools的数据库类型表对应的日期类型及数字类型
        private static readonly string[] _DateTimeTypes = { "date", "time", "datetime", "smalldatetime" };
        /// <summary>
        /// Both lists are compared against the lower-cased type name, so their entries must stay
        /// lower-case. Names such as "nvarchar" or "bit" are in neither list and fall through to
        /// the string case in GetSearchMethodCode.
        /// </summary>
        private static readonly string[] _NumericTypes = { "int", "decimal", "float", "money", "smallint", "bigint", "numeric", "real", "smallmoney", "tinyint" };

        /// <summary>
        /// 生成文件头注释(作者及版权取自工具配置信息GeneratorOptions)
        /// </summary>
        public static void CreateComment(StringBuilder sb, string description)
        {
            GeneratorOptions options = GeneratorOptions.Current;
            sb.AppendLine("/*==========================================================================");
            sb.AppendLine(" *   程序说明: " + description);
            sb.AppendLine(" *   作者姓名: " + options.Author);
            // The creation time comes from the local clock, so regenerating identical code still
            // changes the header text.
            sb.AppendLine(" *   创建日期: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine(" *   版权所有: " + options.CopyrightsBy);
            sb.AppendLine(" *==========================================================================*/");
            // The blank line separates the header from the code that the caller appends next to
            // the same builder.
            sb.AppendLine("");
        }

        public static void CreateComment4ORM(StringBuilder sb, string className)
        {
            // The header description is the class name followed by a fixed ORM-model suffix; the
            // DAL and BLL variants below work the same way with their own suffixes.
            CreateComment(sb, className + "的ORM模型");
        }

        public static void CreateComment4DAL(StringBuilder sb, string concretelyName)
        {
            CreateComment(sb, concretelyName + "的数据层(DAL)");
        }

        public static void CreateComment4BLL(StringBuilder sb, string concretelyName)
        {
            CreateComment(sb, concretelyName + "的业务逻辑层(BLL)");
        }

        /// <summary>
        /// 是否日期类型(数据库类型名，不区分大小写)
        /// </summary>
        public static bool IsDateTimeType(string fieldType)
        {
            // Null becomes empty text, which matches no entry, so a null type returns false
            // instead of throwing; "DATETIME" matches because the name is lower-cased first.
            return Array.IndexOf(_DateTimeTypes, (fieldType ?? "").ToLower()) >= 0;
        }

        /// <summary>
        /// 是否数字类型(数据库类型名，不区分大小写)
        /// </summary>
        public static bool IsNumericType(string fieldType)
        {
            return Array.IndexOf(_NumericTypes, (fieldType ?? "").ToLower()) >= 0;
        }

        /// <summary>
        /// 把代码写入文件(UTF-8)，已存在的文件被覆盖
        /// </summary>
        public static void WriteFile(string code, string fileName)
        {
            // Encoding.UTF8 writes a byte-order mark at the start of the file, and any existing
            // file at that path is replaced completely.
            File.WriteAllText(fileName, code, Encoding.UTF8);
        }
    }

    /// <summary>
    /// 生成查询方法的定义
    /// </summary>
    public static class GenerateSearchMethod
    {
        /// <summary>
        /// 生成查询方法的定义，每个查询字段一个参数(日期:DateTime，数字:int，其它:string，与GenerateQueryModel相同)。
        /// isInterface为true时返回接口的方法声明(以分号结束)，否则返回public方法头。
        /// </summary>
        /// <param name="returnType">返回值类型</param>
        /// <param name="methodName">方法名</param>
        /// <param name="items">查询字段</param>
        /// <param name="isInterface">是否接口的声明</param>
        /// <param name="functionParams">返回参数定义，如：string Code,DateTime DocDate</param>
        /// <param name="paramsInvoke">返回调用时的参数，如：Code,DocDate</param>
        public static string GetSearchMethodCode(string returnType, string methodName, List<SearchFunctionItem> items, bool isInterface, out string functionParams, out string paramsInvoke)
        {
            // define and invoke grow in step, so the Nth declaration and the Nth call argument
            // always refer to the same field.
            List<string> define = new List<string>();
            List<string> invoke = new List<string>();
            foreach (SearchFunctionItem item in items)
            {
                string type;
                // Example: fields Code (nvarchar) and DocDate (datetime) give "string
                // Code,DateTime DocDate" and "Code,DocDate". Decimal and money fields also map to
                // int here.
                if (GeneratorTools.IsDateTimeType(item.FieldType)) type = "DateTime";
                else if (GeneratorTools.IsNumericType(item.FieldType)) type = "int";
                else type = "string";
                define.Add(type + " " + item.FieldName);
                invoke.Add(item.FieldName);
            }
            // The parts are joined with a comma and no space; an empty items list gives empty
            // strings and a method with no parameters.
            functionParams = string.Join(",", define.ToArray());
            paramsInvoke = string.Join(",", invoke.ToArray());

            string method = returnType + " " + methodName + "(" + functionParams + ")";
            // Example: "DataTable", "Search" and isInterface true give "DataTable Search(string
            // Code);"; with false the result is "public DataTable Search(string Code)" with no
            // body, which the caller must append.
            return isInterface ? method + ";" : "public " + method;
        }
    }

    /// <summary>
    /// 生成代码用到的全局定义
    /// </summary>
    public static class GlobalsGenerator
    {
        /// <summary>
        /// 模块主窗体源码引用的命名空间(frmBaseModule、MdiTools、MenuItemTag、IMdiForm)
        /// </summary>
        public static IEnumerable<string> UsingNamespace4ModuleMainForm
        {
            get
            {
                // A new array is built on each get, so no two callers share the same instance.
                return new string[] {
                    "using System;",
                    "using System.Windows.Forms;",
                    "using DRAROVIO.Core;",
                    "using DRAROVIO.Library;",
                    "using DRAROVIO.Library.CommonClass;" };
            }
        }
    }
}
