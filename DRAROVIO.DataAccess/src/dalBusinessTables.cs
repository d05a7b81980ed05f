/*
 * Binds the data dictionary base to the sys_BusinessTables table. The constructor fixes the key,
 * table and model type and switches the class to the system database. CreateSqlGenerator builds a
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
    [DefaultORM_UpdateMode(typeof(sys_BusinessTables), true)]
    public partial class dalBusinessTables : dalBaseDataDict
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginer">当前登陆人信息对象</param>
        public dalBusinessTables(Loginer loginer)
            : base(loginer)
        {
            _KeyName = sys_BusinessTables.__KeyName;
            _TableName = sys_BusinessTables.__TableName;
            _ModelType = typeof(sys_BusinessTables);
            // Replaces whatever database the base constructor found from the loginer's DBID, so
            // this class works against the system database rather than the login's one.
            _Database = DatabaseProvider.SystemDatabase;
            // The main key is set in OnlyGuid mode, whereas the document classes in this set use
            // OnlyDocumentNo.
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyGuid;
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
            // Only a table named exactly sys_BusinessTables.__TableName is accepted; any other
            // name, including an empty one, leaves modelType null and throws below with that name
            // in the message.
            if (table.TableName == sys_BusinessTables.__TableName)
            {
                modelType = typeof(sys_BusinessTables);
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
