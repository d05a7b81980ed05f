/*
 * Each method turns one Params4BusinessBLL into C# source text: ConcretelyName prefixes the
 * operations and names the typed query and bridge types, WcfInterfaceName names the contract, and
 * DAL_Name names the data class the server creates. A generated call starts in the proxy, which
 * encrypts the current user into a ticket and calls the contract operation ConcretelyName_X. The
 * server class then validates that ticket, builds the DAL with the resulting Loginer, runs the
 * matching DAL method and compresses any data for the proxy to decompress. The methods share no
 * state and each builds its own StringBuilder, so they can run in any order; only the texts they
 * return must be compiled together.
 */
using System;
using System.Data;
using System.Text;

namespace DRAROVIO.CodeGeneratorCore.GeneratorCore
{
    /// <summary>
    /// Emits the C# pieces that carry one module's operations over WCF: the contract interface, the
    /// client proxy, the bridge interface and the server class. Their method names and signatures
    /// must match each other.
    /// </summary>
    public class GenerateWcfProxy
    {
        #region WCF接口
        /// <summary>
        /// Every operation takes the encrypted login ticket first, and the server validates it
        /// before doing any work.
        /// </summary>
        public string GenerateWCFContractInterface(Params4BusinessBLL param)
        {
            // A new builder is made on every call, so the returned string holds only this
            // interface and nothing from earlier calls.
            StringBuilder sb = new StringBuilder();
            // These using lines are part of the output; the generated interface needs them to
            // resolve DataSet, QueryApproval and the typed query class in its signatures.
            sb.AppendLine("using DRAROVIO.Interfaces;");
            sb.AppendLine("using System;");
            sb.AppendLine("using System.Data;");
            sb.AppendLine("using System.ServiceModel;");
            sb.AppendLine("");
            // The proxy refers to the contract as DRAROVIO.WCFContract plus WcfInterfaceName, and
            // the server class resolves it from a child namespace, so renaming this namespace
            // means changing both other generators as well.
            sb.AppendLine("namespace DRAROVIO.WCFContract");
            sb.AppendLine("{");
            GeneratorTools.CreateComment(sb, param.ConcretelyName + "的WCF服务接口");
            sb.AppendLine("");
            sb.AppendLine("    [ServiceContract(Namespace = \"http://www.DRAROVIO.com\")]");
            // The interface is partial, so each module's operations, generated with its own
            // ConcretelyName, can sit in a separate file and still form one contract.
            sb.AppendLine("    public partial interface " + param.WcfInterfaceName);
            sb.AppendLine("    {");
            sb.AppendLine("");
            // The region marker is emitted into the output so the block of operations can be
            // copied as one unit into an existing contract file.
            sb.AppendLine("        #region 将下列代码添加到服务端WCF接口文件中");
            sb.AppendLine("");
            sb.AppendLine("        [OperationContract]");
            // Operation names are prefixed with ConcretelyName so several modules can share one
            // partial contract interface without name clashes.
            sb.AppendLine("        void " + param.ConcretelyName + "_ApprovalBusiness(byte[] loginTicket,QueryApproval P);");
            sb.AppendLine("");
            sb.AppendLine("        [OperationContract]");
            // CheckNoExists and Delete return a plain bool over the wire, with no compression,
            // unlike the operations that return data.
            sb.AppendLine("        bool " + param.ConcretelyName + "_CheckNoExists(byte[] loginTicket, string keyValue);");
            sb.AppendLine("");
            sb.AppendLine("        [OperationContract]");
            sb.AppendLine("        bool " + param.ConcretelyName + "_Delete(byte[] loginTicket, string keyValue);");
            sb.AppendLine("");
            sb.AppendLine("        [OperationContract]");
            // Data comes back as byte[] rather than DataSet because the server compresses its
            // result and the proxy decompresses it.
            sb.AppendLine("        byte[] " + param.ConcretelyName + "_GetDataByKey(byte[] loginTicket, string keyValue);");
            sb.AppendLine("");
            sb.AppendLine("        [OperationContract]");
            // Update sends its DataSet uncompressed but still returns byte[], because its result
            // is a SaveResult compressed as an object.
            sb.AppendLine("        byte[] " + param.ConcretelyName + "_Update(byte[] loginTicket, DataSet saveData);");
            sb.AppendLine("");
            sb.AppendLine("        [OperationContract]");
            // Query and QueryReportData take the same typed query; for ConcretelyName "Order" this
            // line reads "byte[] Order_Query(byte[] loginTicket,QueryOrder P);".
            sb.AppendLine("        byte[] " + param.ConcretelyName + "_Query(byte[] loginTicket,Query" + param.ConcretelyName + " P);");
            sb.AppendLine("");
            sb.AppendLine("        [OperationContract]");
            // QueryReportData differs from Query only in what the server packs into the bytes: a
            // whole DataSet rather than a single wrapped table.
            sb.AppendLine("        byte[] " + param.ConcretelyName + "_QueryReportData(byte[] loginTicket,Query" + param.ConcretelyName + " P);");
            sb.AppendLine("");
            sb.AppendLine("        #endregion");
            sb.AppendLine("");
            sb.AppendLine("    }");
            sb.AppendLine("}");

            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// 生成WCF代理层
        /// </summary>
        public string GenerateWcfProxyClass(Params4BusinessBLL param)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("");
            sb.AppendLine("using DRAROVIO.Common;");
            sb.AppendLine("using DRAROVIO.Core;");
            sb.AppendLine("using DRAROVIO.Interfaces;");
            sb.AppendLine("using System;");
            sb.AppendLine("using System.Data;");
            sb.AppendLine("using System.ServiceModel;");
            sb.AppendLine("");
            sb.AppendLine("namespace DRAROVIO.WebRef.YourModuleName ");
            sb.AppendLine("{");
            GeneratorTools.CreateComment(sb, param.ConcretelyName + "的WCF代理层");
            sb.AppendLine("");
            // These lines starting with // are written into the generated file as comments telling
            // where the class belongs; they are not comments of this generator.
            sb.AppendLine("    //");
            sb.AppendLine("    //将下列代码移到SBP.WebRef模块中");
            sb.AppendLine("    //");
            // The generated class implements IBridge_ConcretelyName, so GenerateBridgeInterface
            // output must be present for the proxy to compile.
            sb.AppendLine("    public class WCF_" + param.ConcretelyName + " : IBridge_" + param.ConcretelyName);
            sb.AppendLine("    {");
            // The contract type is written fully qualified, so the generated proxy compiles
            // without a using line for DRAROVIO.WCFContract.
            sb.AppendLine("        private DRAROVIO.WCFContract." + param.WcfInterfaceName + " client");
            sb.AppendLine("        {");
            // A getter rather than a field, so each call asks WCFFactory for a channel instead of
            // holding one.
            sb.AppendLine("            get { return WCFFactory.Create<DRAROVIO.WCFContract." + param.WcfInterfaceName + ">(); }");
            sb.AppendLine("        }");
            sb.AppendLine("");
            // This typed Query is the member IBridge_ConcretelyName itself declares; its signature
            // must match the one written by GenerateBridgeInterface exactly.
            sb.AppendLine("        public DataTable Query(Query" + param.ConcretelyName + " P)");
            sb.AppendLine("        {");
            // The current user is encrypted again on every call; no ticket is cached.
            sb.AppendLine("            byte[] loginTicket = WebServiceSecurity.EncryptLoginer(Loginer.CurrentUser);");
            // Reading client here calls the getter, so this single call gets whatever
            // WCFFactory.Create returns at that moment.
            sb.AppendLine("            byte[] bs = client." + param.ConcretelyName + "_Query(loginTicket, P);");
            // The server wraps the single table in a DataSet before compressing, so the client
            // takes Tables[0].
            sb.AppendLine("            return ZipTools.DecompressionDataSet(bs).Tables[0];");
            sb.AppendLine("        }");
            sb.AppendLine("");
            // Overload used through the base query type; the cast with "as" gives null when P is
            // another query type, and that null is passed on to the service.
            sb.AppendLine("        public DataTable Query(QueryBusinessBase P)");
            sb.AppendLine("        {");
            sb.AppendLine("            return this.Query(P as Query" + param.ConcretelyName + ");");
            sb.AppendLine("        }");
            sb.AppendLine("");
            // QueryReportData returns the decompressed DataSet with all its tables, because the
            // server compresses the DAL's DataSet without wrapping it.
            sb.AppendLine("        public DataSet QueryReportData(Query" + param.ConcretelyName + " P)");
            sb.AppendLine("        {");
            sb.AppendLine("            byte[] loginTicket = WebServiceSecurity.EncryptLoginer(Loginer.CurrentUser);");
            sb.AppendLine("            byte[] bs = client." + param.ConcretelyName + "_QueryReportData(loginTicket, P);");
            sb.AppendLine("            return ZipTools.DecompressionDataSet(bs);");
            sb.AppendLine("        }");
            sb.AppendLine("");
            // As with Query, this overload forwards through an "as" cast to the typed query class.
            sb.AppendLine("        public DataSet QueryReportData(QueryBusinessBase P)");
            sb.AppendLine("        {");
            sb.AppendLine("            return this.QueryReportData(P as Query" + param.ConcretelyName + ");");
            sb.AppendLine("        }");
            sb.AppendLine("");
            // ApprovalBusiness returns nothing; when the server fails, the caller sees the
            // FaultException thrown by the generated server method.
            sb.AppendLine("        public void ApprovalBusiness(QueryApproval P)");
            sb.AppendLine("        {");
            sb.AppendLine("            byte[] loginTicket = WebServiceSecurity.EncryptLoginer(Loginer.CurrentUser);");
            sb.AppendLine("            client." + param.ConcretelyName + "_ApprovalBusiness(loginTicket, P);");
            sb.AppendLine("        }");
            sb.AppendLine("");
            // CheckNoExists and Delete hand the service's bool straight back to the caller, with
            // no decompression step.
            sb.AppendLine("        public bool CheckNoExists(string keyValue)");
            sb.AppendLine("        {");
            sb.AppendLine("            byte[] loginTicket = WebServiceSecurity.EncryptLoginer(Loginer.CurrentUser);");
            sb.AppendLine("            return client." + param.ConcretelyName + "_CheckNoExists(loginTicket, keyValue);");
            sb.AppendLine("        }");
            sb.AppendLine("");
            sb.AppendLine("        public bool Delete(string keyValue)");
            sb.AppendLine("        {");
            sb.AppendLine("            byte[] loginTicket = WebServiceSecurity.EncryptLoginer(Loginer.CurrentUser);");
            sb.AppendLine("            return client." + param.ConcretelyName + "_Delete(loginTicket, keyValue);");
            sb.AppendLine("        }");
            sb.AppendLine("");
            // GetDataByKey returns every table the server compressed, so a caller reads the header
            // rows and any detail rows from the one DataSet.
            sb.AppendLine("        public DataSet GetDataByKey(string keyValue)");
            sb.AppendLine("        {");
            sb.AppendLine("            byte[] loginTicket = WebServiceSecurity.EncryptLoginer(Loginer.CurrentUser);");
            sb.AppendLine("            byte[] bs = client." + param.ConcretelyName + "_GetDataByKey(loginTicket, keyValue);");
            sb.AppendLine("            return ZipTools.DecompressionDataSet(bs);");
            sb.AppendLine("        }");
            sb.AppendLine("");
            sb.AppendLine("        public SaveResult Update(DataSet saveData)");
            sb.AppendLine("        {");
            sb.AppendLine("            byte[] loginTicket = WebServiceSecurity.EncryptLoginer(Loginer.CurrentUser);");
            sb.AppendLine("            byte[] bs = client." + param.ConcretelyName + "_Update(loginTicket, saveData);");
            // Update returns a compressed object rather than a DataSet, so it is decompressed with
            // DecompressionObject and cast to SaveResult.
            sb.AppendLine("            return (SaveResult)ZipTools.DecompressionObject(bs);");
            sb.AppendLine("        }");
            sb.AppendLine("");
            sb.AppendLine("    }");
            sb.AppendLine("}");

            // The returned text is the full proxy file; nothing here writes it to disk.
            return sb.ToString();
        }


        /// <summary>
        /// 生成页面数据加载的类IBridge策略接口（需放到SBP.Interfaces模块）
        /// </summary>
        public string GenerateBridgeInterface(Params4BusinessBLL param)
        {
            // Written with or without search fields: the proxy and the multi-bridge DAL implement
            // it either way.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("");
            sb.AppendLine("using System;");
            sb.AppendLine("using System.Data;");
            sb.AppendLine("");
            // The bridge interface goes into DRAROVIO.Interfaces, the namespace the proxy and
            // server class both import.
            sb.AppendLine("namespace DRAROVIO.Interfaces ");
            sb.AppendLine("{");
            GeneratorTools.CreateComment(sb, param.ConcretelyName + "的IBridge策略接口");
            sb.AppendLine("");
            // Partial and derived from IBridgeBase_Business; only the typed Query is added here,
            // the other operations are expected from the base.
            sb.AppendLine("    public partial interface IBridge_" + param.ConcretelyName + " : IBridgeBase_Business");
            sb.AppendLine("    {");
            sb.AppendLine("");
            // The query class name is built the same way as in the contract; for ConcretelyName
            // "Order" this line is "DataTable Query(QueryOrder P);".
            sb.AppendLine("        DataTable Query(Query" + param.ConcretelyName + " P);");
            sb.AppendLine("");
            sb.AppendLine("    }");
            sb.AppendLine("");
            sb.AppendLine("}");
            return sb.ToString();
        }

        /// <summary>
        /// 生成WCF服务端类(需放到SBP.WCFContract模块)
        /// </summary>
        public string GenerateWcfServerClass(Params4BusinessBLL param)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("using DRAROVIO.Common;");
            sb.AppendLine("using DRAROVIO.Core;");
            sb.AppendLine("using DRAROVIO.Interfaces;");
            // The class named by DAL_Name is written unqualified in the server methods, so it must
            // be reachable through one of these using lines.
            sb.AppendLine("using DRAROVIO.DataAccess;");
            sb.AppendLine("using DRAROVIO.DemoDAL;");
            sb.AppendLine("using DRAROVIO.Models;");
            sb.AppendLine("using System;");
            sb.AppendLine("using System.Data;");
            sb.AppendLine("using System.ServiceModel;");
            sb.AppendLine("");
            // The server class is placed in a child namespace, so the contract interface in
            // DRAROVIO.WCFContract resolves without its own using line.
            sb.AppendLine("namespace DRAROVIO.WCFContract.WCF_Class");
            sb.AppendLine("{");
            sb.AppendLine("");
            // Server-side exception details are sent to clients as faults.
            sb.AppendLine("    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]");
            // WCF_ExceptionHandler is passed by type to the WCF_ExceptionBehaviour attribute on
            // the generated class.
            sb.AppendLine("    [WCF_ExceptionBehaviour(typeof(WCF_ExceptionHandler))]");
            // The class name is the interface name without its first character, so an "I" prefix
            // is assumed: IDemoService gives DemoService. An empty name throws here.
            sb.AppendLine("    public class " + param.WcfInterfaceName.Substring(1, param.WcfInterfaceName.Length - 1) + " : " + param.WcfInterfaceName);
            sb.AppendLine("    {");
            sb.AppendLine("");
            sb.AppendLine("        #region 将下列代码添加到服务器端SBP.WCFContract模块的WCF服务文件中");
            sb.AppendLine("");
            // Every server method follows one order: validate the ticket, create a new DAL with
            // that Loginer, call the DAL method of the same name and, when data comes back,
            // compress it.
            sb.AppendLine("        public byte[] " + param.ConcretelyName + "_Query(byte[] loginTicket, Query" + param.ConcretelyName + " P)");
            sb.AppendLine("        {");
            sb.AppendLine("            try");
            sb.AppendLine("            {");
            // The ticket is validated inside the try, so a failed validation is also reported as a
            // FaultException carrying only the message.
            sb.AppendLine("                Loginer loginer = WebSecurity.ValidateLoginer(loginTicket);");
            // DAL_Name must name a class with a constructor taking a Loginer; for DAL_Name
            // "dalOrder" this line reads "DataTable data = new dalOrder(loginer).Query(P);".
            sb.AppendLine("                DataTable data = new " + param.DAL_Name + "(loginer).Query(P);");
            // TableToDataSet is needed because the compression helper takes a DataSet, and the
            // proxy reads Tables[0] back.
            sb.AppendLine("                return ZipTools.CompressionDataSet(ServerLibrary.TableToDataSet(data));");
            sb.AppendLine("            }");
            sb.AppendLine("            catch (Exception ex)");
            sb.AppendLine("            {");
            // Only ex.Message reaches the client; the stack trace and inner exceptions are
            // dropped.
            sb.AppendLine("                throw new FaultException(ex.Message);");
            sb.AppendLine("            }");
            sb.AppendLine("        }");
            sb.AppendLine("");
            sb.AppendLine("        public byte[] " + param.ConcretelyName + "_QueryReportData(byte[] loginTicket, Query" + param.ConcretelyName + " P)");
            sb.AppendLine("        {");
            sb.AppendLine("            try");
            sb.AppendLine("            {");
            sb.AppendLine("                Loginer loginer = WebSecurity.ValidateLoginer(loginTicket);");
            // The DataSet is compressed exactly as the DAL returns it, which is why the proxy
            // returns it whole instead of picking one table.
            sb.AppendLine("                DataSet data = new " + param.DAL_Name + "(loginer).QueryReportData(P);");
            sb.AppendLine("                return ZipTools.CompressionDataSet(data);");
            sb.AppendLine("            }");
            sb.AppendLine("            catch (Exception ex)");
            sb.AppendLine("            {");
            sb.AppendLine("                throw new FaultException(ex.Message);");
            sb.AppendLine("            }");
            sb.AppendLine("        }");
            sb.AppendLine("");
            // ApprovalBusiness has no result to compress, but it keeps the same try and catch, so
            // a DAL exception still reaches the client as a fault.
            sb.AppendLine("        public void " + param.ConcretelyName + "_ApprovalBusiness(byte[] loginTicket,QueryApproval P)");
            sb.AppendLine("        {");
            sb.AppendLine("            try");
            sb.AppendLine("            {");
            sb.AppendLine("                Loginer loginer = WebSecurity.ValidateLoginer(loginTicket);");
            sb.AppendLine("                new " + param.DAL_Name + "(loginer).ApprovalBusiness(P);");
            sb.AppendLine("            }");
            sb.AppendLine("            catch (Exception ex)");
            sb.AppendLine("            {");
            sb.AppendLine("                throw new FaultException(ex.Message);");
            sb.AppendLine("            }");
            sb.AppendLine("        }");
            sb.AppendLine("");
            sb.AppendLine("        public bool " + param.ConcretelyName + "_CheckNoExists(byte[] loginTicket, string keyValue)");
            sb.AppendLine("        {");
            sb.AppendLine("            try");
            sb.AppendLine("            {");
            sb.AppendLine("                Loginer loginer = WebSecurity.ValidateLoginer(loginTicket);");
            // The bool comes straight from the DAL; no compression is applied, matching the proxy,
            // which returns it unchanged.
            sb.AppendLine("                return new " + param.DAL_Name + "(loginer).CheckNoExists(keyValue);");
            sb.AppendLine("            }");
            sb.AppendLine("            catch (Exception ex)");
            sb.AppendLine("            {");
            sb.AppendLine("                throw new FaultException(ex.Message);");
            sb.AppendLine("            }");
            sb.AppendLine("        }");
            sb.AppendLine("");
            sb.AppendLine("        public bool " + param.ConcretelyName + "_Delete(byte[] loginTicket, string keyValue)");
            sb.AppendLine("        {");
            sb.AppendLine("            try");
            sb.AppendLine("            {");
            sb.AppendLine("                Loginer loginer = WebSecurity.ValidateLoginer(loginTicket);");
            sb.AppendLine("                return new " + param.DAL_Name + "(loginer).Delete(keyValue);");
            sb.AppendLine("            }");
            sb.AppendLine("            catch (Exception ex)");
            sb.AppendLine("            {");
            sb.AppendLine("                throw new FaultException(ex.Message);");
            sb.AppendLine("            }");
            sb.AppendLine("        }");
            sb.AppendLine("");
            sb.AppendLine("        public byte[] " + param.ConcretelyName + "_GetDataByKey(byte[] loginTicket, string keyValue)");
            sb.AppendLine("        {");
            sb.AppendLine("            try");
            sb.AppendLine("            {");
            sb.AppendLine("                Loginer loginer = WebSecurity.ValidateLoginer(loginTicket);");
            // GetDataByKey compresses the DAL's DataSet as is, so any header and detail tables
            // travel together.
            sb.AppendLine("                DataSet data = new " + param.DAL_Name + "(loginer).GetDataByKey(keyValue);");
            sb.AppendLine("                return ZipTools.CompressionDataSet(data);");
            sb.AppendLine("            }");
            sb.AppendLine("            catch (Exception ex)");
            sb.AppendLine("            {");
            sb.AppendLine("                throw new FaultException(ex.Message);");
            sb.AppendLine("            }");
            sb.AppendLine("        }");
            sb.AppendLine("");
            sb.AppendLine("        public byte[] " + param.ConcretelyName + "_Update(byte[] loginTicket, DataSet saveData)");
            sb.AppendLine("        {");
            sb.AppendLine("            try");
            sb.AppendLine("            {");
            sb.AppendLine("                Loginer loginer = WebSecurity.ValidateLoginer(loginTicket);");
            // A new DAL is made for each request, so no DAL state is carried from one call to the
            // next.
            sb.AppendLine("                SaveResult result = new " + param.DAL_Name + "(loginer).Update(saveData);");
            // SaveResult is sent as a compressed object to match the proxy's DecompressionObject
            // call.
            sb.AppendLine("                return ZipTools.CompressionObject(result);");
            sb.AppendLine("            }");
            sb.AppendLine("            catch (Exception ex)");
            sb.AppendLine("            {");
            sb.AppendLine("                throw new FaultException(ex.Message);");
            sb.AppendLine("            }");
            sb.AppendLine("        }");
            sb.AppendLine("");
            sb.AppendLine("        #endregion");
            sb.AppendLine("");
            sb.AppendLine("    }");
            sb.AppendLine("");
            sb.AppendLine("}");

            // Only the text is returned; the caller decides where the generated server class is
            // saved.
            return sb.ToString();
        }

    }
}
