/*
 * Records one document referenced by a stock item: its code, reference, status, expiry, part,
 * quantity with units, reason and issuing authority.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class StockItemDocument : IStockItemDocument
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string DocumentCode { get; set; }
        public string DocumentReference { get; set; }
        public string DocumentStatus { get; set; }
        public DateTime? DocumentExpiryDate { get; set; }
        public string Part { get; set; }
        /// <summary>
        /// Quantity is nullable, like the expiry date above, so a document may carry neither value.
        /// </summary>
        public decimal? Quantity { get; set; }
        public string Reason { get; set; }
        public string Units { get; set; }
        public string IssuingAuthority { get; set; }
    }
}
