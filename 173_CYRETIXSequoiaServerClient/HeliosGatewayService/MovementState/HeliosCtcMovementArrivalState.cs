/*
 * State of one arrival: movement reference, a numeric arrival state and its text description.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.MovementState
{
    public class HeliosCtcMovementArrivalState
    {
        public string MovementReferenceNumber { get; set; }

        public int ArrivalState { get; set; }

        public string ArrivalStateDescription { get; set; }
    }
}
