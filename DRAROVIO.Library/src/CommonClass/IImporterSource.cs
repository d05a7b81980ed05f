using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 数据导入器抽象类，派生类包括：数据库导入器，电子表格导入器等等
    /// </summary>
    public interface IImporterSource
    {
        /// <summary>
        /// 创建一个基于系统数据库连接字符串的源数据的连接对象
        /// </summary>
        /// <returns></returns>
        DbConnection CreateConnection();

        /// <summary>
        /// 获取源数据库的连接对象
        /// </summary>
        DbConnection Connection { get; }

        /// <summary>
        /// 测试源数据的连接是否可用
        /// </summary>
        /// <returns></returns>
        bool TestConnection(out string msg);

        /// <summary>
        /// 获取当前连接的准备状态
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// 获取源数据库指定SQL语句返回的表格
        /// </summary>
        /// <returns></returns>
        DataTable GetTable(string sql);

        /// <summary>
        /// Returns a list of names for the given table name. What an unknown table yields is up to
        /// each importer.
        /// </summary>
        List<string> GetFields(string tableName);

        /// <summary>
        /// 获取指定数据库的表名列表
        /// </summary>
        /// <returns></returns>
        List<string> GetTableNameList();

        /// <summary>
        /// 获取源数据库指定表的数据
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        DataTable GetData(string tableName);


        /// <summary>
        /// 获取数据库列表
        /// </summary>
        /// <returns></returns>
        List<string> GetDatabaseList();
    }
}
