/*
 * Internal constants; ServerApiBase sends ApiKey with every request and hashes SecretKey into its
 * signature.
 */
namespace belsano.LicenseCore
{
    internal class PrivateKeys
    {
        internal const string ApiKey = "YOUR_API_KEY";
        internal const string SecretKey = "YOUR_SECRET_KEY";

        internal const string key = "KEYPLACE";

        internal const string iv = "IVPLACE1";
    }
}
