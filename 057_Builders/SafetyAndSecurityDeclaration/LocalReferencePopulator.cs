/*
 * Sets the local reference number on a new safety and security declaration during the populator
 * pass. It draws the next serial value from the reference data service under a fixed key. It then
 * hands that value and a configured three-character override setting to the local reference
 * manager, which produces the final string. The service client is resolved from the factory only
 * when first needed and then kept for later calls.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration
{
    using System.Collections.Generic;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.CdsDeclarationBuilderService.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ReferenceDataService;

    public class LocalReferencePopulator : ISafetyAndSecurityDeclarationPopulator
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IReferenceDataServiceClient m_ReferenceDataServiceClient;
        private readonly ISafetyAndSecurityLocalReferenceManager m_LocalReferenceManager;

        /// <summary>
        /// Populators run in ascending Priority, and this one shares the value 1 with the
        /// initialiser, so the order between them comes from the order the container returns them
        /// in, because OrderBy keeps tied items in input order.
        /// </summary>
        public int Priority
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Resolved from the factory on first access and cached in the field, so constructing the
        /// populator does not create a client.
        /// </summary>
        private IReferenceDataServiceClient ReferenceDataServiceClient
        {
            get
            {
                return m_ReferenceDataServiceClient ?? (m_ReferenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>());
            }
        }

        public LocalReferencePopulator(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, 
            ISafetyAndSecurityLocalReferenceManager localReferenceManager)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_LocalReferenceManager = localReferenceManager;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// Ignores the related identifiers and the related-entities provider, and writes only the
        /// local reference number.
        /// </summary>
        public void PopulateDeclaration(ISafetyAndSecurityDeclaration declaration, IList<IEntityIdentifier> relatedIdentifiers, ISafetyAndSecurityDeclarationRelatedEntitiesProvider relatedEntitiesProvider)
        {
            Logger.Debug(x => x.Message("Initialising Safety and security declaration"));
            
            declaration.LocalReferenceNumber = this.GetNextSafetyAndSecurityLocalReferenceNumber();
        }

        private string GetNextSafetyAndSecurityLocalReferenceNumber()
        {
            Logger.Info(x => x.Message("Calling a method to get Local Reference Number"));

            var result = this.ReferenceDataServiceClient.GetNextNumberByKey("serial:\\\\safetyAndSecurityDeclaration\\lrn");

            // The manager turns the raw serial result and the override setting into the string
            // stored as the declaration's local reference number.
            return m_LocalReferenceManager.GetLocalReferenceNumber(result, Settings.Default.ThreeCharacterSafetyAndSecurityLocalReferenceNumberOverride);
        }
    }
}
