/*
 * Adds nothing to HeliosResponseBase, so this delete outcome is only ResponseStatus plus
 * StatusCode.
 */
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class DeleteCdsOfflineExportAssociatedDeclarationResult : HeliosResponseBase
    {
    }
}
