/*
 * Describes one document attached to a stock item: its code, reference, status, optional expiry
 * date, part, quantity, reason, units and issuing authority.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    using System;

    public interface IStockItemDocument : ISequoiaEntity, IUniqueIdentifier
    {
        string DocumentCode { get; set; }

        string DocumentReference { get; set; }

        string DocumentStatus { get; set; }

        DateTime? DocumentExpiryDate { get; set; }

        string Part { get; set; }

        /// <summary>
        /// Nullable decimal, so a document can carry no quantity at all.
        /// </summary>
        decimal? Quantity { get; set; }

        string Reason { get; set; }

        string Units { get; set; }

        string IssuingAuthority { get; set; }
    }
}
