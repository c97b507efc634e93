/*
 * Holds one code and text pair attached to a stock declaration header, as a plain data carrier
 * with no logic.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class StockDeclarationHeaderAiStatement : IStockDeclarationHeaderAiStatement
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Code { get; set; }
        public string Text { get; set; }
    }
}
