/*
 * Pairs one CDS declaration item with the list of stock removals associated with it; both members
 * can be set.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock
{
    public interface IRemovalCdsDeclarationItem
    {
        ICdsDeclarationItem CdsDeclarationItem { get; set; }
        IList<IStockRemoval> AssociatedRemovals { get; set; }
    }
}
