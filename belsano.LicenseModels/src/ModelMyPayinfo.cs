using System;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 指定授权的待支付信息
    /// </summary>
    public class ModelMyPayInfo
    {
        /// <summary>
        /// License ID that this payment information belongs to.
        /// </summary>
        public string LicenseID { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 充值后，增加的授权截止日期
        /// </summary>
        public DateTime NewDate { get; set; }
    }
}
