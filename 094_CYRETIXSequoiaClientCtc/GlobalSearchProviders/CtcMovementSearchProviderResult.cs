/*
 * Holds one movement hit and, when opened, publishes its reference so that a subscriber can open
 * the movement.
 */
using System;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Ctc.GlobalSearchProviders
{
    public class CtcMovementSearchProviderResult : ISearchProviderResult
    {
        private readonly IEventAggregator m_EventAggregator;

        public string Description { get; set; }
        public string Reference { get; set; }
        public string Comments { get; set; }
        public Guid MovementId { get; set; }

        public CtcMovementSearchProviderResult(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        public void OpenResult()
        {
            // Does nothing for a null or empty Reference; otherwise it publishes the reference
            // string itself as the payload.
            if (!string.IsNullOrEmpty(Reference))
            {
                m_EventAggregator.GetEvent<OpenCtcMovementEvent>().Publish(Reference);
            }
        }
    }
}
