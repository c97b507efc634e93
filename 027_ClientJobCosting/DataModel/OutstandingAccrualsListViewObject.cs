using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.JobCosting.DataModel
{
	/// <summary>
	/// A list item that contains information relating to outstanding Accruls (grouped by Supplier and Charge Code)
	/// for a specified JobCostingHeader.
	/// </summary>
	public class OutstandingAccrualsListViewObject : IOutstandingAccrualsListItem
	{
		/// <summary>
		/// This value is not used.
		/// </summary>
		public Guid PrimaryKey { get { return AccrualID; } }

		/// <summary>
		/// The ID relating to the associated JobCostingHeader
		/// </summary>
		public Guid AccrualID { get; set; }

		public Guid AccrualStatusID { get; set; }

		public string Mode { get; set; }

		public string Type { get; set; }

		public string Reference { get; set; }

		public string Supplier { get; set; }

		public string ChargeCodeDescription { get; set; }

		public string Master { get; set; }

		public string House { get; set; }

		public string Split { get; set; }

		public string AccrualCurrencyCode { get; set; }

		public decimal AccrualAmount { get; set; }

		public string AccrualVat { get; set; }

		/// <summary>
		/// This is the user's network ID of the person who initially created the Accrual.
		/// </summary>
		public string CreatedBy { get; set; }

		/// <summary>
		/// The date on which the Accrual was created.
		/// </summary>
		public DateTime CreatedOn { get; set; }

		/// <summary>
		/// If the Accrual has been deleted, this will be true.  Otherwise it will be false.  We must
		/// exclude Accruals that have been deleted from the totals, unless historical totals are required
		/// as part of the Job Costing Reports.
		/// </summary>
		public bool IsDeleted { get; set; }

		public DateTime? ModifiedOn { get; set; }
	}
}
