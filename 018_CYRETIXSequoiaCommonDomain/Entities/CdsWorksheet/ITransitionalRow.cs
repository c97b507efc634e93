/*
 * Links a worksheet row id to a Cds declaration item id, both as Guids. It carries the item's
 * gross and net mass, quantity, unit price, total and statistical value as nullable decimals.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet
{
    public interface ITransitionalRow: ISequoiaEntity, IUniqueIdentifier
    {
        Guid WorksheetRowId { get; set; }

        Guid CdsDeclarationItemId { get; set; }
        
        decimal? ItemGrossMass { get; set; }
        
        decimal? ItemNetMass { get; set; }

        decimal? Quantity { get; set; }

        decimal? UnitPrice { get; set; }

        decimal? TotalValue { get; set; }

        decimal? ItemStatisticalValue { get; set; }
    }
}
