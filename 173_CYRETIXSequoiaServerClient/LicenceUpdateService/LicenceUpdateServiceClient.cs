/*
 * Asks the remote ILicenceUpdateService to update the licence. UpdateLicence opens a disposable
 * wrapper from the base class, sends an empty UpdateLicenceRequest and returns no result. The
 * domain entities provider is stored at construction, and the endpoint name is logged at debug
 * level.
 */
namespace CYRETIX.Sequoia.Server.Client.LicenceUpdateService
{
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.LicenceUpdateService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.LicenceUpdateService.ServiceContracts;

    public class LicenceUpdateServiceClient : ServiceClient<ILicenceUpdateService>, ILicenceUpdateServiceClient
    {
        #region Fields

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #endregion

        public LicenceUpdateServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.DebugFormat("Creating a new LicenceUpdateServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        public void UpdateLicence()
        {
            // The wrapper is disposed at the end of the using block, even when the remote call
            // throws.
            using (ServiceClientWrapper<ILicenceUpdateService> servicesClient = GetDisposableProxy())
            {
                servicesClient.Channel.UpdateLicence(new UpdateLicenceRequest());
            }
        }
    }
}
