/*
 * Request shape that wraps the single NCTS5 unloading remarks DTO to be saved.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class SaveCtcUnloadingRemarksRequest
    {
        public Ncts5UnloadingRemarksHeliosDto UnloadingRemarksToSave { get; set; }
    }
}
