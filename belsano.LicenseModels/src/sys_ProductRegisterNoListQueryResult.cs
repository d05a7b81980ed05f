using System;

namespace belsano.LicenseModels
{
    /// <summary>
    /// Adds customer fields from the license owner to each register-number row. Status and
    /// RegisterType are strings here, not the enums used by CSLicense.
    /// </summary>
    public class sys_ProductRegisterNoListQueryResult:sys_ProductRegisterNoList
    {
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
        /// 授权类型
        /// </summary>
        public string RegisterType { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string RegisterNoRemark { get; set; }


    }
}
