/*
 * Fills a declaration from its parent consolidation. DefaultData skips declarations whose parent
 * is not a consolidation, or whose consolidation the service cannot return, and logs both cases at
 * debug level. Otherwise SetCsd copies values across through the status-updating setter
 * extensions. The unique identifier is synced on every call, while the other fields are only
 * defaulted while the declaration has no Id.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;

namespace CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration
{
    public class ConsolidationConsignmentSecurityDeclarationDefaulter : IConsignmentSecurityDeclarationDataDefaulter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public int Priority
        {
            get { return 10; }
        }

        /// <summary>
        /// Each access asks the factory for a client.
        /// </summary>
        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>(); }
        }

        public ConsolidationConsignmentSecurityDeclarationDefaulter(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
        }

        public void DefaultData(IConsignmentSecurityDeclaration csd, ICredential userCredential)
        {
            var parentEntityIdentifier = csd.Parent as IEntityIdentifier;

            // EntityType is compared ordinally, case-sensitive, with the interface's type name
            // "IConsolidation".
            if (parentEntityIdentifier == null || !parentEntityIdentifier.EntityType.Equals(typeof (IConsolidation).Name))
            {
                Logger.Debug(x => x.Message("Parent identifier is not of type consolidation"));
                return;
            }

            IConsolidation consolidation = ConsolidationServiceClient.GetConsolidation(parentEntityIdentifier);

            if (consolidation == null)
            {
                Logger.Debug(x => x.Message("Unable to find consolidation with ID [{0}]", parentEntityIdentifier.Id));
                return;
            }

            SetCsd(csd, consolidation);
        }

        private void SetCsd(IConsignmentSecurityDeclaration csd, IConsolidation consolidation)
        {
            // This stays in step with the consolidation's master document on every call, including
            // for declarations that already have an Id.
            csd.SetUniqueConsignmentIdentifier(consolidation.MasterDocument, m_LookupService);

            // A declaration that already has an Id, as a loaded one does, keeps its remaining
            // fields as saved.
            if (csd.Id != Guid.Empty)
            {
                return;
            }

            csd.SetIsConsolidation(true, m_LookupService);
            csd.SetOrigin(consolidation.OriginUnLocation, m_LookupService);
            csd.SetDestination(consolidation.DestinationUnLocation, m_LookupService);
            // Contents are cleared rather than copied. On a new declaration this only moves the
            // status if contents were non-null.
            csd.SetContentsOfConsignment(null, m_LookupService);
        }
    }
}
