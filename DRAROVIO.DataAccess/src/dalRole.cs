/*
 * Data access for roles in the system database, with tb_MyRole as the main table; role-action and
 * user-role tables also get SQL generators. Every read filters by the login's DBID, either as an
 * escaped literal or as a procedure parameter, and deletion runs through a stored procedure.
 * dalPermission calls GetRoleOwners, GetRoleAction, GetRoleData and IsExistsRole on a fresh
 * instance for each request.
 */
namespace DRAROVIO.DataAccess
{

using DRAROVIO.Models;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.Common;
using DRAROVIO.DB;
using System.Data;
using System;

[DefaultORM_UpdateMode(typeof(tb_MyRole), true)]
public class dalRole : dalBaseDataDict
{
    public dalRole(Loginer loginer) : base(loginer)
    {
        // Key, table name and model type tell the base class which table GetSummaryData reads.
        _KeyName = tb_MyRole.__KeyName;
        _TableName = tb_MyRole.__TableName;
        _ModelType = typeof(tb_MyRole);

        _Database = DatabaseProvider.SystemDatabase;
    }

    /// <summary>
    /// 转义SQL字符串中的单引号
    /// </summary> 
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
    {
        Type modelType = null;

        // Picks the ORM model from the DataTable's name, so any table passed in must carry one of
        // these three model table names; any other name throws below.
        if (table.TableName == tb_MyRole.__TableName)
        {
            modelType = typeof(tb_MyRole);
        }
        if (table.TableName ==  tb_MyRoleActions.__TableName)
        {
            modelType = typeof(tb_MyRoleActions);
        }
        if (table.TableName == tb_MyUserRoles.__TableName)
        {
            modelType = typeof(tb_MyUserRoles);
        }
        if (modelType == null) { throw new Exception(table.TableName + "表没有ORM模型！"); }
        
        return new GenerateSqlCmdByTableFields(modelType, table, this.GeneratorFactory);
    }

    public override bool Delete(string keyValue)
    {
        // Removal goes through a stored procedure given the role and the login's DBID; true is
        // returned whenever execution does not throw.
        CommandHelper cmd = _Database.CreateSqlProc("usp_DeleteRole");
        cmd.AddParam("@RoleID", DbType.String, keyValue, ParameterDirection.Input);
        cmd.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
        _Database.ExecuteCommand(cmd.Command);
        return true;
    }
    
    public override DataTable GetSummaryData()
    {
        // Checks that TableName is set before it is placed, in brackets, into the SQL.
        AssertTableName();
        string sql = string.Format("SELECT * FROM [{0}] WHERE DataSetID='{1}'",
            TableName, EscapeSql(_Loginer.DBID));
        return _Database.GetTable(sql, TableName);
    }
    
    /// <summary>
    /// 获取列表数据
    /// </summary> 
    public override DataTable GetLookupData()
    {
        string sql = "SELECT DataSetID,RoleID,RoleName FROM tb_MyRole WHERE DataSetID='" + EscapeSql(_Loginer.DBID) + "' ORDER BY RoleName";
        return _Database.GetTable(sql, tb_MyGroup.__TableName);
    }
    
    /// <summary>
    /// 判断角色是否为系统内置角色
    /// </summary> 
    public bool IsExistsRole(string roleID)
    {
        // Counts matching rows for this DBID with both values escaped; any count above 0 gives
        // true.
        string sql = "SELECT COUNT(*) FROM tb_MyRole WHERE RoleID='{0}' AND DataSetID='{1}' ";
        sql = string.Format(sql, EscapeSql(roleID), EscapeSql(_Loginer.DBID));

        return ConvertEx.ToInt(_Database.ExecuteScalar(sql)) > 0;
    }
    
    public DataTable GetRoleData()
    {
        string sql = string.Format("SELECT * FROM [{0}] WHERE DataSetID='{1}'",
            tb_MyRole.__TableName, EscapeSql(_Loginer.DBID));
            
        return _Database.GetTable(sql, tb_MyRole.__TableName);
    }
    
    public DataTable GetRoleAction(string roleID)
    {
        string sql = "SELECT * FROM [{0}] WHERE RoleID='{1}' AND DataSetID='{2}'";
        sql = string.Format(sql, tb_MyRoleActions.__TableName, EscapeSql(roleID), EscapeSql(_Loginer.DBID));
        return _Database.GetTable(sql, tb_MyRoleActions.__TableName);
    }

    public DataSet GetRoleOwners(string roleID)
    {
        CommandHelper cmd = _Database.CreateSqlProc("usp_GetRoleOwners");
        cmd.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
        cmd.AddParam("@RoleID", DbType.String, roleID, ParameterDirection.Input);

        // The procedure must return groups, users and user-role links as its first three result
        // sets, in that order; they are renamed to the model table names that callers look up.
        DataSet dataSet = _Database.GetDataSet(cmd.Command);
        dataSet.Tables[0].TableName = tb_MyGroup.__TableName;
        dataSet.Tables[1].TableName = tb_MyUser.__TableName;
        dataSet.Tables[2].TableName = tb_MyUserRoles.__TableName;

        return dataSet;
    }
}
}
