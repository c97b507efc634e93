/*
 * Registers the ServiceStack licence key. A static flag makes every ApplyLicence call after a
 * completed registration return at once. The static constructor also applies the licence when the
 * type is first used.
 */
namespace CYRETIX.Common.ServiceStack.Licensing
{
    public class ServiceStackLicenseProvider : IServiceStackLicenseProvider
    {
        private static bool LicenceApplied = false;
        static ServiceStackLicenseProvider()
        {
            ApplyLicence();
        }

        public static void ApplyLicence()
        {
            if (LicenceApplied)
                return;

            global::ServiceStack.Licensing.RegisterLicense("YOUR_SERVICESTACK_LICENSE_KEY");
            LicenceApplied = true;
        }
    }
}
