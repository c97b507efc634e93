/*
 * Product record behind IProductCodeLookup holding identifying codes, pricing and weight data, and
 * an active flag, all as plain settable properties.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
	public class ProductCodeLookup : IProductCodeLookup
	{
		public Guid Id { get; set; }
		public ISequoiaEntity Parent { get; set; }

		public string Code { get; set; }
		public string Description { get; set; }
		public string CustomerShortCode { get; set; }
		public string SupplierShortCode { get; set; }
		public string CommodityCode { get; set; }
		public string CommodityAdditionalCode { get; set; }

		public string CurrencyCode { get; set; }
		/// <summary>
		/// Price and weights are nullable decimals, so they can stay unset instead of defaulting to
		/// zero.
		/// </summary>
		public decimal? UnitPrice { get; set; }
		public decimal? NetWeight { get; set; }
		public decimal? GrossWeight { get; set; }
		
		/// <summary>
		/// VAT rate and valuation method are kept as text, not numbers.
		/// </summary>
		public string VatRate { get; set; }
		public string ValuationMethod { get; set; }

		public bool IsActive { get; set; }
	}
}
