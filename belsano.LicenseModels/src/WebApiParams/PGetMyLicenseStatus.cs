namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 获取授权文件信息
    /// </summary>
    public class PGetMyLicenseStatus
    {
        /// <summary>
        /// 授权号
        /// </summary>
        public string LicenseId { get; set; }
        /// <summary>
        /// 注册码
        /// </summary>
        public string RegisterNo { get; set; }
    }
}
