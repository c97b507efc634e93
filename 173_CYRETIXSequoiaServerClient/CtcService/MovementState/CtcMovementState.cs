/*
 * The full state of one movement, combining its own state with lists of declaration, arrival and
 * unloading-remarks states. A flag records whether the movement is known locally.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.CtcService.MovementState
{
    public class CtcMovementState
    {
        /// <summary>
        /// Read this flag before relying on the local reference fields below.
        /// </summary>
        public bool MovementExistsLocally { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string TraderReference { get; set; }

        public string MovementReferenceNumber { get; set; }

        public int MovementState { get; set; }

        public string MovementStateDescription { get; set; }

        public List<CtcMovementDeclarationState> Declarations { get; set; }

        public List<CtcMovementArrivalState> Arrivals { get; set; }

        public List<CtcMovementUnloadingRemarksState> UnloadingRemarks { get; set; }
    }
}
