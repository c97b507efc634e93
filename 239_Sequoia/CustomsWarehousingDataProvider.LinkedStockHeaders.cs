/*
 * Reads customs warehouse stock data: available quantity summaries for a product held by a
 * depositor account at a warehouse site, a single stock party, and the stock header reached from a
 * CDS or CDS offline declaration. Each method opens its own database from m_DatabaseProvider. The
 * header lookups also load the depositor and owner parties through that same open database.
 * Failures are logged with the method's key value and rethrown with throw; so callers see the
 * original exception and stack. Lookups that match nothing return an empty list or null rather
 * than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
        /// Gets the available quantity stock item summary data.
        /// </summary>
        /// <param name="productCode">Customs product code.</param>
        /// <param name="depositorId">The depositor id.</param>
        /// <param name="warehouseSiteId">The warehouse site id.</param>
        /// <returns>List of <see cref="IAvailableQuantityStockItemSummary" />.</returns>
        public IList<IAvailableQuantityStockItemSummary> GetAvailableQuantityStockItemSummaryData(string productCode, Guid depositorId, Guid warehouseSiteId)
        {
            Logger.Debug(x => x.Message(string.Format("Getting available quantity summary data (Into Warehouse Date Time, Quantity Remaining, Item Number) for product code: [{0}]", productCode)));
            var result = new List<IAvailableQuantityStockItemSummary>();

            // depositorId is matched against StockParty.AccountID, so it is an account id, not a
            // StockPartyID, and any stock party of that account counts. Only items with
            // QuantityRemaining above zero are returned, so used-up lines never appear.
            var summaryDataSql = global::PetaPoco.Sql.Builder
                .Select("[CWSH].IntoWarehouseDateTime, [CWSI].[QuantityRemaining], [CWSI].[ItemNumber], [CWSH].[DutyPaid]")
                .From("[CustomsWarehouse].[StockHeader] [CWSH]")
                .InnerJoin("[CustomsWarehouse].StockItem [CWSI]")
                .On("[CWSH].StockHeaderID = [CWSI].StockHeaderID")
                .Where("[CWSI].ProductCode = @0 AND [CWSH].DepositorID  in (select StockPartyID from [CustomsWarehouse].[StockParty] Where AccountID = @1) AND [CWSI].WarehouseSiteID = @2 AND [CWSI].[QuantityRemaining] > 0", productCode, depositorId, warehouseSiteId);

            try
            {
                // Get a reference to the database and setup the transaction object
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // Rows are read into SdfGroupingRemovalPoco, which must carry the four
                    // selected columns. The SQL runs only here, inside the try, so query errors
                    // reach the catch below.
                    var results = db.Fetch<SdfGroupingRemovalPoco>(summaryDataSql);
                    if (!results.Any())
                    {
                        Logger.Debug(x => x.Message(string.Format("Unable to find any available quantity summary data for product code: [{0}]", productCode)));
                        // A fresh empty list is returned here instead of result, so callers get an
                        // empty, non-null list when nothing matches.
                        return new List<IAvailableQuantityStockItemSummary>();
                    }

                    Logger.Debug(x => x.Message(string.Format("[{0}] summary data items found", results.Count)));

                    foreach (var summaryData in results)
                    {
                        // Each row is copied field by field into a new summary object, so the
                        // returned list holds no PetaPoco pocos. For example, three matching item
                        // rows give three summaries in whatever order the database returned them,
                        // since the query has no ORDER BY.
                        IAvailableQuantityStockItemSummary availableQuantityData = new AvailableQuantityStockItemSummary
                        {
                            IntoWarehouseDateTime = summaryData.IntoWarehouseDateTime,
                            QuantityRemaining = summaryData.QuantityRemaining,
                            ItemNumber = summaryData.ItemNumber,
                            DutyPaid = summaryData.DutyPaid
                        };
                        result.Add(availableQuantityData);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An Exception occured whilst trying to retrieve Stock items for product code: [{0}]", productCode)).Exception(ex));
                throw;
            }

            return result;
        }
        /// <summary>
        /// Get the <see cref="StockParty" /> from the CustomsWarehouse database
        /// </summary>
        /// <param name="stockPartyId">The stock party id.</param>
        /// <returns>
        /// The <see cref="StockParty" />.
        /// </returns>
        public IStockPartyData GetStockPartyById(Guid stockPartyId)
        {
            Logger.Debug(x => x.Message(string.Format("About to fetch stock party with StockPartyID: [{0}]", stockPartyId)));

            // No enlistment is taken here, unlike the other reads. The lookup itself is done by
            // GetStockParty with this database.
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                return GetStockParty(stockPartyId, db);
            }
        }

        public IStockHeaderData GetStockHeaderLinkedToCdsDeclaration(Guid declarationId)
        {
            Logger.Debug(x => x.Message(string.Format("Getting CustomsWarehousing StockHeader linked to Cds Declaration ID [{0}]", declarationId)));
            
            IStockHeaderData result = null;

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // Joins AssociatedStockDeclaration to StockDeclaration to StockHeader, so a
                    // header is found only when an association row names this CDS declaration.
                    Sql sql = Sql.Builder
                        .Select("[SH].*")
                        .From("[CustomsWarehouse].[StockHeader] [SH]")
                        .InnerJoin("[CustomsWarehouse].[StockDeclaration] [SD]")
                        .On("[SH].[StockHeaderID] = [SD].[StockHeaderID]")
                        .InnerJoin("[CustomsWarehouse].[AssociatedStockDeclaration] [ASD]")
                        .On("[ASD].[StockDeclarationID] = [SD].[StockDeclarationID]")
                        .Where("[ASD].[CdsDeclarationID]=@0", declarationId);

                    // SingleOrDefault returns null for no rows. It throws if the joins yield more
                    // than one row, for instance when the declaration is associated with two stock
                    // declarations. That exception is logged and rethrown below.
                    StockHeaderPoco stockHeaderPoco = db.SingleOrDefault<StockHeaderPoco>(sql);
                    if (stockHeaderPoco == null)
                    {
                        Logger.Debug(x => x.Message("Stock Header linked to Cds Declaration ID [{0}] not found", declarationId));
                    }
                    else
                    {
                        result = new StockHeaderData();
                        // InjectFrom copies properties whose names and types match on both sides.
                        // The parties are not filled this way and are loaded separately below.
                        result.InjectFrom(stockHeaderPoco);
                        result.StockHeaderId = stockHeaderPoco.StockHeaderId; //Explicitly required because injector failed in xaf
                        // Depositor and owner are read with the same open database, so a failed
                        // party lookup also ends in the catch and no partly built header is
                        // returned.
                        result.Depositor = GetStockParty(db, stockHeaderPoco.DepositorId);
                        result.Owner = GetStockParty(db, stockHeaderPoco.OwnerId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("Error occurred when getting CustomsWarehousing StockHeader for CDS Declaration Id [{0}]",
                               declarationId).Exception(ex));
                throw;
            }

            return result;
        }

        /// <summary>
        /// Works the same way as GetStockHeaderLinkedToCdsDeclaration, except that the association
        /// is matched on CdsOfflineImportDeclarationID. Changes to the join or the mapping belong
        /// in both methods.
        /// </summary>
        public IStockHeaderData GetStockHeaderLinkedToCdsOfflineDeclaration(Guid declarationId)
        {
            Logger.Debug(x => x.Message(string.Format("Getting CustomsWarehousing StockHeader linked to Cds Offline Declaration ID [{0}]", declarationId)));

            IStockHeaderData result = null;

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    Sql sql = Sql.Builder
                        .Select("[SH].*")
                        .From("[CustomsWarehouse].[StockHeader] [SH]")
                        .InnerJoin("[CustomsWarehouse].[StockDeclaration] [SD]")
                        .On("[SH].[StockHeaderID] = [SD].[StockHeaderID]")
                        .InnerJoin("[CustomsWarehouse].[AssociatedStockDeclaration] [ASD]")
                        .On("[ASD].[StockDeclarationID] = [SD].[StockDeclarationID]")
                        .Where("[ASD].[CdsOfflineImportDeclarationID]=@0", declarationId);

                    // As above, this returns null if no header row matches and throws if more than
                    // one matches.
                    StockHeaderPoco stockHeaderPoco = db.SingleOrDefault<StockHeaderPoco>(sql);
                    if (stockHeaderPoco == null)
                    {
                        Logger.Debug(x => x.Message("Stock Header linked to Cds Offline Declaration ID [{0}] not found", declarationId));
                    }
                    else
                    {
                        result = new StockHeaderData();
                        result.InjectFrom(stockHeaderPoco);
                        result.StockHeaderId = stockHeaderPoco.StockHeaderId; //Explicitly required because injector failed in xaf
                        result.Depositor = GetStockParty(db, stockHeaderPoco.DepositorId);
                        result.Owner = GetStockParty(db, stockHeaderPoco.OwnerId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("Error occurred when getting CustomsWarehousing StockHeader for Cds Offline Declaration Id [{0}]",
                               declarationId).Exception(ex));
                throw;
            }

            return result;
        }
    }
}
