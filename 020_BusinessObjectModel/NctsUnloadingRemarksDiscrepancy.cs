using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
		/// <summary>
		/// Represents a record in the "NctsUnloadingRemarksDiscrepancy" object collection, and can be used directly as an independent object.
		/// </summary>
		[Serializable()]
		public sealed class NctsUnloadingRemarksDiscrepancy : NctsUnloadingRemarksDiscrepancyDataRow {		

			#region Constructors
			// Standard constructors required by super-type.

			private NctsUnloadingRemarksDiscrepancy() : this((System.Data.DataRowBuilder) null) {}

			/// <summary>
			/// Do not use this Constructor when creating a new Entity. Use the static Create method instead.
			/// This Constructor should only be used by internal Persistence Framework methods such as CreateInstance.
			/// </summary>
			public NctsUnloadingRemarksDiscrepancy(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

			/// <summary>
			/// Creates a new discrepancy belonging to the given unloading remarks header.
			/// </summary>
			internal static NctsUnloadingRemarksDiscrepancy Create(NctsUnloadingRemarksHeader unloadingRemarksHeader) {
				NctsUnloadingRemarksDiscrepancy unloadingRemarksDiscrepancy = Create<NctsUnloadingRemarksDiscrepancy>(unloadingRemarksHeader.PersistenceManager);
				unloadingRemarksDiscrepancy.NctsUnloadingRemarksHeader = unloadingRemarksHeader;
				return unloadingRemarksDiscrepancy;
			}

			#endregion
		}
}
