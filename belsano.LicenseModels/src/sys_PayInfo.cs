using System;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 支付单据记录
    /// </summary>
    public class sys_PayInfo
    {
        /// <summary>
        /// 支付单据
        /// </summary>
        public string DocNo { get; set; }
        /// <summary>
        /// 单据日期
        /// </summary>
        public DateTime DocDate { get; set; }
        /// <summary>
        /// 授权代码
        /// </summary>
        public string LicenseID { get; set; }
        /// <summary>
        /// 支付渠道
        /// </summary>
        public string PaymentChannel { get; set; }
        /// <summary>
        /// 支付时间
        /// </summary>
        public DateTime PayTime { get; set; }
        /// <summary>
        /// 返回支付结果时间
        /// </summary>
        public DateTime ResultTime { get; set; }
        /// <summary>
        /// 支付结果
        /// </summary>
        public string Result { get; set; }
    }
}
