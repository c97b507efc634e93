/*
 * Declares a buying and selling rate pair for one exchange rate, with a required start date and a
 * nullable end date.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IExchangeRateBuyingSellingRateData
    {
        Guid ExchangeRateBuyingSellingRateId { get; set; }

        Guid ExchangeRateId { get; set; }

        decimal? BuyingRate { get; set; }

        decimal? SellingRate { get; set; }

        DateTime ValidFrom { get; set; }

        /// <summary>
        /// Nullable, so a rate period may have no end value.
        /// </summary>
        DateTime? ValidTo { get; set; }
    }
}
