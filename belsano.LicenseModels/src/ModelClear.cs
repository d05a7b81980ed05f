namespace belsano.LicenseModels
{
    /// <summary>
    /// 响应服务器限制性的模型
    /// </summary>
    public class ModelClear
    {
        /// <summary>
        /// 授权代码
        /// </summary>
        public string LicenseID { get; set; }
        /// <summary>
        /// 注册码
        /// </summary>
        public string RegisterNo { get; set; }
        /// <summary>
        /// 清除次数
        /// </summary>
        public int ClearTimes { get; set; }
    }
}
