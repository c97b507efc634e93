/*
 * Binds a product lookup to the event-driven LookupRepositoryBase. The constructor resolves the
 * IEventAggregator from the Unity container and keeps the caller's identifier as
 * LookupPropertyName. As a result, '?' in a cell publishes a request tagged with that identifier.
 * Text is capped at 40 characters, with mask placeholders hidden.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    public class ProductLookupRespositoryHandler : LookupRepositoryBase
    {
        private readonly IEventAggregator m_EventAggregator;
        private readonly string m_LookupPropertyName;

        protected override IEventAggregator EventAggregator
        {
            get { return m_EventAggregator; }
        }

        protected override string LookupPropertyName
        {
            get { return m_LookupPropertyName; }
        }

        public ProductLookupRespositoryHandler(IUnityContainer unityContainer, string lookupIdentifier)
        {
            m_LookupPropertyName = lookupIdentifier;
            // Resolved once at construction, so every '?' press from this handler publishes
            // through the same aggregator.
            m_EventAggregator = unityContainer.Resolve<IEventAggregator>();

            HandleQuestionMark = true;
            MaxLength = 40;
            ShowPlaceHolders = false;
        }
    }
}
