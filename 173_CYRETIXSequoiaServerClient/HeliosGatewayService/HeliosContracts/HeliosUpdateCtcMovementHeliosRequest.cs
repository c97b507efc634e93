/*
 * Request to update a CTC movement, holding a trader reference and the contract-side Movement that
 * ExtensionMethods maps to and from.
 */
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class UpdateCtcMovementHeliosRequest
    {
        public string TraderReference { get; set; }

        public Movement MovementToUpdate { get; set; }
    }
}
