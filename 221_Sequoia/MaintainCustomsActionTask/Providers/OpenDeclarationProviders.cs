// Written for the build: the providers that the job module registers under each UK declaration type code (ImportModule) and
// that the customs action task resolves to open the task's declaration: they hand it to the module that edits it.
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask.Providers
{
    /// <summary>Opens a UK declaration in the UK customs declaration editor.</summary>
    public class OpenDeclarationProvider : IOpenDeclarationProvider
    {
        private readonly IEventPublicationService m_EventPublicationService;

        public OpenDeclarationProvider(IEventPublicationService eventPublicationService)
        {
            m_EventPublicationService = eventPublicationService;
        }

        public void OpenDeclaration(Declaration declaration)
        {
            m_EventPublicationService.PublishEvent("event://customsUk/openDeclaration", declaration);
        }
    }

    /// <summary>Opens a removal declaration (IAR, TSR) in the removal editor.</summary>
    public class OpenRemovalProvider : IOpenDeclarationProvider
    {
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public OpenRemovalProvider(IEventPublicationService eventPublicationService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_EventPublicationService = eventPublicationService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void OpenDeclaration(Declaration declaration)
        {
            m_EventPublicationService.PublishEvent("event://declaraion/openRemovalDeclaration",
                m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(declaration.DeclarationID));
        }
    }
}
