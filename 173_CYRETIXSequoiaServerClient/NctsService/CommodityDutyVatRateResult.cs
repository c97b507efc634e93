/*
 * Holds the result of a commodity rate lookup: optional duty and VAT percentages plus a list of
 * warnings, all settable by whoever fills it.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.NctsService
{
    class CommodityDutyVatRateResult : ICommodityDutyVatRateResult
    {
        #region Implementation of ICommodityDutyVatRateResult

        public decimal? DutyRatePercentage { get; set; }
        public decimal? VatRatePercentage { get; set; }
        public IList<string> Warnings { get; set; }

        #endregion
    }
}
