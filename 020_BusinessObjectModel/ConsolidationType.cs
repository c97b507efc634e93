namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;

  /// <summary>
  /// Represents a row of data in the ConsolidationType table.
  /// </summary>
  [Serializable]
  public sealed class ConsolidationType : ConsolidationTypeDataRow {
    private ConsolidationType() : this(null) {}

    /// <summary>
    /// Initializes a new instance of the <see cref="ConsolidationType"/> class.
    /// </summary>
    /// <param name="pRowBuilder">DataRowBuilder for Entity</param>
    public ConsolidationType(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
  }
}
