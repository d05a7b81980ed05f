/*
 * Shared Json.NET settings used for every request and response: nulls omitted, minute-precision
 * dates, reference loops skipped.
 */
using Newtonsoft.Json;

namespace belsano.LicenseCore
{
    public static class JsonSettings
    {
        public static JsonSerializerSettings Current = new JsonSerializerSettings {
            NullValueHandling = NullValueHandling.Ignore,
            DateFormatString = "yyyy-MM-dd HH:mm",
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };
    }
}
