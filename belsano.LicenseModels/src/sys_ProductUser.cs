using System;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 注册用户
    /// </summary>
    public class sys_ProductUser
    {
        /// <summary>
        /// Row identity column. The flag fields below are strings rather than bools, unlike the
        /// matching CSLicense properties.
        /// </summary>
        public int isid { get; set; }
        /// <summary>
        /// 授权代码
        /// </summary>
        public string LicenseID { get; set; }
        /// <summary>
        /// 授权单位
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 简称
        /// </summary>
        public string ShortName { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactPerson { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 购买日期
        /// </summary>
        public DateTime BuyDate { get; set; }
        /// <summary>
        /// 到期日
        /// </summary>
        public DateTime ExpireDate { get; set; }
        /// <summary>
        /// 记录状态
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 授权类型（多人还是单人）
        /// </summary>
        public string RegisterType { get; set; }
        /// <summary>
        /// 联网验证授权
        /// </summary>
        public string FlagOnlineValidateLic { get; set; }
        /// <summary>
        /// 功能限制
        /// </summary>
        public string FlagFunctionLimit { get; set; }
        /// <summary>
        /// 演示版
        /// </summary>
        public string FlagDemoVersion { get; set; }
        /// <summary>
        /// 按天限制
        /// </summary>
        public string FlagDayLimit { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 天数
        /// </summary>
        public int LimitDays { get; set; }
        /// <summary>
        /// 按次限制
        /// </summary>
        public string FlagTimesLimit { get; set; }
        /// <summary>
        /// 次数
        /// </summary>
        public int LimitTimes { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUser { get; set; }

    }
}
