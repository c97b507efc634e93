/*
 * Describes a VAT code with an accounts code, a validity window and a list of IVatCodeRate
 * entries, each of which carries a rate with its own dates.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IVatCode : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }
        string Description { get; set; }
        string AccountsCode { get; set; }
        DateTime ValidFrom { get; set; }
        DateTime? ValidTo { get; set; }
        IList<IVatCodeRate> VatCodeRates { get; set; }
    }
}
