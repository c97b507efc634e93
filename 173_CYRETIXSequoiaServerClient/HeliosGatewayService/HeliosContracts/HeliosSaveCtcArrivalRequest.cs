/*
 * Request to save a CTC arrival, holding the NCTS5 arrival DTO together with a trader reference
 * and a movement reference number.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class SaveCtcArrivalRequest
    {
        public string TraderReference { get; set; }

        public string MovementReferenceNumber { get; set; }

        public Ncts5ArrivalHeliosDto ArrivalToSave { get; set; }
    }
}
