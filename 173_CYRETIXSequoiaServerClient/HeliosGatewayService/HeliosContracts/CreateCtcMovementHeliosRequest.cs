using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CreateCtcMovementHeliosRequest
    {
        /// <summary>
        /// Reference of the request created on client side
        /// </summary>
        public string TraderReference { get; set; }
        
        /// <summary>
        /// Movement need to be pushed to Helios gateway
        /// </summary>
        public Movement MovementToSave { get; set; }
    }
}
