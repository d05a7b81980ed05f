/*
 * Binds the base data-dictionary class to the sys_ModuleFileList table and supplies the SQL
 * generator the base class uses to save it. Unlike dalPeriod and dal_DocNoRule, it sets the table
 * name through the TableName property. It also builds the generator with a new SqlGeneratorFactory
 * around _Database instead of the inherited GeneratorFactory.
 */
#region Using Libraries

using System;
using DRAROVIO.Factory;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;
#endregion

/******************************************************************************
 * 创建：2010-04-23
 * 修改：2011-01-02 \ 2011-09-15
 *******************************************************************************/

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 系统模块文件列表 访问类
    /// </summary>
    [DefaultORM_UpdateMode(typeof(sys_ModuleFileList), true)]
    public class dalModuleMgr : dalBaseDataDict
    {
        public dalModuleMgr(Loginer loginer)
            : base(loginer)
        {
            _KeyName = sys_ModuleFileList.__KeyName;
            this.TableName = sys_ModuleFileList.__TableName;
            _ModelType = typeof(sys_ModuleFileList);
        }

        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelType = null;
            // Only a table named like sys_ModuleFileList gets a generator; any other name throws
            // with that name in the message.
            if (table.TableName == sys_ModuleFileList.__TableName)
            modelType = typeof(sys_ModuleFileList);

            if (modelType == null)
                throw new Exception(table.TableName + "表没有ORM模型！");
            // _Database is passed as the IAdoFactory, so parameter symbols and commands come from
            // the database object current at the time of the call.
            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelType, table, new SqlGeneratorFactory(_Database));
        }
    }
}
