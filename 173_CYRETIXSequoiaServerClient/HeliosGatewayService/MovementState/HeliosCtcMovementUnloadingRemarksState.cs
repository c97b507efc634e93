/*
 * State of one unloading-remarks record: movement reference, a numeric state code and its
 * description text.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.MovementState
{
    public class HeliosCtcMovementUnloadingRemarksState
    {
        public string MovementReferenceNumber { get; set; }

        public int UnloadingRemarksState { get; set; }

        public string UnloadingRemarksStateDescription { get; set; }
    }
}
