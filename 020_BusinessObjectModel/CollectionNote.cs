namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using pc = FensaFen.Persistence;
  using pcr = FensaFen.Persistence.Rdb;

  /// <summary>
  /// The CollectionNote entity class.
  /// </summary>
  [Serializable]
  public sealed class CollectionNote : CollectionNoteDataRow {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="CollectionNote"/> class.
    /// </summary>
    private CollectionNote() : this(null) {}

    /// <summary>
    /// Initializes a new instance of the <see cref="CollectionNote"/> class.
    /// </summary>
    /// <param name="pRowBuilder">The data row builder.</param>
    public CollectionNote(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #endregion
  }
}
