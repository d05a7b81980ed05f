/*
 * Maps the two tables of an ST document to their models, so each gets its own field-based SQL
 * generator when saved.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Factory;
using DRAROVIO.Common;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;

namespace DRAROVIO.DataAccess
{
    public partial class dalST
    {
        /// <summary>
        /// 对一个DataTable产生对应的ORM模型的SQL生成器
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelType = null;
            // The two checks are independent, and since the names differ at most one matches:
            // tb_ST for the first table and tb_STS for the second, as GetDataByKey names them.
            if (table.TableName == tb_ST.__TableName)
            {
                modelType = typeof(tb_ST);
            }
            if (table.TableName == tb_STS.__TableName)
            {
                modelType = typeof(tb_STS);
            }

            #region 判断是否为空
            // An unmatched name, such as a table left with a default name, throws with that name
            // in the message.
            if (modelType == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型，请生成此表的Model类！");
            }
            #endregion

            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelType, table, GeneratorFactory);
        }
    }
}
