/*
 * Loads, searches, deletes, approves and saves documents made of a tb_PlaneSI header and
 * tb_PlaneSIs detail rows through stored procedures and the save logic in dalBaseBusiness. The
 * constructor registers the header table and its key with the base class. CreateSqlGenerator maps
 * each of the two tables the base class may save to its model type. GetNumber issues new numbers
 * under the fixed prefix 'QR'. GetPlaneCustomer is separate from the document tables: it returns a
 * two-table result named M and D.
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
    public class dalPlaneSI : dalBaseBusiness
    {
        public dalPlaneSI(Loginer loginer)
            : base(loginer)
        {
            // GetDataByKey renames its first result table to this same header table name.
            _SummaryKeyName = tb_PlaneSI.__KeyName;
            _SummaryTableName = tb_PlaneSI.__TableName;
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }

        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelT = null;
            // Names are matched exactly, with case; a table with any other name gets no model type
            // and reaches the throw below.
            if (table.TableName == tb_PlaneSI.__TableName) modelT = typeof(tb_PlaneSI);
            if (table.TableName == tb_PlaneSIs.__TableName) modelT = typeof(tb_PlaneSIs);

            if (modelT == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型，请生成此表的Model类！");
            }
            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelT, table, GeneratorFactory);
        }
        #region 主表公用方法
        /// <summary>
        /// 查询数据（包括明细数据）
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataTable Query(QueryPlaneSI P)
        {
            // The verbatim @ prefix on these literals changes nothing, because they hold no
            // escapes. The RefDocNo parameter is fed from P.RefPlaneID.
            CommandHelper cmd = _Database.CreateSqlProc("usp_PlaneSI_Search");
            cmd.AddParam(@"DocNo", DbType.String, P.DocNo, ParameterDirection.Input);
            cmd.AddParam(@"FromDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime( P.FromDocDate), ParameterDirection.Input);
            cmd.AddParam(@"EndDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.EndDocDate), ParameterDirection.Input);
            cmd.AddParam(@"RefDocNo", DbType.String, P.RefPlaneID, ParameterDirection.Input);

            return _Database.GetTable(cmd.Command, tb_PlaneSI.__TableName);
        }

        /// <summary>
        /// 按GetPlaneCustomer查询客户物料
        /// </summary>
        /// <returns></returns>
        public DataSet GetPlaneCustomer(QueryPlaneSI P)
        {
            // Both dates pass through ConvertEx.ToSqlDateTime, and WorkType and DocNo are passed
            // as given.
            CommandHelper cmd = _Database.CreateSqlProc("usp_GetPlaneCustomer");
            cmd.AddParam(@"FromDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.FromDocDate), ParameterDirection.Input);
            cmd.AddParam(@"EndDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.EndDocDate), ParameterDirection.Input);
            cmd.AddParam(@"WorkType", DbType.String, P.WorkType , ParameterDirection.Input);
            cmd.AddParam(@"DocNo", DbType.String, P.DocNo, ParameterDirection.Input);
            // usp_GetPlaneCustomer must return at least two result sets. They are renamed M and D,
            // so callers look them up by those short names rather than by model table names.
            DataSet ds=_Database.GetDataSet(cmd.Command);
            ds.Tables[0].TableName = "M";
            ds.Tables[1].TableName = "D";
            return ds;
        }

        /// <summary>
        /// 查询打印数据
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataSet QueryReportData(QueryPlaneSI P)
        {
            return null;
        }


        /// <summary>
        /// 查询数据（包括明细数据）
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataTable Query(QueryBusinessBase P)
        {
            // The as cast yields null for any argument that is not a QueryPlaneSI, and the typed
            // Query then throws on P.DocNo.
            return Query(P as QueryPlaneSI);
        }

        /// <summary>
        /// 查询报表数据（包括明细数据）
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataSet QueryReportData(QueryBusinessBase P)
        {

            return QueryReportData(P as QueryPlaneSI);
        }

        /// <summary>
        /// 按单据号取得单据业务数据
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        public DataSet GetDataByKey(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_PlaneSI_GetBusiness");
            // docNo is trimmed before binding, so a null docNo throws before the database is
            // reached.
            cmd.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);

            DataSet ds = _Database.GetDataSet(cmd.Command);

            // The procedure must return the header rows first and the detail rows second; fewer
            // than two result sets makes Tables[1] throw.
            ds.Tables[0].TableName = tb_PlaneSI.__TableName;
            ds.Tables[1].TableName = tb_PlaneSIs.__TableName;

            return ds;
        }

        /// <summary>
        /// 按单据号删除单据业务数据
        /// </summary>
        /// <returns></returns>
        public bool Delete(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_PlaneSI_Delete");
            cmd.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);

            // True whenever ExecuteCommand reports a nonzero value, false on zero.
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
            // The prefix is the constant 'QR' whatever the header row holds. The number is taken
            // inside the transaction the caller supplies.
            return DocNoTool.GetNumber(tran, "QR");
        }

        #endregion


        /// <summary>
        /// 业务单据审核
        /// </summary>
        /// <param name="P">单据号</param>
        /// <returns></returns>
        public void Approval(QueryApproval P)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_PlaneSI_Approval");
            // Key, approving user and flag pass straight through; the procedure interprets the
            // flag value, and nothing comes back.
            cmd.AddParam("DocNo", DbType.String, P.KeyValue, ParameterDirection.Input);
            cmd.AddParam("AppUser", DbType.String, P.AppUser, ParameterDirection.Input);
            cmd.AddParam("FlagApp", DbType.String, P.FlagApp, ParameterDirection.Input);

            _Database.ExecuteCommand(cmd.Command);
        }
    }
}
