/*
 * Plain property bag for one buying/selling rate. ExchangeRateExtensions.ToData creates one per
 * domain rate and links it to its parent through ExchangeRateId.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
	public class ExchangeRateBuyingSellingRateData : IExchangeRateBuyingSellingRateData
	{
		public Guid ExchangeRateBuyingSellingRateId { get; set; }
		public Guid ExchangeRateId { get; set; }
		public decimal? BuyingRate { get; set; }
		public decimal? SellingRate { get; set; }
		public DateTime ValidFrom { get; set; }
		public DateTime? ValidTo { get; set; }
	}
}
