/*
 * Wraps the ICcsukConfigurationService remote contract so callers can read and set one boolean,
 * the airline export fallback flag. Each call opens a disposable proxy from the ServiceClient base
 * and sends one request object. The proxy is disposed when its using block ends, even if the call
 * throws. The two constructors differ only in whether a credential is handed to the base class
 * along with the endpoint name.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    public class CcsukConfigurationServiceClient : ServiceClient<ICcsukConfigurationService>, ICcsukConfigurationServiceClient
    {
        /// <summary>
        /// In a static field initializer the current method is the type initializer, so
        /// DeclaringType resolves to this class and the logger is named after it.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public CcsukConfigurationServiceClient(
            string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.Debug(x => x.Message("Creating a new WarehouseConfigurationService using endpoint name:[{0}]", configurationEndPointName));
        }

        public CcsukConfigurationServiceClient(
            string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.DebugFormat(
                "Creating a new WarehouseConfigurationService using endpoint name:[{0}]",
                configurationEndPointName);
        }

        /// <summary>
        /// Returns the flag as the service reports it; nothing is cached, so each call is a new
        /// round trip.
        /// </summary>
        public bool GetIsAirlineExportFallbackEnabled()
        {
            using (var channel = GetDisposableProxy())
            {
                var response = channel.Channel.GetIsAirlineExportFallbackEnabled(new GetIsAirlineExportFallbackEnabledRequest());

                return response.IsAirlineExportFallbackEnabled;
            }
        }

        public void SetIsAirlineExportFallbackEnabled(bool isEnabled)
        {
            using (var channel = GetDisposableProxy())
            {
                channel.Channel.SetIsAirlineExportFallbackEnabled(new SetIsAirlineExportFallbackEnabledRequest { IsAirlineExportFallbackEnabled = isEnabled });
            }
        }
    }
}
