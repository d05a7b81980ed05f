namespace belsano.LicenseModels
{
    /// <summary>
    /// 充值响应
    /// </summary>
    public class Response_Recharge
    {
        /// <summary>
        /// 响应自定义的URL地址
        /// </summary>
        public string PayURL { get; set; }
    }
}
