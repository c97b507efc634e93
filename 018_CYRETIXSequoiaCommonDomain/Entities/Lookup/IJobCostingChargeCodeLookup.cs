/*
 * Defines a job costing charge code lookup holding a code and descriptions, plus cost and sale
 * nominal codes. It also has a profit-and-loss exclusion flag, a start date with an optional end,
 * and an optional VAT code id.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IJobCostingChargeCodeLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string Code { get; set; }
		string Description { get; set; }
		string CostNominalCode { get; set; }
		string SaleNominalCode { get; set; }
		string InvoiceDescription { get; set; }
		bool IsExcludedFromProfitLoss { get; set; }
		DateTime ValidFrom { get; set; }
		DateTime? ValidTo { get; set; }
		Guid? VatCodeId { get; set; }
		#endregion

	}
}
