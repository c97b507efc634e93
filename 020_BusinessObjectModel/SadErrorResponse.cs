/*
 * Sealed row for an error entry tied to a SadResponse, with internal factories that create it
 * through a persistence manager.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {

  [System.Serializable()]
  public sealed class SadErrorResponse : SadErrorResponseDataRow {

    // Hide constructor.
    private SadErrorResponse() : this(null) { }

    public SadErrorResponse(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #region Misc

    /// <summary>
    /// Throws NullReferenceException for a null relatedSadResponse; the new entity uses that
    /// response's manager and is then attached to it.
    /// </summary>
    internal static SadErrorResponse Create(SadResponse relatedSadResponse) {
      SadErrorResponse entity = Create(relatedSadResponse.PersistenceManager);
      entity.SadResponse = relatedSadResponse;
      return entity;
    }
    internal static SadErrorResponse Create(FensaFen.Persistence.PersistenceManager manager) {
      return CYRETIXBusinessObject.Create<SadErrorResponse>(manager);
    }
    #endregion

  }

}
