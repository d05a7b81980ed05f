/*
 * Static guard methods check a condition and throw CustomException carrying the caller's message
 * when it fails, so validation stops at the first bad input. The editor checks can also move focus
 * to the failing control before throwing. The number check reuses the empty check, so one message
 * covers both blank and unparsable text.
 */
using System;
using DevExpress.XtraEditors;
using DRAROVIO.Common;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 断言操作类
    /// </summary>
    public class Assertion
    {
        /// <summary>
        /// 编辑器断言
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="message"></param>
        public static void AssertEditorEmpty(BaseEdit editor, string message, bool focus)
        {
            // Whitespace-only text counts as empty.
            if (editor.Text.Trim() == "")
            {
                if (focus)
                {
                    // Focus moves before the throw, so the failing field is already focused when
                    // the exception leaves.
                    editor.Focus();
                }
                throw new CustomException(message);
            }
        }

        /// <summary>
        /// 对象空断言
        /// </summary>
        /// <param name="o"></param>
        /// <param name="message"></param>
        public static void AssertObjectIsNull(object o, string message)
        {
            if (o == null)
            {
                throw new CustomException(message);
            }
        }

        /// <summary>
        /// 数字验证
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="message"></param>
        public static void AssertEditorNumber(BaseEdit editor, string message, bool focus)
        {
            AssertEditorEmpty(editor, message, focus);
            decimal d = 0.0M;
            // Text that passes the empty check can still fail here: "12.5" parses, "abc" throws
            // with the same message.
            if (!decimal.TryParse(editor.Text, out d))
            {
                if (focus)
                {
                    editor.Focus();
                }
                throw new CustomException(message);
            }
        }

        /// <summary>
        /// 0验证
        /// </summary>
        /// <param name="value"></param>
        /// <param name="message"></param>
        public static void AssertZero(int value, string message)
        {
            // Only exactly 0 fails; negative values pass.
            if (value == 0)
            {
                throw new CustomException(message);
            }
        }

        /// <summary>
        /// 断言布尔值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="message"></param>
        public static void AssertBool(bool value, bool equalValue, string message)
        {
            // Throws when the value differs from the expected one, e.g. AssertBool(false, true,
            // msg) throws.
            if (value != equalValue)
            {
                throw new CustomException(message);
            }
        }
    }
}
