/*
 * Data access for the action table tb_MyActions. The class is registered by its attribute, so
 * DALFactory can create it by table or model name. It always starts on the system database and
 * builds SQL only for its own table. It offers reads ordered by ActionValue and a check for a
 * positive authority value.
 */
using System;
using System.Data;

using DRAROVIO.Models;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.DB;
using DRAROVIO.Common;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 功能说明：[细节类需要独立为一个类]classesName 
    /// 创建人：xxxx
    /// 创建日期：2023/10/10 15:53:40
    /// 创建原因：代码生成器工具生成
    /// 备注：
    ///     1)关于代码生成的建议:使用类似MVC结构的思想进行主体框架创建,主表控制器直接基于代码生成器生成，并自动修改主菜单包含新建的文件。
    ///     2)细节表不建议生成CheckSave方法中的细节,细节应该抽象为一个新类，派生自主表类型,相关验证放到该类中
    ///     3)类中包含很多DBWise开头的详细验证方法,用于对应的单据单据录入窗口的激活关闭之前的数据验证
    ///     4)参数修改-能修改大多数样式，对少量的细节还是需要自己修改，不想因为考虑周到而引导过多选项
    ///     5)程序代码-能生成大部分代码，对少量的细节还是需要自己修改，程序代码需要一定人为可调控空间
    ///     6)现在的SQL语句全部是基于SQL SERVER数据库.ORM模型的创建语言为C#
    /// </summary>
    [DefaultORM_UpdateMode(typeof(DRAROVIO.Models.tb_MyActions), true)]
    public class dalActions : dalBaseDataDict
    {
        public dalActions(Loginer loginer)
            : base(loginer)
        {
            this._KeyName = tb_MyActions.__KeyName;
            this._TableName = tb_MyActions.__TableName;

            this._ModelType = typeof(tb_MyActions);

            // The system database is used regardless of the login, though DALFactory.CreateDal may
            // still swap it when a different DBID is passed.
            this._Database = DatabaseProvider.SystemDatabase;

        }
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type _ModelType = null;
            // Any DataTable whose TableName is not tb_MyActions' table name ends in the exception
            // below, so saved tables must carry that exact name.
            if (table.TableName == tb_MyActions.__TableName)
            {
                _ModelType = typeof(tb_MyActions);
            }

            if (_ModelType == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型！");
            }
            return new GenerateSqlCmdByTableFields(_ModelType, table, GeneratorFactory);
        }
        public override System.Data.DataTable GetSummaryData()
        {
            this.AssertTableName();
            // Identifiers are bracket-quoted, and tb_MyActions.ActionValue supplies the sort
            // column's name.
            string sql = string.Format("SELECT * FROM [{0}] ORDER BY [{1}]", this.TableName, tb_MyActions.ActionValue);
            return _Database.GetTable(sql, this.TableName);
        }
        /// <summary>
        /// 一般数据字典,通常加载所有行即可
        /// </summary>
        /// <returns></returns>
        public DataTable GetActionData()
        {
            // Gives the same rows as GetSummaryData, but with a fixed table name and no
            // AssertTableName check.
            string StrSql = "SELECT * FROM tb_MyActions ORDER BY ActionValue";
            return _Database.GetTable(StrSql, tb_MyActions.__TableName);
        }
        /// <summary>
        /// 用来显示操作权限
        /// </summary>
        /// <param name="actionValue"></param>
        /// <returns></returns>
        public bool IsExistsAction(int actionValue)
        {
            // Because actionValue is an int, only digits are concatenated into the SQL. Zero or
            // negative values always yield false because of AuthorityValue>0.
            string sql = "SELECT COUNT(*) FROM tb_MyActions WHERE AuthorityValue>0 AND AuthorityValue=" + actionValue.ToString();
            return ConvertEx.ToInt(_Database.ExecuteScalar(sql)) > 0;
        }
    }
}
