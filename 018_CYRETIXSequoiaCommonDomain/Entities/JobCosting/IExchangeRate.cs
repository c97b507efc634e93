/*
 * Describes a named exchange rate for one currency, with a validity window and a default flag. It
 * holds a list of buying and selling rates, and each of those carries its own validity dates.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IExchangeRate : ISequoiaEntity, IUniqueIdentifier
    {
        string RateCode { get; set; }
        string Description { get; set; }
        ICurrencyLookup Currency { get; set; }
        DateTime ValidFrom { get; set; }
        DateTime? ValidTo { get; set; }
        bool IsDefault { get; set; }

        IList<IExchangeRateBuyingSellingRate> ExchangeRateBuyingSellingRates { get; set; }
    }
}
