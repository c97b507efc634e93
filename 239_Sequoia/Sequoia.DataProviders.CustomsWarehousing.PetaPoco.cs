/*
 * Builds a stock header record from the stock removals tied to a customs declaration. The method
 * loads the removals, then the stock items they reference, then the header of the first item, all
 * on one enlisted database connection. It then hands everything to GetStockRecordForRemovals. Each
 * missing step and any exception is logged and turns into a null result rather than a throw.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;

    using global::PetaPoco;

    using Omu.ValueInjecter;

    public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
    {
        #region Public Methods

        /// <summary>
        /// Returns null, not an exception, when nothing is found or anything fails, so callers must
        /// treat null as "no usable record".
        /// </summary>
        public IStockHeaderData GetRemovalsAssociatedToDeclaration(Guid declarationId)
        {
            try
            {
                // The connection stays enlisted until both usings close, which covers the three
                // queries and the GetStockRecordForRemovals call below.
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    Logger.DebugFormat("Retrieving stock removals associated to DeclarationID [{0}]", declarationId);

                    // Get stock removal records using the declaration ID.
                    List<StockRemovalPoco> stockRemovals =
                        db.Fetch<StockRemovalPoco>("Where [DeclarationID] = @0", declarationId);

                    // A declaration with no removals is a normal case, so it is logged at debug
                    // level rather than as an error.
                    if (stockRemovals == null || !stockRemovals.Any())
                    {
                        Logger.Debug(x => x.Message("No stock removals found in database associated to DeclarationID [{0}]", declarationId));
                        return null;
                    }

                    Logger.Debug(
                        x => x.Message(
                            "Retrieving stock item(s) from database with StockItemID(s): [{0}]",
                            string.Join(", ", stockRemovals.Select(removal => removal.StockItemId))));

                    // The ids are boxed into an object array and passed as the named argument
                    // itemIdentities, which PetaPoco expands into one parameter per id in the IN
                    // list. For example, removals with item ids A, B, A give IN (A, B, A), which
                    // still matches only two rows.
                    var itemIdentities = (from removal in stockRemovals select removal.StockItemId).Cast<object>().ToArray();

                    Sql stockItemQuery =
                        Sql.Builder.Select("*").From("[CustomsWarehouse].[StockItem]").Where(
                            "[StockItemID] in (@itemIdentities)",
                            new { itemIdentities });

                    List<ReadOnlyStockItemPoco> stockItemPocos = db.Fetch<ReadOnlyStockItemPoco>(stockItemQuery);

                    // Removals that point at no existing stock item are logged as an error, unlike
                    // the empty-removals case.
                    if (stockItemPocos == null || !stockItemPocos.Any())
                    {
                        Logger.Error(
                            x => x.Message(
                                "No stock item(s) found in database for StockItemID(s) [{0}]",
                                string.Join(", ", stockRemovals.Select(removal => removal.StockItemId))));
                        return null;
                    }

                    // Use the Stock Header Identity from one of the Stock Item POCOs to retrieve the Stock Header and associated stock item.
                    Logger.DebugFormat(
                        "Retrieving stock Header from database with StockHeaderID: [{0}]",
                        stockItemPocos.First().StockHeaderId);

                    // Only the first item's StockHeaderId picks the header; the other items are
                    // passed on without checking their own header ids.
                    StockHeaderPoco stockHeaderPoco =
                        db.SingleOrDefault<StockHeaderPoco>(
                            "WHERE [StockHeaderID] = @0",
                            stockItemPocos.First().StockHeaderId);

                    if (stockHeaderPoco == null)
                    {
                        Logger.Error(
                            x => x.Message(
                                "Could not find Stock Header with StockHeaderID: [{0}]",
                                stockItemPocos.First().StockHeaderId));
                        return null;
                    }

                    // The open db is passed in so the helper runs on the same connection and
                    // enlistment.
                    return GetStockRecordForRemovals(stockHeaderPoco, stockItemPocos, stockRemovals, db);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the queries or the helper ends up here, so callers get the
                // same null as for not-found data.
                Logger.Error(x => x.Message("An Error occured whilst retrieving removals associated to declarationId: [{0}]", declarationId).Exception(ex));
                return null;
            }
        }

        #endregion
    }
}
