using System;


namespace belsano.LicenseModels
{
    /// <summary>
    /// 授权验证日志
    /// </summary>
    public class sys_RegisterLog
    {
        /// <summary>
        /// Row identity column for a log entry.
        /// </summary>
        public int isid { get; set; }
        /// <summary>
        /// 授权号
        /// </summary>
        public string LicenseID { get; set; }
        /// <summary>
        /// 注册码
        /// </summary>
        public string RegisterNo { get; set; }
        /// <summary>
        /// 注册时间
        /// </summary>
        public DateTime RegisterTime { get; set; }
        /// <summary>
        /// 记录内容
        /// </summary>
        public string LogConent { get; set; }
        /// <summary>
        /// 硬件号
        /// </summary>
        public string HID { get; set; }
    }
    /// <summary>
    /// 授权验证日志（查询）
    /// </summary>
    public class sys_RegisterLogQueryResult : sys_RegisterLog
    {
        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }
    }
}
