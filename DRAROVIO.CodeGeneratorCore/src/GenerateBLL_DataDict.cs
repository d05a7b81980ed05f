/*
 * Builds the C# source text of a data-dictionary BLL class deriving from bllBaseDataDict. Generate
 * dispatches on IsMultiBridge to one of two variants. GenerateBridge emits an IBridge_ interface
 * field plus a CreateBridge factory, and GenerateADODirect emits a field of the concrete DAL type.
 * Both variants set the same key, table and logging fields and obtain a generic dictionary bridge.
 * Both emit a Query method only when search items exist, and both return an empty string for a
 * null parameter object.
 */
using System.Text;

namespace DRAROVIO.CodeGeneratorCore
{
   /// <summary>
   /// 数据字典BLL层生成的帮助函数
   /// </summary>
   public class GenerateBLL_DataDict
   {
      /// <summary>
      /// Entry point; a null param yields an empty string rather than an exception. The two
      /// variants repeat that check so they can also be called directly.
      /// </summary>
      public static string Generate(Params4DataDictBLL param)
      {
         if (param == null)
            return string.Empty;

         if(param.IsMultiBridge)
            return GenerateBridge(param);
         else
            return GenerateADODirect(param);
      }


      /// <summary>
      /// Direct variant. The generic _DataDictBridge comes from DALFactory.CreateDalByORM for the
      /// ORM type, and the custom _DAL is constructed directly from DAL_Name with the current user.
      /// </summary>
      public static string GenerateADODirect(Params4DataDictBLL param)
      {
         if (param == null)
            return string.Empty;

         System.Text.StringBuilder sb = new StringBuilder();
         foreach (string s in param.UsingNamespace)
            sb.AppendLine(s);

         GeneratorTools.CreateComment4BLL(sb, param.ConcretelyName);

         sb.AppendLine("namespace " + param.BLL_Namespace);
         sb.AppendLine("{");
         sb.AppendLine("    /// <summary>");
         sb.AppendLine("    /// BLL业务逻辑层:" + param.BLL_Name);
         sb.AppendLine("    /// </summary>");
         sb.AppendLine("    public class " + param.BLL_Name + " : bllBaseDataDict");
         sb.AppendLine("    {");
         sb.AppendLine("         private " + param.DAL_Name + " _DAL; //自定义策略接口(桥接层)");
         sb.AppendLine("");
         sb.AppendLine("         public " + param.BLL_Name + "()");
         sb.AppendLine("         {");
         sb.AppendLine("             _KeyFieldName = " + param.ORM_Name + ".__KeyName; //主键字段");
         sb.AppendLine("             _SummaryTableName = " + param.ORM_Name + ".__TableName;//表名");
         sb.AppendLine("             _WriteDataLog = " + (param.IsAllowDataOperateLog ? "true" : "false") + ";//是否保存数据操作日志");
         sb.AppendLine("             _DataDictBridge = DALFactory.CreateDalByORM(Loginer.CurrentUser,typeof(" + param.ORM_Name + "));//数据字典通用桥接层实例");
         sb.AppendLine("             _DAL = new " + param.DAL_Name + "(Loginer.CurrentUser);//如业务层要扩展方法，创建自定义策略接口(桥接层)实例");
         sb.AppendLine("         }");
         sb.AppendLine("");

         //查询函数
         if (param.SearchFunctionItems.Count > 0)
         {
            string functionParams;
            string paramsInvoke;
            // GetSearchMethodCode returns the method signature built from the search items and,
            // through paramsInvoke, the matching argument list that the body passes on to
            // _DAL.Query. The generated body also stores the result in _SummaryTable before
            // returning it.
            sb.AppendLine("        " + GenerateSearchMethod.GetSearchMethodCode("DataTable", "Query", param.SearchFunctionItems, false, out functionParams, out paramsInvoke));
            sb.AppendLine("        {");
            sb.AppendLine("            DataTable dt = _DAL.Query(" + paramsInvoke + ");");
            sb.AppendLine("            _SummaryTable = dt;");
            sb.AppendLine("            return dt;");
            sb.AppendLine("        }");

         }//if 

         sb.AppendLine("     }");
         sb.AppendLine("}");
         return sb.ToString();
      }//function


      /// <summary>
      /// Bridge variant. The generic bridge comes from BridgeFactory.CreateDataDictBridge, and the
      /// custom bridge from the emitted CreateBridge. CreateBridge returns the DAL in ADO-direct
      /// mode and throws CustomException for any other bridge type.
      /// </summary>
      public static string GenerateBridge(Params4DataDictBLL param)
      {
         if (param == null)
            return string.Empty;

         System.Text.StringBuilder sb = new StringBuilder();
         foreach (string s in param.UsingNamespace)
            sb.AppendLine(s);

         GeneratorTools.CreateComment4BLL(sb, param.ConcretelyName);

         sb.AppendLine("namespace " + param.BLL_Namespace);
         sb.AppendLine("{");
         sb.AppendLine("    /// <summary>");
         sb.AppendLine("    /// BLL业务逻辑层:" + param.BLL_Name);
         sb.AppendLine("    /// </summary>");
         sb.AppendLine("    public class " + param.BLL_Name + " : bllBaseDataDict");
         sb.AppendLine("    {");
         sb.AppendLine("         private IBridge_" + param.ConcretelyName + " _Bridge; //自定义策略接口(桥接层)");
         sb.AppendLine("");
         sb.AppendLine("         public " + param.BLL_Name + "()");
         sb.AppendLine("         {");
         sb.AppendLine("             _KeyFieldName = " + param.ORM_Name + ".__KeyName; //主键字段");
         sb.AppendLine("             _SummaryTableName = " + param.ORM_Name + ".__TableName;//表名");
         sb.AppendLine("             _DataDictBridge = BridgeFactory.CreateDataDictBridge(typeof(" + param.ORM_Name + "));//数据字典通用桥接层实例");
         sb.AppendLine("             _Bridge = this.CreateBridge();//如业务层要扩展方法，创建自定义策略接口(桥接层)实例");
         // Here _WriteDataLog is assigned after both bridges are created, while the direct variant
         // assigns it before them; either way the flag is a literal fixed at generation time.
         sb.AppendLine("             _WriteDataLog = " + (param.IsAllowDataOperateLog ? "true" : "false") + ";//是否保存数据操作日志");
         sb.AppendLine("         }");
         sb.AppendLine("");

         sb.AppendLine("         /// <summary>");
         sb.AppendLine("         /// 创建桥接策略层的实例");
         sb.AppendLine("         /// </summary>");
         sb.AppendLine("         /// <returns></returns>");
         sb.AppendLine("         private IBridge_" + param.ConcretelyName + " CreateBridge()");
         sb.AppendLine("         {");
         sb.AppendLine("             if (BridgeFactory.IsADODirect)//直连模式");
         sb.AppendLine("                 return new " + param.DAL_Name + "(Loginer.CurrentUser);");
         sb.AppendLine("");
         sb.AppendLine("             //如需要支持WCF服务，参考WebRef.dll模块WCF_SO,WCF_AR,WCF_AP等示例源码来实现接口。");
         sb.AppendLine("             //if (BridgeFactory.IsWCFBridge)");
         sb.AppendLine("             //  return new WCF_" + param.ConcretelyName + "();");
         sb.AppendLine("");
         sb.AppendLine("             if (BridgeFactory.BridgeType != BridgeType.ADODirect)");
         sb.AppendLine("                throw new CustomException(\"代码生成器暂不支持创建WCF桥接层的实例，请使用ADO-Direct模式测试！\");");
         sb.AppendLine("");
         sb.AppendLine("             return null;");
         sb.AppendLine("         }");
         sb.AppendLine("");

         //查询函数
         if (param.SearchFunctionItems.Count > 0)
         {
            string functionParams;
            string paramsInvoke;

            // Same signature generation as the direct variant; the emitted body differs only in
            // calling through _Bridge instead of _DAL.
            sb.AppendLine("        " + GenerateSearchMethod.GetSearchMethodCode("DataTable", "Query", param.SearchFunctionItems, false, out functionParams, out paramsInvoke));
            sb.AppendLine("        {");
            sb.AppendLine("            DataTable dt = _Bridge.Query(" + paramsInvoke + ");");
            sb.AppendLine("            _SummaryTable = dt;");
            sb.AppendLine("            return dt;");
            sb.AppendLine("        }");

         }//if 

         sb.AppendLine("     }");
         sb.AppendLine("}");
         return sb.ToString();
      }//function

   }
}
