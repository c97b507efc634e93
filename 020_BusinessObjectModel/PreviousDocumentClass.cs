using System;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>
  /// PreviousDocumentClass provides an implementation of <see cref="PreviousDocumentClassDataRow"/> specific for managing 
  /// PreviousDocumentClass instances.
  /// </summary>
  /// <remarks>
  /// You may construct instances of this class directly but typically do so through the 
  /// methods available on the EntityManager instance.
  /// </remarks>
  [System.Serializable()]
  public sealed class PreviousDocumentClass : PreviousDocumentClassDataRow {
    #region Private Constructors ///////////

    private PreviousDocumentClass() : this(null) { } // Not usable.

    #endregion
    /// <summary>
    /// Constructs a DataRow instance.
    /// </summary>
    public PreviousDocumentClass(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    /// <summary>
    /// Returns a string reprentation of the PreviousDocumentClass instance.
    /// </summary>
    /// <returns>The code, or an empty string if there is none.</returns>
    public override string ToString() {
      return this.Code ?? string.Empty;
    }
  }
}
