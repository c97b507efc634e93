namespace CYRETIX.Sequoia.Server.Client.NctsService
{
    using System.Collections.Generic;

    /// <summary>
    /// Class to hold a commodity's duty and VAT rates for a selected country
    /// </summary>
    public interface ICommodityDutyVatRateResult
    {
        /// <summary>
        /// Gets or sets the Duty Rate.
        /// </summary>
        decimal? DutyRatePercentage { get; set; }

        /// <summary>
        /// Gets or sets the VAT Rate.
        /// </summary>
        decimal? VatRatePercentage { get; set; }

        /// <summary>
        /// Gets or sets the warnings.
        /// </summary>
        IList<string> Warnings { get; set; }
    }
}
