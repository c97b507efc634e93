namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;

  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Represents one row (CYRETIXBusinessObject instance) in the data structure, the JobCostingRoleSettingDataTable, which represents
  /// a database table. A JobCostingRoleSetting contains data and provides type-specific access to such data along with
  /// business logic for manipulating (e.g. validating) the data. All instances of this class reside within the context of
  /// a PersistenceManager. A PersistenceManager may also hold one or more CYRETIX.Sequoia.BusinessObjectModel.JobCostingRoleSettings.
  /// Most developers use an instance of <see cref="JobCostingRoleSetting"/> to work with that type of data.
  /// </summary>
  [Serializable()]
	public sealed class JobCostingRoleSetting : JobCostingRoleSettingDataRow {
    private JobCostingRoleSetting() : this((DataRowBuilder) null) {}
    
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="rowBuilder"></param>
    public JobCostingRoleSetting(DataRowBuilder rowBuilder) : base(rowBuilder) {}

  }
}
