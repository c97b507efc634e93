/*
 * Link row joining a JobTaskStatus to a DepHeader: Create makes it through the status's
 * persistence manager, so a null status throws there, then assigns its inherited JobTaskStatus and
 * DepHeader properties.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Data;
  using System.Data.Common;


  [Serializable()]
  public sealed class JobTaskStatusDepHeader : JobTaskStatusDepHeaderDataRow {
    private JobTaskStatusDepHeader() : this(null) {}

    public JobTaskStatusDepHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    internal static JobTaskStatusDepHeader Create(JobTaskStatus jobTaskStatus, DepHeader depHeader) {
      JobTaskStatusDepHeader jobTaskStatusDepHeader = Create<JobTaskStatusDepHeader>(jobTaskStatus.PersistenceManager);
      jobTaskStatusDepHeader.JobTaskStatus = jobTaskStatus;
      jobTaskStatusDepHeader.DepHeader = depHeader;
      return jobTaskStatusDepHeader;
    }
  }
}
