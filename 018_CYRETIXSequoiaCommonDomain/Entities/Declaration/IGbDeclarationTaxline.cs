/*
 * Tax line with lookup-typed rate, type, override code and payment method, plus decimal? base
 * amount, base quantity and amount. The interface computes nothing, so Amount is stored rather
 * than derived.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclarationTaxline : ISequoiaEntity, IUniqueIdentifier
    {
        ITaxRateLookup TaxRate { get; set; }
        ITaxTypeLookup TaxType { get; set; }
        ITaxOverrideCodeLookup OverrideCode { get; set; }
        ITaxPaymentMethodLookup MethodOfPayment { get; set; }
        decimal? BaseAmount { get; set; }
        decimal? BaseQuantity { get; set; }
        decimal? Amount { get; set; }
    }
}
