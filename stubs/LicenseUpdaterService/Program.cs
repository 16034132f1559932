// Starts the licensing-server stand-in (LicenseUpdaterService) at the address the installer's
// App.config names, and serves until a key is pressed.
using System;
using System.ServiceModel;
using Belvino.AppInstaller;

namespace Belvino.Stubs
{
    public static class Program
    {
        public const string C_Address = "http://localhost:8733/LicenseUpdater/";

        public static void Main()
        {
            using (ServiceHost host = new ServiceHost(typeof(LicenseUpdaterService), new Uri(C_Address)))
            {
                host.AddServiceEndpoint(typeof(ILicenseUpdater), new BasicHttpBinding(), string.Empty);
                host.Open();

                Console.WriteLine("Licensing-server stand-in listening at {0}; it refuses every request (NoLicense).", C_Address);
                Console.WriteLine("Press any key to stop.");
                Console.ReadKey(true);

                host.Close();
            }
        }
    }
}
