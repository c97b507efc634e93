/*
 * Overall state of a movement: reference numbers, a numeric state code and description, and lists
 * of declaration, arrival and unloading-remarks states.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.MovementState
{
    public class MovementState
    {
        public string LocalReferenceNumber { get; set; }

        public string TraderReference { get; set; }

        public string MovementReferenceNumber { get; set; }

        public int MovementStateCode { get; set; }

        public string MovementStateDescription { get; set; }

        /// <summary>
        /// These three lists are not initialised, so they are null when absent from the source.
        /// </summary>
        public List<HeliosCtcMovementDeclarationState> Declarations { get; set; }

        public List<HeliosCtcMovementArrivalState> Arrivals { get; set; }

        public List<HeliosCtcMovementUnloadingRemarksState> UnloadingRemarks { get; set; }
    }
}
