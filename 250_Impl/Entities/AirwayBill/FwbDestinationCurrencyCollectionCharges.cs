/*
 * Carries a destination currency lookup, an exchange rate and three charge amounts as plain
 * values. No conversion is computed here, so each amount is whatever the caller sets.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbDestinationCurrencyCollectionCharges : IFwbDestinationCurrencyCollectionCharges
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public ICurrencyLookup DestinationCurrency { get; set; }

        /// <summary>
        /// These are non-nullable decimals, so an unset value reads as 0.
        /// </summary>
        public decimal RateOfExchange { get; set; }

        public decimal ChargesInDestinationCurrency { get; set; }

        public decimal ChargesAtDestination { get; set; }

        public decimal TotalCollectCharges { get; set; }
    }
}
