using System.Data;
using MySql.Data.MySqlClient;

namespace DRAROVIO.Tests.Database
{
    /// <summary>
    /// Calls procedures of database/ as the dal classes do: stored-procedure commands carrying the
    /// callers' parameter names, against the MariaDB that .ci/run starts (user drarovio).
    /// </summary>
    public abstract class DbTestBase
    {
        protected const string SystemDB = "belsano5_System";
        protected const string BusinessDB = "DyeingFactory_Business";

        protected static MySqlConnection Open(string db)
        {
            var conn = new MySqlConnection("Server=127.0.0.1;Port=3306;Database=" + db + ";User ID=drarovio;Password=drarovio;Charset=utf8;Allow Zero Datetime=True;");
            conn.Open();
            return conn;
        }

        protected static MySqlCommand Proc(MySqlConnection conn, MySqlTransaction tran, string name, params object[] nameValues)
        {
            var cmd = new MySqlCommand(name, conn, tran) { CommandType = CommandType.StoredProcedure };
            for (int i = 0; i < nameValues.Length; i += 2)
                cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
            return cmd;
        }

        protected static DataTable Table(MySqlCommand cmd)
        {
            return Tables(cmd).Tables[0];
        }

        protected static DataSet Tables(MySqlCommand cmd)
        {
            var ds = new DataSet();
            new MySqlDataAdapter(cmd).Fill(ds);
            return ds;
        }

        protected static void Exec(MySqlConnection conn, MySqlTransaction tran, string sql)
        {
            new MySqlCommand(sql, conn, tran).ExecuteNonQuery();
        }

        protected static object Scalar(MySqlConnection conn, MySqlTransaction tran, string sql)
        {
            return new MySqlCommand(sql, conn, tran).ExecuteScalar();
        }
    }
}
