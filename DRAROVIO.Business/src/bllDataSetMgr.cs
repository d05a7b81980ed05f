/*
 * Data-dictionary object for tb_DataSet, giving the bllBaseDataDict base its key field, table name
 * and bridge.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.DataAccess;
    using DRAROVIO.Models;

    public class bllDataSetMgr : bllBaseDataDict
    {
        public bllDataSetMgr()
        {
            this._KeyFieldName = tb_DataSet.__KeyName;
            this._SummaryTableName = tb_DataSet.__TableName;
            this._DataDictBridge = BridgeFactory.CreateDataDictBridge(typeof(tb_DataSet));
        }
    }
}
