/*
 * Wraps a consignment category data row, and its text form is the category description exactly as
 * stored, with no fallback for null.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class ConsignmentCategory : ConsignmentCategoryDataRow
	{
		private ConsignmentCategory() : this(null) { }
		#region Base Class Constructor
		public ConsignmentCategory(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}
		#endregion

		#region ToString
		public override string ToString()
		{
			return CategoryDescription;
		}
		#endregion
	}
}
