using Newtonsoft.Json;

namespace belsano.LicenseModels
{
    /// <summary>
    /// WebApi响应模型
    /// </summary>
    public class ModelResponse
    {
        /// <summary>
        /// 构造
        /// </summary>
        public ModelResponse()
        {
            // Code starts at 0 and the strings start empty, so a fresh response carries no null
            // fields. DataIsEncrypted is not set and stays false.
            Code = 0;
            Message = "";
            Data = "";
        }
        /// <summary>
        /// 响应代码
        /// </summary>
        [JsonProperty("code")]
        public int Code { get; set; }
        /// <summary>
        /// 信息
        /// </summary>
        [JsonProperty("msg")]
        public string Message { get; set; }
        /// <summary>
        /// 返回结果集
        /// </summary>
        [JsonProperty("data")]
        public string Data { get; set; }
        /// <summary>
        /// 是否已经加密
        /// </summary>
        [JsonProperty("encrypt")]
        public bool DataIsEncrypted { get; set; }
    }
}
