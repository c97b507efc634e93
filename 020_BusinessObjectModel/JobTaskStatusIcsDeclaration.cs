/*
 * Sealed concrete row for JobTaskStatusIcsDeclaration, with a factory that creates a link row and
 * attaches a JobTaskStatus and an IcsDeclaration.
 */
using System;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel  {
	/// <summary>
	/// Represents a strongly named Entity.
	/// </summary>
	[Serializable()]
	public sealed class JobTaskStatusIcsDeclaration : JobTaskStatusIcsDeclarationDataRow {

		#region Factory Methods

		private JobTaskStatusIcsDeclaration() : this(null) { }

		public JobTaskStatusIcsDeclaration(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }


    /// <summary>
    /// jobTaskStatus supplies the PersistenceManager and so must not be null. A null icsDeclaration
    /// reaches SetIcsDeclarationImpl, which clears IcsDeclarationID, unless an interceptor takes
    /// the assignment.
    /// </summary>
    internal static JobTaskStatusIcsDeclaration Create(JobTaskStatus jobTaskStatus, IcsDeclaration icsDeclaration) {
      var JobTaskStatusIcsDeclaration = Create<JobTaskStatusIcsDeclaration>(jobTaskStatus.PersistenceManager);
      JobTaskStatusIcsDeclaration.JobTaskStatus = jobTaskStatus;
      JobTaskStatusIcsDeclaration.IcsDeclaration = icsDeclaration;
      
      return JobTaskStatusIcsDeclaration;
    }


		#endregion

	}
}
