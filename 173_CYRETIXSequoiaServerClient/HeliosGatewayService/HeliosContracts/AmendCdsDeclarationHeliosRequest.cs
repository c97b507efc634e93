/*
 * Wraps one CdsDeclarationHeliosDto, the amended declaration, as the only property of a request
 * object.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class AmendCdsDeclarationHeliosRequest
    {
        public CdsDeclarationHeliosDto AmendedDeclarationToSave { get; set; }
    }
}
