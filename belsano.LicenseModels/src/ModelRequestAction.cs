using System;
using Newtonsoft.Json;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 统一请求结构
    /// </summary>
    public class ModelRequestAction
    {
        /// <summary>
        /// 构造
        /// </summary>
        public ModelRequestAction()
        {
            // Fields start empty and Action starts at 0, so unset parts go out as ""/0 rather than
            // null.
            Timestamp = "";
            Action = 0;
            Operation = "";
            ApiKey = "";
            Data = "";
            DataIsEncrypted = false;
            Sign = "";
            // The "cdata" field is kept separate from "data", and it has its own JSON key.
            ClientData = "";
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        [JsonProperty("ts")]
        public string Timestamp { get; set; }
        /// <summary>
        /// 动作
        /// </summary>
        [JsonProperty("act")]
        public int Action { get; set; }
        /// <summary>
        /// 操作
        /// </summary>
        [JsonProperty("op")]
        public string Operation { get; set; }
        /// <summary>
        /// ApiKey
        /// </summary>
        [JsonProperty("apikey")]
        public string ApiKey { get; set; }

        /// <summary>
        /// 业务数据
        /// </summary>
        [JsonProperty("data")]
        public string Data { get; set; }
        /// <summary>
        /// 业务数据
        /// </summary>
        [JsonProperty("cdata")]
        public string ClientData { get; set; }

        /// <summary>
        /// 业务数据是否加密
        /// </summary>
        [JsonProperty("encrypt")]
        public bool DataIsEncrypted { get; set; }
        /// <summary>
        /// 数据分类签名
        /// </summary>
        [JsonProperty("sign")]
        public string Sign { get; set; }
    }
}
