/*
 * Link row joining one job task status to one agent inventory; JobTaskStatus.AgentInventory
 * creates it through Create when a task first gets an inventory.
 */
using System;
using CYRETIX.Common;
using FensaFen.Util;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [Serializable] 
  public sealed class JobTaskStatusAgentInventory : JobTaskStatusAgentInventoryDataRow
  {

    #region Private Constructor

    private JobTaskStatusAgentInventory() : this((System.Data.DataRowBuilder) null)
    { } 
    #endregion

    #region Public Constructor

    public JobTaskStatusAgentInventory(System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) { }
    #endregion

    internal static JobTaskStatusAgentInventory Create(JobTaskStatus jobTaskStatus, AgentInventory agentInventory)
    {
      var link = CYRETIXBusinessObject.Create<JobTaskStatusAgentInventory>(jobTaskStatus.PersistenceManager);
      // Sets both ends from the arguments and uses the status's persistence manager for the new
      // link.
      link.JobTaskStatus = jobTaskStatus;
      link.AgentInventory = agentInventory;
      return link;
    }
  }
}
