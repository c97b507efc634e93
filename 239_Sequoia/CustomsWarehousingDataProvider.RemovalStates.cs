/*
 * Reads stock records and stock removals and updates removal states in bulk. GetStockRecordItem
 * and GetStockHierarchy load pocos by key, walking from removals to their stock item, header and
 * sibling items. They then hand these to record-building helpers along with the same open
 * database. GetAllRemovalsInState returns removals in any of the given states. SetRemovalState
 * splits ids into chunks of at most 2000 and passes each chunk to an overload.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
    {
        #region Public Members

        public IStockRecordItemData GetStockRecordItem(int stockItemNumber)
        {
            Logger.Debug(x => x.Message("Getting CustomsWarehousing Stock Record Item for stock item number [{0}]",
                                        stockItemNumber));
            IStockRecordItemData itemData = null;
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // SingleOrDefault returns null when no item has this number and throws if
                        // more than one does. Given only a WHERE clause, PetaPoco builds the
                        // SELECT from the poco's table mapping.
                        ReadOnlyStockItemPoco stockItem = db.SingleOrDefault<ReadOnlyStockItemPoco>(
                            "WHERE [ItemNumber] = @0",
                            stockItemNumber);

                        if (stockItem == null)
                        {
                            Logger.Debug(
                                x => x.Message("Stock Record Item does not exists for stock item number [{0}]",
                                               stockItemNumber));
                        }
                        else
                        {
                            // The overload taking the poco builds the full record, using the
                            // database that is still open and enlisted.
                            itemData = GetStockRecordItem(stockItem, db);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("Error occurred when getting CustomsWarehousing Stock Record Item for stock item number [{0}]",
                              stockItemNumber).Exception(ex));
                throw;
            }

            return itemData;
        }

        public IStockHeaderData GetStockHierarchy(List<Guid> stockRemovalIds)
        {
            // A null or empty id list returns null before any database work, the same result as
            // when no removals are found.
            if (stockRemovalIds == null || !stockRemovalIds.Any())
            {
                Logger.Debug(x => x.Message(
                    "Getting CustomsWarehousing Stock Hierarchy failed as no stock removal ids were passed"));
                return null;
            }

            // The ids are formatted straight into the SQL text rather than passed as parameters.
            String guids = GetGuidInClause(stockRemovalIds);
            Logger.Debug(x => x.Message("Getting CustomsWarehousing Stock Hierarchy for stock removal ids [{0}]", guids));
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // Removals whose RemovalStateID equals the fixed id in this filter are
                        // left out. If that leaves none, the method returns null.
                        List<StockRemovalPoco> stockRemovals = db.Fetch<StockRemovalPoco>(
                            String.Format(
                                "WHERE [StockRemovalID] IN {0} AND [RemovalStateID] <> '976110C4-F7D4-4316-9A3E-920ABFF2F363'",
                                guids));

                        if (stockRemovals == null || !stockRemovals.Any())
                        {
                            Logger.Debug(
                                x =>
                                x.Message(
                                    "Getting CustomsWarehousing Stock Hierarchy found no stock removal records for stock removal ids [{0}]",
                                    guids));
                            return null;
                        }

                        // Only the first removal's stock item is used to find the header, so the
                        // hierarchy is built around that one header; all fetched removals are
                        // still passed on. First throws if the item row does not exist.
                        ReadOnlyStockItemPoco stockItem = db.First<ReadOnlyStockItemPoco>(
                            "WHERE [StockItemID] = @0",
                            stockRemovals.First().StockItemId);

                        // The header may come back null. Next, the header's full item list is
                        // loaded, not just the items that have removals.
                        StockHeaderPoco stockHeader = db.SingleOrDefault<StockHeaderPoco>(
                            "WHERE [StockHeaderID] = @0",
                            stockItem.StockHeaderId);

                        List<ReadOnlyStockItemPoco> stockItems = db.Fetch<ReadOnlyStockItemPoco>("WHERE [StockHeaderID] = @0",
                                                                                                 stockItem.StockHeaderId);

                        return GetStockRecordForRemovals(stockHeader, stockItems, stockRemovals, db);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "Error occurred when getting CustomsWarehousing Stock Hierarchy for stock removal ids [{0}]",
                        guids).Exception(ex));
                throw;
            }
        }

        #endregion

        #region Private Members
        /// <summary>
        /// Wraps each id in quotes and joins them with commas. For example, two ids a and b give
        /// ('a','b'), with each Guid in its default hyphenated form.
        /// </summary>
        private string GetGuidInClause(IEnumerable<Guid> guids)
        {
            var builder = new StringBuilder();
            builder.Append("(");
            builder.Append(String.Join(",", guids.Select(x => String.Format("'{0}'", x))));
            builder.Append(")");

            return builder.ToString();
        }

        public IEnumerable<IStockRemovalToProcessData> GetAllRemovalsInState(params CYRETIX.Sequoia.DataProvider.Contracts.Enums.StockRemovalState[] statesToTest)
        {
            Logger.Debug(
                x => x.Message("Fetching all Stock Removals which have states of [{0}]", String.Join(", ", statesToTest)));

            // Each state is mapped to its database id. PetaPoco then expands the array into one
            // parameter per state in the IN list.
            var stateIds = statesToTest.Select(x => x.ToId()).ToArray();

            // RemovalCustomerID in the result is the customer party's AccountID, not the
            // StockPartyID stored on the removal. The inner joins drop any removal that lacks a
            // matching state, item or customer party.
            var sql = Sql.Builder.Select(
                                          "[removal].[StockRemovalID], [item].[StockHeaderID], [customer].[AccountID] as [RemovalCustomerID], [removal].[WarehouseValueCurrencyID]")
                         .From("[CustomsWarehouse].[StockRemoval] [removal]")
                         .InnerJoin("[CustomsWarehouse].[RemovalState] [state]")
                         .On("[state].[RemovalStateID] = [removal].[RemovalStateID]")
                         .InnerJoin("[CustomsWarehouse].[StockItem] [item]")
                         .On("[item].[StockItemID] = [removal].[StockItemID]")
                         .InnerJoin("[CustomsWarehouse].[StockParty] [customer]")
                         .On("[customer].[StockPartyID] = [removal].[RemovalCustomerID]")
                         .Where("[state].[RemovalStateID] In (@stateIds)", new { stateIds = stateIds });
            var removalsToReturn = new List<IStockRemovalToProcessData>();
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        foreach (var removal in db.Fetch<StockRemovalToProcessPoco>(sql))
                        {
                            IStockRemovalToProcessData dataObj = new StockRemovalToProcessData();
                            // InjectFrom fills the data object from poco properties with matching
                            // names and types.
                            dataObj.InjectFrom(removal);
                            removalsToReturn.Add(dataObj);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An Exception occured whilst trying to retrieve Stock records with a state of [{0}]", statesToTest).Exception(ex));
                throw;
            }

            return removalsToReturn;
        }

        public void SetRemovalState(IList<Guid> stockRemovalIds, CYRETIX.Sequoia.DataProvider.Contracts.Enums.StockRemovalState stateToSet)
        {
            // For 4500 ids, the overload runs three times, with 2000, 2000 and 500 ids. An empty
            // list runs it no times.
            var chunkedIds = GroupIdsIntoChunksOf2000(stockRemovalIds.ToList());

            foreach (var chunk in chunkedIds)
            {
                SetRemovalState(chunk, stateToSet,
                                new List<string>());
            }
        }
        #endregion

        private IEnumerable<List<Guid>> GroupIdsIntoChunksOf2000(List<Guid> idsToGroup)
        {
            IList<List<Guid>> chunkedIds = new List<List<Guid>>();
            for (int i = 0; i < idsToGroup.Count; i += 2000)
            {
                // GetRange takes min(2000, remaining) items starting at i, so the last chunk holds
                // the remainder. For example, a Count of 2500 gives ranges (0,2000) and
                // (2000,500).
                chunkedIds.Add(idsToGroup.GetRange(i, Math.Min(2000, idsToGroup.Count - i)).ToList());
            }
            return chunkedIds;
        }
    }
}
