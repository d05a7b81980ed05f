namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 验证注册码
    /// </summary>
    public class PValidateRegisterNo
    {
        /// <summary>
        /// 授权代码
        /// </summary>
        public string licenseNo { get; set; }
        /// <summary>
        /// 注册码
        /// </summary>
        public string registerNo { get; set; }
    }
}
