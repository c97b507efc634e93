/*
 * Wraps a consignment state data row, and its text form is the state description, or an empty
 * string when that description is null.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class ConsignmentState : ConsignmentStateDataRow
	{
		private ConsignmentState() : this(null) { }
		#region Base Class Constructor
		public ConsignmentState(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}
		#endregion

		#region ToString
		public override string ToString()
		{
			return StateDescription??string.Empty;
		}
		#endregion
	}
}
