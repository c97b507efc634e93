using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.JobCostingService.GenerateTaxlineChargesImplementation
{
    /// <summary>
    /// Duty and Vat Advancement fee data class
    /// </summary>
    internal class DutyVatAdvancementFeeData
    {
        public bool ChargeDutyVatAdvancementFee { get; set; }
        public decimal? PercentageOfRevenue { get; set; }
        public decimal? MinimumCharge { get; set; }
    }

    /// <summary>
    /// Data class that represents duty and vat charge lines in GBP
    /// </summary>
    internal class DeclarationDutyAndVatChargeLineData
    {
        internal DutyVatAdvancementFeeData DutyVatAdvancementFeeData { get; set; }
        internal decimal? DutyAmount { get; set; }
        internal decimal? VatAmount { get; set; }
        internal ICurrencyLookup GbpCurrency { get; set; }

        /// <summary>
        /// Gets or sets the related job header identifier.
        /// </summary>
        /// <value>
        /// The related job header identifier.
        /// </value>
        internal IEntityIdentifier RelatedJobHeaderIdentifier { get; set; }
        internal Guid CdsDeclarationId { get; set; }
    }
}
