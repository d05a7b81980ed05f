using System;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 支付结果
    /// </summary>
    public class ModelRechargeResult
    {
        /// <summary>
        /// 支付单据
        /// </summary>
        public string DocNo { get; set; }
        /// <summary>
        /// 支付状态：0：待付款，1：付款失败，2：付款成功
        /// </summary>
        public string Status { get; set; }
    }

    /// <summary>
    /// 客户端用（后台管理系统）
    /// </summary>
    public class ModelRegchargeList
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
        /// 授权单位
        /// </summary>
        public string UserName { get; set; }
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
        /// 支付金额
        /// </summary>
        public decimal PayAmount { get; set; }

        /// <summary>
        /// 续费后到期日
        /// </summary>
        public DateTime ExpireDate { get; set; }
    }
}
