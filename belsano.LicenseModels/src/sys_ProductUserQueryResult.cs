using System;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 注册用户（查询结果）
    /// </summary>
    public class sys_ProductUserQueryResult : sys_ProductUser
    {
        /// <summary>
        /// 注册码
        /// </summary>
        public string RegisterNo { get; set; }
        /// <summary>
        /// 客户端硬件号
        /// </summary>
        public string ClientHID { get; set; }
        /// <summary>
        /// 使用日期
        /// </summary>
        public DateTime UsedDate { get; set; }
        /// <summary>
        /// 使用次数
        /// </summary>
        public int UsedTimes { get; set; }
        /// <summary>
        /// 注册码备注
        /// </summary>
        public string RegisterNoRemark { get; set; }
        /// <summary>
        /// 生成日期
        /// </summary>
        public string GenerateDate { get; set; }
    }
}
