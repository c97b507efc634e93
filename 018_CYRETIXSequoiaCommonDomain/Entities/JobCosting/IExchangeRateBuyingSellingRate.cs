/*
 * Describes one dated pair of buying and selling rates. Either rate may be null, and ValidTo may
 * be left open.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IExchangeRateBuyingSellingRate : ISequoiaEntity, IUniqueIdentifier
    {
        decimal? BuyingRate { get; set; }
        decimal? SellingRate { get; set; }
        DateTime ValidFrom { get; set; }
        DateTime? ValidTo { get; set; }
    }
}
