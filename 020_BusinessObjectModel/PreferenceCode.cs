using System;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>
  /// PreferenceCode provides an implementation of <see cref="PreferenceCodeDataRow"/> specific for managing 
  /// PreferenceCode instances.
  /// </summary>
  /// <remarks>
  /// You may construct instances of this class directly but typically do so through the 
  /// methods available on the EntityManager instance.
  /// </remarks>
  [System.Serializable()]
  public sealed class PreferenceCode : PreferenceCodeDataRow {
    #region Private Constructors ///////////

    private PreferenceCode() : this(null) { } // Not usable.

    #endregion
    /// <summary>
    /// Constructs a DataRow instance.
    /// </summary>
    public PreferenceCode(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }
    [CYRETIX.Sequoia.BusinessObjectModel.EntityListGridColumn(true, 10, 50)]
    public override string Code {
      get { return base.Code; }
    }

    [CYRETIX.Sequoia.BusinessObjectModel.EntityListGridColumn(true, 20, 150)]
    public override string Description {
      get { return base.Description; }
    }

    /// <summary>
    /// Returns a string reprentation of the PreferenceCode instance.
    /// </summary>
    /// <returns>The code, or the base string representation if there is none.</returns>
    public override string ToString() {
      return this.Code ?? base.ToString();
    }

  }
}
