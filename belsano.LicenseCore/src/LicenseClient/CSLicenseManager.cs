/*
 * Decides whether a CSLicense may be used, fetches a license from the license service, and writes
 * one to disk encrypted. IsValid is static and checks in a fixed order, returning the first
 * failure's message in errMsg. CurrentLicense is a static shared by all callers. The other two
 * members return null or false on failure instead of throwing.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using belsano.LicenseModels;
using Newtonsoft.Json;

namespace belsano.LicenseCore.LicenseClient
{
    /// <summary>
    /// 授权证书管理：检查证书是否可用，向授权服务器获取证书，保存证书文件
    /// </summary>
    public class CSLicenseManager
    {
        /// <summary>
        /// 当前授权证书（没有注册时为null）
        /// </summary>
        public static CSLicense CurrentLicense { get; set; }

        /// <summary>
        /// 授权证书文件（程序目录下的License.lic）
        /// </summary>
        public string LicenseFile {
            get {
                return Path.Combine(Application.StartupPath, LicCommon.DEF_LIC_FILE);
            }
        }

        /// <summary>
        /// 检查证书：已注册、未停用、未作废、未到期，天数和次数未超出限制
        /// </summary>
        public static bool IsValid(CSLicense lic, out string errMsg)
        {
            errMsg = "";
            if (lic == null || String.IsNullOrWhiteSpace(lic.LicenseID) || String.IsNullOrWhiteSpace(lic.RegisterNo)) {
                errMsg = "授权证书无效，没有证书编号或注册号码！";
                return false;
            }
            if (lic.IsStopUse()) {
                errMsg = "授权已暂停使用！";
                return false;
            }
            if (lic.Status == LicStatus.作废过期) {
                errMsg = "授权已作废或过期！";
                return false;
            }
            if (lic.IsExpired() || (lic.ExpireDate.HasValue && lic.CheckLimit() < 0)) {
                errMsg = "授权已到期！到期日：" + lic.ExpireDate.Value.ToString("yyyy-MM-dd");
                return false;
            }
            // Use must exceed the limit to fail: with LimitDays 30, 30 days used still passes and
            // 31 fails. The times check below works the same way.
            if (lic.IsDayLimit && lic.LimitDaysUsed > lic.LimitDays) {
                errMsg = "已超出限制使用天数（" + lic.LimitDays + "天）！";
                return false;
            }
            if (lic.IsTimesLimit && lic.LimitTimesUsed > lic.LimitTimes) {
                errMsg = "已超出限制使用次数（" + lic.LimitTimes + "次）！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 向授权服务器（WebApi）获取指定证书编号和注册号码的授权证书，失败（含网络异常）返回null
        /// </summary>
        public CSLicense GetServerLicense(string serverIpPort, string licenseID, string registerNo, bool isValidation)
        {
            try {
                IDataServiceClient client = DataServiceClientProvider.Create(serverIpPort);
                return client.GetLicenseData(licenseID, registerNo, isValidation);
            } catch {
                // Every exception, network failures included, becomes null, so a null result does
                // not say why it failed.
                return null;
            }
        }

        /// <summary>
        /// 用指定密钥加密保存授权证书（AES，密钥取key的MD5，文件内容为Base64(IV+密文)）
        /// </summary>
        public bool WriteLicense2File(string key, CSLicense lic, string licenseFile, out string errMsg)
        {
            errMsg = "";
            try {
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(lic, JsonSettings.Current));
                using (Aes aes = Aes.Create())
                using (MD5 md5 = MD5.Create()) {
                    // MD5 always yields 16 bytes, so the AES key is 128 bits whatever the length
                    // of the key string.
                    aes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                    // A new random IV is made on every write, so the same license gives different
                    // file contents each time. A reader must take the first 16 bytes as the IV.
                    aes.GenerateIV();
                    using (ICryptoTransform enc = aes.CreateEncryptor()) {
                        // Example: 40 bytes of JSON pad to 48 bytes of cipher under the default
                        // PKCS7 padding. With the 16-byte IV that is 64 bytes, written as 88
                        // Base64 characters.
                        byte[] cipher = enc.TransformFinalBlock(data, 0, data.Length);
                        byte[] all = new byte[aes.IV.Length + cipher.Length];
                        Buffer.BlockCopy(aes.IV, 0, all, 0, aes.IV.Length);
                        Buffer.BlockCopy(cipher, 0, all, aes.IV.Length, cipher.Length);
                        // WriteAllText replaces any file already at that path.
                        File.WriteAllText(licenseFile, Convert.ToBase64String(all));
                    }
                }
                return true;
            } catch (Exception ex) {
                // Any failure, such as a bad path or a serialization error, gives false with the
                // exception message appended.
                errMsg = "保存授权证书失败！" + ex.Message;
                return false;
            }
        }
    }
}
