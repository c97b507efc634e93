/*
 * Plain, attribute-free consolidation summary with the same fields as
 * ConsolidationForCtcMovementDto, except that the internal reference is named InternalReference
 * rather than InternalRef.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts
{
    public class UnassignedConsolidation
    {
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
