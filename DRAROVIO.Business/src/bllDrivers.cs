/*
 * Handles business logic for the drivers dictionary. The base class handles editing and saving
 * through the generic bridge, and fuzzy search goes to dalDrivers.
 */
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.Models;

namespace DRAROVIO.Business
{
    public class bllDrivers : bllBaseDataDict
    {
        private dalDrivers _DAL = null;

        public bllDrivers()
        {
            _KeyFieldName = dt_Drivers.__KeyName;
            _SummaryTableName = dt_Drivers.__TableName;
            _WriteDataLog = false;
            // The generic bridge serves the base methods, while the separate DAL object serves
            // FuzzySearch.
            this._DataDictBridge = DALFactory.CreateDalByORM(Loginer.CurrentUser, typeof(dt_Drivers));
            _DAL = new dalDrivers(Loginer.CurrentUser);
        }

        public System.Data.DataTable FuzzySearch(string Content)
        {
            return _DAL.FuzzySearch(Content);
        }
    }
}
