using System;

namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 客户端充值用（后台管理系统）
    /// </summary>
    public class P_GetMyRechargeList
    {
        /// <summary>
        /// 授权号
        /// </summary>
        public string LicenseID { get; set; }
        /// <summary>
        /// 日期FROM
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 日期TO
        /// </summary>
        public DateTime EndDate { get; set; }
    }
}
