/*
 * Base class for calls to the license web API. Each call wraps its query in a signed request
 * envelope, posts it as JSON through WebApiTools.Post and deserializes a ModelResponse. The query
 * becomes the envelope's Data: as plain text for value types and strings, as JSON otherwise. The
 * signature is the MD5 of ApiKey, Data, SecretKey and Timestamp joined in that order, so the
 * server must rebuild it in exactly that order.
 */
using Newtonsoft.Json;
using System;
using belsano.LicenseCore.Tool;
using belsano.LicenseModels;

namespace belsano.LicenseCore.WebApi
{
    public class ServerApiBase
    {
        protected const int ACTION = 999888;
        protected string _baseUrl = "";

        /// <summary>
        /// Falls back to the fixed server address when _baseUrl is blank and stores it in the
        /// field, so later calls skip the fallback.
        /// </summary>
        protected string GetURL()
        {
            if (String.IsNullOrWhiteSpace(_baseUrl))
                _baseUrl = "http://license-server.example:8887/";
            return _baseUrl;
        }

        protected T DoApi<T>(object query, string apiName) where T : new()
        {
            ModelResponse response;
            return this.DoApi<T>(query, apiName, out response);
        }

        /// <summary>
        /// Returns default(T) unless the server answered with Code 0 and non-blank Data. The raw
        /// response is still handed back so callers can read the code on failure. Transport errors
        /// arrive as exceptions from WebApiTools.Post.
        /// </summary>
        protected T DoApi<T>(object query, string apiName, out ModelResponse response) where T : new()
        {
            response = null;
            string url = GetURL() + apiName;
            string strData = ConvertData(query);
            ModelRequest model = new ModelRequest() {
                Timestamp = DateTime.Now.ToString("yyyyMMddHHmmss"),
                ApiKey = PrivateKeys.ApiKey,
                Data = strData,
                DataIsEncrypted = false,
            };
            model.Sign = CryptoHelper.ToMD5(model.ApiKey + model.Data + PrivateKeys.SecretKey + model.Timestamp);
            string mStr = JsonConvert.SerializeObject(model, JsonSettings.Current);
            string resultStr = WebApiTools.Post(url, mStr);
            response = JsonConvert.DeserializeObject<ModelResponse>(resultStr, JsonSettings.Current);
            if (response.Code == 0 && !String.IsNullOrWhiteSpace(response.Data)) {
                return JsonConvert.DeserializeObject<T>(response.Data, JsonSettings.Current);
            } else {
                return default(T);
            }
        }

        /// <summary>
        /// A null query gives an empty Data string, which still takes part in the signature.
        /// </summary>
        private string ConvertData(object query)
        {
            if (query == null)
                return "";
            string strData = "";
            if (query.GetType().IsValueType || query is string) {
                strData = query.ToString();
            } else {
                strData = JsonConvert.SerializeObject(query, JsonSettings.Current);
            }
            return strData;
        }

        /// <summary>
        /// Uses the same envelope and signature as the generic overload but returns the raw
        /// ModelResponse without checking Code.
        /// </summary>
        protected ModelResponse DoApi(object query, string apiName, string baseUrl = "")
        {
            string url = GetURL() + apiName;
            string strData = ConvertData(query);
            ModelRequest model = new ModelRequest() {
                Timestamp = DateTime.Now.ToString("yyyyMMddHHmmss"),
                ApiKey = PrivateKeys.ApiKey,
                Data = strData,
                DataIsEncrypted = false,
            };
            model.Sign = CryptoHelper.ToMD5(model.ApiKey + model.Data + PrivateKeys.SecretKey + model.Timestamp);
            string mStr = JsonConvert.SerializeObject(model, JsonSettings.Current);
            string resultStr = WebApiTools.Post(url, mStr);
            return JsonConvert.DeserializeObject<ModelResponse>(resultStr, JsonSettings.Current);
        }

        /// <summary>
        /// CombineUrl puts exactly one slash between base and apiName, and a non-blank baseUrl
        /// replaces the default server. The ModelRequestAction envelope adds the fixed ACTION and
        /// op, but the signature still covers only ApiKey, Data, SecretKey and Timestamp.
        /// </summary>
        protected ModelResponse DoApi(object query, string apiName, string op, string baseUrl = "")
        {
            string url = WebApiTools.CombineUrl(GetURL(), apiName);
            string strData = ConvertData(query);
            if (!String.IsNullOrWhiteSpace(baseUrl)) {
                url = WebApiTools.CombineUrl(baseUrl, apiName);
            }
            ModelRequestAction model = new ModelRequestAction() {
                Timestamp = DateTime.Now.ToString("yyyyMMddHHmmss"),
                ApiKey = PrivateKeys.ApiKey,
                Data = strData,
                Action = ACTION,
                Operation = op,
                ClientData = "",
                Sign = "",
                DataIsEncrypted = false,
            };
            model.Sign = CryptoHelper.ToMD5(model.ApiKey + model.Data + PrivateKeys.SecretKey + model.Timestamp);
            string mStr = JsonConvert.SerializeObject(model, JsonSettings.Current);
            string resultStr = WebApiTools.Post(url, mStr);
            return JsonConvert.DeserializeObject<ModelResponse>(resultStr, JsonSettings.Current);
        }
    }
}
