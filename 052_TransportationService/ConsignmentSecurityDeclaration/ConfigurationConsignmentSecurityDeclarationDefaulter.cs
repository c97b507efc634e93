/*
 * Fills a new consignment security declaration's regulated agent from the CSD configuration of the
 * current user's site. It looks up the user by the credential's user ID. It then wraps the user's
 * site ID in an entity identifier and uses that to fetch the configuration, stopping quietly if
 * either the user or the configuration is missing. Otherwise it makes sure a regulated agent
 * exists and copies the configured category, ID, identity, country and expiry date onto it.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using ISequoiaConsignmentSecurityDeclaration = CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IConsignmentSecurityDeclaration;

namespace CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration
{
    public class ConfigurationConsignmentSecurityDeclarationDefaulter : IConsignmentSecurityDeclarationDataDefaulter
    {
        public int Priority
        {
            get { return 100; }
        }

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public ConfigurationConsignmentSecurityDeclarationDefaulter(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void DefaultData(ISequoiaConsignmentSecurityDeclaration csd, ICredential userCredential)
        {
            // Declarations that already have an Id are left untouched.
            if(csd.Id != System.Guid.Empty)
                return;

            //Retrieve User Information
            var userInformation = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>().GetUserInformationById(userCredential.UserId);
            if(userInformation == null)
                return; //if no user information is found just return.

            var consignmentSecurityDeclarationConfiguration = m_ServiceClientFactory.GetServiceClient<ITransportationConfigurationServiceClient>()
                .GetConsignmentSecurityDeclarationConfiguration(
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(userInformation.SiteId));

            if(consignmentSecurityDeclarationConfiguration == null)
                return; //if no CSD configuration is found just return.

            // An existing regulated agent is kept and updated in place; a new one is created only
            // when none is set.
            if(csd.RegulatedAgent == null)
                csd.RegulatedAgent = m_DomainEntitiesProvider.CreateSequoiaEntity<IRegulatedAgent>();


            // The category lookup is replaced only when the configuration names a code; otherwise
            // any existing category stays.
            if(! string.IsNullOrEmpty(consignmentSecurityDeclarationConfiguration.RegulatedEntityCategoryCode))
                csd.RegulatedAgent.RegulatedEntityCategory = m_LookupService.GetSingleLookup<ICsdRegulatedEntityCategoryLookup>(string.Format("Code = '{0}'", consignmentSecurityDeclarationConfiguration.RegulatedEntityCategoryCode));

            // These three values are copied even when null, overwriting what the agent already
            // held, and the agent's Id becomes the configuration's Id.
            csd.RegulatedAgent.Id = consignmentSecurityDeclarationConfiguration.Id;
            csd.RegulatedAgent.Identity = consignmentSecurityDeclarationConfiguration.Identity;
            csd.RegulatedAgent.Country = consignmentSecurityDeclarationConfiguration.Country;
            // Without a configured expiry date, the agent keeps its current ExpiryDate.
            if (consignmentSecurityDeclarationConfiguration.ExpiryDate.HasValue)
            {
                csd.RegulatedAgent.ExpiryDate = consignmentSecurityDeclarationConfiguration.ExpiryDate.Value;
            }
        }
    }
}
