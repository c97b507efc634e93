/*
 * A search result row for an offline import declaration. When opened, it publishes the
 * offline-open event carrying a typed identifier built from DeclarationId.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GlobalSearchProviders
{
    public class CdsOliDeclarationSearchProviderResult : ISearchProviderResult
    {
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public string Description { get; set; }

        public string Reference { get; set; }

        public string Comments { get; set; }

        public Guid DeclarationId { get; set; }

        public CdsOliDeclarationSearchProviderResult(IEventPublicationService eventPublicationService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_EventPublicationService = eventPublicationService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void OpenResult()
        {
            // The payload is the identifier itself, typed for ICdsOfflineImportDeclaration, rather
            // than a payload object wrapping it as the online declaration event does.
            m_EventPublicationService.PublishEvent("event://cds/offlineImportDeclaration/openDeclaration", m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineImportDeclaration>(DeclarationId));
        }
    }
}
