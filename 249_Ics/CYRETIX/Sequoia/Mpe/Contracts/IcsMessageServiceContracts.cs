// Written for the build: the ICS message service contract of CYRETIX.Sequoia.Mpe.Contracts, which no file of the first
// commit declares (as 022, 080 and 209 hold the CDS, CTC and CCS-UK ones); the Helios inbound service (243) hands each ICS
// message that arrives from Helios to it (IcsInboundMessageService here).
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Contracts
{
    /// <summary>Handles an ICS message that arrives from Helios.</summary>
    public interface IIcsInboundMessageService
    {
        void ProcessInboundMessage(HeliosMessagePayload messagePayload);
    }
}
