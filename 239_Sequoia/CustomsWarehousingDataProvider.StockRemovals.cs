/*
 * Reads, searches and updates stock removal records for the customs warehousing data provider.
 * Each method opens a database from m_DatabaseProvider and enlists it before touching it. Data
 * moves between PetaPoco records and contract models through InjectFrom, and fields whose names
 * differ are then set by hand. The methods handle failure in different ways: the search logs and
 * rethrows, the single read logs and returns null, and the update throws when the record is
 * missing and rethrows any other error after logging it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;
using PetaPoco;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Properties;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
    {
        /// <summary>
        /// Builds a parameterised WHERE clause from the query, adds key to its parameters, and
        /// returns at most DefaultStockRemovalPageSize distinct rows from the ListStockRemovals
        /// view, sorted by UniqueReference.
        /// </summary>
        public IList<IStockRemovalFindData> FindStockRemovals(ISequoiaQuery sequoiaQuery, int key)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting stock removals matching Sequoua query [{0}]", sequoiaQuery.ToString()));

                var sqlWhereClause = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);
                var sqlParameters = GetSqlParameters(sqlWhereClause.Parameters, key);
                var sanitisedSqlWhereClause = GetSanitisedSqlWhereClause(sqlWhereClause.WhereClause, key, sqlParameters.Count(), "UniqueReference");

                var propertyNames = ListStockRemovalsPoco.GetPropertyNames();

                // The select list comes from the poco's property names, each followed by ", ". The
                // Substring below removes the last two characters. For example, names A and B give
                // "DISTINCT TOP n A, B, ", which becomes "DISTINCT TOP n A, B".
                var columns = new StringBuilder(string.Format("DISTINCT TOP {0} ", Settings.Default.DefaultStockRemovalPageSize));
                foreach (var pName in propertyNames)
                {
                    columns.AppendFormat("{0}, ", pName);
                }

                var sql = Sql.Builder.Select(columns.ToString().Substring(0, columns.Length - 2))
                                     .From("[CustomsWarehouse].[ListStockRemovals]");

                // When the sanitised clause is null or empty, no WHERE is added, so the first page
                // of all rows is returned.
                if (!string.IsNullOrEmpty(sanitisedSqlWhereClause))
                {
                    sql.Where(sanitisedSqlWhereClause, sqlParameters);
                }

                // Sorting by UniqueReference makes the TOP row limit pick the same rows on every
                // call.
                sql.OrderBy("[UniqueReference] ASC");

                List<ListStockRemovalsPoco> pocoListOut;

                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        pocoListOut = db.Fetch<ListStockRemovalsPoco>(sql);
                    }
                }

                var trackerListOut = new List<IStockRemovalFindData>();

                foreach (var poco in pocoListOut)
                {
                    // InjectFrom copies only properties with matching names. RemovalId comes from
                    // a differently named column, so it is set by hand after the injection.
                    IStockRemovalFindData model = new StockRemovalFindData();
                    model.InjectFrom(poco);
                    model.RemovalId = poco.StockRemovalId;
                    model.OriginCountry = poco.OriginCountry;

                    trackerListOut.Add(model);
                }

                return trackerListOut;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while getting stock records").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns null both when no row has this ID and when any exception is thrown. Each case is
        /// logged as an error.
        /// </summary>
        public IStockRemovalData GetStockRemoval(Guid stockRemovalId)
        {
            Logger.DebugFormat("Getting stock removal by ID [{0}]", stockRemovalId);

            IStockRemovalData data = new StockRemovalData();
           
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var poco = database.SingleOrDefault<StockRemovalPoco>("Where [StockRemovalID] = @0", stockRemovalId);
                        if (poco == null)
                        {
                            Logger.Error(x => x.Message("No stock removal found in database for ID [{0}]", stockRemovalId));
                            return null;
                        }

                        data.InjectFrom(poco);

                        // The customer is read with the same enlisted database, so both reads
                        // share its scope.
                        data.Customer = GetStockParty(poco.RemovalCustomerId, database);
                        data.RemovalState = poco.RemovalStateId;
                        data.StockReferenceNumber = poco.StockRemovalReference;
                        data.CustomsProcedureCode = poco.RemovalCpcCode;

                        Logger.DebugFormat("Returning stock removal with reference number [{0}]", data.StockReferenceNumber);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An Error occured whilst getting stock removal by ID [{0}]", stockRemovalId).Exception(ex));
                return null;
            }

            return data;
        }

        /// <summary>
        /// Loads the removal together with its customer StockParty through PetaPoco multi-mapping
        /// on RemovalCustomerID. It copies the incoming values over both records and saves them. If
        /// there is no matching row, it throws InvalidOperationException.
        /// </summary>
        public void UpdateStockRemoval(IStockRemovalData stockRemovalData)
        {
            Logger.DebugFormat("Updating stock removal with ID [{0}]", stockRemovalData.StockRemovalId);

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var sql = Sql.Builder.Select("*")
                            .From("CustomsWarehouse.StockRemoval")
                                    .InnerJoin("CustomsWarehouse.StockParty").On("StockParty.StockPartyID = StockRemoval.RemovalCustomerID")
                                    .Where("StockRemovalID = @0", stockRemovalData.StockRemovalId);


                        // The inner join drops a removal that has no matching StockParty row, so
                        // such a removal is treated as missing.
                        var poco = database.Fetch<StockRemovalUpdatePoco, StockPartyPoco>(sql).FirstOrDefault();
                        if (poco == null)
                        {
                            Logger.Error(x => x.Message("No stock removal found in database for ID [{0}]", stockRemovalData.StockRemovalId));
                            // This exception is raised inside the try, so the catch below logs it
                            // a second time and rethrows it.
                            throw new InvalidOperationException("Removal record does not exist");
                        }

                        // The stored StockItemId is kept aside because InjectFrom may overwrite it
                        // with the incoming value. It is put back afterwards, so an update never
                        // changes which stock item the removal points to.
                        var stockItemId = poco.StockItemId;
                        poco.InjectFrom(stockRemovalData);
                        poco.RemovalStateId = stockRemovalData.RemovalState;
                        poco.StockRemovalReference = stockRemovalData.StockReferenceNumber;
                        poco.RemovalCpcCode = stockRemovalData.CustomsProcedureCode;

                        poco.RemovalCustomer.InjectFrom(stockRemovalData.Customer);
                        poco.StockItemId = stockItemId;

                        // The removal is saved before its customer, and both saves run inside the
                        // same enlistment.
                        database.Save(poco);
                        database.Save(poco.RemovalCustomer);

                        Logger.Debug("Saved removal record.");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An Error occured whilst updating stock removal with ID [{0}]", stockRemovalData.StockRemovalId).Exception(ex));
                throw;
            }
        }
    }
}
