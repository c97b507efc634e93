/*
 * Arrival state for one movement, holding both the numeric state and its text description.
 */
namespace CYRETIX.Sequoia.Server.Client.CtcService.MovementState
{
    public class CtcMovementArrivalState
    {
        public string MovementReferenceNumber { get; set; }

        public int ArrivalState { get; set; }

        public string ArrivalStateDescription { get; set; }
    }
}
