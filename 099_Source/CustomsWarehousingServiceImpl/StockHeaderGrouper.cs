/*
 * Splits the stock removals named in a queue request into declaration builder objects, one for
 * each run of removals that share owner, calendar day and currency. GroupRemovals loads the stock
 * hierarchy for the removal IDs, flattens each item's removals into private records, sorts them so
 * that removals belonging together sit next to each other, and empties the hierarchy's removal
 * lists. GetStockRemovalDeclarationBuilderData then walks the sorted records. It starts a new
 * builder with a freshly mapped stock header whenever a grouping key changes, and adds each
 * removal under its matching item. Any failure reaches callers as StockRemovalGroupingException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;

using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    public class StockHeaderGrouper : IStockHeaderGrouper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ICustomsWarehousingDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public StockHeaderGrouper(ICustomsWarehousingDataProvider dataProvider,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupServerService lookupServerService,
            ISequoiaEntityLookupService lookupService)
        {
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupServerService = lookupServerService;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Returns an empty list for a null request. StockHeaderId is only written to the log; the
        /// hierarchy is fetched by StockRemovalIdList.
        /// </summary>
        public IList<CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.IStockRemovalDeclarationBuilderData> GroupRemovals(AddToQueueRequest removal)
        {
            try
            {
                if (removal == null)
                {
                    Logger.Debug("Request is null, nothing to do");
                    return new List<CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.IStockRemovalDeclarationBuilderData>();
                }

                Logger.Debug(x => x.Message("Fetching hierarchy for stock header: {0}", removal.StockHeaderId));
                var hierarchy = m_DataProvider.GetStockHierarchy(removal.StockRemovalIdList.ToList());

                Logger.Debug("Creating ordered list of items and removals");
                // Sorting by currency, then owner EORI, then full removal timestamp keeps removals
                // with the same currency, owner and day adjacent. The grouping loop depends on
                // this, because it only compares each record with the one before it.
                var removalData = hierarchy.StockItems
                    .SelectMany(stockItemData => stockItemData.StockRemovals, (stockItemData, stockRemovalData) => new DeclarationWarehouseRemovalData()
                    {
                        RemovalDate = stockRemovalData.RemovalDate,
                        Cpc = stockRemovalData.CustomsProcedureCode,
                        Removal = stockRemovalData,
                        //we could have a custom owner but the hierarchy might not have been updated - default to the item if that is the case
                        Owner = (stockItemData.Owner == null || stockItemData.Owner.IsEmpty()) ? hierarchy.Owner : stockItemData.Owner,
                        Item = stockItemData,
                        Currency = stockItemData.CurrencyId
                    })
                    .OrderBy(x => x.Currency)
                        .ThenBy(x => x.Owner?.Eori)
                            .ThenBy(x => x.RemovalDate)
                    .ToList();

                // set removals to empty lists; the effective list will be created based on the above ordered data
                foreach (var item in hierarchy.StockItems)
                {
                    item.StockRemovals = new List<IStockRemovalData>();
                }

                // The ordered records carry their own item and removal references. The emptied
                // hierarchy serves as the template for each group's stock header.
                return GetStockRemovalDeclarationBuilderData(removalData, hierarchy);
            }
            catch
            {
                // The caught exception is neither passed on nor logged here, so callers only ever
                // see the grouping exception type.
                Logger.Debug("Caught an exception and throwing a StockRemovalGroupingException");
                throw new StockRemovalGroupingException();
            }
        }

        private IList<CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.IStockRemovalDeclarationBuilderData> GetStockRemovalDeclarationBuilderData(
            IEnumerable<DeclarationWarehouseRemovalData> removalData,
            IStockHeaderData hierarchy)
        {
            // These fields track the previous record. Because currentOwner starts as null, the
            // first record always opens a new builder, whatever the date and currency defaults
            // are.
            IStockItemData currentItem = null;
            DateTime dateOfLastRemoval = DateTime.MinValue;
            IStockPartyData currentOwner = null;
            Guid currentCurrency = Guid.Empty;

            CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.IStockRemovalDeclarationBuilderData output = null;
            CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.IStockRecordItem item = null;
            // get the declaration equivalent of each of the dto objects, somehow put the removal into the item object
            IList<CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.IStockRemovalDeclarationBuilderData> returnValue = new List<CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.IStockRemovalDeclarationBuilderData>();
            foreach (var declarationWarehouseRemovalData in removalData)
            {
                // Owners are compared by ShortCode and dates by day only. For example, records
                // (GBP, owner X, day 1 morning), (GBP, X, day 1 afternoon) and (GBP, X, day 2)
                // produce two builders: the first two share all keys, and the third changes day.
                if (currentOwner == null || declarationWarehouseRemovalData.Owner.ShortCode != currentOwner.ShortCode ||
                    declarationWarehouseRemovalData.RemovalDate.Date != dateOfLastRemoval.Date ||
                    declarationWarehouseRemovalData.Currency != currentCurrency)
                {
                    Logger.Debug("Owner or removal date is different to that we have handled previously, this will need a new declaration");
                    output = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.IStockRemovalDeclarationBuilderData>();
                    // Each builder gets its own stock header, mapped from the hierarchy whose
                    // removal lists were emptied in GroupRemovals. Removals therefore reach it
                    // only through this loop.
                    output.StockHeader = MapHierarchyDataToStockRecord(hierarchy);
                    returnValue.Add(output);

                    //reset the current item
                    currentItem = null;
                }
                
                // currentItem is cleared whenever a new builder starts. This forces the item
                // lookup to run again against the new builder's header, even when the stock item
                // has not changed.
                if (currentItem == null || declarationWarehouseRemovalData.Item.ItemNumber != currentItem.ItemNumber)
                {
                    Logger.Debug("A new Stock Item for has been encountered, so find the matching IStockRecordItem on the IStockRecord");
                    currentItem = declarationWarehouseRemovalData.Item; //used to check whether the next data has the same stock item id
                    // First throws if the mapped header has no item with this number.
                    // GroupRemovals turns that exception into StockRemovalGroupingException.
                    item = output.StockHeader.StockItems.First(x => x.ItemNumber.Equals(currentItem.ItemNumber));
                }

                Logger.Debug("Add the removal to the metadata object");
                // A removal whose ID is already listed under this item is not added a second time.
                if (!item.StockRemovals.Any(x => x.Id == declarationWarehouseRemovalData.Removal.StockRemovalId))
                {
                    item.StockRemovals.Add(RemovalRecordToDomain(declarationWarehouseRemovalData));
                }

                // The keys are updated only after the removal has been placed, so the next record
                // is compared against this one.
                currentOwner = declarationWarehouseRemovalData.Owner;
                dateOfLastRemoval = declarationWarehouseRemovalData.RemovalDate;
                currentCurrency = declarationWarehouseRemovalData.Currency;
            }

            return returnValue;
        }

        private CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.IStockRemoval RemovalRecordToDomain(DeclarationWarehouseRemovalData declarationWarehouseRemovalData)
        {
            // Converts the raw removal data to a service DTO, then to the domain removal type
            // stored on builder items.
            return declarationWarehouseRemovalData.Removal.ToDto(m_DomainEntitiesProvider, m_LookupServerService).ToDomain(m_DomainEntitiesProvider);
        }

        private CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.IStockRecord MapHierarchyDataToStockRecord(IStockHeaderData hierarchy)
        {
            // Called once for every new builder, with all three lookup dependencies needed by the
            // hierarchy's DTO mapping.
            return hierarchy.ToDto(m_DomainEntitiesProvider, m_LookupServerService, m_LookupService).ToDomain(m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Pairs a removal with its stock item and the values used to sort and split groups. Owner
        /// already holds the fallback to the header owner when the item has none.
        /// </summary>
        private class DeclarationWarehouseRemovalData
        {
            public IStockItemData Item { get; set; }
            public IStockRemovalData Removal { get; set; }
            public string Cpc { get; set; }
            public DateTime RemovalDate { get; set; }
            public IStockPartyData Owner { get; set; }
            public Guid Currency { get; set; }
        }
    }
}
