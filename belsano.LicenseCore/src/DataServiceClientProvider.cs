/*
 * Hands callers an IDataServiceClient backed by the Web API client for the given base URL.
 */
using belsano.LicenseModels;

namespace belsano.LicenseCore
{
    public class DataServiceClientProvider
    {
        public static IDataServiceClient Create(string url)
        {
            return new DataServiceWebApiClient(url);
        }
    }
}
