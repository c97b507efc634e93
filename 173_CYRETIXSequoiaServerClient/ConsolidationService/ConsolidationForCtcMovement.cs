using System;

namespace CYRETIX.Sequoia.Server.Client.ConsolidationService
{
    /// <summary>
    /// Represents a consolidation to populate information on a consolidation to be movemented
    /// </summary>
    public class ConsolidationForCtcMovement
    {
        /// <summary>
        /// The id of the consolidation
        /// Not persisted, used to return the persisted identifier (if a new consolidation) after save
        /// </summary>
        public Guid ConsolidationId { get; set; }

        /// <summary>
        /// The type of consolidation (Simplified, Simplified Inco1, Supplementary)
        /// </summary>
        public string ConsolidationType { get; set; }

        /// <summary>
        /// The reference assigned to the consolidation - the UCR.
        /// </summary>
        public string ConsolidationReference { get; set; }

        /// <summary>
        /// The Master UCR
        /// </summary>
        public string Master { get; set; }

        /// <summary>
        /// The House UCR
        /// </summary>
        public string House { get; set; }

        /// <summary>
        /// The internal reference for the consolidation.
        /// </summary>
        public string InternalReference { get; set; }

        /// <summary>
        /// Consignment Id to be sent to CS.
        /// </summary>
        public string VehicleVessel { get; set; }

        /// <summary>
        /// Code for port or warehouse where consolidation originates from.
        /// </summary>
        public string Origin { get; set; }

        /// <summary>
        /// Code for port or warehouse where consolidation arrived.
        /// </summary>
        public string Destination { get; set; }
    }
}
