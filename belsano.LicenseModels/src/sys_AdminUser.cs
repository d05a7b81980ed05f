/*
 * Holds one administrator account record, the type that AdminLogin in IDataServiceAdmin returns.
 * Besides identity and credential fields, it keeps a lock flag and login-history fields, and it
 * only stores values without any behavior of its own.
 */
using System;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 管理员记录
    /// </summary>
    public class sys_AdminUser
    {
        public int isid { get; set; }
        /// <summary>
        /// 账户类型（暂定 AdminTool）
        /// </summary>
        public string AccountType { get; set; }

        public string Account { get; set; }
        public string AccountName { get; set; }

        public string Password { get; set; }
        public string FlagLock { get; set; }

        public DateTime LastLoginTime { get; set; }

        public int LoginCount { get; set; }

        public string LoginResult { get; set; }
    }
}
