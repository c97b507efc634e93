/*
 * Links a CTC movement identifier to related record identifiers for a declaration, job, shipment,
 * consolidation, agent inventory or CDS OLE declaration. It adds a Type string, reference texts, a
 * package count and a gross weight.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  using CYRETIX.Sequoia.Common.Domain.Events;

  public interface ICtcMovementAssociatedEntity : ISequoiaEntity, IUniqueIdentifier
  {
    /// <summary>
    /// Each link is an IEntityIdentifier, so related records are referenced rather than embedded.
    /// </summary>
    IEntityIdentifier CtcMovementIdentifier { get; set; }

    IEntityIdentifier CdsDeclarationIdentifier { get; set; }

    IEntityIdentifier JobIdentifier { get; set; }

    IEntityIdentifier ShipmentIdentifier { get; set; }

    IEntityIdentifier ConsolidationIdentifier { get; set; }

    IEntityIdentifier AgentInventoryIdentifier { get; set; }

    IEntityIdentifier CdsOleDeclarationIdentifier { get; set; }

    string Type { get; set; }

    string MovementReferenceNumber { get; set; }

    string DeclarationUcr { get; set; }

    string JobReference { get; set; }

    string ShipmentReference { get; set; }

    string ConsolidationReference { get; set; }

    int? Packages { get; set; }

    decimal? GrossWeight { get; set; }

    string LocalReferenceNumber { get; set; }
  }
}
