#region Imports

using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class stores Exchange Rate Buying Selling Rate data.
    /// </summary>
    internal class ExchangeRateBuyingSellingRateData : IExchangeRateBuyingSellingRateData
    {
        /// <summary>
        /// Gets or Sets the ExchangeRateBuyingSellingRateId.
        /// </summary>
        public Guid ExchangeRateBuyingSellingRateId { get; set; }

        /// <summary>
        /// Gets or Sets the ExchangeRateId.
        /// </summary>
        public Guid ExchangeRateId { get; set; }

        /// <summary>
        /// Gets or Sets the BuyingRate.
        /// </summary>
        public decimal? BuyingRate { get; set; }

        /// <summary>
        /// Gets or Sets the SellingRate.
        /// </summary>
        public decimal? SellingRate { get; set; }

        /// <summary>
        /// Gets or Sets ValidFrom.
        /// </summary>
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or Sets ValidTo.
        /// </summary>
        public DateTime? ValidTo { get; set; }
    }
}
