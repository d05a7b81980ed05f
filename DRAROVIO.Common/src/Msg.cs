/*
 * Wraps MessageBox with a fixed caption and icon for each kind of message. ShowException shows
 * only the exception's message, and AskQuestion returns true only when the user picks Yes.
 */
using System;
using System.Windows.Forms;

namespace DRAROVIO.Common
{
    /// <summary>
    /// 消息对话框
    /// </summary>
    public static class Msg
    {
        public static void ShowInformation(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Warning(string msg)
        {
            MessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowError(string msg)
        {
            MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowException(Exception ex)
        {
            ShowError(ex.Message);
        }

        public static bool AskQuestion(string msg)
        {
            return MessageBox.Show(msg, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
