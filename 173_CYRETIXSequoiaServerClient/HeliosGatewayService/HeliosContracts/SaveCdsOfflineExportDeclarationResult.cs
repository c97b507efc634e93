/*
 * Adds a serialized payload string to the shared fields inherited from HeliosResponseBase.
 */
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class SaveCdsOfflineExportDeclarationResult: HeliosResponseBase
    {
        public string SerializedPayload { get; set; }
    }
}
