using System;

namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 支付结果接受协议
    /// </summary>
    public class P_PayInfo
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
        /// 支付金额
        /// </summary>
        public decimal PayAmount { get; set; }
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
        /// <summary>
        /// 自定义订单类型（注册、续费）
        /// </summary>
        public string OrderType { get; set; }
    }
}
