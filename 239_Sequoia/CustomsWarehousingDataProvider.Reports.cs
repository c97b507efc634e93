/*
 * Serves reporting and bulk update needs for customs warehouse stock. It reads duty and VAT
 * liability rows and audit rows from views, writes modified-by values and final supplementary
 * declaration links onto stock removals, and finds available stock items for a product, depositor
 * account and site. Large id lists are split into chunks before they reach an IN clause. Each
 * method opens one database from m_DatabaseProvider and runs all its chunks under a single
 * enlistment. Stock removal report items and external removal records are handed to separate
 * implementation classes built with the same database provider.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    #region

    using System;
    using System.Linq;
    using System.Collections.Generic;

    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.PetaPoco;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    using Omu.ValueInjecter;

    using global::PetaPoco;

    #endregion

    public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
    {
        #region ICustomsWarehousingDataProvider Members

        public IList<IDutyVatLiabilityReportRow> GetDutyVatLiabilityReportRows(IList<Guid> stockItemIds)
        {
            try
            {
                Logger.Debug(x => x.Message(String.Format(
                    "Querying [CustomsWarehouse].[DutyVatLiabilityReportView] for {0} Stock Item IDs",
                    stockItemIds.Count)));

                var results = new List<IDutyVatLiabilityReportRow>();

                Logger.Debug(x => x.Message("About to chunk stock lot numbers into groups of 2000"));
                // Each chunk of at most 2000 ids becomes one query. For 4500 ids, three selects
                // run, and their rows are appended to one result list in chunk order.
                IEnumerable<List<Guid>> chunks = GroupIdsIntoChunksOf2000(stockItemIds.ToList());

                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        foreach (var chunk in chunks)
                        {
                            // PetaPoco expands the chunk list into one parameter per id for the IN
                            // clause.
                            var poco = db.Fetch<DutyVatLiabilityReportViewPoco>("Where [StockItemID] In (@0)", chunk);

                            foreach (DutyVatLiabilityReportViewPoco record in poco)
                            {
                                // Each row becomes a domain entity created by
                                // m_DomainEntitiesProvider with the row's StockItemId, and is then
                                // filled from the view.
                                IDutyVatLiabilityReportRow result =
                                    m_DomainEntitiesProvider.CreateSequoiaEntity<IDutyVatLiabilityReportRow>(
                                        record.StockItemId);

                                result.InjectFrom(record);
                                // Authorisation on the view maps to WarehouseAuthorisation, which
                                // InjectFrom does not copy because the names differ.
                                result.WarehouseAuthorisation = record.Authorisation;
                                results.Add(result);
                            }
                        }
                    }
                }
                return results;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while getting Duty/VAT Liability report rows").Exception(ex));
                throw;
            }
        }

        public IList<IAuditReportData> GetAuditReportData(Guid stockHeaderId)
        {
            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    // The view pocos are returned directly as IAuditReportData, without copying.
                    // Unlike the other reads here, nothing is logged and exceptions pass straight
                    // to the caller.
                    var enumerable = db.Fetch<AuditReportPoco>("Where [StockHeaderID] = @0", stockHeaderId).Cast<IAuditReportData>();

                    return enumerable.ToList();
                }
            }
        }

        public void SetRemovalsModifiedBy(IList<Guid> removalIds, Guid userId)
        {
            // Chunks hold at most 1000 ids, so 2500 ids give three updates of 1000, 1000 and 500.
            const int chunkSize = 1000;

            var guidChunks = new List<IEnumerable<Guid>>();

            for (var i = 0; i < removalIds.Count; i += chunkSize)
            {
                // Skip and Take are deferred, so each chunk is read from removalIds only when its
                // SQL is built in the loop below.
                guidChunks.Add(removalIds.Skip(i).Take(chunkSize));
            }

            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    foreach (var chunk in guidChunks)
                    {
                        var tmpChunk = chunk;
                        var args = new
                            {
                                user = userId, 
                                removalIdentities = tmpChunk
                            };

                        // The statement lines are joined with Environment.NewLine. @user and
                        // @removalIdentities come from args, and the latter is expanded into one
                        // parameter per id.
                        Sql sql = Sql.Builder.Append(
                            string.Format("update [CustomsWarehouse].[StockRemoval]{0}{1}{0}{2}",
                                Environment.NewLine,
                            "set [ModifiedBy] = @user",
                            "where [StockRemovalID] in (@removalIdentities)"),
                            args);
                            
                        // Every chunk runs on the same open, enlisted database, and the number of
                        // changed rows is not returned.
                        db.Execute(sql);
                    }
                }
            }
        }

        /// <summary>
        /// Sets FsdDeclarationID on every stock removal whose DeclarationID is in
        /// stockRemovalDeclarations. It works in two chunked passes: first it selects the removal
        /// ids, then it updates them.
        /// </summary>
        public void LinkFinalSupplementaryDeclarationWithStockRemovals(
            Guid finalSupplementaryDeclarationId, 
            IList<Guid> stockRemovalDeclarations)
        {
            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    //Chunk the stock removal declarations into 2000 (parameter limit for one select statement)
                    IEnumerable<List<Guid>> chunkedStockRemovalDeclarationIds = 
                        GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(stockRemovalDeclarations.ToList());

                    foreach (var chunkedStockRemovalDeclaration in chunkedStockRemovalDeclarationIds)
                    {
                        // Each chunk of declaration ids yields the removal ids that reference
                        // them. One chunk can produce more removals than declarations, which is
                        // why the result is chunked again below.
                        List<Guid> stockRemovalIds = db.Fetch<Guid>(
                                "SELECT [StockRemovalID] " + 
                                "FROM [CustomsWarehouse].[StockRemoval] " + 
                                "WHERE [DeclarationID] IN (@0)", chunkedStockRemovalDeclaration);

                        Logger.Debug(x => x.Message(
                            string.Format("Found {0} Stock Removals to associate with FSD with ID [{1}]",
                                stockRemovalIds.Count, finalSupplementaryDeclarationId)));

                        Logger.Trace(x => x.Message(
                            "Linking Stock Removals (with ISW Declaration IDs [{0}]) to FSD with ID [{1}]",
                            string.Join(", ", stockRemovalIds), 
                            finalSupplementaryDeclarationId));

                        // A chunk with no linked removals is skipped and the loop moves to the
                        // next one, so missing links never raise an error.
                        if (stockRemovalIds.Any() == false)
                        {
                            Logger.Debug(
                                string.Format("No Stock Removal records found to link to FSD Declaration with ID [{0}]",
                                finalSupplementaryDeclarationId));

                            continue;
                        }

                        //Chunk the stock removal ids into 2000 (parameter limit for one update)
                        IEnumerable<List<Guid>> chunkedStockRemovalIds = GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(stockRemovalIds);

                        foreach (var chunkedStockRemovalId in chunkedStockRemovalIds)
                        {
                            // DateTime.Now is read for each update chunk, so ModifiedOn can differ
                            // slightly between chunks of the same call.
                            var args = new
                                {
                                    fsdId = finalSupplementaryDeclarationId, 
                                    modifiedTime = DateTime.Now, 
                                    stockRemovals = chunkedStockRemovalId
                                };

                            Sql sqlAssign = Sql.Builder.Append(
                                "UPDATE [CustomsWarehouse].[StockRemoval] SET " + 
                                "[FsdDeclarationID] = @fsdId, " + 
                                "[ModifiedOn] = @modifiedTime " + 
                                "WHERE [StockRemovalID] In (@stockRemovals)", args);

                            db.Execute(sqlAssign);
                        }
                    }
                }
            }
        }

        public IList<IStockRemovalReportItemData> GetStockRemovalReportItems(IList<Guid> stockRemovalIds)
        {
            // A new GetStockRemovalReportImpl is created on each call and shares only the database
            // provider.
            var impl = new GetStockRemovalReportImpl(m_DatabaseProvider);
            return impl.GetStockRemovalReportItems(stockRemovalIds);
        }

        /// <summary>
        /// Creates an external removal record from the given <see cref="IExternalRemovalHeaderData"/>.
        /// </summary>
        /// <param name="externalRemovalHeaderData">
        /// The external Removal Header Data.
        /// </param>
        public IExternalRemovalHeaderData CreateExternalRemovalData(IExternalRemovalHeaderData externalRemovalHeaderData)
        {
            // The header data returned by ExternalRemovalDataImpl is passed straight back to the
            // caller.
            var impl = new ExternalRemovalDataImpl(m_DatabaseProvider);
            return impl.CreateExternalRemovalRecord(externalRemovalHeaderData);
        }

        public IList<IStockRecordItemData> GetAvailableStockItems(string productCode, Guid depositorId, Guid warehouseSiteId)
        {
            Logger.Debug(x => x.Message(string.Format("Getting available stock items for product code: [{0}]", productCode)));
            var stockRecordData = new List<IStockRecordItemData>();

            // Uses the same filter as GetAvailableQuantityStockItemSummaryData but returns all
            // item columns. depositorId is matched through StockParty.AccountID, and only items
            // with QuantityRemaining above zero are included.
            Sql sql = Sql.Builder
                .Select("[CWSI].*")
                .From("[CustomsWarehouse].[StockHeader] [CWSH]")
                .InnerJoin("[CustomsWarehouse].StockItem [CWSI]")
                .On("[CWSH].StockHeaderID = [CWSI].StockHeaderID")
                .Where(
                    "[CWSI].ProductCode = @0 AND [CWSH].DepositorID  " + 
                    "in (select StockPartyID from [CustomsWarehouse].[StockParty] " + 
                    "Where AccountID = @1) AND [CWSI].WarehouseSiteID = @2 " + 
                    "AND [CWSI].[QuantityRemaining] > 0",
                    productCode,
                    depositorId, 
                    warehouseSiteId);

            try
            {
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        var stockItemResults = db.Fetch<ReadOnlyStockItemPoco>(sql);

                        if (stockItemResults.Any() == false)
                        {
                            Logger.Debug(x => x.Message(string.Format("Unable to find any available stock items for product code: [{0}]", productCode)));
                            // An empty, non-null list is returned when nothing matches.
                            return new List<IStockRecordItemData>();
                        }

                        Logger.Debug(x => x.Message(string.Format("[{0}] Stock item(s) found", stockItemResults.Count)));

                        foreach (ReadOnlyStockItemPoco stockItemResult in stockItemResults)
                        {
                            // Each item is turned into a full record with the same open database,
                            // one call per item.
                            IStockRecordItemData stockRecord = GetStockRecordItem(stockItemResult, db);
                            stockRecordData.Add(stockRecord);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An Exception occured whilst trying to retrieve Stock items for product code: [{0}]", productCode)).Exception(ex));
                throw;
            }
            return stockRecordData;
        }
        #endregion
    }
}
