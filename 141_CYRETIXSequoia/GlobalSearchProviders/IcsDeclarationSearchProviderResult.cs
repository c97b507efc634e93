/*
 * A global search hit for an ICS declaration whose OpenResult publishes OpenIcsDeclarationEvent
 * with the declaration's LRN on the injected event aggregator, leaving any subscribers to open the
 * declaration.
 */
namespace CYRETIX.Sequoia.Client.Ics.GlobalSearchProviders
{
    using CYRETIX.Sequoia.Client.Ics.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using Microsoft.Practices.Composite.Events;

    internal class IcsDeclarationSearchProviderResult : ISearchProviderResult
    {
        private readonly IEventAggregator m_EventAggregator;

        public string Description { get; set; }

        public string Reference { get; set; }

        public string Comments { get; set; }

        public string LocalReferenceNumber { get; set; }

        public IcsDeclarationSearchProviderResult(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        public void OpenResult()
        {
            // LocalReferenceNumber must be set before this call; the search provider sets it along
            // with Reference.
            m_EventAggregator.GetEvent<OpenIcsDeclarationEvent>().Publish(LocalReferenceNumber);
        }
    }
}
