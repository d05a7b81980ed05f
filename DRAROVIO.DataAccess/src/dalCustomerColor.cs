/*
 * Customer colour-sample documents are read, saved, deleted, searched and approved here, on top of
 * the business-document base class. A document spans three tables: tb_CustomerColor,
 * tb_CustomerColorDetail and tb_CustomerColors. GetDataByKey gives the result sets of its stored
 * procedure those names, so that CreateSqlGenerator, which maps each name to a model type, can
 * build the save commands from them. Every other method binds its parameters to one stored
 * procedure and either returns its table or executes it.
 */
using System;
using System.Data;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.Models;
using DRAROVIO.Common;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;

namespace DRAROVIO.DataAccess
{
    public class dalCustomerColor : dalBaseBusiness
    {
        public dalCustomerColor(Loginer loginer)
            : base(loginer)
        {
            // Unlike the data-dictionary classes, this class sets the summary key and summary
            // table fields, and it saves the summary key in Guid mode.
            this._SummaryKeyName = tb_CustomerColor.__KeyName;
            this._SummaryTableName = tb_CustomerColor.__TableName;
            this._UpdateSummaryKeyMode = UpdateKeyMode.OnlyGuid;
        }
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            // Three table names are mapped. Any other table in a saved DataSet throws, with a
            // message asking for a model class to be generated.
            Type modelType = null;
            if (table.TableName == tb_CustomerColor.__TableName)
            {
                modelType = typeof(tb_CustomerColor);
            }
            if (table.TableName == tb_CustomerColorDetail.__TableName)
            {
                modelType = typeof(tb_CustomerColorDetail);
            }

            if (table.TableName == tb_CustomerColors.__TableName)
            {
                modelType = typeof(tb_CustomerColors);
            }

            if (modelType == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型，请生成此表的Model类！");
            }

            return new GenerateSqlCmdByTableFields(modelType, table, GeneratorFactory);
        }

        public DataTable Query(QueryCustomerColor P)
        {
            // Both filters go to usp_CustomerColor_Search as given, and the result is named after
            // the summary table.
            CommandHelper cmd = _Database.CreateSqlProc("usp_CustomerColor_Search");
            cmd.AddParam("ColorID", DbType.String, P.ColorID, ParameterDirection.Input);
            cmd.AddParam("CustomerCode", DbType.String, P.CustomerCode, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, tb_CustomerColor.__TableName);
        }

        #region 查询报表数据
        /// <summary>
        /// 查询报表数据
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataSet QueryReportData(QueryCustomerColor P)
        {
            return null;
        }
        #endregion

        #region 按通用查询参数查询
        public DataTable Query(QueryBusinessBase P)
        {
            // The cast uses as, so a parameter object of another type arrives as null and Query
            // throws NullReferenceException when it reads P.ColorID.
            return Query(P as QueryCustomerColor);
        }

        /// <summary>
        /// 查询报表数据
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public DataSet QueryReportData(QueryBusinessBase P)
        {
            return QueryReportData(P as QueryCustomerColor);
        }
        #endregion

        #region 获取一个业务表里的所有信息
        /// <summary>
        /// 获取一个业务表里的所有信息
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        public DataSet GetDataByKey(string docNo)
        {
            // Trim runs before the call, so a null docNo throws here. The procedure must return at
            // least three result sets, in the order summary, detail, colour list, because they are
            // renamed by position and a missing one raises IndexOutOfRangeException.
            CommandHelper cmd = _Database.CreateSqlProc("usp_CustomerColor_GetBusiness");
            cmd.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);

            DataSet ds = this._Database.GetDataSet(cmd.Command);

            ds.Tables[0].TableName = tb_CustomerColor.__TableName;
            ds.Tables[1].TableName = tb_CustomerColorDetail.__TableName;
            ds.Tables[2].TableName = tb_CustomerColors.__TableName;

            return ds;

        }
        #endregion

        /// <summary>
        /// 查询客户色样明细数据    
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        public DataTable GetCustomerColorDetail(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_GetCustomerColorDetail");
            // The document number is bound to a parameter named GUID, and the rows come back under
            // the tb_CustomerColors name.
            cmd.AddParam("GUID", DbType.String, docNo, ParameterDirection.Input);

            return _Database.GetTable(cmd.Command, tb_CustomerColors.__TableName);


        }


        #region 删除
        public bool Delete(string docNo)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_CustomerColor_Delete");
            cmd.AddParam("@DocNo", DbType.String, docNo.Trim(), ParameterDirection.Input);

            // A nonzero value from ExecuteCommand is returned as true. A null docNo throws at Trim
            // before the procedure runs.
            return _Database.ExecuteCommand(cmd.Command) != 0;
        }
        #endregion

        #region 保存
        public override SaveResult Update(DataSet data)
        {
            return base.Update(data);
        }
        #endregion

        #region 获取编码
        /// <summary>
        /// 获取编号
        /// </summary>
        /// <param name="tran"></param>
        /// <returns></returns>
        protected override string GetNumber(System.Data.Common.DbTransaction tran)
        {
            // Colour-sample numbers use prefix "PF" with the arguments true and 6, drawn inside
            // the given transaction.
            return DocNoTool.GetDataSN(tran, "PF", true, 6);
        }

        #endregion

        /// <summary>
        /// 模糊查询客户色样     
        /// </summary>
        /// <param name="customerCode"></param>
        /// <param name="colorID"></param>
        /// <returns></returns>
        public DataTable FuzzySearch(string customerCode, string colorID)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_FuzzyCustomerColor");
            cmd.AddParam("CustomerCode", DbType.String, customerCode, ParameterDirection.Input);
            cmd.AddParam("ColorID", DbType.String, colorID, ParameterDirection.Input);
            // The results are named resultColor rather than after a model table.
            return _Database.GetTable(cmd.Command, "resultColor");
        }

        #region 审批
        /// <summary>
        /// 客户色样审批
        /// </summary>
        /// <param name="P"></param>
        public void Approval(QueryApproval P)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_CustomerColor_Approval");
            // The approving user comes from P.AppUser here, while the order approval takes it from
            // the logged-in account.
            cmd.AddParam("DocNo", DbType.String, P.KeyValue, ParameterDirection.Input);
            cmd.AddParam("AppUser", DbType.String, P.AppUser, ParameterDirection.Input);
            cmd.AddParam("FlagApp", DbType.String, P.FlagApp, ParameterDirection.Input);
            this._Database.ExecuteCommand(cmd.Command);
        }
        #endregion
    }
}
