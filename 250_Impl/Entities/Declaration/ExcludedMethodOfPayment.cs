/*
 * Ties a tax payment method lookup to a CPC code lookup. CpcDetail holds a list of these, and
 * nothing here checks that this CPC code matches that list's owner.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public  class ExcludedMethodOfPayment: IExcludedMethodOfPayment
    {        
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public ITaxPaymentMethodLookup TaxPaymentMethod { get; set; }
        public ICpcCodeLookup CpcCode { get; set; }
    }
}
