/*
 * Plain data holder implementing IConsolidationForCtcMovementData with settable properties, so a
 * data provider can fill one summary row per consolidation; it holds no logic or validation.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Consolidation.PetaPoco
{
    /// <summary>
    /// Summary information for a consolidation available for a CTC movement.
    /// </summary>
    public class ConsolidationForCtcMovementData : IConsolidationForCtcMovementData
    {
        /// <summary>
        /// Guid.Empty until a value is assigned.
        /// </summary>
        public Guid ConsolidationId { get; set; }
        public string ConsolidationType { get; set; }
        public string ConsolidationReference { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string InternalReference { get; set; }
        public string VehicleVessel { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
    }
}
