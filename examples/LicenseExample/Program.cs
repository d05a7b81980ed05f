// Example for the licence client library: checks the local licence, then asks the licence server
// at the URL given on the command line (here the stand-in, stubs/LicenseServer) to validate and
// to register, and prints why each is refused.
// Usage: mono LicenseExample.exe <server URL> [licence ID] [register number]
using System;
using belsano.LicenseCore;
using belsano.LicenseCore.LicenseClient;
using belsano.LicenseModels;

namespace LicenseExample
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1) {
                Console.Error.WriteLine("usage: LicenseExample <server URL> [licence ID] [register number]");
                return 2;
            }
            string url = args[0];
            string licenseID = args.Length > 1 ? args[1] : "";
            string registerNo = args.Length > 2 ? args[2] : "";
            string errMsg;

            // 1. The local licence: none has been loaded or registered on this machine.
            if (CSLicenseValidation.Validate(CSLicenseManager.CurrentLicense, out errMsg))
                Console.WriteLine("local licence: valid");
            else
                Console.WriteLine("local licence refused: " + errMsg);

            // 2. Online validation: ask the server for the licence of this licence ID and register number.
            CSLicense licSvr = new CSLicenseManager().GetServerLicense(url, licenseID, registerNo, true);
            if (licSvr == null)
                Console.WriteLine("online validation refused: " + url + " returned no licence for licence ID '"
                    + licenseID + "', register number '" + registerNo + "'");
            else if (!CSLicenseManager.IsValid(licSvr, out errMsg))
                Console.WriteLine("online validation refused: " + errMsg);
            else
                Console.WriteLine("online validation: valid");

            // 3. Registration of this machine (its name stands for the hardware ID).
            ModelRegisteResult reg = DataServiceClientProvider.Create(url).Register(licenseID, registerNo, Environment.MachineName);
            Console.WriteLine(reg.Success ? "registration: accepted" : "registration refused: " + reg.ErrorMessage);
            return 0;
        }
    }
}
