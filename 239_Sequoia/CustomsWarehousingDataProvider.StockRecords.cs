/*
 * Reads and writes customs warehouse stock data through PetaPoco. It covers a paged, filtered
 * listing of stock summaries, lookup and deletion of a stock header, creation of a stock removal
 * with its customer party, and updates to stock items. The listing turns a query into a WHERE
 * clause, adds an ItemNumber cursor and maps view rows onto summary objects. The delete, create
 * and stock-item update each open a database from the shared provider and do their lookups and
 * changes inside its Enlist scope. ValueInjecter copies values between data objects and pocos, and
 * fields whose names differ are set by hand afterwards.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
    using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Properties;
    using global::PetaPoco;
    using Omu.ValueInjecter;
    using Sql = global::PetaPoco.Sql;

    /// <summary>
    /// Customs Warehousing Data Provider for PetaPoco
    /// </summary>
    public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
    {
        /// <summary>
        /// Gets the stock records.
        /// </summary>
        /// <param name="sequoiaQuery">The sequoia query.</param>
        /// <param name="key">The key.</param>
        /// <returns>a list of <see cref="IWarehouseStockSummaryData"/> objects</returns>
        public IList<IWarehouseStockSummaryData> GetStockRecords(ISequoiaQuery sequoiaQuery, int key)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting stock records matching Sequoua query [{0}]", sequoiaQuery.ToString()));

                // The generator returns both the clause text and its positional parameters; key is
                // appended after them so that it takes the highest parameter index.
                var sqlWhereClause = this.m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);
                var sqlParameters = this.GetSqlParameters(sqlWhereClause.Parameters, key);
                // With a generated clause "WHERE [X] = @0", one parameter and key 500, the
                // parameters become [p0, 500] and the clause becomes "[X] = @0 AND [ItemNumber] >
                // @1".
                var whereClause =
                    this.GetSanitisedSqlWhereClause(sqlWhereClause.WhereClause, key, sqlParameters.Count(), "ItemNumber");

                var columnNames = StockViewPoco.GetPropertyNames();
                // TOP caps each page at the configured size; with the ascending ItemNumber order
                // below, passing the last ItemNumber of one page as key fetches the next page.
                var columnsToSelect = new StringBuilder(string.Format("DISTINCT TOP {0} ", Settings.Default.DefaultStockRecordPageSize));
                foreach (var columnName in columnNames)
                {
                    columnsToSelect.AppendFormat("{0}, ", columnName);
                }

                // The Substring drops the trailing ", " left by the loop after the last column.
                var sql = Sql.Builder.Select(columnsToSelect.ToString().Substring(0, columnsToSelect.Length - 2))
                    .From("[CustomsWarehouse].[StockView]");
                // With no filter and a key below 1 the clause is empty and no WHERE is added, so
                // the first page of the whole view is returned.
                if (!string.IsNullOrEmpty(whereClause))
                {
                    sql.Where(whereClause, sqlParameters);
                }

                // This ordering is what makes the ItemNumber cursor and TOP together return
                // consecutive pages.
                sql.OrderBy("[ItemNumber] ASC");

                IEnumerable<StockViewPoco> pocos;
                using (var db = this.m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        pocos = db.Fetch<StockViewPoco>(sql);
                    }
                }

                var result = new List<IWarehouseStockSummaryData>();
                foreach (var poco in pocos)
                {
                    var summaryData = new WarehouseStockSummaryData();
                    // InjectFrom copies properties whose names and types match; the view columns
                    // whose names differ, or which are nullable on the poco, are set by hand
                    // below.
                    summaryData.InjectFrom(poco);

                    // Add properties which require translation
                    summaryData.WarehouseSite = poco.WarehouseSiteShortCode;
                    summaryData.DutyStatus = poco.DutyPaid;
                    summaryData.Currency = poco.CurrencyCode;
                    // Null masses are skipped, which leaves the summary's own value for that
                    // property in place.
                    if (poco.ItemGrossMass.HasValue)
                    {
                        summaryData.ItemGrossMass = poco.ItemGrossMass.Value;
                    }

                    if (poco.ItemNetMass.HasValue)
                    {
                        summaryData.ItemNetMass = poco.ItemNetMass.Value;
                    }

                    result.Add(summaryData);
                }

                return result;
            }
            catch (Exception ex)
            {
                // After logging, the bare throw rethrows the same exception with its original
                // stack trace.
                Logger.Error(x => x.Message("Exception occurred while getting stock records").Exception(ex));

                // Rethrow the exception - likely service contract failure
                throw;
            }
        }

        /// <summary>
        /// Gets the Sql parameters
        /// </summary>
        /// <param name="currentParameters">The current parameters.</param>
        /// <param name="key">The key.</param>
        /// <returns>the sql parameters</returns>
        private object[] GetSqlParameters(IEnumerable<object> currentParameters, int key)
        {
            // Keys below 1 mean no cursor: the parameters come back unchanged, and
            // GetSanitisedSqlWhereClause adds no ItemNumber condition because it applies the same
            // key < 1 test.
            if (key < 1)
            {
                return currentParameters.ToArray();
            }

            var parameters = currentParameters.ToList();
            parameters.Add(key);
            return parameters.ToArray();
        }

        /// <summary>
        /// Gets the sql where clause
        /// </summary>
        /// <param name="currentWhereClause">The current where clause.</param>
        /// <param name="key">The key.</param>
        /// <param name="sqlParametersCount">The sql parameters count.</param>
        /// <param name="columnToOrderBy">The column to order by.</param>
        /// <returns>the where clause</returns>
        private string GetSanitisedSqlWhereClause(
            string currentWhereClause, int key, int sqlParametersCount, string columnToOrderBy)
        {
            // Easiest way to avoid duplicating the "Where" in the WHERE clause
            if (string.IsNullOrEmpty(currentWhereClause) && key < 1)
            {
                return string.Empty;
            }

            // Only the cursor applies here, and key is the sole parameter, so sqlParametersCount -
            // 1 is 0, giving "[ItemNumber] > @0".
            if (string.IsNullOrEmpty(currentWhereClause))
            {
                return string.Format("[{0}] > @{1}", columnToOrderBy, sqlParametersCount - 1);
            }

            var process = key < 1
                              ? currentWhereClause
                              : string.Format(
                                  "{0} AND [{1}] > @{2}", currentWhereClause, columnToOrderBy, sqlParametersCount - 1);
            
            // Five is the length of "Where"; the prefix test ignores case, so a generated "WHERE"
            // is removed as well, because sql.Where adds its own keyword. Clauses without the
            // prefix pass through unchanged.
            return 
                process.StartsWith("Where", StringComparison.CurrentCultureIgnoreCase) 
                ? process.Substring(5).TrimStart() : process;
        }

        /// <summary>
        /// Gets the stock record.
        /// </summary>
        /// <param name="stockReferenceNumber">The stock reference number.</param>
        /// <returns>a <see cref="IStockHeaderData">stock header</see></returns>
        public IStockHeaderData GetStockRecord(string stockReferenceNumber)
        {
            Logger.Debug(
                x => x.Message("Getting CustomsWarehousing Stock Record for stock reference number [{0}]", stockReferenceNumber));

            IStockHeaderData result = null;

            try
            {
                using (var db = this.m_DatabaseProvider.GetDatabase())
                {
                    // A leading W in either case is dropped before matching, so "W12345" and
                    // "12345" look up the same StockNumber.
                    var poco = db.SingleOrDefault<StockHeaderPoco>(
                        "WHERE [StockNumber] = @0",
                        stockReferenceNumber.StartsWith("W", StringComparison.CurrentCultureIgnoreCase) ? stockReferenceNumber.Substring(1) : stockReferenceNumber);
                    // A missing row, or one with an empty ID, counts as not found, and the method
                    // then returns null rather than throwing.
                    if (poco == null || poco.StockHeaderId == Guid.Empty)
                    {
                        Logger.Debug(
                            x => x.Message("Stock Header does not exists for stock number [{0}]", stockReferenceNumber));
                    }
                    else
                    {
                        // The overload reuses the open database to build the full header from this
                        // poco.
                        result = this.GetStockRecord(poco, db);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x => x.Message(
                        "Error occurred when getting CustomsWarehousing Stock Record for stock number [{0}]",
                        stockReferenceNumber).Exception(ex));

                // Rethrow the exception - likely service contract failure
                throw;
            }

            return result;
        }

        /// <summary>
        /// Deletes the stock record.
        /// </summary>
        /// <param name="stockHeaderId">The stock header id.</param>
        public void DeleteStockRecord(Guid stockHeaderId)
        {
            Logger.Debug(x => x.Message("Deleting StockHeader record with ID [{0}]", stockHeaderId));

            using (var db = this.m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    var stockHeader =
                        db.SingleOrDefault<StockHeaderPoco>("WHERE [StockHeaderID] = @0", stockHeaderId);

                    // Deleting an ID that does not exist only writes a log entry. This method has
                    // no catch, so database errors reach the caller without being logged here.
                    if (stockHeader == null)
                    {
                        Logger.Debug(x => x.Message("StockHeader record with ID [{0}] does not exist", stockHeaderId));
                    }
                    else
                    {
                        db.Delete(stockHeader);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the stock removal.
        /// </summary>
        /// <param name="stockRemovalToCreate">The stock removal to create.</param>
        public void CreateStockRemoval(IStockRemovalData stockRemovalToCreate)
        {
            // A caller-supplied ID is kept, and an empty one is replaced by a new comb GUID.
            var primaryKey = stockRemovalToCreate.StockRemovalId == Guid.Empty ? GuidComb.NewComb() : stockRemovalToCreate.StockRemovalId;
            Logger.Debug(x => x.Message("Creating new Stock Removal record with ID [{0}]", primaryKey));
            var stockRemovalPoco = new StockRemovalPoco();
            stockRemovalPoco.InjectFrom(stockRemovalToCreate);
            // The key is assigned after InjectFrom, which would otherwise copy the empty ID back
            // over it. The renamed fields below are set after the copy for the same reason.
            stockRemovalPoco.StockRemovalId = primaryKey;
            stockRemovalPoco.CreatedOn = DateTime.Now;
            stockRemovalPoco.RemovalCpcCode = stockRemovalToCreate.CustomsProcedureCode;
            stockRemovalPoco.RemovalStateId = stockRemovalToCreate.RemovalState;
            // New removal rows start at row version 0.
            stockRemovalPoco.RowVersion = 0;
            using (var db = this.m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    // The customer party is created first because its new StockPartyId must be
                    // stored on the removal as RemovalCustomerId before the insert.
                    stockRemovalPoco.RemovalCustomerId = this.CreateStockParty(stockRemovalToCreate.Customer, db).StockPartyId;
                    db.Insert(stockRemovalPoco);
                }
            }
        }

        /// <summary>
        /// Update a <see cref="IStockItemData">stock item</see>
        /// </summary>
        /// <param name="stockItemToUpdate">The stock item to update. </param>
        public void UpdateStockItem(IStockItemData stockItemToUpdate)
        {
            Logger.Debug(
                x => x.Message("Updating StockItem with ID [{0}]", stockItemToUpdate.StockItemId));

            using (var db = this.m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    var pocoToUpdate = db.SingleOrDefault<EditableStockItemPoco>(
                        "WHERE [StockItemID] = @0", stockItemToUpdate.StockItemId);
                    if (pocoToUpdate == null)
                    {
                        // Unlike DeleteStockRecord, a missing row here is an error and not a
                        // logged no-op.
                        throw new InvalidOperationException(
                            string.Format("StockItem record with primary key [{0}] does not exist", stockItemToUpdate.StockItemId));
                    }

                    // The owner is looked up by the OwnerId already stored in the database, read
                    // before the incoming values are injected.
                    var ownerPoco = db.SingleOrDefault<StockPartyPoco>("WHERE [StockPartyID] = @0", pocoToUpdate.OwnerId);
                    pocoToUpdate.InjectFrom(stockItemToUpdate);
                    // The timestamp and version are set after InjectFrom so that values copied
                    // from the input cannot replace them; the version rises by one on each update.
                    pocoToUpdate.ModifiedOn = DateTime.Now;
                    pocoToUpdate.RowVersion = pocoToUpdate.RowVersion + 1;
                    ownerPoco.InjectFrom(stockItemToUpdate.Owner);
                    // The owner row is written first, then the stock item, both within the same
                    // Enlist scope.
                    db.Update(ownerPoco);
                    db.Update(pocoToUpdate);
                }
            }
        }

        /// <summary>
        /// Update a <see cref="IStockRecordItemData">stock record item</see>
        /// </summary>
        /// <param name="stockRecordItemToUpdate">The stock record item to update.</param>
        public void UpdateStockRecordItem(IStockRecordItemData stockRecordItemToUpdate)
        {
            // The work is delegated to a helper built on the same database provider.
            new UpdateStockRecordItemImpl(this.m_DatabaseProvider)
                .UpdateStockRecordItem(stockRecordItemToUpdate);
        }
    }
}
