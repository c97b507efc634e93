/*
 * Represents one addition or deduction line, with a currency, an optional amount and a code, as
 * held in AssociatedStockDeclaration's list.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    [Auditable]
    public class StockDeclarationAdditionsDeductions : IStockDeclarationAdditionsDeductions
    {
        public Guid Id { get; set; }
        public string Currency { get; set; }
        public decimal? Amount { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Order is a plain int that defaults to 0; the list keeps insertion order, so any sorting
        /// by Order is left to the reader.
        /// </summary>
        public int Order { get; set; }
        public ISequoiaEntity Parent { get; set; }
    }
}
