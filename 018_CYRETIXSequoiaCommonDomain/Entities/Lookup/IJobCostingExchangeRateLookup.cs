/*
 * Defines an exchange rate lookup pairing a rate code's currency, default flag and validity range
 * with a second buying/selling validity range. The buying and selling rates are nullable decimals.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IJobCostingExchangeRateLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string RateCode { get; set; }
		string Description { get; set; }
		Guid CurrencyId { get; set; }
		string CurrencyCode { get; set; }
		DateTime ValidFrom { get; set; }
		DateTime? ValidTo { get; set; }
		bool IsDefault { get; set; }
		DateTime BuyingSellingValidFrom { get; set; }
		DateTime? BuyingSellingValidTo { get; set; }
		decimal? BuyingRate { get; set; }
		decimal? SellingRate { get; set; }
		#endregion

	}
}
