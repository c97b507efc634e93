/*
 * Holds one statement code and its text for a stock item, the same shape as the header-level
 * statement but with prefixed property names.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class StockItemAiStatement : IStockItemAiStatement
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string AiStatementCode { get; set; }
        public string AiStatementText { get; set; }
    }
}
