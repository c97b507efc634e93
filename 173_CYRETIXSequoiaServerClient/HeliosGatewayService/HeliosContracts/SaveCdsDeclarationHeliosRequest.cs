/*
 * Carries the CDS declaration DTO to save, plus a separate local reference number string sent
 * beside it.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class SaveCdsDeclarationHeliosRequest
    {
        public CdsDeclarationHeliosDto DeclarationToSave { get; set; }
        public string LocalReferenceNumber { get; set; }
    }
}
