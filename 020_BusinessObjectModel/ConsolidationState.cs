namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;

  /// <summary>
  /// Represents a row of data in the ConsolidationState table.
  /// </summary>
  [Serializable]
  public sealed class ConsolidationState : ConsolidationStateDataRow {
    private ConsolidationState() : this(null) {}

    /// <summary>
    /// Initializes a new instance of the <see cref="ConsolidationState"/> class.
    /// </summary>
    /// <param name="pRowBuilder">DataRowBuilder for Entity</param>
    public ConsolidationState(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
  }
}
