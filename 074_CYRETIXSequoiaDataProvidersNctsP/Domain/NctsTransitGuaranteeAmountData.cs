/*
 * Settable record of one amount for a transit guarantee with the period it applies from, exposed
 * through INctsTransitGuaranteeAmountData.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    internal class NctsTransitGuaranteeAmountData : INctsTransitGuaranteeAmountData
    {
        public Guid TransitGuaranteeAmountId { get; set; }

        public Guid TransitGuaranteeId { get; set; }

        public decimal Amount { get; set; }

        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Nullable, so an amount may have no end date.
        /// </summary>
        public DateTime? ValidTo { get; set; }
    }
}
