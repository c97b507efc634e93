/*
 * Supplies, in one call, the list of builders that populate stock-removal declaration items.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock.BuildStockItemFactory
{
    public interface IStockRemovalCdsDeclarationItemBuilderFactory
    {
        IList<IStockRemovalCdsDeclarationItemBuilder> GetCdsDeclarationItemBuilders();
    }
}
