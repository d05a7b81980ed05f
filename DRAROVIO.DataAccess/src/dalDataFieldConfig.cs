/*
 * Binds the data dictionary base to sys_DataFieldConfig and implements IBridge_DataFieldConfig.
 * Unlike dalBusinessTables, it assigns no database of its own. CreateSqlGenerator accepts only
 * tables named after sys_DataFieldConfig, which is the name GetConfig gives its results.
 */
using System;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Common;
using DRAROVIO.Factory;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;
using System.Data;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 默认ORM模型的更新方式：删除/插入
    /// </summary>
    [DefaultORM_UpdateMode(typeof(sys_DataFieldConfig), true)]
    public partial class dalDataFieldConfig : dalBaseDataDict, IBridge_DataFieldConfig
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginer">当前登陆人信息对象</param>
        public dalDataFieldConfig(Loginer loginer)
            : base(loginer)
        {
            _KeyName = sys_DataFieldConfig.__KeyName;
            _TableName = sys_DataFieldConfig.__TableName;
            // No database is assigned here, so _Database is whatever the base constructors set
            // from the loginer.
            _ModelType = typeof(sys_DataFieldConfig);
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
            // Any table with a different name leaves modelType null and throws below, naming the
            // table.
            if (table.TableName == sys_DataFieldConfig.__TableName)
            {
                modelType = typeof(sys_DataFieldConfig);
            }

            #region 判断是否为空
            if (modelType == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型！");
            }
            #endregion

            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelType, table, GeneratorFactory);
        }
    }
}
