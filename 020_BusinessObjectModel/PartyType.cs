using System;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>
  /// PartyType provides an implementation of <see cref="PartyTypeDataRow"/> specific for managing 
  /// PartyType instances.
  /// </summary>
  /// <remarks>
  /// You may construct instances of this class directly but typically do so through the 
  /// methods available on the EntityManager instance.
  /// </remarks>
  [System.Serializable()]
  public sealed class PartyType : PartyTypeDataRow {
    #region Private Constructors ///////////

    private PartyType() : this(null) { } // Not usable.

    #endregion
    /// <summary>
    /// Constructs a DataRow instance.
    /// </summary>
    public PartyType(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

  }
}
