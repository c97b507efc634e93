/*
 * Declares destination-currency collection charges: a currency lookup, an exchange rate and three
 * decimal amounts.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbDestinationCurrencyCollectionCharges : ISequoiaEntity, IUniqueIdentifier
    {
        ICurrencyLookup DestinationCurrency { get; set; }
        /// <summary>
        /// These decimals are non-nullable, so unset values read as zero.
        /// </summary>
        decimal RateOfExchange { get; set; }
        decimal ChargesInDestinationCurrency { get; set; }
        decimal ChargesAtDestination { get; set; }
        decimal TotalCollectCharges { get; set; }
    }
}
