using System;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 注册信息记录
    /// </summary>
    public class sys_ProductRegisterNoList
    {
        /// <summary>
        /// Row identity column. The comments give RegisterNo as unique.
        /// </summary>
        public int isid { get; set; }
        /// <summary>
        /// 授权号
        /// </summary>
        public string LicenseID { get; set; }
        /// <summary>
        /// 注册码（唯一）
        /// </summary>
        public string RegisterNo { get; set; }
        /// <summary>
        /// 验证客户终端硬件码
        /// </summary>
        public string ClientHID { get; set; }
        /// <summary>
        /// 使用日期
        /// </summary>
        public DateTime UsedDate { get; set; }
        /// <summary>
        /// 生成日期
        /// </summary>
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// 使用次数
        /// </summary>
        public int UsedTimes { get; set; }
        /// <summary>
        /// 允许使用天数
        /// </summary>
        public int LimitUsedDays { get; set; }
        /// <summary>
        /// 允许使用次数
        /// </summary>
        public int LimitUsedTimes { get; set; }
        /// <summary>
        /// 最近在线验证时间
        /// </summary>
        public DateTime LimitLastValidateTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
