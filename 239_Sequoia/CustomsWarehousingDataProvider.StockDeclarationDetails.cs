/*
 * Reads stock items, their child rows and stock declarations from the database and maps each row
 * onto data-contract objects, plus one public lookup of a default badge. The private helpers take
 * an open IDatabase from their caller, so a whole item graph is read on one connection.
 * GetStockItems and GetStockRecordItem are the entry points: they call GetDocuments,
 * GetAiStatements, GetStockParty and FetchAssociatedStockItem for each item, and
 * GetStockRecordItem also reads removals, events, the parent stock header and its warehouse
 * authorisation. List lookups return an empty list when no rows match. Single-record lookups
 * return null when the row is missing. GetDefaultOutOfWarehouseBadge opens its own database, logs
 * any exception and rethrows it.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using global::PetaPoco;
    using Domain;
    using Omu.ValueInjecter;

    public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
    {
        #region StockItemQuery functions

        /// <summary>
        /// Builds one StockItemData per input row. InjectFrom copies the properties that have the
        /// same name and type, and the child collections, owner and associated item are then filled
        /// with separate queries for each item, so every row costs several round trips. A null
        /// input gives an empty list rather than null, and the output keeps the input order.
        /// </summary>
        private IList<IStockItemData> GetStockItems(IEnumerable<ReadOnlyStockItemPoco> stockItems, IDatabase database)
        {
            var stockItemResults = new List<IStockItemData>();

            if (stockItems == null)
            {
                return stockItemResults;
            }

            foreach (var stockItem in stockItems)
            {
                var stockItemResult = new StockItemData();
                stockItemResult.InjectFrom(stockItem);

                // These lookups run on the caller's database. Documents and AI statements come
                // back as empty lists when the item has none.
                stockItemResult.StockItemDocuments = GetDocuments(stockItem.StockItemId, database);
                stockItemResult.StockItemAiStatements = GetAiStatements(stockItem.StockItemId, database);
                stockItemResult.Owner = GetStockParty(stockItem.OwnerId, database);

                // The associated row is optional. When none exists FetchAssociatedStockItem
                // returns null, and AssociatedStockItem keeps the value it has on a new
                // StockItemData.
                var associatedStockItemData = FetchAssociatedStockItem(stockItem.StockItemId, database);
                if (associatedStockItemData != null)
                { 
                    Logger.Debug(x => x.Message("Mapping associated item data for stock item ID: [{0}] from associated stock item ID [{1}]", stockItem.StockItemId, associatedStockItemData.AssociatedStockItemId));
                    stockItemResult.AssociatedStockItem = associatedStockItemData;
                }

                stockItemResults.Add(stockItemResult);
            }

            return stockItemResults;
        }

        /// <summary>
        /// Loads every AI statement row for the item and injects each one into a new
        /// StockItemAiStatementData. The null check guards only against a null result, and zero
        /// rows give an empty list.
        /// </summary>
        private IList<IStockItemAiStatementData> GetAiStatements(Guid stockItemId, IDatabase database)
        {
            var stockItemAiStatements = new List<IStockItemAiStatementData>();

            var results = database.Fetch<StockItemAiStatementPoco>("WHERE [StockItemID] = @0", stockItemId);
            if (results == null)
            {
                return stockItemAiStatements;
            }

            foreach (var result in results)
            {
                var stockItemAiStatement = new StockItemAiStatementData();
                stockItemAiStatement.InjectFrom(result);
                stockItemAiStatements.Add(stockItemAiStatement);
            }

            return stockItemAiStatements;
        }

        /// <summary>
        /// Same pattern as GetAiStatements, applied to the item's document rows.
        /// </summary>
        private IList<IStockItemDocumentData> GetDocuments(Guid stockItemId, IDatabase database)
        {
            var stockItemDocuments = new List<IStockItemDocumentData>();

            var documentResults = database.Fetch<StockItemDocumentPoco>("WHERE [StockItemID] = @0", stockItemId);
            if (documentResults == null)
            {
                return stockItemDocuments;
            }

            foreach (var documentResult in documentResults)
            {
                var document = new StockItemDocumentData();
                document.InjectFrom(documentResult);
                stockItemDocuments.Add(document);
            }

            return stockItemDocuments;
        }

        /// <summary>
        /// Loads one declaration together with its consignor, header AI statements and optional
        /// associated declaration. The row is matched on its StockHeaderID column using the id
        /// passed in. SingleOrDefault returns null for no row and throws when more than one row
        /// matches. A row whose StockDeclarationId is Guid.Empty is treated the same as no row, so
        /// callers get null rather than a partly filled object.
        /// </summary>
        private IStockDeclarationData GetStockDeclaration(Guid stockDeclarationId, IDatabase database)
        {
            IStockDeclarationData stockDeclarationData = new StockDeclarationData();

            var stockDeclarationPoco = database.SingleOrDefault<StockDeclarationPoco>("WHERE [StockHeaderID] = @0", stockDeclarationId);

            if (stockDeclarationPoco == null || stockDeclarationPoco.StockDeclarationId == Guid.Empty)
            {
                return null;
            }

            stockDeclarationData.InjectFrom(stockDeclarationPoco);

            // ConsignorId is nullable. With no value, Consignor is not looked up and is left as
            // the new object has it.
            if (stockDeclarationPoco.ConsignorId.HasValue)
            {
                stockDeclarationData.Consignor = GetStockParty(stockDeclarationPoco.ConsignorId.Value, database);
            }

            // This call takes no database argument. GetStockDeclarationHeaderAiStatements opens
            // and enlists its own database and uses the id just injected from the row.
            stockDeclarationData.AiStatements = GetStockDeclarationHeaderAiStatements(stockDeclarationData.StockDeclarationId);

            // The associated declaration is keyed on the loaded row's own StockDeclarationId, not
            // on the argument passed to this method.
            var associatedStockDeclarationPoco = database.SingleOrDefault<AssociatedStockDeclarationPoco>("WHERE [StockDeclarationID] = @0", stockDeclarationPoco.StockDeclarationId);

            if (associatedStockDeclarationPoco == null)
            {
                // Set to null explicitly, so callers can test AssociatedStockDeclarationData to
                // learn whether an associated record exists.
                stockDeclarationData.AssociatedStockDeclarationData = null;

                return stockDeclarationData;
            }

            MapAssociatedStockDeclarationData(database, associatedStockDeclarationPoco, stockDeclarationData);
            
            return stockDeclarationData;
        }

        /// <summary>
        /// Converts the associated row with ToData and then attaches its additions and deductions.
        /// When no addition or deduction rows exist, AdditionsDeductions is left as ToData produced
        /// it rather than replaced with an empty list.
        /// </summary>
        private static void MapAssociatedStockDeclarationData(IDatabase database, AssociatedStockDeclarationPoco associatedStockDeclarationPoco, IStockDeclarationData stockDeclarationData)
        {
            IAssociatedStockDeclarationData associatedStockDeclarationData = associatedStockDeclarationPoco.ToData();

            var additionsDeductionPocos = database.Fetch<StockDeclarationAdditionsDeductionsPoco>("WHERE [AssociatedStockDeclarationID] = @0", associatedStockDeclarationData.AssociatedStockDeclarationId);
        
            if (additionsDeductionPocos != null && additionsDeductionPocos.Any())
            {
                // Select is lazy. ToList below runs the conversion once and stores the resulting
                // items.
                var additionsDeductionsData = additionsDeductionPocos.Select(x => x.ToData());
                
                associatedStockDeclarationData.AdditionsDeductions = additionsDeductionsData.ToList();
            }

            stockDeclarationData.AssociatedStockDeclarationData = associatedStockDeclarationData;
        }
        
        /// <summary>
        /// Assembles the full record view of one stock item. It takes the item's own columns,
        /// documents, AI statements, removals, events and owner, then the parent stock header's
        /// depositor, stock number and duty-paid flag, then the warehouse authorisation text and
        /// any associated item. Each part is a separate query on the caller's database.
        /// </summary>
        private IStockRecordItemData GetStockRecordItem(ReadOnlyStockItemPoco stockItemPoco, IDatabase database)
        {
            IStockRecordItemData stockItemData = new StockRecordItemData();
            stockItemData.InjectFrom(stockItemPoco);

            stockItemData.StockItemDocuments = GetDocuments(stockItemPoco.StockItemId, database);
            stockItemData.StockItemAiStatements = GetAiStatements(stockItemPoco.StockItemId, database);
            stockItemData.StockRemovals = GetStockRemovals(stockItemPoco.StockItemId, database);
            stockItemData.StockEvents = GetStockEvents(stockItemPoco.StockItemId, database);

            stockItemData.Owner = GetStockParty(stockItemPoco.OwnerId, database);

            // Single throws when no row matches, so an item whose stock header is missing fails
            // the whole read instead of returning partial data. The authorisation lookup below
            // behaves the same way.
            var stockHeaderResults = database.Single<StockHeaderPoco>("WHERE [StockHeaderID] = @0", stockItemPoco.StockHeaderId);

            stockItemData.Depositor = GetStockParty(stockHeaderResults.DepositorId, database);
            stockItemData.StockNumber = stockHeaderResults.StockNumber;
            stockItemData.DutyPaid = stockHeaderResults.DutyPaid;

            // The authorisation is found through the header's WarehouseAuthorisationId, and only
            // its WarehouseAuthorisation value is kept.
            var authorisationResults = database.Single<WarehouseAuthorisationPoco>("WHERE [AuthorisationID] = @0", stockHeaderResults.WarehouseAuthorisationId);

            stockItemData.WarehouseAuthorisation = authorisationResults.WarehouseAuthorisation;
            // Unlike GetStockItems, this assigns the result even when it is null.
            stockItemData.AssociatedStockItem = FetchAssociatedStockItem(stockItemPoco.StockItemId, database);

            return stockItemData;
        }

        /// <summary>
        /// FirstOrDefault takes the first matching row, so when several associated rows share a
        /// StockItemID only one is returned. No row gives null and a debug entry. The mapping is
        /// written out property by property instead of using InjectFrom.
        /// </summary>
        private IAssociatedStockItemData FetchAssociatedStockItem(Guid stockItemId, IDatabase database)
        {
            var associatedStockItemPoco = database.FirstOrDefault<AssociatedStockItemPoco>("WHERE StockItemID = @0", stockItemId);

            if (associatedStockItemPoco == null)
            {
                Logger.Debug(x => x.Message("No associated stock item poco exists for StockItemID: [{0}]", stockItemId));

                return null;
            }

            Logger.Debug(x => x.Message("Mapping associated stock item to data object for associated stock item with ID: [{0}]", associatedStockItemPoco.AssociatedStockItemId));

            return new AssociatedStockItemData
                {
                    AssociatedStockItemId = associatedStockItemPoco.AssociatedStockItemId,
                    StockItemId = associatedStockItemPoco.StockItemId,
                    CountryOfPreferentialOrigin = associatedStockItemPoco.CountryOfPreferentialOrigin,
                    Currency = associatedStockItemPoco.Currency,
                    DispatchCountry = associatedStockItemPoco.DispatchCountry,
                    OriginCountry = associatedStockItemPoco.OriginCountry,
                    PreferenceCode = associatedStockItemPoco.PreferenceCode,
                    ValuationMethod = associatedStockItemPoco.ValuationMethod,
                    ValuationAdjustmentCode = associatedStockItemPoco.ValuationAdjustmentCode,
                    VatRate = associatedStockItemPoco.VatRate,
                    ValuationIndicators = associatedStockItemPoco.ValuationIndicators
                };
        }

        private IList<IStockEventData> GetStockEvents(Guid stockItemId, IDatabase database)
        {
            var results = database.Fetch<StockEventPoco>("WHERE [StockItemID] = @0", stockItemId);
            // Reads every event for the item and hands the rows to ConvertStockEvents.
            return ConvertStockEvents(results, database);
        }

        /// <summary>
        /// Injects each event row and then looks up its owner party by OwnerId, which adds one
        /// query per event. A null input gives an empty list.
        /// </summary>
        private IList<IStockEventData> ConvertStockEvents(IEnumerable<StockEventPoco> stockEventPocos, IDatabase database)
        {
            IList<IStockEventData> stockEvents = new List<IStockEventData>();

            if (stockEventPocos == null)
            {
                return stockEvents;
            }

            foreach (var stockEventResult in stockEventPocos)
            {
                IStockEventData data = new StockEventData();
                data.InjectFrom(stockEventResult);
                data.Owner = GetStockParty(stockEventResult.OwnerId, database);
                stockEvents.Add(data);
            }

            return stockEvents;
        }

        private IList<IStockRemovalData> GetStockRemovals(Guid stockItemId, IDatabase database)
        {
            // Only removals whose RemovalStateID differs from the fixed identifier in the query
            // are returned. Changing that literal changes which removals an item shows.
            var removalPocos = database.Fetch<StockRemovalPoco>("WHERE [StockItemID] = @0  AND [RemovalStateID] <> '976110C4-F7D4-4316-9A3E-920ABFF2F363'", stockItemId);
            return ConvertStockRemovals(removalPocos, database);
        }

        /// <summary>
        /// Converts removal rows in input order. A null input gives an empty list, and each removal
        /// adds one query for its customer party.
        /// </summary>
        private IList<IStockRemovalData> ConvertStockRemovals(IEnumerable<StockRemovalPoco> removalPocos, IDatabase database)
        {
            IList<IStockRemovalData> stockRemovals = new List<IStockRemovalData>();

            if (removalPocos == null)
            {
                return stockRemovals;
            }

            foreach (var removalPoco in removalPocos)
            {
                IStockRemovalData data = new StockRemovalData();
                data.InjectFrom(removalPoco);
                // Injection copies only properties with the same name and type. These four differ
                // in name between the row and the data object, so they are copied by hand.
                data.StockReferenceNumber = removalPoco.StockRemovalReference;
                data.CustomsProcedureCode = removalPoco.RemovalCpcCode;
                data.Customer = GetStockParty(removalPoco.RemovalCustomerId, database);
                data.RemovalState = removalPoco.RemovalStateId;

                stockRemovals.Add(data);
            }

            return stockRemovals;
        }

        #endregion
        /// <summary>
        /// Returns the badge linked to a customs warehouse role setting, but only when the query
        /// yields exactly one distinct badge, role and port combination. For example, two role
        /// settings pointing at different badges produce a Count of 2, and the method returns null
        /// after logging the count.
        /// </summary>
        public IBadgeData GetDefaultOutOfWarehouseBadge()
        {
            Logger.Debug(x => x.Message("Fetching default badge for Customs Warehousing"));

            // DISTINCT collapses the repeated rows that occur when several role settings point at
            // the same badge, so one badge referenced twice still counts as one row.
            var sql = Sql.Builder
                         .Select("distinct [BDG].[BadgeID], [BDG].[Role], [UNL].[IataPortCode]")
                         .From("[System].[Badge] [BDG]")
                         .InnerJoin("[System].[CustomsWarehouseRoleSetting] [STG]")
                         .On("[STG].[BadgeID] = [BDG].[BadgeID]")
                         .InnerJoin("[System].[UnLocation] [UNL]")
                         .On("[UNL].[UnLocationID] = [BDG].[UnLocationID]");

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var results = database.Fetch<BadgeDataPoco>(sql);

                        // Both zero rows and several rows lead to null. Only a single match is
                        // treated as the default.
                        if (results.Count != 1)
                        {
                            Logger.Debug(x => x.Message("Found {0} default badges for customs warehousing roles", results.Count));
                            return null;
                        }

                        IBadgeData data = new BadgeData();
                        data.InjectFrom(results[0]);

                        return data;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An Exception occured whilst trying to retrieve Default Badge for Customs Warehousing").Exception(ex));
                // A bare throw rethrows the original exception with its stack trace intact after
                // the error has been logged.
                throw; 
            }
        }
    }
}
