/*
 * Uploads an upgrader package with its version, upload time and user through a common data bridge
 * created on each call, returning the bridge's success flag.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.DataAccess;
    using System;

    public class bllUploadUpgrader
    {
        public bool Upload(string upgraderName, byte[] body, string version, DateTime uploadTime, string user)
        {
            return BridgeFactory.CreateCommonDataBridge().UploadUpgrader(upgraderName, body, version, uploadTime, user);
        }
    }
}
