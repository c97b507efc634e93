using System;
using System.Data;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	[global::System.Serializable]
	public sealed class WarehousingResponse : WarehousingResponseDataRow {
		private WarehousingResponse() : this(null) {
		}
		/// <summary>
		/// Class constructor intended for internal use only.</summary>
		/// <param name="pRowBuilder">Object containing the structure for this FensaFen.Persistence.Entity<br/>
		///            object and access to its associated FensaFen.Persistence.PersistenceManager.</param>
		public WarehousingResponse(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
			// It is used by the underlying framework for constructing domain objects of this type.
		}
	}
}
