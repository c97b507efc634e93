/*
 * Carries a template name and a description together with the Ncts5 arrival DTO sent alongside
 * them.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CreateArrivalTemplateRequest
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Ncts5ArrivalHeliosDto Arrival { get; set; }
    }
}
