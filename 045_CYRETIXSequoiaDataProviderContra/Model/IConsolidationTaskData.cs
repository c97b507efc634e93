/*
 * Describes one task entry for a consolidation: a status id, a text TaskType, an integer Position,
 * an optional IcsDeclarationId and a flag for showing it on a shipment.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IConsolidationTaskData
    {
        Guid ConsolidationTaskStatusId { get; set; }
        Guid ConsolidationId { get; set; }
        string TaskType { get; set; }
        int Position { get; set; }
        Guid? IcsDeclarationId { get; set; }
        bool ShouldShowOnShipment { get; set; }
    }
}
