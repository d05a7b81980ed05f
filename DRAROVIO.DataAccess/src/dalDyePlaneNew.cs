/*
 * Reads and writes dye plan documents, which have a summary table, a detail table and a
 * detail-color table. Saving goes through the inherited Update, which uses the base-class key
 * settings from the constructor, a SQL generator chosen per table by CreateSqlGenerator, and a
 * document number from GetNumber. The other public methods each call one stored procedure with
 * input parameters. Multi-result-set calls rename their tables by position, so callers can find
 * them by model table name. The QueryBusinessBase overloads cast their argument to
 * QueryDyePlaneNew and forward to the typed versions.
 */
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;

namespace DRAROVIO.DataAccess
{
    public class dalDyePlaneNew : dalBaseBusiness
    {

        /// <summary>
        /// Sets the inherited summary key name, summary table name and key-update mode, which the
        /// base class reads when saving, so they must be set before any Update call.
        /// </summary>
        public dalDyePlaneNew(Loginer loginer) : base(loginer)
        {

            _SummaryKeyName = tb_DyePlaneNew.__KeyName;
            _SummaryTableName = tb_DyePlaneNew.__TableName;
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }
        #region 基类重载方法
        /// <summary>
        /// Chooses the ORM model whose fields drive SQL generation by matching the DataTable's
        /// name. The checks are independent ifs, so if two names matched, the last one would win.
        /// For example, a table named after tb_DyePlaneNewDetail gets a generator built from
        /// typeof(tb_DyePlaneNewDetail).
        /// </summary>
        protected override IGenerateSqlCommand CreateSqlGenerator(System.Data.DataTable table)
        {
            System.Type modelType = null;

            if (table.TableName == tb_DyePlaneNew.__TableName) modelType = typeof(tb_DyePlaneNew);
            if (table.TableName == tb_DyePlaneNewDetail.__TableName) modelType = typeof(tb_DyePlaneNewDetail);
            if (table.TableName == tb_DyePlaneNewDetailColor.__TableName) modelType = typeof(tb_DyePlaneNewDetailColor);
            // Any table in the saved DataSet that is not one of the three known tables stops
            // generation with an exception that names the table.
            if (modelType == null) throw new System.Exception(table.TableName + "表没有ORM模型，请生成此表的Model类！");

            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelType, table, base.GeneratorFactory);
        }




        #endregion
 
        /// <summary>
        /// Pushes every field of P to usp_SyncUpdateCustomerDyeRI as an input parameter. isid is
        /// bound as Int64 and Qty as Decimal. Nothing is read back.
        /// </summary>
        public void SyncUpdateCustomerDyeRI(SyncCustomerDyeRI P)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_SyncUpdateCustomerDyeRI");
            comm.AddParam("isid", System.Data.DbType.Int64, P.isid, System.Data.ParameterDirection.Input);
            comm.AddParam("BatchNo", System.Data.DbType.String, P.BatchNo, System.Data.ParameterDirection.Input);
            comm.AddParam("ContactNo", System.Data.DbType.String, P.ContactNo, System.Data.ParameterDirection.Input);
            comm.AddParam("CustomerCode", System.Data.DbType.String, P.CustomerCode, System.Data.ParameterDirection.Input);
            comm.AddParam("VatName", System.Data.DbType.String, P.VatName, System.Data.ParameterDirection.Input);
            comm.AddParam("WoolSpec", System.Data.DbType.String, P.WoolSpec, System.Data.ParameterDirection.Input);
            comm.AddParam("Color", System.Data.DbType.String, P.Color, System.Data.ParameterDirection.Input);
            comm.AddParam("ColorRowID", System.Data.DbType.String, P.ColorRowID, System.Data.ParameterDirection.Input);
            comm.AddParam("ColorID", System.Data.DbType.String, P.ColorID, System.Data.ParameterDirection.Input);
            comm.AddParam("Qty", System.Data.DbType.Decimal, P.Qty, System.Data.ParameterDirection.Input);
            comm.AddParam("Remark", System.Data.DbType.String, P.Remark, System.Data.ParameterDirection.Input);
            comm.AddParam("ProductCode", System.Data.DbType.String, P.ProductCode, System.Data.ParameterDirection.Input);

            _Database.ExecuteCommand(comm.Command);
        }

        /// <summary>
        /// Search by plan ID and document date range. Both dates pass through
        /// ConvertEx.ToSqlDateTime before binding. The result table is named after the summary
        /// table.
        /// </summary>
        public System.Data.DataTable Query(QueryDyePlaneNew P)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_DyePlaneNew_Search");
            comm.AddParam("PlaneID", System.Data.DbType.String, P.PlaneID, System.Data.ParameterDirection.Input);
            comm.AddParam("FromDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(P.FromDocDate), System.Data.ParameterDirection.Input);
            comm.AddParam("EndDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(P.EndDocDate), System.Data.ParameterDirection.Input);
            return _Database.GetTable(comm.Command, tb_DyePlaneNew.__TableName);
        }

        public System.Data.DataSet QueryReportData(QueryDyePlaneNew P)
        {
            return null;
        }
        #region 业务基类接口的实现
        /// <summary>
        /// Forwards to the typed overload after an as-cast to QueryDyePlaneNew.
        /// </summary>
        public System.Data.DataTable Query(QueryBusinessBase P)
        {
            return Query(P as QueryDyePlaneNew);
        }

        public System.Data.DataSet QueryReportData(QueryBusinessBase P)
        {
            return QueryReportData(P as QueryDyePlaneNew);
        }
        #endregion

        /// <summary>
        /// Loads one plan for editing. The procedure must return at least four result sets in this
        /// order: vat rows, summary, detail, then a report sum; fewer sets make the index lookups
        /// throw. docNo is trimmed, so a null docNo throws before any database call.
        /// </summary>
        public System.Data.DataSet GetDataByKey(string docNo)
        {

            DB.CommandHelper comm = _Database.CreateSqlProc("usp_DyePlaneNew_GetBusiness");
            comm.AddParam("PlaneID", System.Data.DbType.String, docNo.Trim(), System.Data.ParameterDirection.Input);            
            System.Data.DataSet ds = _Database.GetDataSet(comm.Command);
            ds.Tables[0].TableName = dt_Vat.__TableName;
            ds.Tables[1].TableName = tb_DyePlaneNew.__TableName;
            ds.Tables[2].TableName = tb_DyePlaneNewDetail.__TableName;
            ds.Tables[3].TableName = "ReportSum";
            return ds;
        }

        /// <summary>
        /// Returns true when ExecuteCommand reports a nonzero result for the delete procedure, and
        /// false on zero.
        /// </summary>
        public bool Delete(string docNo)
        {
                DB.CommandHelper comm = _Database.CreateSqlProc("usp_DyePlaneNew_Delete");
                comm.AddParam("PlaneID", System.Data.DbType.String, docNo.Trim(), System.Data.ParameterDirection.Input);
                return _Database.ExecuteCommand(comm.Command) != 0; 
        }

        /// <summary>
        /// isid arrives as int but is bound as Int64. The first result set is renamed as plan
        /// detail and the second as customer color, so the procedure's output order matters.
        /// </summary>
        public System.Data.DataSet GetColorReport(int isid)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_Rpt_DyePlane_ColorID");
            comm.AddParam("isid", System.Data.DbType.Int64, isid, System.Data.ParameterDirection.Input);
            System.Data.DataSet ds = _Database.GetDataSet(comm.Command);
            ds.Tables[0].TableName = tb_DyePlaneNewDetail.__TableName;
            ds.Tables[1].TableName = tb_CustomerColor.__TableName;
            return ds;
        }

        /// <summary>
        /// Unlike GetDataByKey, passes docNo without trimming.
        /// </summary>
        public void RefreshColorDetail(string docNo)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_dyePlaneNew_RefreshColorDetail");
            comm.AddParam("DocNo", System.Data.DbType.String, docNo, System.Data.ParameterDirection.Input);
            _Database.ExecuteCommand(comm.Command);
        }

        /// <summary>
        /// Updates a detail status through the procedure and returns whatever table it yields,
        /// named "tmp".
        /// </summary>
        public System.Data.DataTable UpdatePlaneStatus(int isid, int status)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_DyePlaneNewDetail_UpdateStatus");
            comm.AddParam("isid", System.Data.DbType.Int64, isid, System.Data.ParameterDirection.Input);
            comm.AddParam("Status", System.Data.DbType.Int32, status, System.Data.ParameterDirection.Input);
            return _Database.GetTable(comm.Command, "tmp");
        }

        /// <summary>
        /// Sends docNo under the parameter name PlanceID.
        /// </summary>
        public void SyncPlance_summary(string docNo)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_SyncPlanceNew_Summary");
            comm.AddParam("PlanceID", System.Data.DbType.String, docNo, System.Data.ParameterDirection.Input);
            _Database.ExecuteCommand(comm.Command);
        }

        /// <summary>
        /// Adds nothing to the base save; kept as an override point.
        /// </summary>
        public override SaveResult Update(System.Data.DataSet data)
        {
            return base.Update(data);
        }
        /// <summary>
        /// Supplies new document numbers drawn inside the caller's transaction, using the prefix
        /// "PL".
        /// </summary>
        protected override string GetNumber(System.Data.Common.DbTransaction tran)
        {
            return DocNoTool.GetNumber(tran, "PL");
        }



        /// <summary>
        /// Unlike the other data classes' Approval methods, returns the procedure's result, named
        /// after the summary table. P.KeyValue is bound as DocNo.
        /// </summary>
        public System.Data.DataTable Approval(QueryApproval P)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_DyePlane_Approval");
            comm.AddParam("DocNo", System.Data.DbType.String, P.KeyValue, System.Data.ParameterDirection.Input);
            comm.AddParam("AppUser", System.Data.DbType.String, P.AppUser, System.Data.ParameterDirection.Input);
            comm.AddParam("FlagApp", System.Data.DbType.String, P.FlagApp, System.Data.ParameterDirection.Input);
            return _Database.GetTable(comm.Command, tb_DyePlaneNew.__TableName);
        }



        /// <summary>
        /// Totals for a date range. The first result set is renamed as the summary table and the
        /// second as the detail-color table.
        /// </summary>
        public System.Data.DataSet GetTotalDyeName(System.DateTime fromDocDate, System.DateTime endDocDate)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_GetTotalDyeName");
            comm.AddParam("FromDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(fromDocDate), System.Data.ParameterDirection.Input);
            comm.AddParam("EndDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(endDocDate), System.Data.ParameterDirection.Input);
            System.Data.DataSet ds = _Database.GetDataSet(comm.Command);
            ds.Tables[0].TableName = tb_DyePlaneNew.__TableName;
            ds.Tables[1].TableName = tb_DyePlaneNewDetailColor.__TableName;
            return ds;
        }
        /// <summary>
        /// Takes the same three filters as Query but calls a different procedure.
        /// </summary>
        public System.Data.DataTable GetPlaneQty(QueryDyePlaneNew P)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_GetPlaneQty");
            comm.AddParam("PlaneID", System.Data.DbType.String, P.PlaneID, System.Data.ParameterDirection.Input);
            comm.AddParam("FromDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(P.FromDocDate), System.Data.ParameterDirection.Input);
            comm.AddParam("EndDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(P.EndDocDate), System.Data.ParameterDirection.Input);
            return _Database.GetTable(comm.Command, tb_DyePlaneNew.__TableName);
        }


        /// <summary>
        /// Looks up customer color detail by row ID; the result is named after the detail-color
        /// table.
        /// </summary>
        public System.Data.DataTable GetColorDetail(string rowID)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_CustomerColor_Detail");
            comm.AddParam("RowID", System.Data.DbType.String, rowID, System.Data.ParameterDirection.Input);
            return _Database.GetTable(comm.Command, tb_DyePlaneNewDetailColor.__TableName);
        }

        /// <summary>
        /// The result table is given an empty name, so callers must use it directly rather than
        /// look it up by name.
        /// </summary>
        public System.Data.DataTable GetPlanceNewColor(System.DateTime fromDocDate, System.DateTime endDocDate)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_GetPlanceNewColor");
            comm.AddParam("FromDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(fromDocDate), System.Data.ParameterDirection.Input);
            comm.AddParam("EndDocDate", System.Data.DbType.DateTime, Common.ConvertEx.ToSqlDateTime(endDocDate), System.Data.ParameterDirection.Input);
            return _Database.GetTable(comm.Command, "");
        }

        /// <summary>
        /// Sends docNo under the parameter name PlanceId and returns an unnamed table.
        /// </summary>
        public System.Data.DataTable GetReport(string docNo)
        {
            DB.CommandHelper comm = _Database.CreateSqlProc("usp_Rpt_DyePlaneNew");
            comm.AddParam("PlanceId", System.Data.DbType.String, docNo, System.Data.ParameterDirection.Input);
            return _Database.GetTable(comm.Command, "");
        }





    }
}
