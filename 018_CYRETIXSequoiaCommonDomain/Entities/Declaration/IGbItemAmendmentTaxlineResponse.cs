/*
 * Before-and-after view of one amended tax line, tied to an item response by a required
 * ItemResponseId. Rate, override code, type and payment method each appear as a previous and a
 * current lookup. Base quantity, revenue amount and tax base amount appear as previous and current
 * decimal? values, so a null on either side stays distinct from zero.
 */
using System;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbItemAmendmentTaxlineResponse : ISequoiaEntity, IUniqueIdentifier
    {
        Guid ItemResponseId { get; set; }
        ITaxRateLookup PreviousTaxRate { get; set; }
        ITaxRateLookup CurrentTaxRate { get; set; }
        ITaxOverrideCodeLookup PreviousTaxOverrideCode { get; set; }
        ITaxOverrideCodeLookup CurrentTaxOverrideCode { get; set; }
        ITaxTypeLookup PreviousTaxType { get; set; }
        ITaxTypeLookup CurrentTaxType { get; set; }
        ITaxPaymentMethodLookup PreviousMethodOfPayment { get; set; }
        ITaxPaymentMethodLookup CurrentMethodOfPayment { get; set; }
        decimal? PreviousBaseQuantity { get; set; }
        decimal? CurrentBaseQuantity { get; set; }
        decimal? PreviousRevenueAmount { get; set; }
        decimal? CurrentRevenueAmount { get; set; }
        decimal? PreviousTaxBaseAmount { get; set; }
        decimal? CurrentTaxBaseAmount { get; set; }
    }
}
