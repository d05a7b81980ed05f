/*
 * Reads and writes dye stock-in documents, made of a header table and a line table. The
 * constructor sets the inherited key settings used by the base Update. The base Update then takes
 * its SQL generators from CreateSqlGenerator and its new document numbers, with prefix "DI", from
 * GetNumber. Search, load, delete and approval each call one stored procedure.
 */
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;
using System.Data;

namespace DRAROVIO.DataAccess
{
    public class dalDyeSI : dalBaseBusiness
    {
        /// <summary>
        /// Sets the base-class summary key, table and key-update mode before any save can use them.
        /// </summary>
        public dalDyeSI(Loginer loginer) : base(loginer)
        {
            _SummaryKeyName = tb_DyeSI.__KeyName;
            _SummaryTableName = tb_DyeSI.__TableName;
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }
        #region 基类重载方法
        /// <summary>
        /// Maps the DataTable name to tb_DyeSI or tb_DyeSIs. Any other name throws an exception
        /// that names the table.
        /// </summary>
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            System.Type modelType = null;
            if (table.TableName == tb_DyeSI.__TableName) modelType = typeof(tb_DyeSI);
            if (table.TableName == tb_DyeSIs.__TableName) modelType = typeof(tb_DyeSIs);

            if (modelType == null) throw new System.Exception(table.TableName + "表没有ORM模型，请生成此表的Model类！");

            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelType, table, base.GeneratorFactory);
        }



        #endregion

        #region 本类提供的公共方法
        /// <summary>
        /// The dates are converted with ConvertEx.ToSqlDateTime and bound as DateTime. The result
        /// is named after the header table.
        /// </summary>
        public System.Data.DataTable Query(QueryDyeSI P)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_DyeSI_Search");
            comm.AddParam("DocNo", System.Data.DbType.String, P.DocNo, System.Data.ParameterDirection.Input);
            comm.AddParam("FromDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(P.FromDocDate), System.Data.ParameterDirection.Input);
            comm.AddParam("EndDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(P.EndDocDate), System.Data.ParameterDirection.Input);
            return _Database.GetTable(comm.Command, tb_DyeSI.__TableName);
        }


        public System.Data.DataSet QueryReportData(QueryDyeSI P)
        {
            return null;
        }
        #endregion

        #region 业务基类接口的实现
        /// <summary>
        /// Casts to QueryDyeSI with as and forwards to the typed overload.
        /// </summary>
        public System.Data.DataTable Query(QueryBusinessBase P)
        {
            return Query(P as QueryDyeSI);
        }

        public System.Data.DataSet QueryReportData(QueryBusinessBase P)
        {
            return QueryReportData(P as QueryDyeSI);
        }
        #endregion

        /// <summary>
        /// The procedure must return the header set first and the lines second. A null docNo fails
        /// on Trim.
        /// </summary>
        public System.Data.DataSet GetDataByKey(string docNo)
        {

            DB.CommandHelper comm = _Database.CreateSqlProc("usp_DyeSI_GetBusiness");
            comm.AddParam("@DocNo", System.Data.DbType.String, docNo.Trim(), System.Data.ParameterDirection.Input);            
            System.Data.DataSet ds = _Database.GetDataSet(comm.Command);
            //独立入库，独立入库明细
            ds.Tables[0].TableName = tb_DyeSI.__TableName;
            ds.Tables[1].TableName = tb_DyeSIs.__TableName;
            return ds;
        }

        /// <summary>
        /// Returns true only for a nonzero result from ExecuteCommand.
        /// </summary>
        public bool Delete(string docNo)
        {
                DB.CommandHelper comm = _Database.CreateSqlProc("usp_DyeSI_Delete");
                comm.AddParam("@DocNo", System.Data.DbType.String, docNo.Trim(), System.Data.ParameterDirection.Input);
                return _Database.ExecuteCommand(comm.Command) != 0; 
        }


        public override SaveResult Update(System.Data.DataSet data)
        {
            return base.Update(data);
        }
        /// <summary>
        /// Gets a number inside the save transaction with the fixed prefix "DI".
        /// </summary>
        protected override string GetNumber(System.Data.Common.DbTransaction tran)
        {
            return DocNoTool.GetNumber(tran, "DI");
        }

        /// <summary>
        /// Runs the approval procedure and discards its result.
        /// </summary>
        public void Approval(QueryApproval P)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_DyeSI_Approval");
            comm.AddParam("DocNo", System.Data.DbType.String, P.KeyValue, System.Data.ParameterDirection.Input);
            comm.AddParam("AppUser", System.Data.DbType.String, P.AppUser, System.Data.ParameterDirection.Input);
            comm.AddParam("FlagApp", System.Data.DbType.String, P.FlagApp, System.Data.ParameterDirection.Input);
            _Database.ExecuteCommand(comm.Command);
        }
    }
}
