/*
 * Event type that carries MessageReceivedEventArgs payloads, retrieved from the aggregator by
 * type.
 */
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Api.Eventing
{
    public class SubscriptionEvent : CompositeEvent<MessageReceivedEventArgs>
    {
    }
}
