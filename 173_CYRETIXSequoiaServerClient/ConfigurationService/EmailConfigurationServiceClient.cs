/*
 * Gives callers typed access to email settings held by the remote email configuration service: the
 * list of SMTP configurations, one SMTP configuration looked up by name, and the CRM email
 * configuration. Each method opens a fresh disposable proxy and sends one request. Any returned
 * transfer objects are converted into domain objects through the matching mapper and the domain
 * entities provider stored at construction. Lookups return null when the service sends no data.
 * SaveSmtpConfiguration hands back the configuration the service returns, not the object passed
 * in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    public class EmailConfigurationServiceClient : ServiceClient<IEmailConfigurationService>, IEmailConfigurationServiceClient
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public EmailConfigurationServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.Debug(x => x.Message("Creating a new Consolidation Configuration Service using endpoint name:[{0}]", configurationEndPointName));
        }

        public EmailConfigurationServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.Debug(x => x.Message("Creating a new Consolidation Configuration Service using endpoint name:[{0}]", configurationEndPointName));
        }

        public IList<ISmtpConfiguration> GetSmtpConfigurations()
        {
            using (var channel = GetDisposableProxy())
            {
                var response = channel.Channel.GetSmtpConfigurations(new GetSmtpConfigurationsRequest());

                // A null collection from the service stays null, while an empty one becomes an
                // empty list. For example, three returned DTOs yield a list of three domain
                // objects in the same order. ToList runs every mapping before the proxy is
                // disposed and gives a concrete list that satisfies IList.
                return response.SmtpConfigurations != null
                    ? response.SmtpConfigurations.Select(x => SmtpConfigurationDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList()
                    : null;
            }
        }

        public ISmtpConfiguration GetSmtpConfiguration(string configurationName)
        {
            using (var channel = GetDisposableProxy())
            {
                // The name is passed through unchanged; matching it against stored configurations
                // happens on the service side.
                var response = channel.Channel.GetSmtpConfiguration(new GetSmtpConfigurationRequest { ConfigurationName = configurationName });

                // A null response and a response with no configuration both map to null, so the
                // caller must check the result before using it.
                return response == null || response.SmtpConfiguration == null
                    ? null
                    : SmtpConfigurationDtoMapper.ToDomain(response.SmtpConfiguration, m_DomainEntitiesProvider);
            }
        }

        public ICrmEmailConfiguration GetCrmEmailConfiguration()
        {
            using (var channel = GetDisposableProxy())
            {
                var response = channel.Channel.GetCrmEmailConfiguration(new GetCrmEmailConfigurationRequest());

                return response == null || response.CrmEmailConfiguration == null
                    ? null
                    : CrmEmailConfigurationDtoMapper.ToDomain(response.CrmEmailConfiguration, m_DomainEntitiesProvider);
            }
        }

        public void SaveCrmEmailConfiguration(ICrmEmailConfiguration crmEmailConfiguration)
        {
            using (var channel = GetDisposableProxy())
            {
                channel.Channel.SaveCrmEmailConfiguration(new SaveCrmEmailConfigurationRequest
                {
                    CrmEmailConfiguration = CrmEmailConfigurationDtoMapper.ToDto(crmEmailConfiguration)
                });
            }
        }

        public ISmtpConfiguration SaveSmtpConfiguration(ISmtpConfiguration smtpConfiguration)
        {
            using (var channel = GetDisposableProxy())
            {
                // The result is built from response.SmtpConfiguration, not from the argument, so
                // any values the service fills in while saving are what the caller gets back.
                var response = channel.Channel.SaveSmtpConfiguration(new SaveSmtpConfigurationRequest { SmtpConfiguration = SmtpConfigurationDtoMapper.ToDto(smtpConfiguration) });

                return SmtpConfigurationDtoMapper.ToDomain(response.SmtpConfiguration, m_DomainEntitiesProvider);
            }
        }
    }
}
