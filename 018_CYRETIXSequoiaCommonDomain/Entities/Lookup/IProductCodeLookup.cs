/*
 * Defines a product code lookup combining customer and supplier short codes, commodity and
 * additional codes, and a currency code. It also holds an optional unit price and weights, a VAT
 * rate, a valuation method and an IsActive flag.
 */
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IProductCodeLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string Code { get; set; }
		string Description { get; set; }
		string CustomerShortCode { get; set; }
		string SupplierShortCode { get; set; }
		string CommodityCode { get; set; }
		string CommodityAdditionalCode { get; set; }
		string CurrencyCode { get; set; }
		decimal? UnitPrice { get; set; }
		decimal? NetWeight { get; set; }
		decimal? GrossWeight { get; set; }
		string VatRate { get; set; }
		string ValuationMethod { get; set; }
		bool IsActive { get; set; }
		#endregion

	}
}
