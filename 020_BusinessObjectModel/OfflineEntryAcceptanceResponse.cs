/*
 * Row entity for the acceptance part of an offline entry response; it is created only through the
 * internal factory, which links it to its parent OfflineEntryResponse.
 */
using System;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// The DataRow implementation of OfflineEntryAcceptanceResponse
  /// </summary>
  [Serializable]
  public sealed class OfflineEntryAcceptanceResponse : OfflineEntryAcceptanceResponseDataRow
  {
    #region Class Constructors and Finalizers

    // Private default constructor prevents direct instatiation
    private OfflineEntryAcceptanceResponse() : this(null)
    {
    }

    // This constructor is required by the EntityManager
    public OfflineEntryAcceptanceResponse(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }

    #endregion Class Constructors and Finalizers

    /// <summary>
    /// The new row is created in the parent's own PersistenceManager before being linked;
    /// OfflineEntry.AddAcceptanceResponse calls this right after creating that parent.
    /// </summary>
    internal static OfflineEntryAcceptanceResponse Create(OfflineEntryResponse relatedOfflineEntryResponse)
    {
      var createdOfflineEntryAcceptanceResponse = Create<OfflineEntryAcceptanceResponse>(
        relatedOfflineEntryResponse.PersistenceManager);
      createdOfflineEntryAcceptanceResponse.OfflineEntryResponse = relatedOfflineEntryResponse;

      return createdOfflineEntryAcceptanceResponse;
    }
  }
}
