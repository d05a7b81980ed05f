// STAND-IN for the licence Web API server (not the real server). A plain HTTP server on
// 127.0.0.1 that reads the licence client's requests (POST api/do/post carrying a
// ModelRequestAction, as DataServiceWebApiClient and DataServiceWebApiAdmin send them) and
// REFUSES EVERY ONE: it holds no licences, no register numbers and no administrators, and never
// answers with code 0. Usage: mono LicenseServer.exe <port>
using System;
using System.IO;
using System.Net;
using System.Text;
using belsano.LicenseModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LicenseServer
{
    /// <summary>
    /// Serves requests one at a time from a blocking GetContext loop, logging any exception from
    /// Handle and carrying on; Handle answers only POST to /api/do/post (a trailing slash allowed)
    /// with a JSON ModelResponse from Answer, which gives 400 when the body yields no Operation and
    /// otherwise 403 with a reason built from the account, licenseID or registerNo fields of the
    /// request's Data; other requests get 404 with an empty body.
    /// </summary>
    internal static class Program
    {
        private const int REFUSED = 403;
        private const int BAD_REQUEST = 400;

        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port)) {
                Console.Error.WriteLine("usage: LicenseServer <port>");
                return 2;
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("licence server stand-in on http://127.0.0.1:" + port + "/ (refuses every request)");
            while (true) {
                HttpListenerContext ctx = listener.GetContext();
                try {
                    Handle(ctx);
                } catch (Exception ex) {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        }

        private static void Handle(HttpListenerContext ctx)
        {
            string body;
            using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) {
                body = reader.ReadToEnd();
            }
            bool known = ctx.Request.HttpMethod == "POST" && ctx.Request.Url.AbsolutePath.TrimEnd('/') == "/api/do/post";
            ModelResponse response = known ? Answer(body) : null;
            ctx.Response.StatusCode = known ? 200 : 404;
            ctx.Response.ContentType = "application/json;charset=UTF-8";
            string text = known ? JsonConvert.SerializeObject(response) : "";
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
            Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " -> " + (known ? response.Code + " " + response.Message : "404"));
        }

        /// <summary>
        /// The answer to one api/do/post request: a refusal that names the operation and why.
        /// </summary>
        private static ModelResponse Answer(string body)
        {
            ModelRequestAction req;
            try {
                req = JsonConvert.DeserializeObject<ModelRequestAction>(body);
            } catch (JsonException) {
                req = null;
            }
            if (req == null || String.IsNullOrEmpty(req.Operation))
                return new ModelResponse() { Code = BAD_REQUEST, Message = "bad request: no operation" };
            return new ModelResponse() { Code = REFUSED, Message = "refused " + req.Operation + ": " + Reason(req.Data) };
        }

        private static string Reason(string data)
        {
            JObject p = null;
            if (!String.IsNullOrWhiteSpace(data) && data.TrimStart().StartsWith("{")) {
                try {
                    p = JObject.Parse(data);
                } catch (JsonException) {
                }
            }
            string licenseID = Field(p, "licenseID") ?? Field(p, "LicenseID");
            string registerNo = Field(p, "registerNo") ?? Field(p, "RegisterNo");
            if (Field(p, "account") != null)
                return "administrator '" + Field(p, "account") + "' is not known here";
            if (licenseID != null || registerNo != null)
                return "licence ID '" + licenseID + "' with register number '" + registerNo + "' is not registered here";
            if (p == null && !String.IsNullOrWhiteSpace(data))
                return "'" + data + "' is not registered here";
            return "this server holds no licences and gives no service";
        }

        private static string Field(JObject p, string name)
        {
            JToken t = p == null ? null : p[name];
            return t == null || t.Type == JTokenType.Null ? null : t.ToString();
        }
    }
}
