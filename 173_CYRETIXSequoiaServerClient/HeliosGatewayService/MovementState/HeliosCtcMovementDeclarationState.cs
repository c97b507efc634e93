/*
 * State of one declaration: movement and local references, a numeric declaration state and its
 * description text.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.MovementState
{
    public class HeliosCtcMovementDeclarationState
    {
        public string MovementReferenceNumber { get; set; }

        public string LocalReferenceNumber { get; set; }

        public int DeclarationState { get; set; }

        public string DeclarationStateDescription { get; set; }
    }
}
