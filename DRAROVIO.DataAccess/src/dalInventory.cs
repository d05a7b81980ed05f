/*
 * Reads and writes inventory documents, which have a header and detail rows. The constructor's
 * inherited key settings, CreateSqlGenerator and GetNumber (prefix "IA") feed the base Update when
 * a document is saved. Search, load, delete and approval each wrap one stored procedure. The
 * QueryBusinessBase overloads cast and forward to the typed versions.
 */
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;
using System.Data;

namespace DRAROVIO.DataAccess
{
    public class dalInventory : dalBaseBusiness
    {

        /// <summary>
        /// These base-class fields must be set before Update runs.
        /// </summary>
        public dalInventory(Loginer loginer) : base(loginer)
        {
            _SummaryKeyName = tb_Inventory.__KeyName;
            _SummaryTableName = tb_Inventory.__TableName;
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }
        #region 基类重载方法
        /// <summary>
        /// Only the inventory header and detail tables have models. Any other table name throws an
        /// exception that names the table.
        /// </summary>
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            System.Type modelType = null;

            if (table.TableName == tb_Inventory.__TableName) modelType = typeof(tb_Inventory);
            if (table.TableName == tb_InventoryDetail.__TableName) modelType = typeof(tb_InventoryDetail);
            if (modelType == null) throw new System.Exception(table.TableName + "表没有ORM模型，请生成此表的Model类！");

            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelType, table, base.GeneratorFactory);
        }
        #endregion

        #region 本类提供的公共方法
        /// <summary>
        /// Filters by document number, date range and customer code. Both dates pass through
        /// ConvertEx.ToSqlDateTime.
        /// </summary>
        public System.Data.DataTable Query(QueryInventory P)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_Inventory_Query");
            comm.AddParam("DocNo", System.Data.DbType.String, P.DocNo, System.Data.ParameterDirection.Input);
            comm.AddParam("FromDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(P.FromDocDate), System.Data.ParameterDirection.Input);
            comm.AddParam("EndDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(P.EndDocDate), System.Data.ParameterDirection.Input);
            comm.AddParam("CustomerCode", System.Data.DbType.String, P.CustomerCode, System.Data.ParameterDirection.Input);
            return _Database.GetTable(comm.Command, tb_Inventory.__TableName);
        }


        public System.Data.DataSet QueryReportData(QueryInventory P)
        {
            return null;
        }
        #endregion

        #region 业务基类接口的实现
        /// <summary>
        /// Casts to QueryInventory with as and forwards.
        /// </summary>
        public System.Data.DataTable Query(QueryBusinessBase P)
        {
            return Query(P as QueryInventory);
        }

        public System.Data.DataSet QueryReportData(QueryBusinessBase P)
        {
            return QueryReportData(P as QueryInventory);
        }
        #endregion

        /// <summary>
        /// Names the first result set as the header and the second as the detail, so the
        /// procedure's output order must match.
        /// </summary>
        public System.Data.DataSet GetDataByKey(string docNo)
        {

            DB.CommandHelper comm = _Database.CreateSqlProc("usp_Inventory_GetDataByKey");
            comm.AddParam("@DocNo", System.Data.DbType.String, docNo.Trim(), System.Data.ParameterDirection.Input);            
            System.Data.DataSet ds = _Database.GetDataSet(comm.Command);
            ds.Tables[0].TableName = tb_Inventory.__TableName;
            ds.Tables[1].TableName = tb_InventoryDetail.__TableName;
            return ds;
        }

        /// <summary>
        /// Trims docNo (null throws). Returns true on a nonzero ExecuteCommand result.
        /// </summary>
        public bool Delete(string docNo)
        {           
                DB.CommandHelper comm = _Database.CreateSqlProc("usp_Inventory_Delete");
                comm.AddParam("@DocNo", System.Data.DbType.String, docNo.Trim(), System.Data.ParameterDirection.Input);
                return _Database.ExecuteCommand(comm.Command) != 0; 
        }

        public override SaveResult Update(System.Data.DataSet data)
        {
            return base.Update(data);
        }
        /// <summary>
        /// Numbers are drawn in the save transaction with the fixed prefix "IA".
        /// </summary>
        protected override string GetNumber(System.Data.Common.DbTransaction tran)
        {
            return DocNoTool.GetNumber(tran, "IA");
        }
        /// <summary>
        /// Runs the approval procedure keyed by P.KeyValue and ignores any result.
        /// </summary>
        public void Approval(QueryApproval P)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_Inventory_Approval");
            comm.AddParam("DocNo", System.Data.DbType.String, P.KeyValue, System.Data.ParameterDirection.Input);
            comm.AddParam("AppUser", System.Data.DbType.String, P.AppUser, System.Data.ParameterDirection.Input);
            comm.AddParam("FlagApp", System.Data.DbType.String, P.FlagApp, System.Data.ParameterDirection.Input);
            _Database.ExecuteCommand(comm.Command);
        }
    }
}
