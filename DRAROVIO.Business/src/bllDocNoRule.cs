/*
 * Data-dictionary object for document number rules, adding an existence check on a document code
 * and a search whose result becomes the summary table.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.Common;
    using DRAROVIO.Core;
    using DRAROVIO.DataAccess;
    using DRAROVIO.Interfaces.Bridge;
    using DRAROVIO.Models;
    using System.Data;

    public class bllDocNoRule : bllBaseDataDict
    {
        private IBridge_DocNoRule _Bridge;

        public bllDocNoRule()
        {
            this._KeyFieldName = sys_DocNoRule.__KeyName;
            this._SummaryTableName = sys_DocNoRule.__TableName;
            this._DataDictBridge = BridgeFactory.CreateDataDictBridge(typeof(sys_DocNoRule));
            this._Bridge = this.CreateBridge();
        }

        /// <summary>
        /// ADO-direct mode gets dal_DocNoRule; WebServiceBinary mode returns null, leaving _Bridge
        /// null; any other mode throws CustomException.
        /// </summary>
        private IBridge_DocNoRule CreateBridge()
        {
            if (BridgeFactory.IsADODirect)
            {
                return new dal_DocNoRule(Loginer.CurrentUser);
            }
            if (BridgeFactory.BridgeType == BridgeType.WebServiceBinary)
            {
                return null;
            }
            throw new CustomException("请使用ADO-Direct模式测试！");
        }

        public bool CheckNoExistsEx(string docCode)
        {
            return this._Bridge.CheckNoExistsEx(docCode);
        }

        public DataTable Search(string DocCode)
        {
            // The result replaces _SummaryTable, so the object's summary data now holds the
            // searched rows.
            DataTable table = this._Bridge.Search(DocCode);
            this._SummaryTable = table;
            return table;
        }
    }
}
