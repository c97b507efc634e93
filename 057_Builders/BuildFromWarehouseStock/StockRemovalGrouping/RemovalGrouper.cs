/*
 * Groups all removals of a stock record into declaration items. Each removal is wrapped in a
 * FlatRemoval, and removals are grouped by its import key. Each group then becomes one item.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock.StockRemovalGrouping
{
    public partial class RemovalGrouper : IRemovalGrouper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public IList<IRemovalCdsDeclarationItem> GroupRemovals(IStockRecord stockRecord)
        {
            Logger.Debug(x => x.Message("About to group stock removals for CDS Declaration items"));

            // Removals from every stock item are pooled, so removals from different stock items
            // can end up in the same group.
            List<IStockRemoval> stockRemovals =
                stockRecord.StockItems.SelectMany(x => x.StockRemovals).ToList();

            Logger.Debug("Flattening removal hierarchy to generate objects which can be compared for grouping");

            List<FlatRemoval> flattenedRemovals = stockRemovals.Select(stockRemoval => new FlatRemoval(stockRemoval)).ToList();

            Logger.Debug("Finished flattening out removals");
            Logger.Debug("Grouping removals using hash specific to Imports");

            // Groups appear in the order their keys are first met, and removals keep their input
            // order within each group. An empty record yields an empty list.
            List<List<IStockRemoval>> removalGroups = flattenedRemovals
                .GroupBy(x => x.GenerateKeyForImports(), (x, y) => y.Select(z => z.Removal).ToList()).ToList();

            Logger.Debug("Finished grouping removals by hash");
            Logger.Debug("Grouping removals into a list of IRemovalDeclarationItem");

            // Only AssociatedRemovals is set here. CdsDeclarationItem is left null.
            return removalGroups.Select(x => new RemovalCdsDeclarationItem { AssociatedRemovals = x }).Cast<IRemovalCdsDeclarationItem>().ToList();
        }

        private class RemovalCdsDeclarationItem : IRemovalCdsDeclarationItem
        {
            public Common.Domain.Entities.Cds.ICdsDeclarationItem CdsDeclarationItem { get; set; }
            public IList<IStockRemoval> AssociatedRemovals { get; set; }
        }
    }
}
