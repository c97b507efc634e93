/*
 * Request to save a CTC declaration, holding the NCTS5 declaration DTO together with a trader
 * reference and a local reference number.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class SaveCtcDeclarationRequest
    {
        public string TraderReference { get; set; }

        public string LocalReferenceNumber { get; set; }

        public Ncts5DeclarationHeliosDto DeclarationToSave { get; set; }
    }
}
