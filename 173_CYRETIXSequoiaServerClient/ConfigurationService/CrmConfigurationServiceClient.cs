using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    public class CrmConfigurationServiceClient : ServiceClient<ICrmConfigurationService>, ICrmConfigurationServiceClient
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public CrmConfigurationServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.Debug(x => x.Message("Creating a new Crm Configuration Service using endpoint name:[{0}]", configurationEndPointName));
        }

        public IItemFavouritesConfiguration GetItemFavouritesConfiguration()
        {
            using (var proxy = GetDisposableProxy())
            {
                var request = new GetItemFavouritesConfigurationRequest();
                var itemFavouritesConfigurationResponse = proxy.Channel.GetItemFavouritesConfiguration(request);
                // Returns null without mapping when either the response or its
                // ItemFavouritesConfiguration is null; otherwise it maps the contract object while
                // the proxy is still open.
                return itemFavouritesConfigurationResponse != null
                       && itemFavouritesConfigurationResponse.ItemFavouritesConfiguration != null ?
                       itemFavouritesConfigurationResponse.ItemFavouritesConfiguration.ToDomain(m_DomainEntitiesProvider) : null;
            }
        }
    }
}
