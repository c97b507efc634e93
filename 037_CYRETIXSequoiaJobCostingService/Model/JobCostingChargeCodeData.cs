/*
 * Plain property bag implementing IJobCostingChargeCodeData. ChargeCodeExtensions.ToData creates
 * it and fills it by property copy, then sets ChargeCodeId and VatCodeId explicitly from the
 * domain charge code and its VAT code.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
	public class JobCostingChargeCodeData : IJobCostingChargeCodeData
	{
		public Guid ChargeCodeId { get; set; }
		public Guid? VatCodeId { get; set; }
		public string Code { get; set; }
		public string Description { get; set; }
		public string CostNominalCode { get; set; }
		public string SaleNominalCode { get; set; }
		public string InvoiceDescription { get; set; }
		public bool IsExcludedFromProfitLoss { get; set; }
		public DateTime ValidFrom { get; set; }
		public DateTime? ValidTo { get; set; }
		public bool IsExcludedFromConsolidatedInvoice { get; set; }
	}
}
