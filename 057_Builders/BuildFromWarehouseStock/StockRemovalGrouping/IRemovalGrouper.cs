/*
 * Groups the removals of one stock record into declaration items, each carrying the removals
 * associated with it.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock.StockRemovalGrouping
{
    public interface IRemovalGrouper
    {
        IList<IRemovalCdsDeclarationItem> GroupRemovals(IStockRecord stockRecord);
    }
}
