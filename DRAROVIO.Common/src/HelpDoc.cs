/*
 * Opens a file from the Help folder beside the application by passing its path to the shell, which
 * launches the program registered for its extension; if the file is missing, a warning dialog is
 * shown instead.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace DRAROVIO.Common
{
    /// <summary>
    /// 打开程序目录下Help文件夹中的帮助文件
    /// </summary>
    public static class HelpDoc
    {
        public static void HelpAllFile(string fileName)
        {
            string file = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help"), fileName);
            if (!File.Exists(file))
            {
                Msg.Warning("找不到帮助文件：" + fileName);
                return;
            }
            Process.Start(file);
        }
    }
}
