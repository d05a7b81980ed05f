/*
 * Data-dictionary object for sys_ModuleFileList, with data logging switched on through
 * _WriteDataLog.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.DataAccess;
    using DRAROVIO.Models;

    public class bllModuleMgr : bllBaseDataDict
    {
        public bllModuleMgr()
        {
            this._KeyFieldName = sys_ModuleFileList.__KeyName;
            this._SummaryTableName = sys_ModuleFileList.__TableName;
            this._WriteDataLog = true;
            this._DataDictBridge = BridgeFactory.CreateDataDictBridge(typeof(sys_ModuleFileList));
        }
    }
}
