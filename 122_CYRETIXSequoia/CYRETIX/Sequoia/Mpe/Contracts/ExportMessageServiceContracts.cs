// Written for the build: the export message service contract of CYRETIX.Sequoia.Mpe.Contracts, which no file of the first
// commit declares (as 022, 080, 209 and 249 hold the CDS, CTC, CCS-UK and ICS ones); the Helios inbound service (243) hands
// each export message that arrives from Helios to it (ExportInboundMessageService here).
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Contracts
{
    /// <summary>Handles an export message that arrives from Helios.</summary>
    public interface IExportInboundMessageService
    {
        void ProcessInboundMessage(HeliosMessagePayload messagePayload);
    }
}
