/*
 * Describes one entity linked to a movement. Separate optional ids cover declarations, a job, a
 * shipment, a consolidation and an agent inventory. These sit next to a text Type and the matching
 * readable references, so a link can be shown without loading its target. The package count and
 * gross weight are optional.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcMovementLinkedEntityData
    {
        Guid CtcMovementLinkedEntityId { get; set; }

        Guid? CdsDeclarationId { get; set; }

        Guid? JobHeaderId { get; set; }

        Guid? ShipmentId { get; set; }

        Guid? ConsolidationId { get; set; }

        Guid? AgentInventoryId { get; set; }

        string Type { get; set; }

        string MovementReferenceNumber { get; set; }

        string DeclarationUcr { get; set; }

        string JobReference { get; set; }

        string ShipmentReference { get; set; }

        string ConsolidationReference { get; set; }

        int? Packages { get; set; }

        decimal? GrossWeight { get; set; }

        string LocalReferenceNumber { get; set; }

        Guid? CdsOleDeclarationId { get; set; }
    }
}
