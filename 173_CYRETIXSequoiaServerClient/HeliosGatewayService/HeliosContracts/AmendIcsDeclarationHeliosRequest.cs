/*
 * Holds the IcsDeclarationHeliosDto payload for an amend request for an ICS declaration.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class AmendIcsDeclarationHeliosRequest
    {
        public IcsDeclarationHeliosDto Declaration { get; set; }
    }
}
