/*
 * Records a tax line as returned in a response, with the same four lookup kinds as GbTaxLine under
 * different property names, plus current and previous revenue. GbSadAcceptanceResponse keeps a
 * list of these.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    [Auditable]
    public class GbTaxlineResponse : IGbTaxlineResponse
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public ITaxRateLookup TaxRateLookup { get; set; }
        public ITaxOverrideCodeLookup TaxOverrideLookup { get; set; }
        public ITaxTypeLookup TaxTypeLookup { get; set; }
        public ITaxPaymentMethodLookup TaxPaymentMethodLookup { get; set; }
        public decimal? TaxRevenue { get; set; }
        /// <summary>
        /// Both revenue figures are stored, and any difference between them is left for readers to
        /// compute.
        /// </summary>
        public decimal? PreviousTaxRevenue { get; set; }
    }
}
