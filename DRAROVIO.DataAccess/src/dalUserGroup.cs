/*
 * Manages user groups in tb_MyGroup and the linked group-user, group-role, role-action and
 * form-tag tables on the system database. Every query is limited to the login's DBID as DataSetID,
 * either through a parameter or by putting the value into the SQL text. Updates go through the
 * base class, which calls CreateSqlGenerator to map each DataTable to its model type. Plain key
 * deletion is blocked in favour of DeleteGroupData and DeleteGroupRights, which run stored
 * procedures. The lookup and picker methods return reduced column sets.
 */
using System;
using System.Text;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.Models;
using DRAROVIO.Interfaces;
namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 用户组
    /// </summary>
    [DefaultORM_UpdateMode(typeof(tb_MyGroup), true)]
    public class dalUserGroup : dalBaseDataDict, IBridge_UserGroup
    {
        /// <summary>
        ///系统自动中也会默认调用CreateDataAccess这个方法来创建DAL对象，如果你在系统中没有使用系统自动创建功能，则
        ///可以通过new来创建DAL对象
        /// </summary>
        /// <param name="loginer"></param>
        public dalUserGroup(Loginer loginer)

            : base(loginer)
        {
            // Key, table and model settings drive the base class's generic summary, lookup and
            // update operations; _Database is pinned to the system database.
            _KeyName = tb_MyGroup.__KeyName;
            _TableName = tb_MyGroup.__TableName;
            _ModelType = typeof(tb_MyGroup);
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

            // These are five independent tests, not else-ifs, so if two name constants were ever
            // equal the later assignment would win. A name matching none of them throws and stops
            // the update.
            if (table.TableName == tb_MyGroup.__TableName)
            { modelType = typeof(tb_MyGroup); }
            if (table.TableName == tb_MyGroupUser.__TableName)
            { modelType = typeof(tb_MyGroupUser); }
            if (table.TableName == tb_MyGroupRole.__TableName)
            { modelType = typeof(tb_MyGroupRole); }
            if (table.TableName == tb_MyRoleActions.__TableName)
            { modelType = typeof(tb_MyRoleActions); }
            if (table.TableName == tb_MyFormTagName.__TableName)
            { modelType = typeof(tb_MyFormTagName); }
            if (modelType == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型！");
            }
            return new GenerateSqlCmdByTableFields(modelType, table, this.GeneratorFactory);
        }

        public override DataTable GetSummaryData()
        {
            // {0} takes the TableName property and {1} takes the login's DBID as a quoted literal.
            // The result is every column of every group in the current data set.
            string sql = "SELECT * from [{0}] WHERE DataSetID='{1}'";
            sql = string.Format(sql, this.TableName, _Loginer.DBID);
            return this._Database.GetTable(sql, this.TableName);
        }

        public override DataTable GetLookupData()
        {
            // Lookup returns only five columns, sorted by GroupName, whereas GetGroup4Picker sorts
            // by GroupCode.
            string sql = "SELECT RowID,DataSetID,GroupCode,GroupName,ParentGroupCode FROM tb_MyGroup WHERE DataSetID='" + _Loginer.DBID + "' ORDER BY GroupName";
            return this._Database.GetTable(sql, tb_MyGroup.__TableName);
        }

        /// <summary>
        /// 获取用户所属的用户组
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public DataTable GetGroupByUser(string account)
        {
            // Reads membership rows from tb_MyGroupUser for one account within the current data
            // set.
            string sql = "SELECT * FROM tb_MyGroupUser WHERE DataSetID=@DataSetID AND Account=@Account";
            CommandHelper helper = _Database.CreateCommand(sql);
            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            helper.AddParam("@Account", DbType.String, account, ParameterDirection.Input);
            return this._Database.GetTable(helper.Command, tb_MyGroup.__TableName);
        }

        /// <summary>
        /// 用户组维护的查询
        /// </summary>
        /// <param name="GroupCode"></param>
        /// <param name="GroupName"></param>
        /// <param name="AttributeCodes"></param>
        /// <returns></returns>
        public DataTable Search(string GroupCode, string GroupName, string AttributeCodes,
                string Owner1, string OwnerTel1)
        {
            StringBuilder txt = new StringBuilder();
            // The DataSetID filter is always present, so every optional filter below can simply
            // append an AND clause.
            txt.Append("SELECT * FROM tb_MyGroup WHERE DataSetID=@DataSetID ");


            if (!string.IsNullOrEmpty(GroupCode))
            {
                //Group权限控制的判断，如下类型，如果上级GroupCode中已经设置了权限，则可见并可以下级所有的GroupCode

                txt.Append(" AND GroupCode IN (SELECT GroupCode FROM dbo.ufn_GetChildGroups(@GroupCode,@DataSetID))");

            }
            if (!string.IsNullOrEmpty(GroupName))
            {
                // The LIKE filters get % on both sides when their parameters are added. For
                // example, GroupName "Sales" becomes "%Sales%" and matches any name containing it,
                // while Owner1 must match exactly.
                txt.Append(" AND GroupName LIKE @GroupName");
            }
            if (!string.IsNullOrEmpty(AttributeCodes))
            {
                txt.Append(" AND AttributeCodes LIKE @AttributeCodes");
            }
            if (!string.IsNullOrEmpty(Owner1))
            {
                txt.Append(" AND Owner1 = @Owner1");
            }
            if (!string.IsNullOrEmpty(OwnerTel1))
            {
                txt.Append(" AND OwnerTel1 LIKE @OwnerTel1");
            }


            txt.Append(" ORDER BY " + tb_MyGroup.__KeyName);

            CommandHelper helper = _Database.CreateCommand(txt.ToString());
            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            // Each optional parameter is added under the same test that added its clause above;
            // the two blocks must stay in step or a placeholder goes unbound.
            if (!string.IsNullOrEmpty(GroupCode))
                helper.AddParam("@GroupCode", DbType.String, GroupCode, ParameterDirection.Input);
            if (!string.IsNullOrEmpty(GroupName))
                helper.AddParam("@GroupName", DbType.String, "%" + GroupName + "%", ParameterDirection.Input);
            if (!string.IsNullOrEmpty(AttributeCodes))
                helper.AddParam("@AttributeCodes", DbType.String, "%" + AttributeCodes + "%", ParameterDirection.Input);
            if (!string.IsNullOrEmpty(Owner1))
                helper.AddParam("@Owner1", DbType.String, Owner1, ParameterDirection.Input);
            if (!string.IsNullOrEmpty(OwnerTel1))
                helper.AddParam("@OwnerTel1", DbType.String, "%" + OwnerTel1 + "%", ParameterDirection.Input);
            return this._Database.GetTable(helper.Command, tb_MyGroup.__TableName);
        }

        /// <summary>
        /// Any key value throws CustomException, so the base single-key delete cannot remove a
        /// group; the message directs callers to the two group-level methods.
        /// </summary>
        public override bool Delete(string keyValue)
        {
            throw new CustomException("当前功能不支持此方法！请使用DeleteGroupData或DeleteGroupRights");
        }

        /// <summary>
        /// 删除用户组的所有权限
        /// </summary>
        /// <param name="groupCode"></param>
        /// <returns></returns>
        public bool DeleteGroupRights(string groupCode)
        {
            // Returns true once ExecuteCommand finishes, whatever the affected row count. A
            // database error arrives as an exception, not as false.
            CommandHelper helper = _Database.CreateSqlProc("usp_DeleteGroupRights");
            helper.AddParam("@GroupCode", DbType.String, groupCode, ParameterDirection.Input);
            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            _Database.ExecuteCommand(helper.Command);
            return true;
        }
        /// <summary>
        /// 删除用户组的所有内容
        /// </summary>
        /// <param name="groupCode"></param>
        /// <returns></returns>
        public bool DeleteGroupData(string groupCode)
        {
            // What counts as all of a group's data is decided by the procedure. The method reports
            // true under the same terms as DeleteGroupRights.
            CommandHelper helper = _Database.CreateSqlProc("usp_DeleteGroupData");
            helper.AddParam("@GroupCode", DbType.String, groupCode, ParameterDirection.Input);
            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            _Database.ExecuteCommand(helper.Command);
            return true;
        }
        /// <summary>
        /// 获取用户组包含的用户
        /// </summary>
        /// <param name="groupCode"></param>
        /// <returns></returns>
        public DataTable GetGroupUsers(string groupCode)
        {
            CommandHelper helper = _Database.CreateSqlProc("usp_GetGroupUsers");
            helper.AddParam("@GroupCode", DbType.String, groupCode, ParameterDirection.Input);
            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            return _Database.GetTable(helper.Command, tb_MyGroupUser.__TableName);
        }

        /// <summary>
        /// 获取用户组分配的角色
        /// </summary>
        /// <param name="groupCode"></param>
        /// <returns></returns>
        public DataTable GetGroupRoles(string groupCode)
        {

            CommandHelper helper = _Database.CreateSqlProc("usp_GetGroupRoles");
            helper.AddParam("@GroupCode", DbType.String, groupCode, ParameterDirection.Input);
            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            return _Database.GetTable(helper.Command, tb_MyGroupRole.__TableName);
        }
        /// <summary>
        /// 获取用户组包含的用户(在Picker中使用)，要获取当前GroupCode的资料，同时还获取它的父升所有Group的资料
        /// </summary>
        /// <param name="groupCode"></param>
        /// <returns></returns>
        public DataTable GetGroupUsers4Picker(string groupCode)
        {

            // The summary's walk up to the parent groups happens inside the procedure; this method
            // only passes the group code and DBID.
            CommandHelper helper = _Database.CreateSqlProc("usp_GetGroupUsers4Picker");
            helper.AddParam("@GroupCode", DbType.String, groupCode, ParameterDirection.Input);
            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            return _Database.GetTable(helper.Command, tb_MyGroupUser.__TableName);
        }
        /// <summary>
        /// 获取用户组分配的角色
        /// </summary>
        /// <param name="currentGroupCode"></param>
        /// <param name="currentUser"></param>
        /// <returns></returns>
        public DataTable GetGroupRoles4Picker(string currentGroupCode, string currentUser)
        {
            // Unlike GetGroupRoles, this call also sends the current user's account to the
            // procedure.
            CommandHelper helper = _Database.CreateSqlProc("usp_GetGroupRoles4Picker");
            helper.AddParam("@GroupCode", DbType.String, currentGroupCode, ParameterDirection.Input);
            helper.AddParam("@UserAccount", DbType.String, currentUser, ParameterDirection.Input);
            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            return _Database.GetTable(helper.Command, tb_MyGroupRole.__TableName);
        }

        public DataTable GetGroup4Picker()
        {

            // Returns only code and name for a selection list, with DBID placed in the text as a
            // quoted literal.
            string sql = "SELECT GroupCode,GroupName FROM tb_MyGroup WHERE DataSetID='" + _Loginer.DBID + "' ORDER BY GroupCode";
            return _Database.GetTable(sql, tb_MyGroup.__TableName);
        }

        public DataTable GetGroupActions(string groupCode)
        {
            CommandHelper helper = _Database.CreateSqlProc("usp_GetGroupActions");
            helper.AddParam("@GroupCode", DbType.String, groupCode, ParameterDirection.Input);
            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            // The result DataTable is named after the procedure, not a model table, so callers
            // that look it up by name must use "usp_GetGroupActions".
            return _Database.GetTable(helper.Command, "usp_GetGroupActions");
        }
    }
}
