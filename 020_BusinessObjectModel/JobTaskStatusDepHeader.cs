/*
 * Sealed concrete row for JobTaskStatusDepHeader, adding a factory that creates a link row and
 * attaches its two parents.
 */
using System;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel  {
	/// <summary>
	/// Represents a strongly named Entity.
	/// </summary>
	[Serializable()]
	public sealed class JobTaskStatusDepHeader : JobTaskStatusDepHeaderDataRow {

		#region Factory Methods

		private JobTaskStatusDepHeader() : this(null) { }

		public JobTaskStatusDepHeader(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }


    /// <summary>
    /// jobTaskStatus must not be null, because its PersistenceManager is read. A null depheader is
    /// passed to the DepHeader setter, whose Impl clears DepHeaderID.
    /// </summary>
    internal static JobTaskStatusDepHeader Create(JobTaskStatus jobTaskStatus, DepHeader depheader) {
      var jobtaskstatusDepHeader = Create<JobTaskStatusDepHeader>(jobTaskStatus.PersistenceManager);
      jobtaskstatusDepHeader.JobTaskStatus = jobTaskStatus;
      jobtaskstatusDepHeader.DepHeader = depheader;

      return jobtaskstatusDepHeader;
    }


		#endregion

	}
}
