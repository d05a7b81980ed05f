/*
 * Static string values; CSLicenseValidation passes T2 as the key whenever it writes the license
 * file.
 */
namespace belsano.LicenseCore
{
    public sealed class PrivateKey
    {
        public static readonly string P1 = "PLACEHL1";

        public static readonly string P2 = "PLACEHL2";

        public static readonly string T1 = "LICENSE-FILE-KEY-1-PLACEHOLDER";

        public static readonly string T2 = "LICENSE-FILE-KEY-2-PLACEHOLDER";
    }
}
