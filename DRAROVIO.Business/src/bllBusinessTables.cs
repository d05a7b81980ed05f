/*
 * Data-dictionary business object for sys_BusinessTables, wiring the key field, table name and an
 * ORM-created data bridge into the bllBaseDataDict base.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.Common;
    using DRAROVIO.DataAccess;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using DRAROVIO.Interfaces;
    using DRAROVIO.Core;
    using DRAROVIO.Models;


    public class bllBusinessTables : bllBaseDataDict
    {
        private dalBusinessTables _DAL;

        public bllBusinessTables()
        {
            this._KeyFieldName = sys_BusinessTables.__KeyName;
            this._SummaryTableName = sys_BusinessTables.__TableName;
            // Edits to this table are not written to the data log.
            this._WriteDataLog = false;
            this._DataDictBridge = DALFactory.CreateDalByORM(Loginer.CurrentUser, typeof(sys_BusinessTables));
            this._DAL = new dalBusinessTables(Loginer.CurrentUser);
        }
    }
}
