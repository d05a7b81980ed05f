/*
 * Checks a CSLicense either against the license server or locally, depending on its
 * IsValidateLicenseOnline flag, and returns a user-facing message on failure. Both paths rely on
 * CSLicenseManager.IsValid and rewrite the license file with PrivateKey.T2. The online path also
 * replaces CSLicenseManager.CurrentLicense with the server's copy.
 */
using System.Windows.Forms;
using belsano.LicenseCore.Common;
using belsano.LicenseModels;

namespace belsano.LicenseCore.LicenseClient
{
    public static class CSLicenseValidation
    {
        public static bool Validate(CSLicense licCurrent, out string errMsg)
        {
            errMsg = "";
            // A null license means no registration, so it is reported without trying either path.
            if (licCurrent == null) {
                errMsg = "软件没有注册！";
                return false;
            }
            if (licCurrent.IsValidateLicenseOnline) {
                if (!ValidateLicenseOnline(
                    licCurrent.LicenseID, licCurrent.RegisterNo, out errMsg)) {
                    return false;
                }
            } else {
                if (!ValidateLicenseLocal(licCurrent, out errMsg)) {
                    return false;
                }
            }
            return true;
        }

        public static bool ValidateLicenseLocal(CSLicense licLocal, out string errMsg)
        {
            // UpdateLimit runs before IsValid so the check sees refreshed limits; the file is
            // rewritten only when the check passes.
            licLocal.UpdateLimit();
            if (!CSLicenseManager.IsValid(licLocal, out errMsg)) {
                errMsg = "验证授权证书失败，请联系软件供应商！\r\n\r\n原因：" + errMsg;
                return false;
            }
            CSLicenseManager licMan = new CSLicenseManager();
            licMan.WriteLicense2File(PrivateKey.T2, licLocal, licMan.LicenseFile, out errMsg);
            return true;
        }

        public static bool ValidateLicenseOnline(string licID, string regNo, out string errMsg)
        {
            errMsg = "";
            CSLicenseManager licMan = new CSLicenseManager();
            string serverIpPort = "http://license-server.example:8887/";
            CSLicense licSvr = licMan.GetServerLicense(serverIpPort, licID, regNo, true);
            // A null server license stands for network failure and for invalid or expired IDs
            // alike, so the message lists every cause.
            if (licSvr == null) {
                errMsg = "联机验证授权证书失败！\r\n\r\n可能原因：\r\n 1.网络连接异常.\r\n 2.证书编号或注册号码无效. \r\n 3.注册号码已过期. \r\n 请点击<注册详情>或联系软件供应商检查注册信息！";
                return false;
            }
            CSLicenseManager.CurrentLicense = licSvr;
            // The server copy becomes current and is saved before IsValid runs, so it is stored
            // even if it then fails; IsValid's message replaces any write message.
            licMan.WriteLicense2File(PrivateKey.T2, licSvr, licMan.LicenseFile, out errMsg);
            if (!CSLicenseManager.IsValid(licSvr, out errMsg)) {
                errMsg = "联机验证授权证书失败，请联系软件供应商！\r\n\r\n原因：\r\n    " + errMsg;
                return false;
            }
            return true;
        }
    }
}
