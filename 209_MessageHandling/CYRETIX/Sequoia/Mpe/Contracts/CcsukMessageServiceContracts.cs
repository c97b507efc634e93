// Written for the build: the two CCS-UK message service contracts of CYRETIX.Sequoia.Mpe.Contracts, which no file of the first
// commit declares; the MPE host (085) starts and stops the outbound service, the Helios inbound service (243) hands it
// the CCS-UK messages that arrive.
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Contracts
{
    /// <summary>Listens on the CCS-UK intermediary queue and passes each message on to the Helios gateway.</summary>
    public interface ICcsukOutboundMessageService
    {
        void Start();

        void Stop();
    }

    /// <summary>Handles a CCS-UK message that arrives from Helios.</summary>
    public interface ICcsukInboundMessageService
    {
        void ProcessInboundMessage(HeliosMessagePayload messagePayload);
    }
}
