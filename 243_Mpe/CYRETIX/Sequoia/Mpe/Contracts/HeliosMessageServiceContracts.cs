// Written for the build: the MPE service contracts of CYRETIX.Sequoia.Mpe.Contracts that the Helios inbound service here
// (HeliosInboundMessageService) implements or hands messages to and that no file of the first commit declares (022, 080,
// 209 and 249 hold the CDS, CTC and NCTS, CCS-UK and ICS ones). The MPE host (085) starts and stops IHeliosInboundMessageService;
// 122 declares IExportInboundMessageService beside its ExportInboundMessageService.
namespace CYRETIX.Sequoia.Mpe.Contracts
{
    /// <summary>Listens on the queue inbound from the Helios gateway and hands each message to the service of its kind.</summary>
    public interface IHeliosInboundMessageService
    {
        void Start();

        void Stop();
    }
}
