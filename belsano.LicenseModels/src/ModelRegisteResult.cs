using System;


namespace belsano.LicenseModels
{
    /// <summary>
    /// 注册返回结果
    /// </summary>
    [Serializable]
    public class ModelRegisteResult
    {
        /// <summary>
        /// 是否注册成功
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// 返回的授权文
        /// </summary>
        public CSLicense License { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
