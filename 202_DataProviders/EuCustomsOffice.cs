using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {

  /// <summary>
  /// EuCustomsOffice
  /// </summary>
  [Serializable()]
  public sealed class EuCustomsOffice : EuCustomsOfficeDataRow {

    #region Constructors and Destructors - Protected

    /// <summary>
    /// Explicit parameterless constructor for EuCustomsOffice
    /// </summary>
    private EuCustomsOffice() : this(null) {}

    /// <summary>
    /// Initializes a new EuCustomsOffice instance.
    /// </summary>
    /// <param name="pRowBuilder">Provided by <see cref="System.Data.DataTable.NewRow()" /> when this entity is being created from scratch outside of the metadata context.</param>
    public EuCustomsOffice(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    #endregion
  }
}
