/*
 * Describes a CTC movement with its references, three parties, and transport details. It also
 * holds status, loading and unloading places, fallback procedure settings and external references.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  using System;
  using System.Collections.Generic;
  using CYRETIX.Sequoia.Common.Domain.Enum;

  public interface ICtcMovement : ISequoiaEntity, IUniqueIdentifier
  {
    string TraderReference { get; set; }

    string LocalReferenceNumber { get; set; }

    string MovementReferenceNumber { get; set; }

    // parties
    ICtcParty Customer { get; set; }

    ICtcParty Consignor { get; set; }

    ICtcParty Consignee { get; set; }

    // movement details
    string TransportCountry { get; set; }

    string TransportType { get; set; }

    string TransportIdentity { get; set; }

    DateTime? TransportDateTime { get; set; }

    CtcMovementType MovementType { get; set; }

    /// <summary>
    /// Status is held as an optional code, a text and a time, and no link between them is enforced
    /// here.
    /// </summary>
    int? StatusCode { get; set; }

    string StatusText { get; set; }

    DateTime? StatusDateTime { get; set; }

    ICtcPlaceOfLoading PlaceOfLoading { get; set; }

    ICtcPlaceOfLoading PlaceOfUnLoading { get; set; }

    /// <summary>
    /// Unlike the consolidation and account records, audit users here are strings rather than
    /// Guids, and there are no created or modified timestamps.
    /// </summary>
    string CreatedBy { get; set; }

    string ModifiedBy { get; set; }

    bool IsFallbackProcedure { get; set; }

    string AssociatedFallbackProfileName { get; set; }

    DateTime? FinalisedDateTime { get; set; }

    IList<ICtcMovementExternalReference> ExternalReferences { get; set; }
  }
}
