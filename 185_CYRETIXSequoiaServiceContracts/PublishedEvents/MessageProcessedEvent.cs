/*
 * Event holding only the identifier of a processed message group.
 */
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.PublishedEvents
{
    public class MessageProcessedEvent
    {
        public string MessageGroupIdentifier { get; set; } 
    }
}
