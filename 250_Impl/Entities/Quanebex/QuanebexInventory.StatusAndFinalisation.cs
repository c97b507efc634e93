/*
 * Stores further inventory state as plain auto-implemented properties with no validation, defaults
 * or logic, so each value is kept exactly as assigned.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
	using System;
	using System.Collections.Generic;

	public partial class QuanebexInventory : IQuanebexInventory, ISequoiaEntity, IUniqueIdentifier
	{
		#region IQuanebexInventory Members

		public Nullable<DateTime> OldStatus1Set { get; set; }

		/// <summary>
		/// As a nullable Boolean it has three states: null, true and false.
		/// </summary>
		public Nullable<Boolean> Status2Set { get; set; }

		public Boolean IsPreArrival { get; set; }

		public String CustomsSummaryText { get; set; }

		public Nullable<DateTime> CustomsSummaryTime { get; set; }
		
		public String AgentReference { get; set; }
		
		public Nullable<DateTime> NominatedAgentSet { get; set; }
		
		public Nullable<Int32> LastSplitReference { get; set; }
		
		public Boolean FrcTransmissionRequired { get; set; }
		
		public Boolean DataModified { get; set; }
		
		/// <summary>
		/// Nothing checks the range, so any Int32 value, even a negative one, is accepted.
		/// </summary>
		public Int32 PiecesDelivered { get; set; }
		
		public Nullable<DateTime> Finalised { get; set; }
		
		public String FinalisationNotes { get; set; }
		
		public Boolean IsRecordDeleted { get; set; }
		
		/// <summary>
		/// Neither list has an initializer, so both stay null on a new instance until assigned;
		/// subordinate entries use the interface this class implements, so records can nest.
		/// </summary>
		public IList<IQuanebexInventory> SubordinateRecords { get; set; }
		
		public IList<IQuanebexReleaseNote> ReleaseNotes { get; set; }

		
		#endregion		
	}
}
