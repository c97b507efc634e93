/*
 * Row entity for an offline entry tied to a Declaration, holding a set of OfflineEntryResponse
 * rows. Adding an acceptance or error response first deletes every existing response, then creates
 * a fresh OfflineEntryResponse and the typed child under it, and GetLastAcceptanceResponse reads
 * back from the newest response by ResponseTime.
 */
using System;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// The DataRow implementation of OfflineEntry
  /// </summary>
  [Serializable]
  public sealed class OfflineEntry : OfflineEntryDataRow, IEditableEntity
  {
    #region Class Constructors and Finalizers

    // Private default constructor prevents direct instatiation
    private OfflineEntry() : this(null)
    {
    }

    // This constructor is required by the EntityManager
    public OfflineEntry(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }

    #endregion Class Constructors and Finalizers

    internal static OfflineEntry Create(Declaration relatedDeclaration)
    {
      var createdOfflineEntry = Create<OfflineEntry>(relatedDeclaration.PersistenceManager);
      createdOfflineEntry.Declaration = relatedDeclaration;

      return createdOfflineEntry;
    }

    public OfflineEntryAcceptanceResponse AddAcceptanceResponse()
    {
      // Deleting the old responses first keeps the new response from sitting beside earlier ones;
      // AddErrorResponse follows the same order.
      this.ClearExistingResponses();
      
      var offlineEntryResponse = OfflineEntryResponse.Create(this);
      return OfflineEntryAcceptanceResponse.Create(offlineEntryResponse);
    }

    public OfflineEntryErrorResponse AddErrorResponse()
    {
      this.ClearExistingResponses();
      var offlineEntryResponse = OfflineEntryResponse.Create(this);
      return OfflineEntryErrorResponse.Create(offlineEntryResponse);
    }

    private void ClearExistingResponses()
    {
      // Iterates an array copy so that Delete, which may change the collection, does not disturb
      // the loop.
      foreach (var existingResponse in this.OfflineEntryResponses.ToArray())
      {
        existingResponse.Delete();
      }
    }

    /// <summary>
    /// Looks only at the response with the latest ResponseTime: if there is none, or that one has
    /// no acceptance child, a null entity from the PersistenceManager comes back even when an older
    /// response had one; otherwise the last item in its acceptance list is returned.
    /// </summary>
    public OfflineEntryAcceptanceResponse GetLastAcceptanceResponse()
    {
      var latestOfflineEntryResponseThatContainsAnAcceptanceResponse = this.OfflineEntryResponses
        .Select(response => response).OrderByDescending(x => x.ResponseTime)
        .DefaultIfEmpty(null).FirstOrDefault();

      if (BusinessObjectFunctions.IsBusinessObjectNull(latestOfflineEntryResponseThatContainsAnAcceptanceResponse) ||
          latestOfflineEntryResponseThatContainsAnAcceptanceResponse.OfflineEntryAcceptanceResponses.Count == 0)
        return PersistenceManager.GetNullEntity<OfflineEntryAcceptanceResponse>();

      return latestOfflineEntryResponseThatContainsAnAcceptanceResponse.OfflineEntryAcceptanceResponses[
        latestOfflineEntryResponseThatContainsAnAcceptanceResponse.OfflineEntryAcceptanceResponses.Count - 1];
    }
  }
}
