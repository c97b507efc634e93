/*
 * Decides whether CFSP is enabled, and both checks must pass. The configuration from the given
 * data provider needs a CFSP start date that is not in the future. The licence from the licence
 * service client must list a CFSP module. The client is obtained once, from the factory, when the
 * checker is constructed.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.DataProvider.Contracts;

namespace CYRETIX.Sequoia.DeclarationService.LicenseCheck
{
    public class LicenseChecker : ILicenseChecker
    {
        private readonly ILicenceServiceClient m_LicenceServiceClient;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public LicenseChecker(IServiceClientFactory serviceClientFactory)
        {
            m_LicenceServiceClient = serviceClientFactory.GetServiceClient<ILicenceServiceClient>();
        }

        public bool CheckEnabledForCfsp(IDeclarationDataProvider dataProvider)
        {
            // Check it's enabled for the CFSP first
            var config = dataProvider.GetDeclarationConfiguration();

            // A missing configuration or start date counts as disabled. The date is compared with
            // local time, so a start date equal to now passes.
            if (config == null || config.CfspStartDate == null || config.CfspStartDate > DateTime.Now)
            {
                Logger.Debug(x => x.Message("System not enabled for CFSP yet"));
                return false;
            }

            // Names are compared ignoring case, so a module named "cfsp" also counts. The licence
            // is fetched again on every call.
            var enabled = m_LicenceServiceClient.GetLicence().ModuleNames.Any(x => x.Equals("CFSP", StringComparison.InvariantCultureIgnoreCase));

            if (!enabled)
            {
                Logger.Debug(x => x.Message("System not licensed for CFSP"));
            }

            return enabled;
        }
    }
}
