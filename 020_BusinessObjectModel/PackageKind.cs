using System;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>
  /// PackageKind provides an implementation of <see cref="PackageKindDataRow"/> specific for managing 
  /// PackageKind instances.
  /// </summary>
  /// <remarks>
  /// You may construct instances of this class directly but typically do so through the 
  /// methods available on the EntityManager instance.
  /// </remarks>
  [System.Serializable()]
  public sealed class PackageKind : PackageKindDataRow {
    #region Private Constructors ///////////

    private PackageKind() : this(null) { } // Not usable.

    #endregion
    /// <summary>
    /// Constructs a DataRow instance.
    /// </summary>
    public PackageKind(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }
    [CYRETIX.Sequoia.BusinessObjectModel.EntityListGridColumn(true, 10, 70)]
    public override string Code {
      get { return base.Code; }
    }

    [CYRETIX.Sequoia.BusinessObjectModel.EntityListGridColumn(true, 20, 150)]
    public override string Description {
      get { return base.Description; }
    }

    /// <summary>
    /// Returns a string reprentation of the PackageKind instance.
    /// </summary>
    /// <returns>The code, or an empty string if there is none.</returns>
    public override string ToString() {
      return this.Code ?? string.Empty;
    }

  }
}
