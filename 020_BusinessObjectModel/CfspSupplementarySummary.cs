namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// <para>
  /// Represents a strong typed <see cref="CfspSupplementarySummary"/> entity.
  /// </para>
  /// </summary>
  [Serializable]
  public sealed class CfspSupplementarySummary : CfspSupplementarySummaryDataRow {
    #region Ctor
    private CfspSupplementarySummary() : this(null) {}
    /// <summary>
    /// Initializes a new instance of the <see cref="CfspSupplementarySummary" /> class.
    /// </summary>
    /// <param name="pRowBuilder">The Entity Source.</param>
    public CfspSupplementarySummary(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    #endregion
  }
}
