/*
 * Dye records are kept here as a one-table data dictionary with the same shape as the driver
 * class. The differences are that the summary key is saved in Guid mode and numbers are issued
 * with prefix "RL". CreateSqlGenerator accepts only dt_Dye, and Query and FuzzySearch read that
 * table.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.Models;
using DRAROVIO.Common;
using DRAROVIO.DB;

namespace DRAROVIO.DataAccess
{
    [DefaultORM_UpdateMode(typeof(dt_Dye), true)]
    public class dalDye : dalBaseDataDict
    {
        /// <summary>
        /// 染料分组信息
        /// </summary>
        /// <param name="loginer"></param>
        public dalDye(Loginer loginer)
            : base(loginer)
        {
            _KeyName = dt_Dye.__KeyName;
            _TableName = dt_Dye.__TableName;
            _ModelType = typeof(dt_Dye);
            // This class uses Guid mode, where the customer and driver classes use document-number
            // mode.
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyGuid;

        }
        /// <summary>
        /// （重写）创建SQL语句，可自定义语句
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelType = null;
            if (table.TableName == dt_Dye.__TableName)
            {
                modelType = typeof(dt_Dye);
            }

            if (modelType == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型！");
            }

            return new GenerateSqlCmdByTableFields(modelType, table, GeneratorFactory);
        }
        #region 获取编码
        /// <summary>
        /// （重写）获取编号的方法
        /// </summary>
        /// <param name="tran"></param>
        /// <returns></returns>
        protected override string GetNumber(System.Data.Common.DbTransaction tran)
        {
            // The second argument is false here, where the customer and driver numbers pass true.
            // Prefix "RL" and 3 complete the call, which runs inside the given transaction.
            return DocNoTool.GetDataSN(tran, "RL", false, 3);

        }
        #endregion

        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public DataTable Query()
        {
            StringBuilder SqlQuery = new StringBuilder();
            // There is no filter; all dyes come back ordered by the key column under the dt_Dye
            // name.
            SqlQuery.Append("SELECT * FROM dt_Dye WHERE 1=1 ");
            SqlQuery.Append("ORDER BY " + dt_Dye.__KeyName);
            CommandHelper cmd = _Database.CreateCommand(SqlQuery.ToString());
            return _Database.GetTable(cmd.Command, dt_Dye.__TableName);
        }

        #region 执行模糊查询存储过程
        /// <summary>
        /// 执行模糊查询存储过程
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public DataTable FuzzySearch(string content)
        {
            CommandHelper cmd = _Database.CreateSqlProc("usp_FuzzSearchDye");
            // The content string is passed unchanged to usp_FuzzSearchDye, and the results are
            // named dt_Dye.
            cmd.AddParam("Content", DbType.String, content, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, dt_Dye.__TableName);
        }
        #endregion
    }
}
