/*
 * Client-side proxy for the consolidation configuration service that converts between domain
 * objects and transfer objects on each call. A read maps the site identifier to its DTO form, then
 * maps the returned configuration back into a domain object using the domain entities provider
 * kept from construction. A save maps the domain object outward and returns nothing. Each
 * operation gets its own disposable proxy scoped to a using block, so no channel is shared between
 * calls.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    public class ConsolidationConfigurationServiceClient : ServiceClient<IConsolidationConfigurationService>, IConsolidationConfigurationServiceClient
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public ConsolidationConfigurationServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.Debug(x => x.Message("Creating a new Consolidation Configuration Service using endpoint name:[{0}]", configurationEndPointName));
        }

        public ConsolidationConfigurationServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.Debug(x => x.Message("Creating a new Consolidation Configuration Service using endpoint name:[{0}]", configurationEndPointName));
        }

        public IConsolidationConfiguration GetConfiguration(IEntityIdentifier siteIdentifier)
        {
            using (var channel = GetDisposableProxy())
            {
                var response = channel.Channel.GetConfiguration(new GetConfigurationRequest { SiteIdentifier = EntityIdentifierDtoMapper.ToDto(siteIdentifier) });

                // A missing response and a response without a configuration are both reported as
                // null, so the caller cannot tell these two cases apart and must check for null
                // before use.
                if (response == null || response.ConsolidationConfiguration == null)
                {
                    return null;
                }

                return ConsolidationConfigurationDtoMapper.ToDomain(response.ConsolidationConfiguration, m_DomainEntitiesProvider);
            }
        }

        public void SaveConfiguration(IConsolidationConfiguration consolidationConfiguration)
        {
            using (var channel = GetDisposableProxy())
            {
                // Nothing from the service call is passed back to the caller; the proxy is
                // disposed as soon as the request has been sent.
                channel.Channel.SaveConfiguration(
                    new SaveConfigurationRequest
                        {
                            ConsolidationConfiguration = ConsolidationConfigurationDtoMapper.ToDto(consolidationConfiguration)
                        });
            }
        }
    }
}
