/*
 * Link entity joining one JobTaskStatus to one JobCostingHeader. Create makes the row in the
 * status's PersistenceManager, then assigns both parent relations.
 */
using System;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel  {
	/// <summary>
	/// Represents a strongly named Entity.
	/// </summary>
	[Serializable()]
	public sealed class JobTaskStatusJobCosting : JobTaskStatusJobCostingDataRow {

		#region Factory Methods

		private JobTaskStatusJobCosting() : this(null) { }

		public JobTaskStatusJobCosting(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    internal static JobTaskStatusJobCosting Create(JobTaskStatus jobTaskStatus, JobCostingHeader jobCostingHeader) {
      var jobTaskStatusJobCosting = Create<JobTaskStatusJobCosting>(jobTaskStatus.PersistenceManager);
      jobTaskStatusJobCosting.JobTaskStatus = jobTaskStatus;
      jobTaskStatusJobCosting.JobCostingHeader = jobCostingHeader;

      return jobTaskStatusJobCosting;
    }

		#endregion

	}
}
