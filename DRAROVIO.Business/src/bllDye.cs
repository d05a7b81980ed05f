/*
 * Handles business logic for the dye dictionary. Editing and saving go through the base class's
 * generic bridge, and fuzzy search goes to dalDye.
 */
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.Models;

namespace DRAROVIO.Business
{
    public class bllDye : bllBaseDataDict
    {
        private dalDye _DAL = null;

        public bllDye()
        {
            _KeyFieldName = dt_Dye.__KeyName;
            _SummaryTableName = dt_Dye.__TableName;
            _WriteDataLog = false;
            this._DataDictBridge = DALFactory.CreateDalByORM(Loginer.CurrentUser, typeof(dt_Dye));
            // The generic bridge handles the base operations, and this DAL object handles only
            // FuzzySearch.
            _DAL = new dalDye(Loginer.CurrentUser);
        }

        public System.Data.DataTable FuzzySearch(string content)
        {
            return _DAL.FuzzySearch(content);
        }
    }
}
