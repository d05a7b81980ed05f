/*
 * ICommandFactory builds commands and parameters for the current database. An IGenerateSqlCommand
 * uses them to produce the insert, update and delete commands that a data adapter runs for each
 * changed row of one table.
 */
using System.Data;
using System.Data.Common;

namespace DRAROVIO.Core
{
    /// <summary>
    /// 为SQL生成器创建当前数据库的命令和参数
    /// </summary>
    public interface ICommandFactory
    {
        /// <summary>
        /// 参数名的前缀，如SqlServer的"@"
        /// </summary>
        string ParamSymboName { get; }
        DbCommand CreateCommand();
        DbParameter CreateParameter(string pName, DbType pType, int pSize, string sourceColumn);
        DbParameter CreateTimestampParameter(string pName, string fieldName);
    }

    /// <summary>
    /// 生成一个表的新增、修改、删除命令（参数按SourceColumn取DataRow的值）
    /// </summary>
    public interface IGenerateSqlCommand
    {
        DbCommand GetInsertCommand();
        DbCommand GetUpdateCommand();
        DbCommand GetDeleteCommand();
    }
}
