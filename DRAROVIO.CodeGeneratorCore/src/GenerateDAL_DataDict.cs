/*
 * Builds the C# source text of a data-dictionary DAL class from a Params4DataDictDAL, appending
 * lines to one StringBuilder and returning the text. The output runs in this order: the using
 * lines, a header comment, the namespace, an optional bridge interface, and then a class based on
 * dalBaseDataDict. That class contains a constructor, CreateSqlGenerator, an optional GetNumber
 * and a Query method. GenerateSearchMethod.GetSearchMethodCode supplies only the Query signature;
 * this method writes the body, turning each SearchFunctionItem into one conditional AND clause on
 * a SELECT over TableViewName.
 */
using System;
using System.Linq;
using System.Text;

namespace DRAROVIO.CodeGeneratorCore
{
     /// <summary>
    /// 生成数据层数据字典DAL代码
    /// </summary>
    public static  class GenerateDAL_DataDict
    {
         /// <summary>
         /// 生成数据层数据字典DAL代码
         /// </summary>
         public static string Generate(Params4DataDictDAL param)
        {

            // A null parameter gives an empty string, not an exception.
            if (param == null) return String.Empty;  
            StringBuilder sb = new StringBuilder();

            //输出用到的命名空间引用
            foreach (string tns in param.UsingNamespace)
                sb.AppendLine(tns);

            //输出DAL数据层代码的注释
            GeneratorTools.CreateComment4DAL(sb, param.ConcretelyName);

            //打开命名空间
            sb.AppendLine("namespace " + param.DAL_Namespace);
            sb.AppendLine("{");

            if (param.IsMultiBridge)
            {
                sb.AppendLine("    //");
                sb.AppendLine("    //数据层桥接接口");
                sb.AppendLine("    //如数据层需要扩展方法，请将此接口的代码移到SBP.Core.Interfaces_Bridge下面");
                sb.AppendLine("    //反之，删除此接口");
                sb.AppendLine("    //");
                sb.AppendLine("    public interface IBridge_" + param.ConcretelyName);
                sb.AppendLine("    {");

                if (param.SearchFunctionItems.Count >0)
                {
                    string MethodDefine = "";
                    string siblingMethodDefine = "";
                    string searchMethodName = "";
                    MethodDefine = GenerateSearchMethod.GetSearchMethodCode("DataTable", "Query", param.SearchFunctionItems, true, out siblingMethodDefine, out searchMethodName);
                    sb.AppendLine("        " + MethodDefine);
                }

                sb.AppendLine("    }");
            }

           //输出类
            sb.AppendLine("    /// <summary>");
            sb.AppendLine("    /// DAL数据层:" + param.DAL_Name);
            sb.AppendLine("    /// </summary>");
            sb.AppendLine("    [DefaultORM_UpdateMode(typeof(" + param.ORM_Name + "), true)]");
            if (param.IsMultiBridge)
                sb.AppendLine("    public class " + param.DAL_Name + " : dalBaseDataDict, IBridge_" + param.ConcretelyName);
            else
                sb.AppendLine("    public class " + param.DAL_Name + " : dalBaseDataDict");
            sb.AppendLine("    {");

            //输出构造器
            sb.AppendLine("         /// <summary>");
            sb.AppendLine("         /// 构造器");
            sb.AppendLine("         /// </summary>");
            sb.AppendLine("         /// <param name=\"loginer\">当前登录用户</param>");
            sb.AppendLine("         public " + param.DAL_Name + "(Loginer loginer): base(loginer)");
            sb.AppendLine("         {");
            sb.AppendLine("             _KeyName = " + param.ORM_Name + ".__KeyName; //主键字段");
            sb.AppendLine("             _TableName = " + param.ORM_Name + ".__TableName;//表名");
            sb.AppendLine("             _ModelType = typeof(" + param.ORM_Name + ");//指定ORM模型");

            // With IsAutoDocNo, BySN writes OnlyDocumentNo and ByGuid writes OnlyGuid. With None,
            // neither line is written, so no key-mode assignment appears. Without IsAutoDocNo, the
            // mode is set to None.
            if (param.IsAutoDocNo)
            {
                if (param.DocNoGenType == DocNoGenType.BySN)
                    sb.AppendLine("             _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;//自动生成流水号");
                if (param.DocNoGenType == DocNoGenType.ByGuid)
                    sb.AppendLine("             _UpdateSummaryKeyMode = UpdateKeyMode.OnlyGuid;//自动生成GUID号");
            }
            else
                sb.AppendLine("             _UpdateSummaryKeyMode = UpdateKeyMode.None;");

            if (param.IsSystemDB)
                sb.AppendLine("             _Database = DatabaseProvider.SystemDatabase;");
            
            sb.AppendLine("         }");
            sb.AppendLine("");

            //输出创建Generate对象
            sb.AppendLine("         /// <summary>");
            sb.AppendLine("         /// 根据表名获取该表的SQL命令生成器");
            sb.AppendLine("         /// </summary>");
            sb.AppendLine("         /// <param name=\"tableName\">表名</param>");
            sb.AppendLine("         /// <returns></returns>");
            sb.AppendLine("         protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)");
            sb.AppendLine("         {");
            sb.AppendLine("           Type ORM = null;");
            // The generated method maps only this one table to its ORM type; any other table name
            // reaches the throw on the next line.
            sb.AppendLine("           if (table.TableName == " + param.ORM_Name + ".__TableName) ORM = typeof(" + param.ORM_Name + ");//指定表与ORM模型的对应关系");
            sb.AppendLine("           if (ORM == null) throw new Exception(table.TableName + \"表没有ORM模型！\");");

            //生成方法
            if (param.ORM_Type == ORMModuleType.GenerateTableFields)
                sb.AppendLine("           return new GenerateSqlCmdByTableFields(ORM, table, this.GeneratorFactory);");
            else
                sb.AppendLine("           return new GenerateSqlCmdByObjectClass(ORM, table, this.GeneratorFactory);");

            sb.AppendLine("         }");

            //输出重载GetNumber方法
            if (param.IsAutoDocNo)
            {
                sb.AppendLine("          /// <summary>");
                sb.AppendLine("          //获取流水号码");
                sb.AppendLine("          /// </summary>");
                sb.AppendLine("          protected override string GetNumber(DbTransaction tran)");
                sb.AppendLine("          {");
                sb.AppendLine("              string SN = DocNoTool.GetDataSN(tran, \"" + param.DocNoPrefixChar + "\", true, 6);//注意修改流水号字头!");
                sb.AppendLine("              return SN;");
                sb.AppendLine("          }");
                sb.AppendLine("");
            }

            //输出搜索方法
            if (param.SearchFunctionItems.Count > 0)
            {
                string MethodDefine = "";
                string siblingMethodDefine = "";
                string searchMethodName = "";
                MethodDefine = GenerateSearchMethod.GetSearchMethodCode("DataTable", "Query", param.SearchFunctionItems, false, out siblingMethodDefine, out searchMethodName);
                
                sb.AppendLine("");
                sb.AppendLine("        " + MethodDefine);
                sb.AppendLine("        {");
                sb.AppendLine("            StringBuilder sb = new StringBuilder();");
                // WHERE 1=1 lets every later condition start with AND, whether or not any
                // condition before it was added.
                sb.AppendLine("            sb.Append(\"SELECT * FROM " + param.TableViewName + " WHERE 1=1 \");");

                foreach (SearchFunctionItem item in param.SearchFunctionItems)
                {
                    // MatchType text is compared with the ConfigMatchType member names. The names
                    // are distinct, so at most one operator is chosen.
                    string opearte = "";
                    if (item.MatchType == ConfigMatchType.大于.ToString()) opearte = " > ";
                    if (item.MatchType == ConfigMatchType.大于或等于.ToString()) opearte = " >= ";
                    if (item.MatchType == ConfigMatchType.精确匹配.ToString()) opearte = " = ";
                    if (item.MatchType == ConfigMatchType.模糊匹配.ToString()) opearte = " LIKE ";
                    if (item.MatchType == ConfigMatchType.小于.ToString()) opearte = " < ";
                    if (item.MatchType == ConfigMatchType.小于或等于.ToString()) opearte = " <= ";
                    if (item.MatchType == ConfigMatchType.不等于.ToString()) opearte = " <> ";

                    // For example, a date field DocDate with 大于或等于 generates code that appends "
                    // AND DocDate >= 'yyyy-MM-dd'" only when DocDate is later than
                    // DateTime.MinValue.
                    if (GeneratorTools.IsDateTimeType(item.FieldType))
                    {
                        sb.AppendLine("            if (" + item.FieldName + ">DateTime.MinValue)");
                        sb.AppendLine("                sb.Append(\" AND " + item.FieldName + opearte + "'\"+" + item.FieldName + ".ToString(\"yyyy-MM-dd\")+\"'\");");
                    }
                    else if (GeneratorTools.IsNumericType(item.FieldType))
                    {
                        sb.AppendLine("            if (" + item.FieldName + ">0)");
                        sb.AppendLine("                sb.Append(\" AND " + item.FieldName + opearte + "\"+" + item.FieldName + ".ToString());");
                    }
                    else
                    {
                        // String fields are skipped when null or empty. Single quotes in the value
                        // are doubled, so ab'c becomes 'ab''c', or '%ab''c%' under 模糊匹配, where
                        // LIKE wraps the value in percent signs.
                        sb.AppendLine("            if (!String.IsNullOrEmpty(" + item.FieldName + "))");
                        if (item.MatchType == ConfigMatchType.模糊匹配.ToString())
                            sb.AppendLine("                sb.Append(\" AND " + item.FieldName + opearte + " '%\"+" + item.FieldName + ".Replace(\"'\", \"''\")+\"%'\");");
                        else
                        sb.AppendLine("                sb.Append(\" AND " + item.FieldName + opearte + "'\"+" + item.FieldName + ".Replace(\"'\", \"''\")+\"'\");");
                    }
                }
                // Results are sorted by the ORM key column named by __KeyName.
                sb.AppendLine("            sb.Append(\" ORDER BY \"+" + param.ORM_Name + ".__KeyName);");
                sb.AppendLine("");
                sb.AppendLine("            CommandHelper cmd = _Database.CreateCommand(sb.ToString());");
                sb.AppendLine("            return _Database.GetTable(cmd.Command," + param.ORM_Name + ".__TableName);");
                sb.AppendLine("        }");
            }
            else
            {
                string MethodDefine = "";
                string siblingMethodDefine = "";
                string searchMethodName = "";
                MethodDefine = GenerateSearchMethod.GetSearchMethodCode("DataTable", "Query", param.SearchFunctionItems, false, out siblingMethodDefine, out searchMethodName);

                sb.AppendLine("");
                sb.AppendLine("        " + MethodDefine);
                sb.AppendLine("        {");
                sb.AppendLine("            StringBuilder sb = new StringBuilder();");
                sb.AppendLine("            sb.Append(\"SELECT * FROM " + param.TableViewName + " WHERE 1=1 \");");
                // There is no leading space before ORDER BY here; the generated SQL relies on the
                // trailing space already written after WHERE 1=1.
                sb.AppendLine("            sb.Append(\"ORDER BY \"+" + param.ORM_Name + ".__KeyName);");
                sb.AppendLine("            CommandHelper cmd = _Database.CreateCommand(sb.ToString());");
                sb.AppendLine("            return _Database.GetTable(cmd.Command," + param.ORM_Name + ".__TableName);");
                sb.AppendLine("        }");
            }
            sb.AppendLine("");
            sb.AppendLine("     }//public class");
            sb.AppendLine("}//namespace");

            return sb.ToString();
        }
    }
}
