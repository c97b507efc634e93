namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;

  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Represents one row (CYRETIXBusinessObject instance) in the data structure, the JobCostingHeaderDataTable, which represents
  /// a database table. A JobCostingHeader contains data and provides type-specific access to such data along with
  /// business logic for manipulating (e.g. validating) the data. All instances of this class reside within the context of
  /// a PersistenceManager. A PersistenceManager may also hold one or more CYRETIX.Sequoia.BusinessObjectModel.JobCostingHeaders.
  /// Most developers use an instance of <see cref="JobCostingHeader"/> to work with that type of data.
  /// </summary>
  [Serializable()]
	public sealed class JobCostingHeader : JobCostingHeaderDataRow {
    private JobCostingHeader() : this((DataRowBuilder) null) {}
    
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    public JobCostingHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

  }
}
