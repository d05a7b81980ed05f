using Newtonsoft.Json;


namespace belsano.LicenseModels
{
    /// <summary>
    /// WebApi接收模型
    /// </summary>
    public class ModelRequest
    {
        /// <summary>
        /// 构造
        /// </summary>
        public ModelRequest()
        {
            // Every field starts as an empty string, so a request with nothing set still
            // serializes each key with "" instead of null.
            Timestamp = "";
            ApiKey = "";
            Data = "";
            Sign = "";
            // The short JSON names ("ts", "apikey", "data", "sign", "encrypt") form the wire
            // format. Renaming them breaks the other side.
            DataIsEncrypted = false;
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        [JsonProperty("ts")]
        public string Timestamp { get; set; }
        /// <summary>
        /// ApiKey
        /// </summary>
        [JsonProperty("apikey")]
        public string ApiKey { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        [JsonProperty("data")]
        public string Data { get; set; }
        /// <summary>
        /// 签名内容
        /// </summary>
        [JsonProperty("sign")]
        public string Sign { get; set; }
        /// <summary>
        /// 数据是否加密
        /// </summary>
        [JsonProperty("encrypt")]
        public bool DataIsEncrypted { get; set; }
    }
}
