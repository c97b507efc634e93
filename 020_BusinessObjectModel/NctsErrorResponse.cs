/*
 * Provides the concrete NctsErrorResponse row. Factory methods create a response in the parent's
 * PersistenceManager and attach it to an NctsDeclaration, an NctsArrival or an
 * NctsUnloadingRemarksHeader, one parent per overload. A separate method adds error details to a
 * response.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// An EntityRecord class for the NctsErrorResponse table.
  /// </summary>
  [Serializable]
  public sealed class NctsErrorResponse : NctsErrorResponseDataRow {

    /// <summary>Constructor required by EntityRecord.</summary>
    private NctsErrorResponse() : this(null) { }

    /// <summary>Constructor required by EntityRecord.</summary>
    public NctsErrorResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// The row is created in the declaration's manager before the link is set, so the response and
    /// its parent share one manager.
    /// </summary>
    internal static NctsErrorResponse Create(NctsDeclaration nctsDeclaration) {
      var nctsErrorResponse = Create<NctsErrorResponse>(nctsDeclaration.PersistenceManager);
      nctsErrorResponse.NctsDeclaration = nctsDeclaration;
      return nctsErrorResponse;
    }

    internal static NctsErrorResponse Create(NctsArrival nctsArrival) {
      var nctsErrorResponse = Create<NctsErrorResponse>(nctsArrival.PersistenceManager);
      nctsErrorResponse.NctsArrival = nctsArrival;
      return nctsErrorResponse;
    }

    internal static NctsErrorResponse Create(NctsUnloadingRemarksHeader nctsUnloadingRemarks) {
      var nctsErrorResponse = Create<NctsErrorResponse>(nctsUnloadingRemarks.PersistenceManager);
      nctsErrorResponse.NctsUnloadingRemarksHeader = nctsUnloadingRemarks;
      return nctsErrorResponse;
    }

    /// <summary>
    /// Delegates to NctsErrorDetail.Create and passes this response, so the new detail is built for
    /// it.
    /// </summary>
    public NctsErrorDetail AddErrorDetail() {
      return NctsErrorDetail.Create(this);
    }

  }
}
