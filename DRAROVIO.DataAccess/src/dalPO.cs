/*
 * Reads, searches, approves, deletes and saves documents made of a tb_PO header table and
 * tb_PODetail rows, mostly through stored procedures, on top of the save logic in dalBaseBusiness.
 * The constructor registers the header table and its key with the base class. CreateSqlGenerator
 * gives the base class a model type for each of the two tables it may save. GetNumber builds a new
 * document number from the header row's customer code. Loads that return several result sets
 * rename them to the model table names, so later code can find each table by name.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using DRAROVIO.Models;
using DRAROVIO.DataAccess;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Common;

using DRAROVIO.DB;

namespace DRAROVIO.DataAccess
{
    public class dalPO : dalBaseBusiness
    {
        public dalPO(Loginer loginer)
            : base(loginer)
        {
            // GetDataByKey and QueryReportData give their first result table this same header
            // table name.
            _SummaryKeyName = tb_PO.__KeyName;
            _SummaryTableName = tb_PO.__TableName;
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }

        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelT = null;
            // Table names are compared exactly, with case. Only the header and detail tables get a
            // model type, so a table with any other name reaches the throw below.
            if (table.TableName == tb_PO.__TableName) modelT = typeof(tb_PO);
            if (table.TableName == tb_PODetail.__TableName) modelT = typeof(tb_PODetail);

            if (modelT == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型，请生成此表的Model类！");
            }
            // The chosen model type, the table itself and the base class's GeneratorFactory go to
            // the generator that the base class then uses for this table.
            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelT, table, GeneratorFactory);
        }
        #region 主表公用方法
        /// <summary>
        /// 查询数据（包括明细数据）
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataTable Query(QueryPO P)
        {
            // Filters go to usp_PO_Search as named parameters. Both dates pass through
            // ConvertEx.ToSqlDateTime before binding, and the returned table is named after the
            // header table.
            CommandHelper cmd = _Database.CreateSqlProc("usp_PO_Search");
            cmd.AddParam("DocNo", DbType.String, P.DocNo, ParameterDirection.Input);
            cmd.AddParam("FromDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.FromDocDate), ParameterDirection.Input);
            cmd.AddParam("EndDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.EndDocDate), ParameterDirection.Input);
            cmd.AddParam("CustomerCode", DbType.String, P.CustomerCode, ParameterDirection.Input);

            DataTable dt = _Database.GetTable(cmd.Command, tb_PO.__TableName);            

            return dt;
        }


        /// <summary>
        /// 查询打印数据
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataSet QueryReportData(QueryPO P)
        {
            // usp_Rpt_PO must return at least two result sets, header first and detail second;
            // with only one, the Tables[1] rename throws.
            CommandHelper cmd = _Database.CreateSqlProc("usp_Rpt_PO");
            cmd.AddParam("DocNo", DbType.String, P.DocNo, ParameterDirection.Input);

            DataSet ds = _Database.GetDataSet(cmd.Command);

            // The renames let report code look tables up by model table name instead of by
            // position.
            ds.Tables[0].TableName = tb_PO.__TableName;
            ds.Tables[1].TableName = tb_PODetail.__TableName;

            return ds;
        }


        /// <summary>
        /// 查询数据（包括明细数据）
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataTable Query(QueryBusinessBase P)
        {
            // The as cast turns any argument that is not a QueryPO into null, and the typed Query
            // then throws when it reads P.DocNo.
            return Query(P as QueryPO);
        }

        /// <summary>
        /// 查询报表数据（包括明细数据）
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataSet QueryReportData(QueryBusinessBase P)
        {

            // The same cast applies here: only a QueryPO reaches the report procedure with its
            // DocNo.
            return QueryReportData(P as QueryPO);
        }

        /// <summary>
        /// 按单据号取得单据业务数据
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        public DataSet GetDataByKey(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_PO_GetBusiness");
            // docNo is trimmed before binding, so a null docNo throws here before any database
            // call.
            cmd.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);

            DataSet ds = _Database.GetDataSet(cmd.Command);

            // The result-set order is the same as in QueryReportData, header rows first and detail
            // rows second.
            ds.Tables[0].TableName = tb_PO.__TableName;
            ds.Tables[1].TableName = tb_PODetail.__TableName;

            return ds;
        }

        /// <summary>
        /// 按单据号删除单据业务数据
        /// </summary>
        /// <returns></returns>
        public bool Delete(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_PO_Delete");
            cmd.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);

            // Returns true whenever ExecuteCommand reports a nonzero value, and false on zero.
            return _Database.ExecuteCommand(cmd.Command) != 0;
        }

        /// <summary>
        /// 更新业务数据
        /// </summary>
        /// <returns></returns>
        public override SaveResult Update(DataSet data)
        {           
            return base.Update(data);
        }

        protected override string GetNumber(System.Data.Common.DbTransaction tran)
        {
            // Reads CustomerCode from the first header row in _CurrentDataSet4Update. That DataSet
            // must be set, and its header table must hold at least one row when the base class
            // calls this hook; otherwise Rows[0] throws.
            string customerCode = ConvertEx.ToString(this._CurrentDataSet4Update.Tables[tb_PO.__TableName].Rows[0]["CustomerCode"]);
            // Replace swaps every 'C', not just a leading one: 'C001' becomes 'P001' and 'CC01'
            // becomes 'PP01'. The result is the prefix handed to DocNoTool.GetNumber inside the
            // transaction passed in.
            customerCode = customerCode.Replace("C", "P");
            return DocNoTool.GetNumber(tran, customerCode);
        }

        #endregion

        /// <summary>
        /// 业务单据审核
        /// </summary>
        /// <param name="P">单据号</param>
        /// <returns></returns>
        public void Approval(QueryApproval P)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_PO_Approval");
            // The key, the approving user and the flag go straight to the procedure, which decides
            // what the flag value means; nothing is returned to the caller.
            cmd.AddParam("DocNo", DbType.String, P.KeyValue, ParameterDirection.Input);
            cmd.AddParam("AppUser", DbType.String, P.AppUser, ParameterDirection.Input);
            cmd.AddParam("FlagApp", DbType.String, P.FlagApp, ParameterDirection.Input);

            _Database.ExecuteCommand(cmd.Command);
        }
        /// <summary>
        /// 取得PO报表数据
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataTable Report_PODetail(QueryReportPO P)
        {
            // The returned table is left unnamed. The customer filter comes from P.CutomerCode and
            // the Spec filter from P.WoolSpec.
            CommandHelper cmd = _Database.CreateSqlProc("usp_Report_PO");
            cmd.AddParam("StartDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.StartDate), ParameterDirection.Input);
            cmd.AddParam("EndDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.EndDate), ParameterDirection.Input);
            cmd.AddParam("CustomerCode", DbType.String, P.CutomerCode, ParameterDirection.Input);
            cmd.AddParam("Spec", DbType.String, P.WoolSpec, ParameterDirection.Input);

            return _Database.GetTable(cmd.Command, "");
        }
        /// <summary>
        /// 获取客户的PO导入数据
        /// </summary>
        /// <param name="customerCode">客户编码</param>
        /// <returns></returns>
        public DataTable GetImportData(string customerCode)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_GetImport_PO");
            cmd.AddParam("CustomerCode", DbType.String, customerCode, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, "");
        }
        public DataTable GetReportData(string docNo)
        {
            // Looks the document number up through usp_Rpt_POByBaracode and returns a single
            // unnamed table.
            CommandHelper cmd = _Database.CreateSqlProc("usp_Rpt_POByBaracode");
            cmd.AddParam("DocNo", DbType.String, docNo, ParameterDirection.Input);

            return _Database.GetTable(cmd.Command, "");
        }
    }
}
