/*
 * Holds one declaration hit and, when opened, publishes an event carrying its trader and local
 * references.
 */
using System;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Ctc.GlobalSearchProviders
{
    public class CtcDeclarationSearchProviderResult : ISearchProviderResult
    {
        private readonly IEventAggregator m_EventAggregator;

        public string Description { get; set; }
        public string Reference { get; set; }
        public string TraderReference { get; set; }
        public string Comments { get; set; }

        public Guid DeclarationId { get; set; }
        public string LocalReferenceNumber { get; set; }

        public CtcDeclarationSearchProviderResult(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        public void OpenResult()
        {
            // Both fields are required, and the provider sets both from the local reference
            // number; TraderReference goes out as it is, even when null or empty.
            if (!string.IsNullOrEmpty(LocalReferenceNumber) && !string.IsNullOrEmpty(Reference))
            {
                m_EventAggregator.GetEvent<OpenCtcDeclarationEvent>().Publish(new OpenCtcDeclarationEventArgs(){TraderReference = TraderReference,LocalReferenceNumber = LocalReferenceNumber});
            }
        }
    }
}
