/*
 * A search result row that opens either a job or a CDS declaration when activated. Search
 * providers resolve it from the container, which injects the event services, and then fill in its
 * public properties. OpenResult checks JobIdentifier: when it is set, the job-open event is
 * published through the event aggregator. Otherwise a declaration-open event is published through
 * the event publication service using DeclarationId.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GlobalSearchProviders
{
    public class CdsDeclarationSearchProviderResult : ISearchProviderResult
    {
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;

        public string Description { get; set; }

        public string Reference { get; set; }

        public Guid DeclarationId { get; set; }

        public ICdsInternalDeclarationTypeLookup InternalDeclarationType { get; set; }

        /// <summary>
        /// When this is non-null, it takes priority over DeclarationId in OpenResult.
        /// </summary>
        public IEntityIdentifier JobIdentifier { get; set; }

        public string Comments { get; set; }

        public CdsDeclarationSearchProviderResult(IEventPublicationService eventPublicationService, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator)
        {
            m_EventPublicationService = eventPublicationService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
        }

        public void OpenResult()
        {
            if (JobIdentifier != null)
            {
                // Only the Id is reused, rebuilt as an identifier typed for IJobHeader, which the
                // job-open event expects.
                var jobHeaderIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(JobIdentifier.Id);
                m_EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(jobHeaderIdentifier);
                // Returning here stops the declaration-open event from being published as well.
                return;
            }

            var declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(DeclarationId);
            // The payload wraps an identifier typed for ICdsDeclaration that is built from
            // DeclarationId.
            m_EventPublicationService.PublishEvent("event://cds/openDeclaration", new OpenCdsDeclarationEventPayload { DeclarationIdentifier = declarationIdentifier });
        }
    }
}
