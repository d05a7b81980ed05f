/*
 * Manages document-number rules in sys_DocNoRule, a data-dictionary table that the base class
 * saves through the generator returned here. Search lists the rules, either all of them or those
 * for one document code. CheckNoExistsEx reports whether any rule already uses a code, with the
 * same equality test on DocCode.
 */
#region Using Libraries

using System;
using System.Data;
using System.Text;

using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;
using DRAROVIO.DB;
using DRAROVIO.Interfaces.Bridge;
#endregion
/*****************************************
 * 编码规则管理
 * 创建：2011-1-20
 * ****************/
namespace DRAROVIO.DataAccess
{
    [DefaultORM_UpdateMode(typeof(sys_DocNoRule), true)]
    public class dal_DocNoRule : dalBaseDataDict, IBridge_DocNoRule
    {
        public dal_DocNoRule(Loginer loginer)
            : base(loginer)
        {
            _KeyName = sys_DocNoRule.__KeyName;
            _TableName = sys_DocNoRule.__TableName;
            _ModelType = typeof(sys_DocNoRule);
            _UpdateSummaryKeyMode = UpdateKeyMode.None;
        }

        /// <summary>
        /// Only a table named like sys_DocNoRule is accepted; any other name throws with that name
        /// in the message.
        /// </summary>
        protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            Type modelType = null;
            if (table.TableName == sys_DocNoRule.__TableName)
                modelType = typeof(sys_DocNoRule);
            if (modelType == null)
                throw new Exception(table.TableName + "表没有ORM模型！");
            return new DRAROVIO.Core.CodeGenerator.GenerateSqlCmdByTableFields(modelType, table, GeneratorFactory);
        }

        public DataTable Search(string DocCode)
        {
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("SELECT * FROM sys_DocNoRule WHERE 1=1 ");
            // The condition and its parameter are guarded by the same test, which keeps the SQL
            // and the parameters in step. A null or empty code returns every rule.
            if (!string.IsNullOrEmpty(DocCode))
            {
                strSQL.Append(" AND DocCode = @DocCode");
            }
            // The rules come back sorted by StationCode, then by DocCode.
            strSQL.Append(" ORDER BY StationCode,DocCode");

            CommandHelper cmd = _Database.CreateCommand(strSQL.ToString());
            if (!string.IsNullOrEmpty(DocCode))
                cmd.AddParam("@DocCode", DbType.String, DocCode, ParameterDirection.Input);
            return _Database.GetTable(cmd.Command, sys_DocNoRule.__TableName);
        }

        public bool CheckNoExistsEx(string docCode)
        {
            string strsql = "SELECT COUNT(1) FROM sys_DocNoRule WHERE DocCode=@DocCode";
            CommandHelper cmd = _Database.CreateCommand(strsql);
            // A null code is sent as an empty string. The result is true when at least one rule
            // has the code.
            cmd.AddParam("@DocCode", DbType.String, docCode ?? string.Empty, ParameterDirection.Input);
            return ConvertEx.ToInt(_Database.ExecuteScalar(cmd.Command))>0;
        }
    }
}
