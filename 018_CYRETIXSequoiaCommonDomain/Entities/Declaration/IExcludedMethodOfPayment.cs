/*
 * Pairs a tax payment method lookup with a CpcCode lookup; both are reference-typed, so either can
 * be null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IExcludedMethodOfPayment : ISequoiaEntity, IUniqueIdentifier
    {
        ITaxPaymentMethodLookup TaxPaymentMethod { get; set; }
        ICpcCodeLookup CpcCode { get; set; }
    }
}
