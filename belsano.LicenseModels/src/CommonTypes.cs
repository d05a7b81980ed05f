using Newtonsoft.Json;
using System;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 一些常量
    /// </summary>
    public static class LicCommon
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public const string DEF_VERSION = "v2.1 (2021)";
        /// <summary>
        /// 程序名称
        /// </summary>
        public const string DEF_NAME = "示例软件用户授权注册系统" + DEF_VERSION;
        /// <summary>
        /// 软件授权者名称
        /// </summary>
        public const string DEF_PUBLISHER = "示例电子科技有限公司";

        /// <summary>
        /// 租户端用户授权文件
        /// </summary>
        public const string DEF_LIC_FILE = "License.lic";
        /// <summary>
        /// 租户端配置文件
        /// </summary>
        public const string DEF_USER_CFG = "\\config\\user.ini";
        /// <summary>
        /// 管理端配置文件
        /// </summary>
        public const string DEF_ADMINTOOL_CFG = "\\config\\admin.ini";
        /// <summary>
        /// 访问接口地址
        /// </summary>
        public const string DEF_URL_CENTER = "http://register.licensing.example:8887/";

        /// <summary>
        /// 授权加密码文件名称
        /// </summary>
        public const string DEF_AUTH_FILE = "License.lic";

        /// <summary>
        /// 新建一个ID
        /// </summary>
        /// <returns></returns>
        public static string NewID()
        {
            // Strips the hyphens so the ID is the 32 hex digits of a new GUID, e.g. "3f2a…" with
            // no separators.
            string licID = Guid.NewGuid().ToString().Replace("-", "");
            return licID;
        }
    }
    /// <summary>
    /// 验证注册码结果
    /// </summary>
    public class CValidateRegisterNo
    {
        /// <summary>
        /// 授权数量
        /// </summary>
        public int LicenseCount { get; set; }
        /// <summary>
        /// 反馈结果信息
        /// </summary>
        public string ResultText { get; set; }
    }

    /// <summary>
    /// 统一验证结果
    /// </summary>
    public static class LicResult
    {
        /// <summary>
        /// 返回结果文本
        /// </summary>
        /// <param name="isSuccess"></param>
        /// <param name="report"></param>
        /// <returns></returns>
        public static string GetResultText(bool isSuccess,string report)
        {
            // Results travel as one string with a status prefix, e.g. GetResultText(true, "3")
            // gives "OK::3"; the readers below split on "::".
            return isSuccess ? "OK::" + report : "ERR::" + report;
        }
        /// <summary>
        /// 是否验证成功
        /// </summary>
        /// <param name="resultText"></param>
        /// <returns></returns>
        public static bool IsSuccess(string resultText)
        {
            // Only the prefix decides success, so "OK" alone with no report still counts. A null
            // resultText throws here.
            var cols = resultText.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
            return cols.Length >= 1 && cols[0] == "OK";
        }
        /// <summary>
        /// 是否验证失败
        /// </summary>
        /// <param name="resultText"></param>
        /// <returns></returns>
        public static bool IsError(string resultText)
        {
            // Any text whose first "::" part is not "ERR" is not an error, so a string can be
            // neither success nor error.
            var cols = resultText.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
            return cols.Length >= 1 && cols[0] == "ERR";
        }
        /// <summary>
        /// 获取结果文本
        /// </summary>
        /// <param name="resultText"></param>
        /// <returns></returns>
        public static string GetReport(string resultText)
        {
            // "OK::abc" gives "abc", and text with no "::" comes back whole. A report that itself
            // holds "::" yields three or more parts and returns "", and empty parts are dropped
            // before counting.
            var cols = resultText.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
            if (cols.Length == 1)
                return resultText;
            else if (cols.Length == 2)
                return cols[1];
            else
                return "";
        }
    }
}
