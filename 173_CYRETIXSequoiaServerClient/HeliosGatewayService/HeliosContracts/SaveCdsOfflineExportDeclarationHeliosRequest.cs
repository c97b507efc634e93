/*
 * Wraps a CdsDeclarationHeliosDto to save; unlike SaveCdsDeclarationHeliosRequest, it carries no
 * local reference number.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class SaveCdsOfflineExportDeclarationHeliosRequest
    {
        public CdsDeclarationHeliosDto DeclarationToSave { get; set; }
    }
}
