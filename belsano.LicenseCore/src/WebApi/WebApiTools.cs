/*
 * Thin HTTP helpers over HttpWebRequest used by the license web API: text POST and GET, image and
 * raw-stream downloads, URL joining, and query strings built from an object's public properties.
 * Every request uses the static TimeOut, which the static constructor sets to 300000 ms. Text POST
 * and GET turn any failure into a plain Exception whose message begins with POST or GET failure
 * text. When the server replied with an error body, that body is appended, so server-side errors
 * show up in the message.
 */
using System.Text;
using System.Net;
using System.IO;
using System;
using System.Reflection;
using System.Drawing;

namespace belsano.LicenseCore.WebApi
{
    public static class WebApiTools
    {
        static WebApiTools()
        {
            TimeOut = 300000;
        }

        public static string ParseUrl(string baseUrl)
        {
            if (!string.IsNullOrEmpty(baseUrl)
                    && baseUrl.Substring(baseUrl.Length - 1, 1) != "/") {
                baseUrl = baseUrl + "/";
            }
            return baseUrl;
        }

        public static string CombineUrl(string baseUrl, string url2)
        {
            if (baseUrl.Substring(baseUrl.Length - 1, 1) != "/") {
                baseUrl = baseUrl + "/";
            }
            if (url2.Substring(0, 1) == "/") {
                url2 = url2.Substring(1, url2.Length - 1);
            }
            return baseUrl + url2;
        }

        /// <summary>
        /// 超时时间，默认5分钟
        /// </summary>
        public static int TimeOut { get; set; }

        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="data">发送字符串</param>
        /// <returns></returns>
        public static string Post(string url, string data)
        {
            // JSON is the default body type, matching the envelopes ServerApiBase posts.
            return Post(url, data, "application/json;charset=UTF-8");
        }

        public static string Get(string url, string param)
        {
            return Get(url, param, "text/html;charset=UTF-8");
        }
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="contentType"></param>
        /// <returns></returns>
        public static string Post(string url, string data, string contentType)
        {
            try {
                string serverUrl = url;
                HttpWebRequest req = null;
                // For https, process-wide ServicePointManager settings are set on every call and
                // affect all later requests in the process. The request itself is forced to
                // HTTP/1.0 without keep-alive.
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase)) {
                    // 设置HttpWebRequest以支持SSL 
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                        | SecurityProtocolType.Tls11
                        | SecurityProtocolType.Tls12;

                    // 检查预认证
                    ServicePointManager.CheckCertificateRevocationList = false;
                    ServicePointManager.DefaultConnectionLimit = 512;
                    // 不使用Expect: 100 Continue，可以提升性能. 写，默认情况下为 true
                    ServicePointManager.Expect100Continue = false;
                    req = WebRequest.Create(url) as HttpWebRequest;
                    req.ProtocolVersion = HttpVersion.Version10;
                    // IIS服务器压缩处理，将报错
                    req.KeepAlive = false;
                } else {
                    req = (HttpWebRequest)WebRequest.Create(serverUrl);
                }
                req.Method = "POST";
                req.ContentType = contentType;
                //生成Post数据
                string postContent = data;
                // ContentLength is the UTF-8 byte count, not the character count, so non-ASCII
                // text such as Chinese is sized correctly.
                byte[] postByte = Encoding.UTF8.GetBytes(postContent);
                req.ContentLength = postByte.Length;
                req.Timeout = TimeOut;
                Stream stream = req.GetRequestStream();
                stream.Write(postByte, 0, postByte.Length);
                stream.Close();
                Stream myResponseStream = ((HttpWebResponse)req.GetResponse()).GetResponseStream();
                string retString = "";
                string tempStr = "";
                StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));
                // Reading line by line turns every line ending into CRLF. The result is then
                // trimmed at both ends and ends with a single LF, e.g. "{...}\n".
                while ((tempStr = myStreamReader.ReadLine()) != null) {
                    retString += tempStr + "\r\n";
                }
                myStreamReader.Close();
                myResponseStream.Close();
                return retString.Trim() + "\n";
            } catch (WebException ex) {
                // A WebException for an HTTP error status still carries the server's response, and
                // its body is appended to the message.
                string msg = "POST:操作失败！\r\n" + ex.Message;
                if (ex.Response != null) {
                    msg = msg + "\r\n" + GetResponseText(ex.Response);
                }
                throw new Exception(msg);
            } catch (Exception ex) {
                // Any other failure, such as an invalid URL, is rewrapped without the inner
                // exception, so only its message is kept.
                throw new Exception("POST:操作失败！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Reads the whole error body, and for status 429 puts a rate-limit notice in front of it.
        /// </summary>
        private static string GetResponseText(WebResponse response)
        {
            string msg;
            using (StreamReader reader = new StreamReader(response.GetResponseStream())) {
                msg = reader.ReadToEnd();
            }
            if ((response is HttpWebResponse) && ((HttpWebResponse)response).StatusCode == (HttpStatusCode)429)//超出流量限制429
            {
                msg = "流量访问限制!" + msg;
            }
            return msg;
        }

        /// <summary>
        /// 发起GET请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="contentType"></param>
        /// <returns></returns>
        public static string Get(string url, string param, string contentType)
        {
            try {
                HttpWebRequest req = null;
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase)) {
                    // 设置HttpWebRequest以支持SSL 
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                        | SecurityProtocolType.Tls11
                        | SecurityProtocolType.Tls12;

                    // 检查预认证
                    ServicePointManager.CheckCertificateRevocationList = false;
                    ServicePointManager.DefaultConnectionLimit = 512;
                    // 不使用Expect: 100 Continue，可以提升性能. 写，默认情况下为 true
                    ServicePointManager.Expect100Continue = false;
                    // A non-empty param is appended after "?" without encoding, so callers pass a
                    // finished query string such as one from GetUrlParam.
                    req = WebRequest.Create(url + (param == "" ? "" : "?") + param) as HttpWebRequest;
                    req.ProtocolVersion = HttpVersion.Version10;
                    // IIS服务器压缩处理，将报错
                    req.KeepAlive = false;
                } else {
                    req = (HttpWebRequest)WebRequest.Create(url + (param == "" ? "" : "?") + param);
                }
                req.Method = "GET";
                req.ContentType = contentType;
                // Gzip responses are decompressed automatically before the body is read.
                req.Headers["Accept-Encoding"] = "gzip,deflate";
                req.AutomaticDecompression = DecompressionMethods.GZip;
                req.Timeout = TimeOut;
                Stream myResponseStream = ((HttpWebResponse)req.GetResponse()).GetResponseStream();
                StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));
                // Unlike Post, the body is returned exactly as read, with line endings unchanged.
                string retString = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                myResponseStream.Close();
                return retString;
            } catch (WebException ex) {
                string msg = "GET:操作失败！\r\n" + ex.Message;
                if (ex.Response != null) {
                    msg = msg + "\r\n" + GetResponseText(ex.Response);
                }
                throw new Exception(msg);
            } catch (Exception ex) {
                throw new Exception("GET:操作失败！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 打开网页图片
        /// </summary>
        /// <param name="url">要打开的URL网址</param>
        /// <returns></returns>
        public static Image GetImage(string url)
        {
            try {
                WebRequest wquest = WebRequest.Create(url);
                wquest.Timeout = TimeOut;
                using (WebResponse wresponse = wquest.GetResponse()) {
                    using (Stream stream1 = wresponse.GetResponseStream()) {
                        return Image.FromStream(stream1);
                    }
                }
            } catch {
                // Every failure, in the network or in image decoding, returns null instead of
                // throwing.
                return null;
            }
        }

        /// <summary>
        /// Returns the open response stream, which the caller then owns and must close.
        /// </summary>
        public static Stream GetResponse(string url, string param, string contentType)
        {
            try {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url + (param == "" ? "" : "?") + param);
                req.Method = "GET";
                req.ContentType = contentType;
                req.Headers["Accept-Encoding"] = "gzip,deflate";
                req.AutomaticDecompression = DecompressionMethods.GZip;
                req.Timeout = TimeOut;
                Stream myResponseStream = ((HttpWebResponse)req.GetResponse()).GetResponseStream();
                return myResponseStream;
            } catch (Exception ex) {
                throw ex;
            }
        }
        /// <summary>
        /// Builds name=value pairs joined by &amp; from public instance properties, in the order
        /// GetProperties returns them, with null as empty and no URL encoding. Example: Id=5 and
        /// Name=null give "Id=5&amp;Name=".
        /// </summary>
        public static string GetUrlParam(object instance)
        {
            StringBuilder strParam = new StringBuilder("");
            PropertyInfo[] propertys = instance.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            Object strValue = null;
            foreach (PropertyInfo pi in propertys) {
                strValue = pi.GetValue(instance, null);
                if (strParam.Length == 0) {
                    strParam.Append(pi.Name + "=" + (strValue == null ? "" : strValue.ToString()));
                } else {
                    strParam.Append("&" + pi.Name + "=" + (strValue == null ? "" : strValue.ToString()));
                }
            }
            return strParam.ToString();
        }
    }
}
