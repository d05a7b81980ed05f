/*
 * Data access for the tb_AttachFile attachment table. The constructor gives the base class its
 * table, key and model type, and GetData returns every attachment row whose DocID equals the given
 * document ID.
 */
using System;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Models;
using DRAROVIO.Interfaces;
using DRAROVIO.Core.CodeGenerator;
using System.Data.SqlClient;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 附件
    /// </summary>
    [DefaultORM_UpdateMode(typeof(tb_AttachFile), true)]
    public class dalAttachFile : dalBaseDataDict, IBridge_AttachFile
    {
        public dalAttachFile(Loginer loginer)
            : base(loginer)
        {
            // Assigns the TableName property rather than the _TableName field, and leaves
            // _Database to whatever the base class set.
            TableName = tb_AttachFile.__TableName;
            _KeyName = tb_AttachFile.__KeyName;
            _ModelType = typeof(tb_AttachFile);
        }
        public DataTable GetData(string docID)
        {
            string sql = "select * from [tb_AttachFile] where [DocID]=@DocID";
            CommandHelper helper = this._Database.CreateCommand(sql);
            helper.AddParam("@docID", DbType.String, docID, ParameterDirection.Input);
            return this._Database.GetTable(helper.Command, tb_AttachFile.__TableName);
        }
    }
}
