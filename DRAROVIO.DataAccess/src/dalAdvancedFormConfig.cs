/*
 * Data access for the sys_AdvancedFormConfig table, built on dalBaseDataDict and bound to the
 * system database. The constructor fixes the table, key and model type, and turns summary-key
 * updating off. CreateSqlGenerator supplies the base update path with a generator for that one
 * table only. Reads come from two stored procedures, one validating a config and one fetching
 * config for a system, program and user together with the login's DBID. A third read is a dynamic
 * search whose WHERE clause grows with each non-empty filter.
 */
using System;
using System.Data;
using System.Text;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.Models;
using System.Data.SqlClient;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 复杂配置
    /// </summary>

    [DefaultORM_UpdateMode(typeof(sys_AdvancedFormConfig), true)]
    public class dalAdvancedFormConfig : dalBaseDataDict
    {

        /// <summary>
        ///系统自动中也会默认调用CreateDataAccess这个方法来创建DAL对象，如果你在系统中没有使用系统自动创建功能，则
        ///可以通过new来创建DAL对象
        /// </summary>
        /// <param name="loginer"></param>
        public dalAdvancedFormConfig(Loginer loginer)

            : base(loginer)
        {
            // These fields tell the base class which table, key column and model its generic
            // operations work on.
            _KeyName = sys_AdvancedFormConfig.__KeyName;
            _TableName = sys_AdvancedFormConfig.__TableName;
            _ModelType = typeof(sys_AdvancedFormConfig);
            _UpdateSummaryKeyMode = UpdateKeyMode.None;
            // Replaces whatever database the base class chose, so every _Database call in this
            // class goes to the system database.
            _Database = DatabaseProvider.SystemDatabase;
        }

        /// <summary>
        /// 由datatable创建用来更新数据库的sql语句，在update方法中会调用此方法进行创建，所有继承自dalBase的类都
        /// 会有这个方法
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelType = null;

            // Only a DataTable named after sys_AdvancedFormConfig gets a model type. A table with
            // any other name reaches the exception, so each extra table in an update dataset needs
            // its own branch here.
            if (table.TableName == sys_AdvancedFormConfig.__TableName)
            { modelType = typeof(sys_AdvancedFormConfig); }
            if (modelType == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型！");
            }
            return new GenerateSqlCmdByTableFields(modelType, table, this.GeneratorFactory);
        }

        #region 取全部配置
        /// <summary>
        /// 验证配置是否已经已经存在
        /// </summary>
        /// <param name="systemID"></param>
        /// <param name="programID"></param>
        /// <param name="configName"></param>
        /// <param name="applyType"></param>
        /// <param name="IDs"></param>
        /// <returns></returns>
        public string ExistsConfig(string systemID, string programID, string configName, string applyType, string IDs)
        {
            // IDs travels as a single string parameter. The first column of the procedure's first
            // row is converted with ConvertEx.ToString; what that text means is decided by the
            // procedure.
            CommandHelper helper = _Database.CreateSqlProc("usp_ValidateFormConfig");
            helper.AddParam("@SystemID", DbType.String, systemID, ParameterDirection.Input);
            helper.AddParam("@ProgramID", DbType.String, programID, ParameterDirection.Input);
            helper.AddParam("@ConfigName", DbType.String, configName, ParameterDirection.Input);
            helper.AddParam("@ApplyType", DbType.String, applyType, ParameterDirection.Input);
            helper.AddParam("@IDs", DbType.String, IDs, ParameterDirection.Input);
            return ConvertEx.ToString(_Database.ExecuteScalar(helper.Command));
        }
        /// <summary>
        /// 取已经配置的数据
        /// </summary>
        /// <param name="systemID"></param>
        /// <param name="programID"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public DataTable GetFormConfig(string systemID, string programID, string userID)
        {
            CommandHelper helper = _Database.CreateSqlProc("usp_GetFormConfig");
            helper.AddParam("@SystemID", DbType.String, systemID, ParameterDirection.Input);
            helper.AddParam("@ProgramID", DbType.String, programID, ParameterDirection.Input);
            helper.AddParam("@UserID", DbType.String, userID, ParameterDirection.Input);
            // The login's DBID is passed as @DataSetID alongside the three caller arguments.
            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);

            // Runs on DatabaseProvider.SystemDatabase directly, the same object the constructor
            // assigned to _Database.
            return DatabaseProvider.SystemDatabase.GetTable(helper.Command, sys_AdvancedFormConfig.__TableName);

        }
        #endregion

        public DataTable Search(string SystemID, string ProgramID, string StyleID)
        {
            StringBuilder txt = new StringBuilder();

            // WHERE 1=1 lets every optional filter begin with AND, whichever others are present.
            // With all three arguments empty, the query returns every row.
            txt.Append("SELECT * FROM sys_AdvancedFormConfig WHERE 1=1 ");

            if (!string.IsNullOrEmpty(SystemID))
            {
                txt.Append(" AND SystemID =@SystemID");
            }
            if (!string.IsNullOrEmpty(ProgramID))
            {
                txt.Append(" AND ProgramID =@ProgramID");
            }
            if (!string.IsNullOrEmpty(StyleID))
            {
                txt.Append(" AND StyleID = @StyleID");
            }

            // Rows are sorted by the model's key column, whose name is concatenated into the text.
            txt.Append(" ORDER BY " + sys_AdvancedFormConfig.__KeyName);



            // Parameters are added under the same IsNullOrEmpty tests that built the text, so each
            // placeholder has exactly one matching parameter. Changing one test without the other
            // leaves a placeholder unbound.
            CommandHelper helper = _Database.CreateCommand(txt.ToString());
            if (!string.IsNullOrEmpty(SystemID))
                helper.AddParam("@SystemID", DbType.String, SystemID, ParameterDirection.Input);
            if (!string.IsNullOrEmpty(ProgramID))
                helper.AddParam("@ProgramID", DbType.String, ProgramID, ParameterDirection.Input);
            if (!string.IsNullOrEmpty(StyleID))
                helper.AddParam("@StyleID", DbType.String, StyleID, ParameterDirection.Input);
            return this._Database.GetTable(helper.Command, sys_AdvancedFormConfig.__TableName);
        }




    }
}
