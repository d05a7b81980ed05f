/*
 * Fetches document numbers and serial codes by running the procedures sp_sys_GetDocNo and
 * sp_sys_GetDataSN as text commands. The commands run on a transaction or open connection that the
 * caller supplies. Private helpers build the command and add an input parameter. Each public
 * method then sets the command text, binds the name or code, and returns the first column of the
 * first row as a string. Because the caller's transaction can be used, a number can be taken
 * inside the same unit of work as the save that needs it.
 */
using System.Data.SqlClient;
using System.Data.Common;

using DRAROVIO.DB;
using DRAROVIO.Common;

namespace DRAROVIO.DataAccess
{
    public class DocNoTool
    {
        private static DbCommand CreateSpCommand(DbTransaction tran)
        {
            // Binding the command to the caller's transaction is required by ADO.NET whenever the
            // connection has an open local transaction. The command then commits or rolls back
            // with that transaction.
            DbCommand tmpCmd = tran.Connection.CreateCommand();
            tmpCmd.Transaction = tran;
            tmpCmd.Connection = tran.Connection;
            tmpCmd.CommandType = System.Data.CommandType.Text;
            return tmpCmd;
        }

        /// <summary>
        /// Without a transaction, the connection must already be open before ExecuteScalar runs.
        /// </summary>
        private static DbCommand CreateSpCommand(DbConnection conn)
        {
            DbCommand tmpCmd = conn.CreateCommand();
            tmpCmd.Connection = conn;
            tmpCmd.CommandType = System.Data.CommandType.Text;
            return tmpCmd;
        }

        private static void AddInputParam(DbCommand cmd, string name, object value)
        {
            DbParameter par = cmd.CreateParameter();
            par.ParameterName = name;
            // A null value is sent as an empty string instead of being left unset.
            par.Value = value ?? string.Empty;
            cmd.Parameters.Add(par);
        }

        /// <summary>
        /// 获取单据编码
        /// </summary>
        public static string GetNumber(DbTransaction tran, string DocNoName)
        {
            DbCommand cmd = CreateSpCommand(tran);
            cmd.CommandType = System.Data.CommandType.Text;
            // The form "procedure @parameter" is a T-SQL call inside a text batch, so CommandType
            // stays Text.
            cmd.CommandText = "sp_sys_GetDocNo @DocNoName";
            AddInputParam(cmd, "@DocNoName", DocNoName);
            return ConvertEx.ToString(cmd.ExecuteScalar());
        }

        public static string GetDataSN(DbTransaction tran,string dataCode,bool asHeader)
        {
            DbCommand cmd = CreateSpCommand(tran);
            cmd.CommandType = System.Data.CommandType.Text;
            // asHeader is not bound as a parameter. It is written into the text as the literal 'Y'
            // or 'N', the procedure's second argument.
            cmd.CommandText = "sp_sys_GetDataSN @DataCode,'"+(asHeader?"Y":"N")+"'";
            AddInputParam(cmd, "@DataCode", dataCode);
            return ConvertEx.ToString(cmd.ExecuteScalar());
        }

        public static string GetDataSN(DbConnection conn, string dataCode, bool asHeader)
        {
            DbCommand cmd = CreateSpCommand(conn);
            cmd.CommandType = System.Data.CommandType.Text;
            string sql = "sp_sys_GetDataSN @DataCode,'" + (asHeader ? "Y" : "N") + "'";
            cmd.CommandText = sql;
            AddInputParam(cmd, "@DataCode", dataCode);
            return ConvertEx.ToString(cmd.ExecuteScalar());
        }

        /// <summary>
        /// 最短有效长度
        /// </summary>
        /// <param name="asLength">代码长度</param>
        public static string GetDataSN(DbTransaction tran, string dataCode, bool asHeader, int asLength)
        {
            // asLength is added as a quoted third argument. With asHeader true and a length of 4,
            // for example, the text is sp_sys_GetDataSN @DataCode,'Y','4'.
            string sql = "sp_sys_GetDataSN @DataCode,'"+ (asHeader ? "Y" : "N") + "','"+asLength.ToString()+"'";
            DbCommand cmd = CreateSpCommand(tran);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = sql;
            AddInputParam(cmd, "@DataCode", dataCode);
            return ConvertEx.ToString(cmd.ExecuteScalar());
        }
    }
}
