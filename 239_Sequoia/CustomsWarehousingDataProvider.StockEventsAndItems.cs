/*
 * Reads the header AI statements for a declaration, creates and reads stock events, and fetches a
 * full stock record item either by its id or by its item number. The public reads open and enlist
 * their own database, pass item mapping to GetStockRecordItem, and return null when the row is
 * missing. Exceptions in the reads are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
    {
        /// <summary>
        /// Opens its own database rather than taking one from the caller, so when
        /// GetStockDeclaration calls it the statements are read on a second connection. No rows
        /// give an empty list and a debug entry. The list itself is never null.
        /// </summary>
        private IList<IStockDeclarationHeaderAiStatementData> GetStockDeclarationHeaderAiStatements(Guid stockDeclarationId)
        {
            Logger.Debug(x => x.Message("Getting StockDeclaration Header AiStatements for declaration Id [{0}]", stockDeclarationId));
            var stockDeclarationHeaderAiStatementList = new List<IStockDeclarationHeaderAiStatementData>();
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var stockDeclarationHeaderAiStatements = database.Fetch<StockDeclarationHeaderAiStatementPoco>("WHERE [StockDeclarationID] = @0", stockDeclarationId);
                    if (stockDeclarationHeaderAiStatements == null || !stockDeclarationHeaderAiStatements.Any())
                        Logger.Debug(x => x.Message("No StockDeclaration Header AiStatement with Declaration ID [{0}] found", stockDeclarationId));
                    else
                    {
                        foreach (var stockDeclarationHeaderAiStatement in stockDeclarationHeaderAiStatements)
                        {
                            IStockDeclarationHeaderAiStatementData stockDeclarationHeaderAiStatementData = new StockDeclarationHeaderAiStatementData();
                            stockDeclarationHeaderAiStatementData.InjectFrom(stockDeclarationHeaderAiStatement);
                            stockDeclarationHeaderAiStatementList.Add(stockDeclarationHeaderAiStatementData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred when getting StockDeclaration Header AiStatements for declaration Id [{0}]", stockDeclarationId).Exception(ex));
                throw;
            }
            return stockDeclarationHeaderAiStatementList;
        }

        public void CreateStockEvent(IStockEventData stockEventToCreate)
        {
            // An empty StockEventId means a key is generated. A non-empty one is reused as the row
            // key, and the log entry reports whichever key is used.
            var primaryKey = stockEventToCreate.StockEventId == Guid.Empty ? GuidComb.NewComb() : stockEventToCreate.StockEventId;
            Logger.Debug(x => x.Message("Creating new Stock Event record with ID [{0}]", primaryKey));
            var poco = new StockEventPoco();
            poco.InjectFrom(stockEventToCreate);
            poco.StockEventId = primaryKey;
            // These ids are set explicitly after injection, so the row holds the input's values
            // for them.
            poco.StockEventTypeId = stockEventToCreate.StockEventTypeId;
            poco.StockItemId = stockEventToCreate.StockItemId;
            poco.CurrencyId = stockEventToCreate.CurrencyId;
            // Owner must be set. Its StockPartyId is read without a null check, so a null Owner
            // throws before anything is written.
            poco.OwnerId = stockEventToCreate.Owner.StockPartyId;
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
                database.Insert(poco);
        }

        public IStockEventData GetStockEvent(Guid stockEventId)
        {
            Logger.Debug(x => x.Message("Getting CustomsWarehousing Stock Event for Id [{0}]", stockEventId));
            try
            {
                // The base query text is read from GetStockEvent.sql by QueryReader, and a WHERE
                // clause on StockEventID is appended to it.
                var sql = new Sql(new QueryReader().GetQuery("GetStockEvent.sql")).
                    Where("StockEventID = @0", stockEventId);
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // SingleOrDefault returns null for no row and throws when more than one row
                    // matches the id.
                    var stockEventPoco = database.SingleOrDefault<ReadOnlyStockEventPoco>(sql);
                    if (stockEventPoco == null)
                    {
                        Logger.Debug(x => x.Message("Stock Event does not exist for Id [{0}]", stockEventId));
                        return null;
                    }
                    IStockEventData dataItem = new StockEventData();
                    dataItem.InjectFrom(stockEventPoco);
                    dataItem.CurrencyId = stockEventPoco.CurrencyId;
                    dataItem.StockEventId = stockEventPoco.StockEventId;
                    dataItem.StockEventTypeId = stockEventPoco.StockEventTypeId;
                    dataItem.StockItemId = stockEventPoco.StockItemId;
                    // The owner is built from this same row by MapStockParty, not looked up
                    // through GetStockParty.
                    dataItem.Owner = MapStockParty(stockEventPoco);
                    return dataItem;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred when getting CustomsWarehousing Stock Record for stock number [{0}]", stockEventId).Exception(ex));
                throw;
            }
        }

        #region StockItem

        /// <summary>
        /// Runs GetStockItem inside its own enlisted database and adds logging. It returns null
        /// when no item has this id.
        /// </summary>
        public IStockRecordItemData GetStockItemById(Guid stockItemId)
        {
            Logger.Debug(x => x.Message("Getting CustomsWarehousing Stock Record Item for stock item ID: [{0}]", stockItemId));
            IStockRecordItemData stockRecordItemData = null;
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                    stockRecordItemData = GetStockItem(stockItemId, database);                
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred when getting CustomsWarehousing Stock Record Item for stock item with ID: [{0}]", stockItemId).Exception(ex));
                throw;
            }
            return stockRecordItemData;
        }

        /// <summary>
        /// Shared lookup that works on the caller's database. A missing item gives null and a debug
        /// entry. Otherwise GetStockRecordItem builds the full record, and its Single calls throw
        /// if the header or authorisation row is missing.
        /// </summary>
        private IStockRecordItemData GetStockItem(Guid stockItemId, IDatabase database)
        {
            var stockItemPoco = database.SingleOrDefault<ReadOnlyStockItemPoco>("WHERE [StockItemID] = @0", stockItemId);
            if (stockItemPoco != null)
                return GetStockRecordItem(stockItemPoco, database);
            Logger.Debug(x => x.Message("Stock Record Item does not exists for stock item with ID [{0}]", stockItemId));
            return null;
        }

        public IStockRecordItemData GetStockItemByStockNumber(int stockNumber)
        {
            Logger.Debug(x => x.Message("Getting CustomsWarehousing Stock Record Item for stock number: [{0}]", stockNumber));
            IStockRecordItemData stockRecordItemData = null;
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // Matches on the ItemNumber column. SingleOrDefault throws when two items
                    // share the number, and the catch logs that exception and rethrows it.
                    var stockItemPoco = database.SingleOrDefault<ReadOnlyStockItemPoco>("WHERE [ItemNumber] = @0", stockNumber);
                    if (stockItemPoco == null)
                        Logger.Debug(x => x.Message("Stock Record Item does not exists for stock number: [{0}]", stockNumber));
                    else
                        stockRecordItemData = GetStockRecordItem(stockItemPoco, database);
                }                
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred when getting CustomsWarehousing Stock Record Item for stock number: [{0}]", stockNumber).Exception(ex));
                throw;
            }
            return stockRecordItemData;
        }
        #endregion
    }
}
