/*
 * Loads, searches, deletes, approves and saves documents made of a tb_ReturnBack header and
 * tb_ReturnBacks detail rows through stored procedures and the save logic in dalBaseBusiness. The
 * constructor registers the header table and its key with the base class. CreateSqlGenerator maps
 * each saved table to its model type, and GetNumber supplies numbers under the fixed prefix 'RT'.
 * GetDataByKey renames its result sets to the model table names, so a loaded DataSet carries the
 * names the generator mapping expects.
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
    public class dalReturnBack : dalBaseBusiness
    {
        public dalReturnBack(Loginer loginer)
            : base(loginer)
        {
            // GetDataByKey gives its first result table this same header table name.
            _SummaryKeyName = tb_ReturnBack.__KeyName;
            _SummaryTableName = tb_ReturnBack.__TableName;
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }

        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelT = null;
            // Exact, case-sensitive comparison; only these two table names get a model type, and
            // any other name reaches the throw.
            if (table.TableName == tb_ReturnBack.__TableName) modelT = typeof(tb_ReturnBack);
            if (table.TableName == tb_ReturnBacks.__TableName) modelT = typeof(tb_ReturnBacks);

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
        public DataTable Query(QueryReturnBack P)
        {
            // Both dates pass through ConvertEx.ToSqlDateTime before binding, and the result table
            // is named after the header table.
            CommandHelper cmd = _Database.CreateSqlProc("usp_ReturnBack_Search");
            cmd.AddParam("DocNo", DbType.String, P.DocNo, ParameterDirection.Input);
            cmd.AddParam("FromDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.FromDocDate), ParameterDirection.Input);
            cmd.AddParam("EndDocDate", DbType.DateTime, ConvertEx.ToSqlDateTime(P.EndDocDate), ParameterDirection.Input);
            cmd.AddParam("CustomerCode", DbType.String, P.CustomerCode, ParameterDirection.Input);

            return _Database.GetTable(cmd.Command, tb_ReturnBack.__TableName);
        }

        /// <summary>
        /// 查询打印数据
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataSet QueryReportData(QueryReturnBack P)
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
            // The as cast gives null for anything that is not a QueryReturnBack, and the typed
            // Query then throws reading P.DocNo.
            return Query(P as QueryReturnBack);
        }

        /// <summary>
        /// 查询报表数据（包括明细数据）
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataSet QueryReportData(QueryBusinessBase P)
        {

            return QueryReportData(P as QueryReturnBack);
        }

        /// <summary>
        /// 按单据号取得单据业务数据
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        public DataSet GetDataByKey(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_ReturnBack_GetBusiness");
            // Trim runs before binding, so a null docNo throws here.
            cmd.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);

            DataSet ds = _Database.GetDataSet(cmd.Command);

            // Header rows must come back first and detail rows second; a single result set makes
            // Tables[1] throw.
            ds.Tables[0].TableName = tb_ReturnBack.__TableName;
            ds.Tables[1].TableName = tb_ReturnBacks.__TableName;

            return ds;
        }

        /// <summary>
        /// 按单据号删除单据业务数据
        /// </summary>
        /// <returns></returns>
        public bool Delete(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_ReturnBack_Delete");
            cmd.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);

            // Returns true whenever ExecuteCommand reports a nonzero value.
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
            // Every new number uses the constant 'RT' as its prefix, whatever the header row
            // holds.
            return DocNoTool.GetNumber(tran, "RT");
        }

        #endregion


        /// <summary>
        /// 业务单据审核
        /// </summary>
        /// <param name="P">单据号</param>
        /// <returns></returns>
        public void Approval(QueryApproval P)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_ReturnBack_Approval");
            // Key, approving user and flag go straight to the procedure, which decides what the
            // flag means; nothing is returned.
            cmd.AddParam("DocNo", DbType.String, P.KeyValue, ParameterDirection.Input);
            cmd.AddParam("AppUser", DbType.String, P.AppUser, ParameterDirection.Input);
            cmd.AddParam("FlagApp", DbType.String, P.FlagApp, ParameterDirection.Input);

            _Database.ExecuteCommand(cmd.Command);
        }
    }
}
