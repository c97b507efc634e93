/*
 * Acknowledges a received payload back to Helios, exposing the EventName it handles.
 */
using System.Threading.Tasks;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    interface IAcknowledgeNotification
    {
        string EventName { get; }

        Task InvokeHeliosToAcknowledgeMessage(HeliosMessagePayload messagePayload);
    }
}
