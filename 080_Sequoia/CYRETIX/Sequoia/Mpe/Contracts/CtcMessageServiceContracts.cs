// Written for the build: the CTC (NCTS) message service contract of CYRETIX.Sequoia.Mpe.Contracts, which no file of the first
// commit declares (as 022 and 209 hold the CDS and CCS-UK ones); the Helios inbound service (243) hands each CTC message
// that arrives from Helios to it (CtcInboundMessageService here).
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Contracts
{
    /// <summary>Handles a CTC message that arrives from Helios.</summary>
    public interface ICtcInboundMessageService
    {
        void ProcessInboundMessage(HeliosMessagePayload messagePayload);
    }
}
