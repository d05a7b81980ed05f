/*
 * Defines the parameter objects that drive DAL generation, and the generator that turns the
 * business variant into C# source. ParamsBaseDAL holds names, namespaces, using lines, search
 * items and bridge or database flags, with non-null defaults except where noted.
 * Params4DataDictDAL and Params4BusinessDAL add document-number settings, and the business variant
 * derives stored procedure and query model names from ConcretelyName.
 * GenerateDAL_Business.Generate reads a Params4BusinessDAL and appends, in order, the class
 * header, constructor, table-to-ORM mapping, query, report, key lookup, delete, save and numbering
 * members. GenerateDetailCode supplies the detail-table mapping lines.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DRAROVIO.CodeGeneratorCore
{
   /// <summary>
   /// 生成DAL层的参数基类
   /// </summary>
   public class ParamsBaseDAL
   {
      /// <summary>
      /// Creating an empty search list here lets generators read SearchFunctionItems.Count without
      /// a null check, unless a caller later assigns null through the setter.
      /// </summary>
      public ParamsBaseDAL()
      {
         _SearchFunctionItems = new List<SearchFunctionItem>();
      }

      protected List<SearchFunctionItem> _SearchFunctionItems;
      protected string _ConcretelyName = "";
      private string _TableViewName = "";
      protected string _DAL_Name = "";
      protected string _ORM_Name = "";
      protected string _DAL_Namespace = "";
      /// <summary>
      /// Starts as an empty array, so enumerating it with no using lines set emits nothing instead
      /// of failing.
      /// </summary>
      protected string[] _UsingNamespace = new string[0];
      /// <summary>
      /// Default ORM mode. GenerateDAL_Business emits GenerateSqlCmdByTableFields for this value
      /// and GenerateSqlCmdByObjectClass for any other value.
      /// </summary>
      protected ORMModuleType _ORM_Type = ORMModuleType.GenerateTableFields;

      private bool _IsSupportBridge = false;
      private int _BridgeTypes = 0;
      /// <summary>
      /// When true, GenerateDAL_Business declares the generated class as also implementing IBridge_
      /// plus ConcretelyName.
      /// </summary>
      private bool _IsMultiBridge = false;
      /// <summary>
      /// When true, the generated DAL constructor points _DBName at Globals.DEF_SYSTEM_DB.
      /// </summary>
      private bool _IsSystemDB = false;

      public string ConcretelyName
      {
         get { return _ConcretelyName; }
         set { _ConcretelyName = value; }
      }
      public string TableViewName
      {
         get { return _TableViewName; }
         set { _TableViewName = value; }
      }
      public string DAL_Name
      {
         get { return _DAL_Name; }
         set { _DAL_Name = value; }
      }
      public string ORM_Name
      {
         get { return _ORM_Name; }
         set { _ORM_Name = value; }
      }
      public ORMModuleType ORM_Type
      {
         get { return _ORM_Type; }
         set { _ORM_Type = value; }
      }
      public string DAL_Namespace
      {
         get { return _DAL_Namespace; }
         set { _DAL_Namespace = value; }
      }
      public string[] UsingNamespace
      {
         get { return _UsingNamespace; }
         set { _UsingNamespace = value; }
      }
      public List<SearchFunctionItem> SearchFunctionItems
      {
         get { return _SearchFunctionItems; }
         set { _SearchFunctionItems = value; }
      }

      public bool IsSupportBridge
      {
         get { return _IsSupportBridge; }
         set { _IsSupportBridge = value; }
      }
      public int BridgeTypes
      {
         get { return _BridgeTypes; }
         set { _BridgeTypes = value; }
      }
      public bool IsMultiBridge
      {
         get { return _IsMultiBridge; }
         set { _IsMultiBridge = value; }
      }
      public bool IsSystemDB
      {
         get { return _IsSystemDB; }
         set { _IsSystemDB = value; }
      }
   }

   /// <summary>
   /// 生成DAL层(数据字典)的参数(用于提供给代码模版的变量值)
   /// </summary>
   public class Params4DataDictDAL : ParamsBaseDAL
   {
      public string DocNoPrefixChar
      {
         get { return _DocNoPrefixChar; }
         set { _DocNoPrefixChar = value; }
      }
      public bool IsAutoDocNo
      {
         get { return _IsAutoDocNo; }
         set { _IsAutoDocNo = value; }
      }

      public DocNoGenType DocNoGenType
      {
         get { return _DocNoGenType; }
         set { _DocNoGenType = value; }
      }

      /// <summary>
      /// Defaults: automatic numbering off, an empty prefix and DocNoGenType.None.
      /// </summary>
      private bool _IsAutoDocNo = false;
      private string _DocNoPrefixChar = string.Empty;
      private DocNoGenType _DocNoGenType = DocNoGenType.None;
   }

   /// <summary>
   /// 生成业务数据的DAL的参数
   /// </summary>
   public class Params4BusinessDAL : ParamsBaseDAL
   {
      private string _DocNoPrefixChar = string.Empty;
      private bool _IsAutoDocNo = false;

      /// <summary>
      /// Left null by default, and GenerateDAL_Business treats null as having no detail tables. In
      /// a non-null array each non-empty entry gets its own ORM mapping, but only the first entry
      /// is named in the generated GetDataByKey.
      /// </summary>
      private string[] _DetailTableNames;
      public string[] DetailTableNames
      {
         get { return _DetailTableNames; }
         set { _DetailTableNames = value; }
      }
      public string DocNoPrefixChar
      {
         get { return _DocNoPrefixChar; }
         set { _DocNoPrefixChar = value; }
      }
      public bool IsAutoDocNo
      {
         get { return _IsAutoDocNo; }
         set { _IsAutoDocNo = value; }
      }


      public string DocNoFieldName
      {
         get;
         set;
      }

      /// <summary>
      /// Procedure names are derived and read-only. ConcretelyName SO gives usp_SO_Query,
      /// usp_SO_Delete and usp_SO_GetDataByKey, so the database must provide procedures with
      /// exactly these names.
      /// </summary>
      public string SpName_Query
      {
          get { return "usp_" + ConcretelyName + "_Query"; }
      }

      public string SpName_Delete
      {
          get { return "usp_" + ConcretelyName + "_Delete"; }
      }

      public string SpName_GetDataByKey
      {
          get { return "usp_" + ConcretelyName + "_GetDataByKey"; }
      }

      /// <summary>
      /// Query model class name, for example QuerySO for ConcretelyName SO. It is used as the
      /// parameter type of the generated Query and QueryReportData.
      /// </summary>
      public string QueryModelName
      {
          get { return "Query" + ConcretelyName; }
      }
   }

   /// <summary>
   /// DAL层生成业务数据的帮助函数
   /// </summary>
   public static class GenerateDAL_Business
   {
      /// <summary>
      /// 生成业务数据的DAL
      /// </summary>
      public static string Generate(Params4BusinessDAL param)
      {
         // A null parameter object yields an empty string. Everything else is appended in a fixed
         // order, so new members must go before the closing class and namespace lines.
         if (param == null)
            return string.Empty;


         System.Text.StringBuilder sb = new StringBuilder();

         foreach (string s in param.UsingNamespace)
            sb.AppendLine(s);

         GeneratorTools.CreateComment4DAL(sb, param.ConcretelyName);

         sb.AppendLine("namespace " + param.DAL_Namespace);
         sb.AppendLine("{");
         sb.AppendLine("    /// <summary>");
         sb.AppendLine("    /// DAL数据层:" + param.DAL_Name);
         sb.AppendLine("    /// </summary>");

         // With IsMultiBridge the class also implements the IBridge_ interface for ConcretelyName;
         // otherwise it only derives from dalBaseBusiness.
         if (param.IsMultiBridge)
         {
            sb.AppendLine("    public class " + param.DAL_Name + " : dalBaseBusiness, IBridge_" + param.ConcretelyName);
         }
         else
            sb.AppendLine("    public class " + param.DAL_Name + " : dalBaseBusiness");
         
         sb.AppendLine("    {");
         sb.AppendLine("         /// <summary>");
         sb.AppendLine("         /// 构造器");
         sb.AppendLine("         /// </summary>");
         sb.AppendLine("         /// <param name=\"loginer\">当前登录用户</param>");
         sb.AppendLine("         public " + param.DAL_Name + "(Loginer loginer): base(loginer)");
         sb.AppendLine("         {");
         sb.AppendLine("             _SummaryKeyName = " + param.ORM_Name + ".__KeyName; //主表的主键字段");
         sb.AppendLine("             _SummaryTableName = " + param.ORM_Name + ".__TableName;//主表表名");
         // IsAutoDocNo selects UpdateKeyMode.OnlyDocumentNo in the generated constructor;
         // otherwise the key mode is None.
         if (param.IsAutoDocNo)
            sb.AppendLine("             _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;//单据号码，自动生成流水号");
         else
            sb.AppendLine("             _UpdateSummaryKeyMode = UpdateKeyMode.None;");

         if (param.IsSystemDB)
            sb.AppendLine("             _DBName = Globals.DEF_SYSTEM_DB;");


         sb.AppendLine("         }");
         sb.AppendLine("");
         sb.AppendLine("         /// <summary>");
         sb.AppendLine("         /// 根据表名获取该表的SQL命令生成器");
         sb.AppendLine("         /// </summary>");
         sb.AppendLine("         /// <param name=\"tableName\">表名</param>");
         sb.AppendLine("         /// <returns></returns>");
         // The generated CreateSqlGenerator maps a table to its ORM type by comparing TableName
         // with each model's __TableName: the master table first, then one line per detail table.
         // A table that matches none of them makes the generated code throw.
         sb.AppendLine("         protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)");
         sb.AppendLine("         {");
         sb.AppendLine("             Type ORM = null;");
         sb.AppendLine("             if (table.TableName == " + param.ORM_Name + ".__TableName) ORM = typeof(" + param.ORM_Name + ");//主表ORM对应关系");
         
         // A null DetailTableNames skips the detail mapping entirely, and GenerateDetailCode skips
         // null or empty entries inside the array.
         if (param.DetailTableNames != null)
            sb.AppendLine(GenerateDetailCode(param.DetailTableNames));

         sb.AppendLine("             if (ORM == null) throw new Exception(table.TableName + \"表没有ORM模型，请生成此表的Model类！\");");
         if (param.ORM_Type == ORMModuleType.GenerateTableFields)
            sb.AppendLine("             return new GenerateSqlCmdByTableFields(ORM, table, this.GeneratorFactory);");
         else
            sb.AppendLine("             return new GenerateSqlCmdByObjectClass(ORM, table, this.GeneratorFactory);");
         sb.AppendLine("         }");
         sb.AppendLine("");
         sb.AppendLine("");

         //
         // 标准查询功能 
         // 此查询函数是约定俗成的，尽量不要修改某些参数。
         //
         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          /// 查询功能，获取主表数据。此方法的参数仅供参考");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("        public DataTable Query(" + param.QueryModelName + " P)");
         sb.AppendLine("        {");
         // Each search item becomes one stored procedure parameter named after the field, with its
         // value read from the same-named property of the query model P.
         sb.AppendLine("            CommandHelper sp = _Database.CreateSqlProc(\"" + param.SpName_Query + "\");");

         if (param.SearchFunctionItems.Count > 0)
         {
            //生成查询函数的参数。
            foreach (SearchFunctionItem item in param.SearchFunctionItems)
            {
               // Type mapping: date-time fields go through ConvertEx.ToSqlDateTime as
               // DbType.DateTime, fields accepted by IsNumericType are sent as DbType.Int32, and
               // everything else as DbType.String.
               if ( GeneratorTools.IsDateTimeType(item.FieldType ) )
                  sb.AppendLine("            sp.AddParam(\"" + item.FieldName + "\", DbType.DateTime, ConvertEx.ToSqlDateTime(P." + item.FieldName + "));");

               else if (GeneratorTools.IsNumericType(item.FieldType))
                  sb.AppendLine("            sp.AddParam(\"" + item.FieldName + "\", DbType.Int32,P." + item.FieldName + ");");

               else
                  sb.AppendLine("            sp.AddParam(\"" + item.FieldName + "\", DbType.String,P." + item.FieldName + ");");
            }
         }

         sb.AppendLine("            return _Database.GetTable(sp.Command, " + param.ORM_Name + ".__TableName);");
         sb.AppendLine("        }");
         sb.AppendLine("");

         //生成查询报表的函数(可根据需求增加或修改查询参数的)
         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          /// 获取报表数据");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          /// <returns></returns>");
         sb.AppendLine("          public DataSet QueryReportData(" + param.QueryModelName + " P)");
         sb.AppendLine("          {");
         sb.AppendLine("              return null;");
         sb.AppendLine("          }");
         sb.AppendLine("");


         //实现DAL父类virtual方法(不可删除)
         sb.AppendLine("          //实现接口提供的基础查询方法");
         // The QueryBusinessBase overloads cast P with as to the specific query model and delegate
         // to the typed overload. A P of any other type therefore reaches the typed method as
         // null.
         sb.AppendLine("          public DataTable Query(QueryBusinessBase P)");
         sb.AppendLine("          {");
         sb.AppendLine("              return this.Query(P as " + param.QueryModelName + ");");
         sb.AppendLine("          }");
         sb.AppendLine("");

         //实现DAL父类virtual方法(不可删除)
         sb.AppendLine("          //实现接口提供的基础查询方法");
         sb.AppendLine("          public DataSet QueryReportData(QueryBusinessBase P)");
         sb.AppendLine("          {");
         sb.AppendLine("              return this.QueryReportData(P as " + param.QueryModelName + ");");
         sb.AppendLine("          }");
         sb.AppendLine("");
            
         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          /// 获取一张业务单据的数据，包括一条主表记录及(多张)明细表");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          /// <param name=\"docNo\">单据号码</param>");
         sb.AppendLine("          /// <returns></returns>");
         sb.AppendLine("          public System.Data.DataSet GetDataByKey(string docNo)");
         sb.AppendLine("          {");
         //
         // 说明：此存储过程可返回多张表
         //
         sb.AppendLine("            CommandHelper cmd = _Database.CreateSqlProc(\"" + param.SpName_GetDataByKey + "\");");
         sb.AppendLine("            cmd.AddParam(\"@DocNo\", DbType.String, docNo.Trim());");
         sb.AppendLine("            DataSet ds = _Database.GetDataSet(cmd.Command);");
         sb.AppendLine("            ds.Tables[0].TableName = " + param.ORM_Name + ".__TableName;");
         if (param.DetailTableNames != null && param.DetailTableNames.Length != 0)
            sb.AppendLine("            ds.Tables[1].TableName =" + param.DetailTableNames[0] + ".__TableName;//明细表");
         sb.AppendLine("            return ds;");
         sb.AppendLine("          }");
         sb.AppendLine("");

         //
         // 标准删除功能(可调用存储过程批量删除主表及明细表的数据)
         //
         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          ///删除一张单据，包括删除主表及明细表");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          public bool Delete(string docNo)");
         sb.AppendLine("          {");
         sb.AppendLine("            CommandHelper cmd = _Database.CreateSqlProc(\"" + param.SpName_Delete + "\");");
         sb.AppendLine("            cmd.AddParam(\"@DocNo\", DbType.String, docNo.Trim());");
         // The generated Delete reports success whenever the command's returned count is non-zero.
         sb.AppendLine("            int i = _Database.ExecuteCommand(cmd.Command);");
         sb.AppendLine("            return i != 0;");
         sb.AppendLine("          }");
         sb.AppendLine("");

         //
         // 标准保存功能(依靠DAL基础统一处理数据)
         //
         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          //保存数据");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          public override SaveResult Update(DataSet data)");
         sb.AppendLine("          {");
         sb.AppendLine("              //");
         sb.AppendLine("              //在这里,可以在保存数据前对参数data做处理，比如设置预设值");
         sb.AppendLine("              //在这里,可以手工启动事务关联更新其它表的数据，参考：dalPO.Update方法");
         sb.AppendLine("              //");
         sb.AppendLine("              //调用基类的方法保存数据");
         // The generated Update delegates saving entirely to the dalBaseBusiness base class.
         sb.AppendLine("              return base.Update(data);");
         sb.AppendLine("          }");
         sb.AppendLine("");

         //
         // 单据号码(重载基类的方法)
         //
         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          //获取单据流水号码");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          protected override string GetNumber(DbTransaction tran)");
         sb.AppendLine("          {");

         sb.AppendLine("              //string docNo = DocNoTool.GetNumber(tran, \"" + param.DocNoPrefixChar + "\");//注意修改流水号字头!");
         sb.AppendLine("");
         sb.AppendLine("              //格式：XX0000001~N");
         // DocNoPrefixChar is embedded as a string literal in the generated numbering call, and
         // the GetNumber alternative above it is emitted only as a commented-out line.
         sb.AppendLine("              string docNo = DocNoTool.GetDataSN(tran, \"" + param.DocNoPrefixChar + "\", true, 6);");
         sb.AppendLine("              return docNo;");
         sb.AppendLine("          }");
         sb.AppendLine("");


         //END
         sb.AppendLine("     }//public class");
         sb.AppendLine("}//namespace");
         sb.AppendLine("");

         return sb.ToString();
      }//function


      /// <summary>
      /// 生成明细的代码
      /// </summary>
      private static string GenerateDetailCode(string[] detailTables)
      {
         // Emits one mapping line per non-empty detail name. With names A, an empty string and B,
         // lines are produced for A and B only; an empty array returns an empty string, which the
         // caller's AppendLine still turns into a blank line.
         System.Text.StringBuilder sb = new StringBuilder("");
         foreach (string f in detailTables)
         {
            if (!string.IsNullOrEmpty(f))
               sb.AppendLine("             if (table.TableName == " + f + ".__TableName) ORM = typeof(" + f + "); //明细表ORM对应关系");
         }
         return sb.ToString();
      }

   }
}
