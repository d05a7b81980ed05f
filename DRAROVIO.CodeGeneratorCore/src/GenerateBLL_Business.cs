/*
 * Builds the C# source text of a business-document BLL class from a Params4BusinessBLL instance.
 * The constructor stores the parameters. Generate then appends, in a fixed order, the using lines,
 * a header from GeneratorTools.CreateComment4BLL, a namespace and a class deriving from
 * bllBaseBusiness whose methods forward to a single bridge field. The two private properties
 * choose that field's type and name from IsMultiBridge, so every emitted member refers to it the
 * same way. Optional pieces are switched on by flags and collections on the parameters: the
 * CreateBridge factory, the logging branch in Update, the master-row defaults, the detail-table
 * copy and the Query forwarder.
 */
using System;
using System.Text;

namespace DRAROVIO.CodeGeneratorCore
{
   /// <summary>
   /// BLL层生成的帮助函数
   /// </summary>
   public class GenerateBLL_Business
   {
      /// <summary>
      /// Parameters supplied at construction. They are only assigned in the constructor and are
      /// read by both bridge properties and by Generate.
      /// </summary>
      private Params4BusinessBLL _param;
      public GenerateBLL_Business(Params4BusinessBLL param )
      {
         _param = param;
      }

      /// <summary>
      /// Type name of the emitted bridge field. With IsMultiBridge it is IBridge_ plus
      /// ConcretelyName (ConcretelyName SO gives IBridge_SO); otherwise it is the concrete DAL
      /// class name.
      /// </summary>
      private string BridgeDeclareType
      {
         get
         {
            if (_param.IsMultiBridge)
               return "IBridge_" + _param.ConcretelyName;
            else
               return _param.DAL_Name;
         }
      }
      /// <summary>
      /// Field name used in the declaration and in every forwarding call. It follows the same
      /// IsMultiBridge branch as BridgeDeclareType: _Bridge for the interface type, _DAL for the
      /// concrete class.
      /// </summary>
      private string BridgeInstanceName
      {
         get
         {
            if (_param.IsMultiBridge)
               return "_Bridge";
            else
               return "_DAL";
         }
      }
      /// <summary>
      /// Returns the whole class as one string. Each conditional block must append its own closing
      /// brace, because the final two lines only close the class and the namespace.
      /// </summary>
      public string Generate()
      {
         Params4BusinessBLL param = this._param;

         System.Text.StringBuilder sb = new StringBuilder();
         // Each entry is written verbatim as its own line, so entries must already be complete
         // using statements.
         foreach (string s in param.UsingNamespace)
            sb.AppendLine(s);

         GeneratorTools.CreateComment4BLL(sb,param.ConcretelyName);
         sb.AppendLine("namespace " + param.BLL_Namespace);
         sb.AppendLine("{");
         sb.AppendLine("    /// <summary>");
         sb.AppendLine("    /// 业务逻辑层:" + param.BLL_Name);
         sb.AppendLine("    /// </summary>");
         sb.AppendLine("    public class " + param.BLL_Name + " : bllBaseBusiness");
         sb.AppendLine("    {");
         // The field starts as null in the emitted class and is assigned by the emitted
         // constructor below.
         sb.AppendLine("         private " + this.BridgeDeclareType + " " + this.BridgeInstanceName + " = null;");
         sb.AppendLine("");
         sb.AppendLine("         /// <summary>");
         sb.AppendLine("         /// 构造器");
         sb.AppendLine("         /// </summary>");
         sb.AppendLine("         public " + param.BLL_Name + "()");
         sb.AppendLine("         {");
         // The emitted constructor reads __KeyName and __TableName from the ORM type, so ORM_Name
         // must name a generated model class that exposes both members.
         sb.AppendLine("             _KeyFieldName = " + param.ORM_Name + ".__KeyName; //主键字段");
         sb.AppendLine("             _SummaryTableName = " + param.ORM_Name + ".__TableName;//表名");
         // The logging choice is fixed into the generated code at generation time as the literal
         // true or false.
         sb.AppendLine("             _WriteDataLog = " + (param.IsAllowDataOperateLog ? "true" : "false") + ";//保存数据修改日志");
         // In multi-bridge mode the constructor calls the CreateBridge method emitted just below.
         // Otherwise it constructs the DAL directly with the current user.
         if (param.IsMultiBridge)
            sb.AppendLine("             " + this.BridgeInstanceName + " = this.CreateBridge();//实例化桥接功能");
         else
            sb.AppendLine("             " + this.BridgeInstanceName + " = new " + param.DAL_Name + "(Loginer.CurrentUser);//实例化桥接功能");
         sb.AppendLine("         }");
         sb.AppendLine("");

         //如果是多桥接模式，增加一个创建桥接策略实例的函数
         if (param.IsMultiBridge)
         {
            // Emitted only in multi-bridge mode, because only then does the constructor call
            // CreateBridge. The generated factory returns the DAL when BridgeFactory.IsADODirect
            // holds, throws CustomException for any other bridge type, and otherwise reaches
            // return null.
            sb.AppendLine("         /// <summary>");
            sb.AppendLine("         /// 创建桥接策略层的实例");
            sb.AppendLine("         /// </summary>");
            sb.AppendLine("         /// <returns></returns>");
            sb.AppendLine("         private IBridge_" + param.ConcretelyName + " CreateBridge()");
            sb.AppendLine("         {");
            sb.AppendLine("             //注意：生成的DAL层测试代码可能与正式环境下的类名重复，导致编译失败");
            sb.AppendLine("             if (BridgeFactory.IsADODirect)");
            sb.AppendLine("                 return new " + param.DAL_Name + "(Loginer.CurrentUser);");
            sb.AppendLine("");
            sb.AppendLine("             //若支持WCF服务，参考WebRef.dll模块WCF_SO,WCF_AR,WCF_AP等示例源码来实现接口。");
            sb.AppendLine("             //if (BridgeFactory.IsWCFBridge)");
            sb.AppendLine("             //  return new WCF_" + param.ConcretelyName + "();");
            sb.AppendLine("");
            sb.AppendLine("             if (BridgeFactory.BridgeType != BridgeType.ADODirect)");
            sb.AppendLine("                throw new CustomException(\"代码生成器暂不支持创建WCF桥接层的实例，请使用ADO-Direct模式测试！\");");
            sb.AppendLine("");
            sb.AppendLine("             return null;");
            sb.AppendLine("         }");
            sb.AppendLine("");
         }

         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          ///根据单据号码取业务数据");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          public override DataSet GetDataByKey(string keyValue, bool resetCurrent)");
         sb.AppendLine("          {");
         // The generated GetDataByKey fetches through the bridge and applies numeric defaults. It
         // replaces _CurrentBusiness only when resetCurrent is true, so a lookup with false leaves
         // the record currently held untouched.
         sb.AppendLine("              DataSet ds = " + this.BridgeInstanceName + ".GetDataByKey(keyValue); ");
         sb.AppendLine("              this.SetNumericDefaultValue(ds); //设置预设值");
         sb.AppendLine("              if (resetCurrent) _CurrentBusiness = ds; //保存当前业务数据的对象引用");
         sb.AppendLine("              return ds;");
         sb.AppendLine("           }");
         sb.AppendLine("");

         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          ///删除单据");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          public override bool Delete(string keyValue)");
         sb.AppendLine("          {");
         // Delete and CheckNoExists pass the key straight to the bridge with no extra logic.
         sb.AppendLine("              return " + this.BridgeInstanceName + ".Delete(keyValue);");
         sb.AppendLine("          }");
         sb.AppendLine("");
         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          ///检查单号是否存在");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          public bool CheckNoExists(string keyValue)");
         sb.AppendLine("          {");
         sb.AppendLine("              return " + this.BridgeInstanceName + ".CheckNoExists(keyValue);");
         sb.AppendLine("          }");
         sb.AppendLine("");
         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          ///保存数据");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          public override SaveResult Update(DataSet saveData)");
         sb.AppendLine("          {");
         // When logging is allowed, the generated Update writes edit history only after a
         // successful save and only while _WriteDataLog is still true at run time. When logging is
         // not allowed, no log code is emitted and the bridge result is returned directly.
         if (_param.IsAllowDataOperateLog)
         {
            sb.AppendLine("              SaveResult result = " + this.BridgeInstanceName + ".Update(saveData); //交给数据层处理");
            sb.AppendLine("              if (result.Success && _WriteDataLog)");
            sb.AppendLine("                  LogEditHistory.WriteLog(saveData, _KeyFieldName);");
            sb.AppendLine("              return result;");
         }
         else
         {
            sb.AppendLine("              return " + this.BridgeInstanceName + ".Update(saveData); //交给数据层处理");
         }
         sb.AppendLine("          }");
         sb.AppendLine("");

         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          ///审核单据");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          public override void ApprovalBusiness(DataRow summaryRow)");
         sb.AppendLine("          {");
         // Generated approval stamps the date, user and flag Y on the summary row in memory. It
         // then sends the same values to the bridge in a QueryApproval keyed by that row's primary
         // key value.
         sb.AppendLine("               summaryRow[CommonFields.AppDate] = DateTime.Now;");
         sb.AppendLine("               summaryRow[CommonFields.AppUser] = Loginer.CurrentUser.Account;");
         sb.AppendLine("               summaryRow[CommonFields.FlagApp] = \"Y\";");
         sb.AppendLine("");
         sb.AppendLine("               string key = ConvertEx.ToString(summaryRow[" + param.ORM_Name + ".__KeyName]);");
         sb.AppendLine("");
         sb.AppendLine("               QueryApproval P = new QueryApproval");
         sb.AppendLine("               {");
         sb.AppendLine("                   KeyValue = key,");
         sb.AppendLine("                   AppDate = DateTime.Now,");
         sb.AppendLine("                   AppUser = Loginer.CurrentUser.Account,");
         sb.AppendLine("                   FlagApp = \"Y\"");
         sb.AppendLine("               };");
         sb.AppendLine("               " + this.BridgeInstanceName + ".ApprovalBusiness(P);");
         sb.AppendLine("          }");
         sb.AppendLine("");

         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          ///新增一张业务单据");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          public override void NewBusiness()");
         sb.AppendLine("          {");
         // The generated NewBusiness expects _CurrentBusiness to already hold a data set that
         // contains the table named by the ORM's __TableName. It adds one row and fills the key
         // column with a placeholder text.
         sb.AppendLine("              DataTable summaryTable = _CurrentBusiness.Tables[" + param.ORM_Name + ".__TableName];");
         sb.AppendLine("              DataRow row = summaryTable.Rows.Add();     ");
         sb.AppendLine("");
         sb.AppendLine("              //新增状态：主表记录设置初始值");
         sb.AppendLine("              row[" + param.ORM_Name + ".__KeyName] = \"*自动生成*\";");

         // The four audit columns are emitted only when SetMasterRowDefaultValue is set. The
         // output then references CreatedBy, CreationDate, LastUpdatedBy and LastUpdateDate on the
         // ORM class, so that class must define them.
         if (param.SetMasterRowDefaultValue)
         {
            sb.AppendLine("              row[" + param.ORM_Name + ".CreatedBy] = Loginer.CurrentUser.Account;");
            sb.AppendLine("              row[" + param.ORM_Name + ".CreationDate] = DateTime.Now;");
            sb.AppendLine("              row[" + param.ORM_Name + ".LastUpdatedBy] = Loginer.CurrentUser.Account;");
            sb.AppendLine("              row[" + param.ORM_Name + ".LastUpdateDate] = DateTime.Now;");
         }

         sb.AppendLine("           }");
         sb.AppendLine("");

         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          ///创建用于保存的临时数据");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          public override DataSet CreateSaveData(DataSet sourceData)");
         sb.AppendLine("          {");
         // The generated CreateSaveData ends the pending edit on the bound row before copying, so
         // values still being edited are included. The master table is copied from DataBinder,
         // while the detail table comes from sourceData.
         sb.AppendLine("             this.DataBindRow.EndEdit();");
         sb.AppendLine("");
         sb.AppendLine("             //创建用于保存的临时数据,包含主表或明细表");
         sb.AppendLine("             DataSet save = new DataSet();");
         sb.AppendLine("             save.Tables.Add(this.DataBinder.Copy());//将<主表>添加到数据集");
         sb.AppendLine("");
         sb.AppendLine("             this.UpdateCommonFieldsValue(save.Tables[0]); //更新公共字段数据");
         sb.AppendLine("");
         // Only the first detail name is used: with names A and B, only A's table is copied into
         // the save set. An empty array emits no detail block at all.
         if (param.DetailTableNames.Length != 0)
         {
            sb.AppendLine("             //收集明细表数据");
            sb.AppendLine("             DataTable detail = sourceData.Tables[" + param.DetailTableNames[0] + ".__TableName].Copy();");
            sb.AppendLine("             this.UpdateCommonFieldsValue(detail); //更新明细表的公共字段数据");
            sb.AppendLine("             save.Tables.Add(detail); //将<明细表>添加到数据集 ");
            sb.AppendLine("");
         }
            
         sb.AppendLine("");
         sb.AppendLine("             return save;");
         sb.AppendLine("          }");
         sb.AppendLine("");

         // The Query forwarder is emitted only when search items exist, whereas QueryReportData is
         // always emitted. Both take a parameter of type Query plus ConcretelyName, for example
         // QuerySO.
         if (param.SearchFunctionItems.Count > 0)
         {
            sb.AppendLine("          /// <summary>");
            sb.AppendLine("          ///查询数据");
            sb.AppendLine("          /// </summary>");
            sb.AppendLine("        public DataTable Query(Query" + param.ConcretelyName + " P)");
            sb.AppendLine("        {");
            sb.AppendLine("            return " + this.BridgeInstanceName + ".Query(P);");
            sb.AppendLine("        }");
            sb.AppendLine("");
         }

         sb.AppendLine("          /// <summary>");
         sb.AppendLine("          ///获取报表数据");
         sb.AppendLine("          /// </summary>");
         sb.AppendLine("          public DataSet QueryReportData(Query"+ param.ConcretelyName + " P)");
         sb.AppendLine("          {");
         sb.AppendLine("              return " + this.BridgeInstanceName + ".QueryReportData(P);");
         sb.AppendLine("          }");
         sb.AppendLine("");

         sb.AppendLine("     }");
         sb.AppendLine("}");
         return sb.ToString();
      }//function

   }
}
