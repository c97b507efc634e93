/*
 * Opens an ICS declaration from a toast click. It reads the LocalReferenceNumber query parameter
 * as a string and publishes it, under a fixed URI-style event name, through the event publication
 * service. Unlike the aggregator-based handlers, it sends a plain string instead of a typed
 * payload.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Implementations.Ics
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public class OpenIcsDeclarationHandler
        : ToastNotificationClickHandlerBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(OpenIcsDeclarationHandler));
        
        private readonly IEventPublicationService m_EventPublisher;

        public OpenIcsDeclarationHandler(IEventPublicationService eventPublisher, IDomainEntitiesProvider domainEntitiesProvider)
            : base(Logger)
        {
            this.m_EventPublisher = eventPublisher;
        }

        #region Implementation of ProcessUriWrapper

        public override void HandleClick()
        {
            string localReferenceNumber;
            if (!this.TryGetParameter("LocalReferenceNumber", out localReferenceNumber))
            {
                return;
            }

            // The string helper succeeds whenever the key exists, even if the value is null or
            // empty, so this second check is what keeps blank references from being published.
            if (string.IsNullOrEmpty(localReferenceNumber))
            {
                return;
            }

            this.m_EventPublisher.PublishEvent("event://ics/openDeclaration", localReferenceNumber);
        }

        #endregion
    }
}
