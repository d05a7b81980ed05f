/*
 * Data access for the menu table tb_MyMenu. Its reads are scoped to the login's DBID through the
 * DataSetID column, so each data set sees only its own menu rows. It builds SQL for tb_MyMenu and
 * tb_MyFormTagName, and deletes through the stored procedure usp_DeleteMenu rather than by key.
 * Every string value placed in SQL text passes through SqlText, which doubles single quotes.
 */
using System;

using System.Data;

using DRAROVIO.Models;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.DB;


namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 功能说明：菜单table
    /// 创建人：xxxx
    /// 创建日期：2010/4/15 9:15:48
    /// 创建原因：代码生成器工具生成
    /// 字段解释：
    ///     ModuleID--模块编号
    ///     MenuName--菜单名称，固定与程序有对应关系，不然调用不了，或程序出错
    ///     MenuCaption--菜单标题
    ///     DataSetID--数据集辨识号，如果重复代表几乎为一样
    ///     FullPath--主模块名称，一般为代码界面
    ///     PrintPath--对应打印路径(暂时还没有用到，功能没有实现)
    ///     MenuLevel--菜单层级,目前是3层结构
    ///     MenuLevelID--菜单层级ID路径，1,1-1,1-2,2-1,2-2区分
    ///     IsDefault--是否为默认菜单，每个系统的菜单选项区必须要有一个
    ///     MenuType--菜单类型，一般菜单可以忽略目前，业务弹出类，刷新类
    ///     OrderSeq--排序序号
    ///     IsHidden--是否隐藏，要注意是不能选中该功能，而该类代码只有在开发此模块为有用
    ///     Notes--备注,数据来源FullPath
    /// 备注：
    ///     这可能是最合适的菜单数据结构了，目前仅FullPath,MenuName属性作了明确约定
    ///     其他几乎也可以忽略,但这里我们还是分析了每个菜单所对应的含义，使得菜单可以
    ///     由数据库动态的工具来设计菜单而无需修改程序
    /// </summary>
    [DefaultORM_UpdateMode(typeof(tb_MyMenu),true)]
    public class dalMenu : dalBaseDataDict
    {
        public dalMenu(Loginer loginer)
            : base(loginer)
        {
            this._KeyName = tb_MyMenu.__KeyName;
            this._TableName = tb_MyMenu.__TableName;
            this._ModelType = typeof(tb_MyMenu);
            // Menus always start on the system database, whatever database the login uses.
            this._Database = DatabaseProvider.SystemDatabase;
        }

        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type _ModelType = null;
            // The two checks are independent; a table name matching neither reaches the exception.
            if (table.TableName == tb_MyMenu.__TableName)
            {
                _ModelType = typeof(tb_MyMenu);

            }
            if (table.TableName == tb_MyFormTagName.__TableName)
            {
                _ModelType = typeof(tb_MyFormTagName);
            }
            if (_ModelType == null)
            {
                throw new Exception(table.TableName + "表没有ORM模型！");
            }
            return new GenerateSqlCmdByTableFields(_ModelType, table, GeneratorFactory);
        }
        /// <summary>
        /// 获取子菜单信息
        /// 备注：工具栏菜单权限相关
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetSummaryData()
        {
            AssertTableName();
            // Single quotes in the DBID are doubled, so a DBID of ab'c becomes DataSetID='ab''c'.
            string sql = string.Format("SELECT * FROM [{0}] WHERE DataSetID='{1}' ORDER BY ModuleID", this.TableName, SqlText(_Loginer.DBID));
            return _Database.GetTable(sql, this.TableName);
        }
        /// <summary>
        /// 主界面获取菜单权限相关
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetMenuPicker()
        {
            // MenuCaption<>'-' drops separator rows whose caption is a single dash; rows with a
            // NULL caption are dropped too, because comparing NULL yields unknown.
            string sql = @"SELECT ModuleID,MenuName,MenuCaption FROM tb_MyMenu WHERE DataSetID='{0}' AND MenuCaption<>'-' ORDER BY ModuleID";
            sql = string.Format(sql, SqlText(_Loginer.DBID));
            return _Database.GetTable(sql, tb_MyMenu.__TableName);
        }
        /// <summary>
        /// 数据表结构
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetDataDictByTableName(string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new Exception("表名不能为空！");
            }
            // A ] in the name is doubled for bracket quoting. The named table must have a
            // DataSetID column, and the result is named after the unescaped tableName.
            string sql = string.Format("SELECT * FROM [{0}] WHERE DataSetID='{1}'", tableName.Replace("]", "]]"), SqlText(_Loginer.DBID));
            return _Database.GetTable(sql, tableName);
        }

        public override bool Delete(string keyValue)
        {
            // The key is passed as @MenuName, so deletion is by menu name within the login's
            // DataSetID. The method returns true once the command runs, and failures surface as
            // exceptions.
            CommandHelper helper = _Database.CreateSqlProc("usp_DeleteMenu");
            helper.AddParam("@MenuName", DbType.String, keyValue, ParameterDirection.Input);
            helper.AddParam("@DataSetID", DbType.String, _Loginer.DBID, ParameterDirection.Input);
            _Database.ExecuteCommand(helper.Command);
            return true;
        }

        private static string SqlText(string value)
        {
            // A null value stays null, which string.Format renders as empty text, giving
            // DataSetID=''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
