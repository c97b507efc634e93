#region Imports

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class stores the exchange rate data.
    /// </summary>
    internal class JobCostingExchangeRateData : IJobCostingExchangeRateData
    {
        /// <summary>
        /// Gets or Sets the ExchangeRateId.
        /// </summary>
        public Guid ExchangeRateId { get; set; }

        /// <summary>
        /// Gets or Sets the RateCode.
        /// </summary>
        public string RateCode { get; set; }

        /// <summary>
        /// Gets or Sets the Description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets the CurrencyCode.
        /// </summary>
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or Sets the CurrencyId.
        /// </summary>
        public Guid CurrencyId { get; set; }

        /// <summary>
        /// Gets or Sets ValidFrom.
        /// </summary>
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or Sets ValidTo.
        /// </summary>
        public DateTime? ValidTo { get; set; }

        /// <summary>
        /// Gets and Sets the flag to see if this is the default currency rate.
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// Gets or Sets the Exchange Rate Buying Selling Rates.
        /// </summary>
        public IList<IExchangeRateBuyingSellingRateData> ExchangeRateBuyingSellingRates { get; set; }
    }
}
