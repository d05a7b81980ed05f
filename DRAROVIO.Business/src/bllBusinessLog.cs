/*
 * Builds the edit-log-history bridge for the current user, which exists only in ADO-direct mode;
 * any other bridge type throws CustomException.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.Common;
    using DRAROVIO.Core;
    using DRAROVIO.DataAccess;
    using DRAROVIO.Interfaces;
    using DRAROVIO.Models;

    public class bllBusinessLog
    {
        public static IBridge_EditLogHistory CreateEditLogHistoryBridge()
        {
            if (BridgeFactory.IsADODirect)
            {
                return new dalEditLogHistory(Loginer.CurrentUser);
            }
            throw new CustomException("UNKNOW_BRIDGE_TYPE:CreateEditLogHistoryBridge()");
        }
    }
}
