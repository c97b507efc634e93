/*
 * Unloading-remarks state for one movement: a numeric state, its description and the movement
 * reference.
 */
namespace CYRETIX.Sequoia.Server.Client.CtcService.MovementState
{
    public class CtcMovementUnloadingRemarksState
    {
        public string MovementReferenceNumber { get; set; }

        public int UnloadingRemarksState { get; set; }

        public string UnloadingRemarksStateDescription { get; set; }
    }
}
