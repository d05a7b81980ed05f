/*
 * Driver records are kept here as a one-table data dictionary. The constructor names dt_Drivers as
 * key, table and model, CreateSqlGenerator accepts only that table when saving, GetNumber issues
 * driver numbers, and Query and FuzzySearch read the table.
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
    [DefaultORM_UpdateMode(typeof(dt_Drivers), true)]
    public class dalDrivers : dalBaseDataDict
    {
        public dalDrivers(Loginer loginer)
            : base(loginer)
        {
            _KeyName = dt_Drivers.__KeyName;
            _TableName = dt_Drivers.__TableName;
            _ModelType = typeof(dt_Drivers);
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;

        }
        /// <summary>
        /// （重写）创建SQL语句，可自定义语句
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            // Only dt_Drivers is mapped, so a DataSet carrying any other table fails the save with
            // an exception.
            Type modelType = null;
            if (table.TableName == dt_Drivers.__TableName)
            {
                modelType = typeof(dt_Drivers);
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
            // Driver numbers use prefix "J" with the arguments true and 3, drawn inside the given
            // transaction.
            return DocNoTool.GetDataSN(tran, "J", true, 3);

        }
        #endregion
        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public DataTable Query()
        {
            StringBuilder SqlQuery = new StringBuilder();
            // WHERE 1=1 adds no filter. The rows are ordered by the key column, whose name is a
            // model constant appended to the text.
            SqlQuery.Append("SELECT * FROM dt_Drivers WHERE 1=1 ");
            SqlQuery.Append("ORDER BY " + dt_Drivers.__KeyName);
            CommandHelper cmd = _Database.CreateCommand(SqlQuery.ToString());
            return _Database.GetTable(cmd.Command, dt_Drivers.__TableName);
        }

        /// <summary>
        /// 执行模糊查询存储过程
        /// </summary>
        /// <param name="Content"></param>
        /// <returns></returns>
        public DataTable FuzzySearch(string Content)
        {
            // The content string goes unchanged to usp_FuzzySearchDriver, and the rows are named
            // dt_Drivers.
            CommandHelper cmd = _Database.CreateSqlProc("usp_FuzzySearchDriver");
            cmd.AddParam("Content", DbType.String, Content, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, dt_Drivers.__TableName);
        }
    }
}
