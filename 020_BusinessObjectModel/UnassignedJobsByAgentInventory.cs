/*
 * Concrete, sealed row type for UnassignedJobsByAgentInventoryDataTable that adds only
 * constructors to its base.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  
  /// <summary>
  /// Represents a single row of data in the <c>UnassignedJobsByAgentInventoryDataTable</c>.
  /// </summary>
  [global::System.Serializable()]
  public sealed class UnassignedJobsByAgentInventory : UnassignedJobsByAgentInventoryDataRow {

    #region Construction

    /// <summary>
    /// A private parameterless constructor that chains to the builder constructor with null.
    /// </summary>
    private UnassignedJobsByAgentInventory() : this(null) {}

    public UnassignedJobsByAgentInventory(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #endregion
  }
}
