/*
 * Records, for each declaration UCR, the next part number to use for out-of-warehouse
 * declarations. It also links stock removals to a CDS declaration item and reads those removals
 * back together with their stock items and header. The next-part number is stored as one row per
 * DUCR in [CustomsWarehouse].[NextOutOfWarehouseDucrPart]. The store method updates that row when
 * it exists and inserts it when it does not. Linking updates [CustomsWarehouse].[StockRemoval] in
 * chunks. The read goes from removals to stock items to a single stock header, then hands the
 * three sets to GetStockRecordForRemovals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
    {
        /// <summary>
        /// One static logger is shared by all instances, named after the declaring type that
        /// MethodBase.GetCurrentMethod reports.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void StoreNextDeclarationUcrPartToUseForOutOfWarehouseDeclaration(string declarationUcr, string nextPartNumber)
        {
            Logger.Debug(l => l.Message("Processing request to store next declaration UCR Part for out of warehouse declaration for DUCR: [{0}] and next Part [{1}]", declarationUcr, nextPartNumber));
            using (var database = m_DatabaseProvider.GetDatabase())
            {

                // FirstOrDefault means that if several rows share a DUCR, only the first one
                // returned is read and updated.
                var recordsInTable = database.FirstOrDefault<NextOutOfWarehouseDucrPartPoco>("WHERE DeclarationUcr = @0", declarationUcr);

                if (recordsInTable == null)
                {
                    Logger.Debug(l => l.Message("About to insert new entry into [CustomsWarehouse].[NextOutOfWarehouseDucrPart] for DUCR: [{0}] and next Part [{1}]", declarationUcr, nextPartNumber));
                    // The first call for a DUCR inserts a row with a newly generated key. Later
                    // calls update NextPartNumber in place.
                    database.Insert(new NextOutOfWarehouseDucrPartPoco { NextOutOfWarehouseDucrPartId = GuidComb.NewComb(), DeclarationUcr =declarationUcr, NextPartNumber = nextPartNumber });
                    return;
                }

                Logger.Debug(l => l.Message("About to update existing entry in [CustomsWarehouse].[NextOutOfWarehouseDucrPart] for DUCR: [{0}] and next Part [{1}]", declarationUcr, nextPartNumber));
                recordsInTable.NextPartNumber = nextPartNumber;
                database.Update(recordsInTable);
            }
        }

        /// <summary>
        /// Returns the stored next part number for the DUCR, or null if none has been stored.
        /// </summary>
        public string GetNextDeclarationUcrPartToUseForOutOfWarehouseDeclaration(string declarationUcr)
        {
            Logger.Debug(l => l.Message("Processing request to get next declaration UCR Part for out of warehouse declaration for DUCR: [{0}]", declarationUcr));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var recordsInTable = database.FirstOrDefault<NextOutOfWarehouseDucrPartPoco>("WHERE DeclarationUcr = @0", declarationUcr);

                if (recordsInTable == null)
                {
                    Logger.Debug(l => l.Message("No record exists in [CustomsWarehouse].[NextOutOfWarehouseDucrPart] for DUCR: [{0}]", declarationUcr));
                    return null;
                }

                Logger.Debug(l => l.Message("Returning next part number [{0}] for DUCR: [{1}]", recordsInTable.NextPartNumber, declarationUcr));
                return recordsInTable.NextPartNumber;
            }
        }

        /// <summary>
        /// Sets the declaration, declaration item, state, exception message and modifier on every
        /// listed stock removal, and bumps each row's RowVersion. An empty list returns without
        /// issuing any SQL.
        /// </summary>
        public void LinkCdsDeclarationItemToStockRemovals(Guid cdsDeclarationId, Guid cdsDeclarationItemId, IList<Guid> stockRemovals, StockRemovalState removalState, string buildExceptionMessage, Guid modifiedBy)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    if (!stockRemovals.Any())
                    {
                        Logger.Debug(string.Format("No Stock Removal records found to link to Cds Declaration with ID [{0}], item Id [{1}]", cdsDeclarationId, cdsDeclarationItemId));
                        return;
                    }

                    // The IDs are sent in chunks from GroupIdsIntoChunksOf2000, so each UPDATE
                    // carries a bounded IN list. Each chunk is its own statement, inside the one
                    // Enlist scope.
                    foreach (var stockRemovalChunk in stockRemovals.ToList().GroupIdsIntoChunksOf2000())
                    {
                        // PetaPoco resolves @name placeholders from this anonymous object's
                        // properties and expands the stockRemovals chunk into one parameter per
                        // ID. DateTime.Now is read again for each chunk, so separate chunks can
                        // get slightly different ModifiedOn times.
                        var argument = new
                            {
                                cdsDeclarationId,
                                cdsDeclarationItemId,
                                stockRemovalState = removalState.ToId(),
                                modifiedTime = DateTime.Now,
                                modifiedBy,
                                exceptionMessage = buildExceptionMessage,
                                stockRemovals = stockRemovalChunk
                            };
                        var sql = global::PetaPoco.Sql.Builder.Append(@"UPDATE [CustomsWarehouse].[StockRemoval] SET 
                                        [CdsDeclarationID] = @cdsDeclarationId, 
                                        [CdsDeclarationItemID] = @cdsDeclarationItemId, 
                                        [ModifiedOn] = @modifiedTime,
                                        [ModifiedBy] = @modifiedBy,
                                        [ExceptionMessage] = @exceptionMessage,
                                        [RemovalStateID] = @stockRemovalState,
                                        [RowVersion] = [RowVersion] + 1
                                        WHERE [StockRemovalID] In (@stockRemovals)", argument);
                        database.Execute(sql);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a stock record for every removal linked to the declaration. It returns null when
        /// there are no removals, when none of their stock items are found, or when the header is
        /// missing.
        /// </summary>
        public IStockHeaderData GetRemovalsAssociatedToCdsDeclaration(Guid cdsDeclarationId)
        {

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    Logger.DebugFormat("Retrieving stock removals associated to CDS DeclarationID [{0}]", cdsDeclarationId);

                    var stockRemovalPocos = database.Fetch<StockRemovalPoco>("Where [CdsDeclarationID] = @0", cdsDeclarationId);
                    if (stockRemovalPocos == null || !stockRemovalPocos.Any())
                    {
                        Logger.Debug(l => l.Message("No stock removals found in database associated to DeclarationID [{0}]", cdsDeclarationId));
                        return null;
                    }

                    Logger.Debug(l => l.Message("Retrieving stock item(s) from database with StockItemID(s): [{0}]", string.Join(", ", stockRemovalPocos.Select(removal => removal.StockItemId))));
                    var itemIdentities = stockRemovalPocos.Select(removal => removal.StockItemId).ToArray();
                    // nameof(itemIdentities) produces @itemIdentities, which matches the anonymous
                    // object's property, so renaming the variable keeps the two in step. The rows
                    // come from EditableStockItemPoco's table but are mapped into
                    // ReadOnlyStockItemPoco.
                    var sql = global::PetaPoco.Sql.Builder.Select("*")
                        .From(EditableStockItemPoco.TableName)
                        .Where($@"[{EditableStockItemPoco.PrimaryKeyColumnName}] in (@{nameof(itemIdentities)})",
                        new { itemIdentities });

                    var stockItemPocos = database.Fetch<ReadOnlyStockItemPoco>(sql);
                    if (stockItemPocos == null || !stockItemPocos.Any())
                    {
                        Logger.Error(l => l.Message("No stock item(s) found in database for StockItemID(s) [{0}]", string.Join(", ", stockRemovalPocos.Select(removal => removal.StockItemId))));
                        return null;
                    }

                    Logger.DebugFormat("Retrieving stock Header from database with StockHeaderID: [{0}]", stockItemPocos.First().StockHeaderId);
                    // The header is looked up from the first stock item's StockHeaderId only; the
                    // header IDs of any other items are not checked here.
                    var stockHeaderPoco =
                        database.SingleOrDefault<StockHeaderPoco>($"WHERE [{StockHeaderPoco.PrimaryKeyColumnName}] = @0",
                            stockItemPocos.First().StockHeaderId);
                    if (stockHeaderPoco == null)
                    {
                        Logger.Error(l => l.Message("Could not find Stock Header with StockHeaderID: [{0}]", stockItemPocos.First().StockHeaderId));
                        return null;
                    }

                    // The same open database is passed on, so any further reads run inside this
                    // Enlist scope.
                    return GetStockRecordForRemovals(stockHeaderPoco, stockItemPocos, stockRemovalPocos, database);
                }
            }
        }

        /// <summary>
        /// Creates a new StockPartyData and copies every same-named, same-typed property from the
        /// stock event into it.
        /// </summary>
        private IStockPartyData MapStockParty(ReadOnlyStockEventPoco stockEvent)
        {
            IStockPartyData entityResult = new StockPartyData();
            entityResult.InjectFrom(stockEvent); 
            return entityResult;
        }
    }
}
