/*
 * Concrete partial row class that PremisesPartyDataTable.NewRowFromBuilder creates through the
 * public constructor; all of its properties come from PremisesPartyDataRow.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using FensaFen.Persistence;
	using BindingBrowsableAttribute = FensaFen.Util.BindingBrowsableAttribute;

	/// <summary>
	/// Represents a strongly named DataRow class.
	/// </summary>
	[Serializable]
	public partial class PremisesParty : PremisesPartyDataRow {

		private PremisesParty () : this(null) {}

		public PremisesParty (DataRowBuilder pRowBuilder) : base (pRowBuilder) {}

	}
}
