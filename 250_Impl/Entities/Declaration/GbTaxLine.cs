/*
 * Holds one tax line of a GB declaration as four lookups for payment method, override code, rate
 * and type, each a reference that is set on its own.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    [Auditable]
    public class GbTaxLine : IGbTaxLine
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public ITaxPaymentMethodLookup MethodOfPayment { get; set; }
        public ITaxOverrideCodeLookup OverrideCode { get; set; }
        /// <summary>
        /// TaxRate is a lookup rather than a number, so the rate value itself is read from the
        /// lookup entity.
        /// </summary>
        public ITaxRateLookup TaxRate { get; set; }
        public ITaxTypeLookup TaxType { get; set; }
    }
}
