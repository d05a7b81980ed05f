using System.Security.Cryptography;
using System.Text;

namespace belsano.LicenseCore.Tool
{
    public static class CryptoHelper
    {
        /// <summary>
        /// MD5 of the UTF-8 text as 32 lower-case hex digits (used to sign Web API requests).
        /// </summary>
        public static string ToMD5(string text)
        {
            using (MD5 md5 = MD5.Create()) {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
