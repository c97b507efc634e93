/*
 * Plain property bag implementing IJobCostingExchangeRateData. It is built by
 * ExchangeRateExtensions.ToData, which sets ExchangeRateId and CurrencyId by hand and always
 * assigns a non-null list of child rates.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
	public class JobCostingExchangeRateData : IJobCostingExchangeRateData
	{
		public Guid ExchangeRateId { get; set; }
		public string RateCode { get; set; }
		public string Description { get; set; }
		public Guid CurrencyId { get; set; }
		public DateTime ValidFrom { get; set; }
		public DateTime? ValidTo { get; set; }
		public bool IsDefault { get; set; }
		public IList<IExchangeRateBuyingSellingRateData> ExchangeRateBuyingSellingRates { get; set; }
	}
}
