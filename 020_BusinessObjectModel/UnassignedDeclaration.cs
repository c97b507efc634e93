namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  
  /// <summary>
  /// Represents a single row of data in the <c>UnassignedDeclarationDataTable</c>.
  /// </summary>
  [global::System.Serializable()]
  public sealed class UnassignedDeclaration : UnassignedDeclarationDataRow {

    #region Construction

    private UnassignedDeclaration() : this(null) {}

    public UnassignedDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #endregion
  }
}
