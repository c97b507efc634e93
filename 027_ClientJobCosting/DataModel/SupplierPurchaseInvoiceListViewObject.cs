/*
 * Flat supplier purchase-invoice row satisfying IPurchaseInvoiceListItem for list views. It has no
 * logic. PrimaryKey simply returns PurchaseInvoiceID.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.JobCosting.DataModel
{
	public class SupplierPurchaseInvoiceListViewObject : IPurchaseInvoiceListItem
	{
		/// <summary>
		/// The key has no storage of its own, so it follows PurchaseInvoiceID.
		/// </summary>
		public Guid PrimaryKey { get { return PurchaseInvoiceID; } }
		public Guid PurchaseInvoiceID { get; set; }
		public Guid StatusID { get; set; } 
		public string Status { get; set; }
		public string Supplier { get; set; }
		public string InternalReference { get; set; }
		public string InvoiceNumber { get; set; }
		public DateTime InvoiceDate { get; set; }
		public string AccountCode { get; set; }
		public string Currency { get; set; }
		public decimal ExchangeRate { get; set; }
		public decimal NetAmount { get; set; }
		public decimal VatAmount { get; set; }
		/// <summary>
		/// These three totals are nullable, unlike the net and VAT amounts. Nothing here derives
		/// DifferenceTotal from the other two, so whatever fills the row must set each one.
		/// </summary>
		public decimal? InvoiceTotal { get; set; }
		public decimal? ReconciledTotal { get; set; }
		public decimal? DifferenceTotal { get; set; }
		public bool IsDeleted { get; set; }
		public DateTime CreatedOn { get; set; }
		public string CreatedBy { get; set; }
		public DateTime? ModifiedOn { get; set; }
		public string ModifiedBy { get; set; }
		public DateTime? ReconciledOn { get; set; }
		public string ReconciledBy { get; set; }
	}
}
