/*
 * Adds document numbering and a full-table query to the sys_BusinessTables data class.
 */
using System.Text;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;
using DRAROVIO.Factory;
using DRAROVIO.Common;
using DRAROVIO.Models;

namespace DRAROVIO.DataAccess
{
    public partial class dalBusinessTables
    {
        protected override string GetNumber(DbTransaction tran)
        {
            // The number is taken inside the caller's transaction tran, so it commits or rolls
            // back with the save; the prefix ST and the arguments true and 6 go to
            // DocNoTool.GetDataSN as they stand.
            return DocNoTool.GetDataSN(tran, "ST", true, 6);
        }

        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        public DataTable Query()
        {
            StringBuilder strSQL = new StringBuilder();
            // WHERE 1=1 lets further conditions be appended with AND; rows come back in key order.
            strSQL.Append("SELECT * FROM sys_BusinessTables WHERE 1=1 ");
            strSQL.Append("ORDER BY " + sys_BusinessTables.__KeyName);

            CommandHelper ch = _Database.CreateCommand(strSQL.ToString());
            // Naming the result after __TableName matches the check in CreateSqlGenerator, so this
            // table can be passed back for saving.
            return _Database.GetTable(ch.Command, sys_BusinessTables.__TableName);
        }
        #endregion
    }
}
