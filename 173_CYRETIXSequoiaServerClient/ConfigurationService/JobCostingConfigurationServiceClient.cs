/*
 * Client for the job costing configuration service, covering the enterprise-wide configuration,
 * per-site configurations keyed by a site identifier, and the list of accounting systems. It also
 * has two commands that advance invoice and credit note numbering on the server. Every method
 * opens its own disposable proxy inside a using block, builds one request, and maps DTOs in both
 * directions through the job costing mappers. The inward mapping uses the domain entities provider
 * kept from construction. Only the endpoint-name constructor exists, so no credential reaches the
 * base class.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    public class JobCostingConfigurationServiceClient : ServiceClient<IJobCostingConfigurationService>, IJobCostingConfigurationServiceClient
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public JobCostingConfigurationServiceClient(
            string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new JobCostingConfigurationService using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Sends the configuration and returns the version the service sends back, mapped to a
        /// domain object, or null when the reply carries no configuration.
        /// </summary>
        public IJobCostingEnterpriseConfiguration SaveEnterpriseConfiguration(IJobCostingEnterpriseConfiguration configuration)
        {
            using (var channel = GetDisposableProxy())
            {
                var response = channel.Channel.SaveEnterpriseConfiguration(
                    new SaveJobCostingEnterpriseConfigurationRequest { JobCostingEnterpriseConfiguration = JobCostingEnterpriseConfigurationDtoMapper.ToDto(configuration) });
                return response.JobCostingEnterpriseConfiguration == null
                           ? null
                           : JobCostingEnterpriseConfigurationDtoMapper.ToDomain(
                               response.JobCostingEnterpriseConfiguration, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// A null configuration in the reply becomes a null result, so callers must handle the case
        /// where the service supplies no enterprise configuration.
        /// </summary>
        public IJobCostingEnterpriseConfiguration GetEnterpriseConfiguration()
        {
            using (var channel = GetDisposableProxy())
            {
                var response = channel.Channel.GetEnterpriseConfiguration(new GetJobCostingEnterpriseConfigurationRequest());
                return response.JobCostingEnterpriseConfiguration == null ? null :
                    JobCostingEnterpriseConfigurationDtoMapper.ToDomain(response.JobCostingEnterpriseConfiguration,
                                                                            m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Unlike the enterprise save, nothing comes back; a caller that needs the stored state
        /// must call GetSiteConfiguration afterwards.
        /// </summary>
        public void SaveSiteConfiguration(IJobCostingSiteConfiguration configuration)
        {
            using (var channel = GetDisposableProxy())
            {
                channel.Channel.SaveSiteConfiguration(
                    new SaveJobCostingSiteConfigurationRequest
                        {
                            JobCostingSiteConfiguration =
                                JobCostingSiteConfigurationDtoMapper.ToDto(configuration)
                        });
            }
        }

        public IJobCostingSiteConfiguration GetSiteConfiguration(IEntityIdentifier siteIdentifier)
        {
            using (var channel = GetDisposableProxy())
            {
                // The site identifier is converted with the shared EntityIdentifierDtoMapper, the
                // same mapper the consolidation client uses for its site lookups.
                var response = channel.Channel.GetSiteConfiguration(
                    new GetJobCostingSiteConfigurationRequest
                    {
                        SiteIdentifier = EntityIdentifierDtoMapper.ToDto(siteIdentifier)
                    });
                return response.JobCostingSiteConfiguration == null ? null :
                    JobCostingSiteConfigurationDtoMapper.ToDomain(response.JobCostingSiteConfiguration, m_DomainEntitiesProvider);
            }
        }

        public IList<IJobCostingAccountingSystem> GetAccountingSystems()
        {
            using (var channel = GetDisposableProxy())
            {
                var response = channel.Channel.GetAccountingSystems(
                    new GetJobCostingAccountingSystemsRequest());
                // A null collection stays null and an empty one becomes an empty list. Each DTO is
                // mapped in order, so two returned systems give a two-element list.
                return response.JobCostingAccountingSystems != null
                           ? response.JobCostingAccountingSystems.Select(
                               x => JobCostingAccountingSystemDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList()
                           : null;
            }
        }

        /// <summary>
        /// The request carries no data, so which number is advanced and by how much is decided
        /// entirely on the service side. Repeated calls each send a separate request.
        /// </summary>
        public void IncrementSalesInvoiceNumber()
        {
            using (var channel = GetDisposableProxy())
            {
                channel.Channel.IncrementSalesInvoiceNumber(new IncrementSalesInvoiceNumberRequest());
            }
        }

        /// <summary>
        /// Mirrors IncrementSalesInvoiceNumber with its own empty request type; nothing is returned
        /// to the caller.
        /// </summary>
        public void IncrementCreditNoteNumber()
        {
            using (var channel = GetDisposableProxy())
            {
                channel.Channel.IncrementCreditNoteNumber(new IncrementCreditNoteNumberRequest());
            }
        }
    }
}
