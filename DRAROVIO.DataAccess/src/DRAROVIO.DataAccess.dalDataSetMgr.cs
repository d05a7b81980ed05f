/*
 * Data access for dataset definition records, built on dalBaseDataDict. The constructor points the
 * inherited logic at the tb_DataSet table, key and model, and at the system database.
 * CreateSqlGenerator builds the SQL generator for a DataTable from the tb_DataSet model and
 * rejects any other table name.
 */
using DRAROVIO.Factory;
using DRAROVIO.Core;
using System;
using System.Data;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 数据集定义对象访问
    /// </summary>
    [DefaultORM_UpdateMode(typeof(Models.tb_DataSet), true)]
    public class dalDataSetMgr : dalBaseDataDict
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginer"></param>
        public dalDataSetMgr(Loginer loginer) : base(loginer)
        {
            _KeyName = Models.tb_DataSet.__KeyName;
            _TableName = Models.tb_DataSet.__TableName;
            _ModelType = typeof(Models.tb_DataSet);
            // The connection is set to the system database; the same _Database also feeds the
            // SqlGeneratorFactory that CreateSqlGenerator creates.
            _Database = DatabaseProvider.SystemDatabase;
        }

        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelType = null;
            if (table.TableName == Models.tb_DataSet.__TableName)
                modelType = typeof(Models.tb_DataSet);

            // The match above is exact, case-sensitive string equality, so a table with any other
            // name gets no model and throws here, with a message saying the table has no ORM
            // model.
            if (modelType == null)
                throw new Exception(table.TableName + "表没有ORM模型！");

            return new Core.CodeGenerator.GenerateSqlCmdByTableFields(modelType, table, new SqlGeneratorFactory(_Database));
        }
    }
}
