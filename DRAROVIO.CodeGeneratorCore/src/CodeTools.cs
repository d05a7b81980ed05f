/*
 * Cleans up text that code generation will use as namespaces, directory paths and required text,
 * and rejects bad input with plain exceptions. Namespaces are reshaped rather than rejected. Paths
 * must name an existing directory and come back ending in a backslash. Text is only checked for
 * being non-empty.
 */
using System; 
using System.IO;
using System.Xml.Serialization;

using System.Text.RegularExpressions; 
namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 针对代码解析的工具类
    /// </summary>
    public sealed class CodeTools
    {
        /// <summary>
        /// 尝试解析命名空间
        /// </summary>
        /// <param name="sNameSpace"></param>
        /// <returns></returns>
        public static string TryParseNamespace(string sNameSpace)
        {
            // Null becomes empty, and "4.5" becomes "4_5" before the digit check runs, so
            // "Lib.4.5.Data" turns into "Lib.4_5.Data" and is not flagged.
            sNameSpace = (sNameSpace ?? "").Replace("4.5", "4_5");
            // After the previous line the value is never null, so this only strips every space
            // from non-empty input.
            sNameSpace = string.IsNullOrEmpty(sNameSpace) ? "" : sNameSpace.Replace(" ", "");
            Regex reg = new Regex(@"\.[0-9]+\.");
            // The loop is needed because neighbouring matches share a dot: "a.1.2.b" becomes
            // "a.错误.2.b" after the first pass and "a.错误.错误.b" after the second.
            while (reg.Match(sNameSpace).Success)
                sNameSpace = reg.Replace(sNameSpace, ".错误.");
            return sNameSpace;
        }

        /// <summary>
        /// 尝试去解析一个目录路径
        /// </summary>
        /// <param name="path"></param>
        public static string TryParsePath(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw new Exception("目录不能为空！");
            if (!Directory.Exists(path))
                throw new Exception("目录:" + path + "不存在！");

            // For example "C:\out" gains a trailing backslash, while "C:\out\" comes back
            // unchanged.
            if (path.Substring(path.Length - 1, 1) != "\\")
            {
                return path + "\\";
            }
            else
            {
                return path;
            }
        }

        /// <summary>
        /// 验证文本
        /// </summary>
        /// <param name="text"></param>
        public static string TryParseText(string text)
        {
            if (string.IsNullOrEmpty(text))
                throw new Exception("文本不能为空！");
            return text;
        }
    }
}
