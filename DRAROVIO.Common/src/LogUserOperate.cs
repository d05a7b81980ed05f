/*
 * Appends timestamped lines to a log file in the application directory. The exception and form
 * overloads format their text and hand it to Write(string), so every entry gets the same timestamp
 * format.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DRAROVIO.Common
{
    /// <summary>
    /// 把用户操作和错误写入程序目录下的本机日志文件（Globals.DEF_LOCAL_LOG）
    /// </summary>
    public static class LogUserOperate
    {
        public static void Write(string msg)
        {
            // Any failure, such as an unwritable directory, is swallowed, so logging never throws
            // to the caller.
            try
            {
                // Trailing separators are trimmed before DEF_LOCAL_LOG is appended, so that
                // constant has to supply its own leading separator.
                string file = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + Globals.DEF_LOCAL_LOG;
                File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + Environment.NewLine);
            }
            catch
            {
                //写日志失败不影响程序运行
            }
        }

        public static void Write(Exception ex)
        {
            // The entry holds the exception type name, its message and its stack trace, starting
            // on a new line.
            Write(ex.GetType().Name + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
        }

        public static void WriteOpenFormLog(Form form, string operation, string remark)
        {
            Write("[" + form.Name + "] " + operation + (string.IsNullOrEmpty(remark) ? "" : " " + remark));
        }
    }
}
