/*
 * Opens a CDS declaration in response to a toast click. HandleClick parses the EntityId query
 * parameter as a Guid. The domain entities provider turns that Guid into a typed ICdsDeclaration
 * identifier, which is wrapped in an OpenCdsDeclarationEventPayload and published through the
 * event aggregator. Both collaborators come from the constructor and are only read afterwards.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Implementations.Cds
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    using Microsoft.Practices.Composite.Events;
    
    public class OpenCdsDeclarationHandler
        : ToastNotificationClickHandlerBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(OpenCdsDeclarationHandler));
        
        private readonly IEventAggregator m_EventAggregator;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public OpenCdsDeclarationHandler(IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider)
            : base(Logger)
        {
            this.m_EventAggregator = eventAggregator;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #region Implementation of ProcessUriWrapper

        public override void HandleClick()
        {
            System.Guid entityId;
            // A missing or malformed EntityId ends the click quietly, and the provider is then
            // never called.
            if (!this.TryGetParameter("EntityId", out entityId))
            {
                return;
            }

            // The payload carries the provider-built identifier rather than the raw Guid.
            var payload = new OpenCdsDeclarationEventPayload
            {
                DeclarationIdentifier = this.m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(entityId)
            };

            this.m_EventAggregator.GetEvent<OpenCdsDeclarationEvent>().Publish(payload);
        }

        #endregion
    }
}
