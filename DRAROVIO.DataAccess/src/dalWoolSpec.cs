/*
 * Binds the data dictionary base to the dt_WoolSpec table. The constructor fixes the key, table
 * and model type and sets the main key to OnlyDocumentNo mode. CreateSqlGenerator builds a
 * field-based SQL generator only for a table with that exact name.
 */
using System;
using System.Data;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Common;
using DRAROVIO.Factory;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 默认ORM模型的更新方式：删除/插入
    /// </summary>
    [DefaultORM_UpdateMode(typeof(dt_WoolSpec), true)]
    public partial class dalWoolSpec : dalBaseDataDict
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginer">当前登陆人信息对象</param>
        public dalWoolSpec(Loginer loginer)
            : base(loginer)
        {
            _KeyName = dt_WoolSpec.__KeyName;
            _TableName = dt_WoolSpec.__TableName;
            _ModelType = typeof(dt_WoolSpec);
            // The main key is filled in document number mode, with numbers from GetNumber's GG
            // prefix.
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }
        #endregion
        /// <summary>
        /// 对一个DataTable产生对应的ORM模型的SQL生成器
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelType = null;
            // Only a table named exactly dt_WoolSpec.__TableName is accepted, the name Query and
            // FuzzySearch give their results; any other name throws below.
            if (table.TableName == dt_WoolSpec.__TableName)
            {
                modelType = typeof(dt_WoolSpec);
            }

            #region 判断是否为空
            if (modelType == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型！");
            }
            #endregion

            // The generator gets a fresh factory bound to the current _Database.
            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelType, table, GeneratorFactory);
        }
        
    }
}
