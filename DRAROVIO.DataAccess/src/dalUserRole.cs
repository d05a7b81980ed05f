/*
 * Data access for tb_MyUserRoles, whose rows pair an Account with a RoleID within a data set,
 * bound to the system database. The base update path gets its SQL generator from
 * CreateSqlGenerator, which covers that table only. SearchUserRole filters through a stored
 * procedure, and DeleteUserRole removes one account-role pair in the current data set.
 */
using System;
using System.Data.Common;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 角色
    /// </summary>
    [DefaultORM_UpdateMode(typeof(tb_MyUserRoles), true)]
    public class dalUserRole : dalBaseDataDict, IBridge_UserRole
    {
        /// <summary>
        ///系统自动中也会默认调用CreateDataAccess这个方法来创建DAL对象，如果你在系统中没有使用系统自动创建功能，则
        ///可以通过new来创建DAL对象
        /// </summary>
        /// <param name="loginer"></param>
        public dalUserRole(Loginer loginer)

            : base(loginer)
        {
            _KeyName = tb_MyUserRoles.__KeyName;
            _TableName = tb_MyUserRoles.__TableName;
            _ModelType = typeof(tb_MyUserRoles);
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

            // Only a DataTable named after tb_MyUserRoles is accepted; any other name throws.
            if (table.TableName == tb_MyUserRoles.__TableName)
            { modelType = typeof(tb_MyUserRoles); }
            if (modelType == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型！");
            }
            return new GenerateSqlCmdByTableFields(modelType, table, this.GeneratorFactory);
        }

        /// <summary>
        /// 用户组角色的权限管理，Search
        /// </summary>
        /// <returns></returns>
        public DataTable SearchUserRole(string account, string roleID, DateTime expireDateFrom, DateTime expireDateTo)
        {

            CommandHelper helper = _Database.CreateSqlProc("usp_SearchUserRole");

            helper.AddParam("@Account", DbType.String, account, ParameterDirection.Input);
            helper.AddParam("@RoleID", DbType.String, roleID, ParameterDirection.Input);

            // Dates are sent as yyyyMMdd strings, so 5 March 2024 at 14:30 becomes "20240305" and
            // the time of day is dropped. How the range is compared is left to the procedure.
            helper.AddParam("@ExpireDateFrom", DbType.String, expireDateFrom.ToString("yyyyMMdd"), ParameterDirection.Input);
            helper.AddParam("@ExpireDateTo", DbType.String, expireDateTo.ToString("yyyyMMdd"), ParameterDirection.Input);

            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            return _Database.GetTable(helper.Command, tb_MyUserRoles.__TableName);
        }
        public bool DeleteUserRole(string account, string roleID)
        {
            // The DataSetID condition limits the delete to the current data set, so the same
            // account and role pair in another data set is untouched.
            string sql = " DELETE tb_MyUserRoles WHERE Account=@Account AND RoleID=@RoleID AND DataSetID=@DataSetID ";
            CommandHelper helper = _Database.CreateCommand(sql);
            helper.AddParam("@Account", DbType.String, account, ParameterDirection.Input);
            helper.AddParam("@RoleID", DbType.String, roleID, ParameterDirection.Input);
            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            // Returns true once the command runs, even when no row matched.
            _Database.ExecuteCommand(helper.Command);
            return true;
        }
    }
}
