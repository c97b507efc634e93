/*
 * Flat, text-only view of a consolidation keyed by ConsolidationId. Type, references, documents,
 * vehicle or vessel, origin and destination are strings here rather than the Guid references used
 * in IConsolidationData.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IConsolidationForCtcMovementData
    {
        Guid ConsolidationId { get; set; }
        string ConsolidationType { get; set; }
        string ConsolidationReference { get; set; }
        string Master { get; set; }
        string House { get; set; }
        string InternalReference { get; set; }
        string VehicleVessel { get; set; }
        string Origin { get; set; }
        string Destination { get; set; }
    }
}
