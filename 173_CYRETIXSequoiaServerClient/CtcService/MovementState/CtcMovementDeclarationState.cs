/*
 * Declaration state for one movement, keyed by both movement and local reference numbers, with the
 * numeric state and its description.
 */
namespace CYRETIX.Sequoia.Server.Client.CtcService.MovementState
{
    public class CtcMovementDeclarationState
    {
        public string MovementReferenceNumber { get; set; }

        public string LocalReferenceNumber { get; set; }

        public int DeclarationState { get; set; }

        public string DeclarationStateDescription { get; set; }
    }
}
