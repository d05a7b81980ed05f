/*
 * Turns a text into the lower-case hex MD5 digest of its UTF-8 bytes, through one shared instance
 * reached by Default.
 */
using System.Security.Cryptography;
using System.Text;

namespace DRAROVIO.Core.Common
{
    /// <summary>
    /// 密码的保存规则：UTF-8文本的MD5，32位小写十六进制。
    /// 登录（tb_MyUser.Password）和锁屏（frmLock）都用这一规则比较密码。
    /// </summary>
    public class KeyProvider
    {
        private static readonly KeyProvider _Default = new KeyProvider();

        public static KeyProvider Default
        {
            get { return _Default; }
        }

        public string Encrypt(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Null is treated as empty text, so null and "" give the same digest.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
