/*
 * Holds the session data of the logged-in user on top of LoginUser, with a single static
 * CurrentUser shared by the whole process; IsAdmin derives admin rights from the flag.
 */
using System;

namespace DRAROVIO.Core
{
    /// <summary>
    /// 当前登录用户（会话）
    /// </summary>
    [Serializable]
    public class Loginer : LoginUser
    {
        /// <summary>
        /// 当前登录的用户，登录成功时由LoginSystemAuth设置
        /// </summary>
        public static Loginer CurrentUser { get; set; }

        public Loginer() { }

        //用户名称
        public string AccountName { get; set; }

        //管理员标记，'Y'为管理员（tb_MyUser.FlagAdmin）
        public string FlagAdmin { get; set; }

        //用户可登录的数据集（tb_MyUser.DataSets）
        public string DatasetIDs { get; set; }

        //登录时间
        public DateTime LoginTime { get; set; }

        /// <summary>
        /// 是否系统管理员，由FlagAdmin得出
        /// </summary>
        public bool IsAdmin()
        {
            // The comparison ignores case, so "y" also counts; a null or empty FlagAdmin gives
            // false.
            return string.Equals(FlagAdmin, "Y", StringComparison.OrdinalIgnoreCase);
        }
    }
}
