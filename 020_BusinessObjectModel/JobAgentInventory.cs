namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Xml.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Represents one row (CYRETIXBusinessObject instance) in the data structure, the JobAgentInventoryDataTable, which represents
  /// a database table. A JobAgentInventory contains data and provides type-specific access to such data along with
  /// business logic for manipulating (e.g. validating) the data. All instances of this class reside within the context of
  /// a PersistenceManager. A PersistenceManager may also hold one or more CYRETIX.Sequoia.BusinessObjectModel.JobAgentInventories.
  /// Most developers use an instance of <see cref="JobAgentInventory"/> to work with that type of data.
  /// </summary>
  [Serializable()]
 	public sealed class JobAgentInventory : JobAgentInventoryDataRow {
    private JobAgentInventory() : this((DataRowBuilder) null) {}
    
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    public JobAgentInventory(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    internal static JobAgentInventory Create(JobHeader jobHeader, AgentInventory agentInventory) {
      JobAgentInventory jobAgentInventory = Create<JobAgentInventory>(jobHeader.PersistenceManager);
      jobAgentInventory.JobHeader = jobHeader;
      jobAgentInventory.AgentInventory = agentInventory;
      return jobAgentInventory; 
    }

    /// <summary>
    /// Delete this row
    /// </summary>
    public override void Delete() {
      if (RowState != DataRowState.Added && !BusinessObjectFunctions.IsBusinessObjectNull(AgentInventory)) {
        AgentInventory.ModifiedOn = DateTime.Now;
      }
      base.Delete();
    }
  }
}
