/*
 * Reads and writes air waybill stock rows through PetaPoco, opening one database from the injected
 * provider per call and enlisting it before any statement runs. Paged listing, lookups by id, by
 * carrier and number or by parent key, and the used-stock check all read AirWaybillStockView and
 * copy each row into a private data class by ValueInjecter's property matching. Deletes, inserts
 * and updates go to the AirWaybillStock table. Handing out a number selects the lowest free,
 * unreserved or expired number, then stamps its ReservedOn on the same connection. Every method
 * except AddAirWaybillStock logs failures and rethrows the original exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    /// <summary>
    /// Keeps no state between calls beyond the database provider, and each method opens and
    /// disposes its own database and enlistment.
    /// </summary>
    internal   class AirWaybillStockImplementation
    {
        /// <summary>
        /// One logger is shared by all instances and is named after the type found by reflection
        /// when the static field is initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IDatabaseProvider m_DatabaseProvider;
        public AirWaybillStockImplementation(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Pages through stock in StockRecordKey order. Pass 0 for the first page, then the largest
        /// key of the previous page. Only rows never used, or used within the last three months by
        /// the database server's clock, are returned. For example, with a page size of 100, a call
        /// with 0 returns the first 100 keys, and a call with the last of those returns the rows
        /// after it.
        /// </summary>
        internal IList<IAirWaybillStockData> GetAirWaybillStockList(long stockRecordKey)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // The parentheses in the keyed branch are needed because AND binds tighter
                        // than OR. Without them, rows with a null UsedOn would be returned
                        // whatever their key.
                        var whereClause = stockRecordKey == 0
                                                ? "WHERE UsedOn IS NULL OR UsedOn >= DATEADD(MONTH, -3, GETDATE()) ORDER BY StockRecordKey ASC"
                                                : "WHERE (UsedOn IS NULL OR UsedOn >= DATEADD(MONTH, -3, GETDATE())) AND StockRecordKey > " + stockRecordKey + " ORDER BY StockRecordKey ASC";
                        // The page size comes from application settings. TOP together with the
                        // ascending order makes each page start just after the key passed in.
                        var pocos =
                            database.Fetch<AirWaybillStockViewPoco>("SELECT TOP " + PetaPoco.Properties.Settings.Default.AirWaybillStockPageSize + " * FROM [Transportation].[AirWaybillStockView] " + whereClause);

                        // No matching rows gives an empty list rather than null, so callers can
                        // loop over the result without a check.
                        if (pocos == null || !pocos.Any())
                        {
                            return new List<IAirWaybillStockData>();
                        }

                        IList<IAirWaybillStockData> results = new List<IAirWaybillStockData>();
                        foreach (var poco in pocos)
                        {
                            IAirWaybillStockData airWaybillStock = new AirWaybillStockData();
                            // InjectFrom copies properties whose names and types match. Properties
                            // of AirWaybillStockData with no counterpart on the view poco keep
                            // their default values.
                            airWaybillStock.InjectFrom(poco);
                            results.Add(airWaybillStock);
                        }
                        return results;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve AirWaybill Stock list ").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Fetches the view rows whose ids are in the list. It uses the same clause builder as
        /// DeleteAirWaybillStocks, so a lookup and a later delete with the same list select the
        /// same ids.
        /// </summary>
        internal IList<IAirWaybillStockData> GetAirWaybillStockList(IList<Guid> airWaybillStockIdList)
        {
            // This debug line runs before the try block, so an exception thrown while building its
            // message is not logged by the catch below.
            Logger.Debug(x => x.Message("About to get airwaybill stock for ids [{0}]", string.Join(",", airWaybillStockIdList.Select(z => z).ToList())));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var poco = database.Fetch<AirWaybillStockViewPoco>(GetWhereClauseForDelete(airWaybillStockIdList));

                        if (poco == null || !poco.Any())
                        {
                            return new List<IAirWaybillStockData>();
                        }

                        IList<IAirWaybillStockData> results = new List<IAirWaybillStockData>();
                        foreach (var airWaybillStockViewPoco in poco)
                        {
                            IAirWaybillStockData airWaybillStock = new AirWaybillStockData();
                            airWaybillStock.InjectFrom(airWaybillStockViewPoco);
                            results.Add(airWaybillStock);
                        }
                        return results;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve AirWaybill Stock list ").Exception(ex));
                throw;
            }
        }
        /// <summary>
        /// Looks for the row whose Key column equals parentId, or else an unowned, unused row with
        /// the given number and carrier. If several rows match, only the first row the database
        /// returns is used, and the query sets no order. Returns null when nothing matches.
        /// </summary>
        internal IAirWaybillStockData GetAirWaybillStockToDeallocate(string airWaybillNumber, Guid parentId, Guid carrierId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // The statement starts at WHERE, so PetaPoco builds the SELECT from the
                        // table mapped to the poco. The parameters are bound to @0, @1 and @2 in
                        // argument order.
                        var poco = database.Fetch<AirWaybillStockViewPoco>("WHERE ([KEY]=@0) OR ([KEY] is NULL AND [UsedOn] is NULL AND [AirWaybillNumber] = @1 AND [AirCarrierId] = @2)", parentId, airWaybillNumber, carrierId);

                        if (poco == null || !poco.Any())
                        {
                            return null;
                        }

                        var fetchedAirWaybill = poco.First();
                        IAirWaybillStockData results = new AirWaybillStockData();
                        results.InjectFrom(fetchedAirWaybill);
                        return results;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve AirWaybill Stock for airwaybillnumber [{0}] ", airWaybillNumber).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Looks up the stock row for one carrier and number. Returns null when there is none, and
        /// the first row returned when there are several.
        /// </summary>
        internal IAirWaybillStockData GetAirWaybillStock(Guid airCarrierId, string airWaybillNumber)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var poco = database.Fetch<AirWaybillStockViewPoco>(GetWhereClauseForAirWaybillNumber(airCarrierId, airWaybillNumber));

                        if (poco == null || !poco.Any())
                        {
                            return null;
                        }

                        var fetchedAirWaybill = poco.First();
                        IAirWaybillStockData results = new AirWaybillStockData();
                        results.InjectFrom(fetchedAirWaybill);
                        return results;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve AirWaybill Stock for airwaybillnumber [{0}] ", airWaybillNumber).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns which of the given numbers are still unused for the carrier. A null or empty
        /// list returns an empty list without opening a database, so no empty IN list is ever
        /// built.
        /// </summary>
        internal IList<string> GetUnusedAirWaybillNumbers(IList<string> airWaybillNumbers, Guid airCarrierId)
        {
            try
            {
                if (airWaybillNumbers == null || !airWaybillNumbers.Any())
                {
                    return new List<string>();
                }

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var pocos = database.Fetch<AirWaybillStockViewPoco>(GetUnusedAirWaybillNumbersWhereClause(airWaybillNumbers, airCarrierId));

                        if (pocos == null || !pocos.Any())
                        {
                            return new List<string>();
                        }

                        // The value returned for each row is its AirWaybill property, as mapped on
                        // the view poco.
                        return pocos.Select(x => x.AirWaybill).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve GetUnusedAirWaybillNumbers ").Exception(ex));
                throw;
            }
        }

        private global::PetaPoco.Sql GetUnusedAirWaybillNumbersWhereClause(IList<string> airWaybillNumbers, Guid airCarrierId)
        {
            // The carrier id takes argument index 0, so the numbers start at index 1. For example,
            // ["123","456"] gives "IN (@1,@2)" with the arguments [carrierId, "123", "456"].
            var arguments = new object[] { airCarrierId }.Concat(airWaybillNumbers.Cast<object>()).ToArray();
            return new global::PetaPoco.Sql("Where AirCarrierID = @0 AND UsedOn IS NULL AND AirWaybillNumber IN (" + string.Join(",", airWaybillNumbers.Select((x, index) => "@" + (index + 1)).ToList()) + ")", arguments);
        }

        /// <summary>
        /// Returns true as soon as the query finds at least one of the given ids with UsedOn set.
        /// An empty result means none of them has been used.
        /// </summary>
        internal bool IsAnyAirWaybillStockUsed(IList<Guid> airWaybillStockIdList)
        {
            Logger.Debug(x => x.Message("About to get airwaybill stock for ids [{0}]", string.Join(",", airWaybillStockIdList.Select(z => z).ToList())));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        //Fetch List of stock that are used
                        var poco = database.Fetch<AirWaybillStockViewPoco>(GetWhereClause(airWaybillStockIdList));

                        if (poco == null || !poco.Any())
                        {
                            return false;
                        }
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve AirWaybill Stock list ").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Removes rows from the AirWaybillStock table by id. The used-stock test lives in
        /// IsAnyAirWaybillStockUsed and is not applied here.
        /// </summary>
        internal void DeleteAirWaybillStocks(IList<Guid> airWaybillStockIdList)
        {
            Logger.Debug(x => x.Message("About to delete airwaybill stock with ids [{0}]", string.Join(",", airWaybillStockIdList.Select(z => z).ToList())));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        database.Delete<AirWaybillStockPoco>(GetWhereClauseForDelete(airWaybillStockIdList));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to delete AirWaybill Stocks").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Picks the lowest numeric unused number for the carrier that is unreserved or whose
        /// reservation has expired, then stamps it as reserved so later calls skip it until it
        /// expires. Returns an empty string when the stock is exhausted. For example, with 30
        /// minutes, a number reserved at 10:00 becomes eligible again after 10:30.
        /// </summary>
        internal string GetNextAirWaybillNumberFromStock(Guid airCarrierId, int reservationExpiryTimeInMinutes)
        {
            Logger.Debug(x => x.Message("About to get nextairwaybill number from stock for aircarrierid [{0}]", airCarrierId));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // Only the first row is used, but all eligible rows for the carrier are
                        // fetched. The numeric cast sorts "99" before "100". A number that SQL
                        // Server cannot convert to an integer makes this query fail.
                        var airWaybillStock = database.Fetch<AirWaybillStockPoco>(GetWhereClauseForNextAirWaybillNumber(airCarrierId, reservationExpiryTimeInMinutes));

                        if (airWaybillStock == null || !airWaybillStock.Any())
                        {
                            return string.Empty;
                        }

                        var stock = airWaybillStock.First();
                        // ReservedOn is written from the application's local clock, while the
                        // expiry test compares it with the database's GETDATE(). The update
                        // matches on number and carrier rather than stock id, so every row with
                        // that pair is stamped.
                        ExecuteReservedOnUpdate(database, stock.AirWaybillNumber, airCarrierId, DateTime.Now);

                        return stock.AirWaybillNumber;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve AirWaybill Stock list ").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Counts rows using the same eligibility rules as GetNextAirWaybillNumberFromStock, but
        /// against the table directly. The result is the number of stock numbers that could still
        /// be handed out for the carrier.
        /// </summary>
        internal int GetNumberOfAirWaybillsInStock(Guid airCarrierId, int reservationExpiryTimeInMinutes)
        {
            Logger.Debug(x => x.Message("About to get number from unused stock for aircarrierid [{0}]", airCarrierId));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        return database.ExecuteScalar<int>("Select count(*) From Transportation.AirWaybillStock Where AirCarrierID = @0 AND UsedOn IS NULL AND (ReservedOn IS NULL OR ReservedOn < DATEADD(MINUTE, -" + reservationExpiryTimeInMinutes + ", GETDATE()))", airCarrierId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve AirWaybill Stock list ").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Sets Key, UsedOn and ReservedOn together, so passing null for any of them clears that
        /// column. The row must match both the stock id and the number, or nothing is changed.
        /// </summary>
        internal void UpdateAirWaybillStock(Guid airWaybillStockId, string airWaybillNumber, Guid? parentId, DateTime? usedOn, DateTime? reservedOn)
        {
            Logger.Debug(x => x.Message("About to update airwaybillstock for airwaybillnumber [{0}]", airWaybillNumber));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        ExecuteUpdate(database, airWaybillStockId, airWaybillNumber, parentId, usedOn, reservedOn);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve AirWaybill Stock list ").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Inserts a new stock row for the carrier with a freshly generated id and a CreatedOn
        /// time, leaving it unused and unreserved. Returns true once the insert completes. This
        /// method has no catch, so a failure reaches the caller without being logged here.
        /// </summary>
        public bool AddAirWaybillStock(string airWaybillNumber, Guid airCarrierId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    var poco = new AirWaybillStockPoco();
                    poco.AirWaybillStockId = GuidComb.NewComb();
                    poco.AirCarrierId = airCarrierId;
                    poco.AirWaybillNumber = airWaybillNumber;
                    poco.CreatedOn = DateTime.Now;
                    database.Insert(poco);
                    return true;
                }
            }
        }

        /// <summary>
        /// Each nullable argument is unwrapped to a plain object, or null when it has no value,
        /// before being passed as a positional parameter.
        /// </summary>
        private void ExecuteUpdate(global::PetaPoco.IDatabase database, Guid airWaybillStockId, string airWaybillNumber, Guid? parentId, DateTime? usedOn, DateTime? reservedOn)
        {
            object primaryKey = parentId.HasValue ? (object)parentId.Value : null;
            object usedOnDate = usedOn.HasValue ? (object)usedOn.Value : null;
            object reservedOnDate = reservedOn.HasValue ? (object)reservedOn.Value : null;

            database.Execute("UPDATE Transportation.AirWaybillStock SET [Key] = @0, UsedOn = @1, ReservedOn = @2 Where AirWaybillNumber = @3 AND AirWaybillStockID = @4", primaryKey, usedOnDate, reservedOnDate, airWaybillNumber, airWaybillStockId);
        }

        /// <summary>
        /// Stamps the reservation time for every row with this number and carrier. It is called
        /// only from GetNextAirWaybillNumberFromStock, on that method's open database.
        /// </summary>
        private void ExecuteReservedOnUpdate(global::PetaPoco.IDatabase database, string airWaybillNumber, Guid airCarrierId, DateTime reservedOn)
        {
            database.Execute("UPDATE Transportation.AirWaybillStock SET ReservedOn = @0 Where AirWaybillNumber = @1 AND AirCarrierID = @2", reservedOn, airWaybillNumber, airCarrierId);
        }

        private global::PetaPoco.Sql GetWhereClause(IList<Guid> airWaybillStockIdList)
        {
            return new global::PetaPoco.Sql("WHERE AirWaybillStockID IN (" + string.Join(",", airWaybillStockIdList.Select((x, index) => "@" + index).ToList()) + ") AND UsedOn IS NOT NULL", airWaybillStockIdList.Cast<object>().ToArray());
        }

        private global::PetaPoco.Sql GetWhereClauseForAirWaybillNumber(Guid airCarrierId, string airWaybillNumber)
        {
            return new global::PetaPoco.Sql("WHERE AirWaybillNumber = @0 AND AirCarrierID = @1", airWaybillNumber, airCarrierId);
        }

        /// <summary>
        /// Builds the same positional IN list as GetWhereClause but without the UsedOn filter. Both
        /// the fetch by ids and the delete use it.
        /// </summary>
        private global::PetaPoco.Sql GetWhereClauseForDelete(IList<Guid> airWaybillStockIdList)
        {
            return new global::PetaPoco.Sql("WHERE AirWaybillStockID IN (" + string.Join(",", airWaybillStockIdList.Select((x, index) => "@" + index).ToList()) + ")", airWaybillStockIdList.Cast<object>().ToArray());
        }

        private global::PetaPoco.Sql GetWhereClauseForNextAirWaybillNumber(Guid airCarrierId, int reservationExpiryTimeInMinutes)
        {
            // The expiry minutes are placed into the SQL text and the carrier is bound as @0. A
            // reservation older than that many minutes before the database's current time counts
            // as free.
            return new global::PetaPoco.Sql("WHERE AirCarrierID = @0 AND UsedOn IS NULL AND (ReservedOn IS NULL OR ReservedOn < DATEADD(MINUTE, -" + reservationExpiryTimeInMinutes + ", GETDATE())) ORDER BY CAST(AirWaybillNumber AS INT) ASC", airCarrierId);
        }

        /// <summary>
        /// A private implementation of IAirWaybillStockData returned to callers. It is filled only
        /// through InjectFrom from the view poco.
        /// </summary>
        private class AirWaybillStockData : IAirWaybillStockData
        {
            public Guid AirWaybillStockId { get; set; }
            public long StockRecordKey { get; set; }
            public string AirlineCode { get; set; }
            public string AirWaybillPrefix { get; set; }
            public string AirWaybill { get; set; }
            public string Origin { get; set; }
            public string Destination { get; set; }
            public string Flight { get; set; }
            public string Reference { get; set; }
            public DateTime CreatedOn { get; set; }
            public DateTime? UsedOn { get; set; }
            public DateTime? ReservedOn { get; set; }
        }
    }
}
