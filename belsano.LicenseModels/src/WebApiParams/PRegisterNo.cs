using System;

namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 生成注册码
    /// </summary>
    public class PRegisterNo_Generate
    {
        /// <summary>
        /// 授权号
        /// </summary>
        public string licenseID { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int genCount { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
    }
    /// <summary>
    /// 查询注册信息表
    /// </summary>
    public class PRegisterNo_Search
    {
        /// <summary>
        /// Carries the RegisterNo_Search filters. dateTime1 and dateTime2 are the range ends.
        /// </summary>
        public DateTime dateTime1 { get; set; }
        public DateTime dateTime2 { get; set; }
        public string licNo { get; set; }
        public string regNo { get; set; }
        public string userInfo { get; set; }
    }
}
