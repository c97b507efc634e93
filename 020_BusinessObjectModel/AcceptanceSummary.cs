/*
 * Row type for acceptance summary tables; every construction passes through the row-builder
 * constructor.
 */
using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable]
	public sealed class AcceptanceSummary : AcceptanceSummaryDataRow {
		private AcceptanceSummary() : this(null) {}
		public AcceptanceSummary(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
	}
}
