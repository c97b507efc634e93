using System.Collections.Generic;

namespace CYRETIX.Sequoia.NctsService.Impl.CalculatPotentialDutyVatImpl
{
    /// <summary>
    /// The duty and VAT rates found in the tariff for a commodity code, with the warnings raised while looking them up
    /// (written for the build from its callers: GetPotentialDutyAndVatRatesForCommodityImpl fills it, the NCTS service hands it on).
    /// </summary>
    internal class DutyVatRateData
    {
        internal decimal? DutyRatePercentage { get; set; }

        internal decimal? VatRatePercentage { get; set; }

        internal IList<string> Warnings { get; } = new List<string>();
    }
}
