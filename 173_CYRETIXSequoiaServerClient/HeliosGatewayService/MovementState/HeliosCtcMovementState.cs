/*
 * Wraps a single MovementState object as the state response.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.MovementState
{
    public class HeliosCtcMovementState
    {
        public MovementState MovementState { get; set; }
    }
}
