/*
 * Stores and reads consolidation records and their MUCR close scheduling rows through PetaPoco,
 * mapping database row objects to the contract data objects with ValueInjecter. Each public method
 * opens its own database from the injected provider and disposes it before returning; most writes
 * also run inside the scope returned by Enlist. Reads of single or finalisable consolidations also
 * query the associated shipment summaries and attach package and gross weight totals to the
 * result. Query-driven reads turn a Sequoia query into a SQL where clause and parameters through
 * the injected generator, then strip any leading WHERE keyword before handing it to the PetaPoco
 * Sql builder. Consolidations are soft deleted through the IsDeleted flag, while MUCR close rows
 * are physically deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Consolidation.PetaPoco.Domain;
using PetaPoco;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.ConsolidationService.Model;

namespace CYRETIX.Sequoia.DataProviders.Consolidation.PetaPoco
{
    /// <summary>
    /// Data provider that encapsulates connecting to our repository to manage consolidation services
    /// </summary>
    public class DataProvider : IConsolidationDataProvider
    {
        /// <summary>
        /// Totals gathered from the shipments associated with one consolidation; each stays null
        /// when no associated shipment supplied a value for it, so callers can tell "no data" from
        /// zero.
        /// </summary>
        private class ConsolidationAssociatedShipmentData
        {
            public int? Packages { get; set; }

            public decimal? GrossWeight { get; set; }
        }

        /// <summary>
        /// One logger shared by every instance, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly ISequoiaQueryToSqlGenerator m_SequoiaQueryToSqlGenerator;

        public DataProvider(IDatabaseProvider databaseProvider, ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            m_DatabaseProvider = databaseProvider;
            m_SequoiaQueryToSqlGenerator = sequoiaQueryToSqlGenerator;
        }

        /// <summary>
        /// Returns null when no row matches or the row is soft deleted; otherwise the result also
        /// carries the shipment totals, which takes a second query on the same open database.
        /// </summary>
        public IConsolidationData GetConsolidation(Guid consolidationId)
        {
            Logger.Debug(x => x.Message("About to get Consolidation by ConsolidationID from [Consolidation].[Consolidation] with ConsolidationID: [{0}]", consolidationId));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var consolidationPoco = database.FirstOrDefault<ConsolidationPoco>("WHERE [ConsolidationID] = @0 AND [IsDeleted] = @1", consolidationId, false);

                if (consolidationPoco == null)
                {
                    Logger.Debug(x => x.Message("Did not find a matching Consolidation row in [Consolidation].[Consolidation] with ConsolidationID: [{0}]. Returning null", consolidationId));
                    return null;
                }

                Logger.Debug(x => x.Message("Successfully found a Consolidation with ConsolidationID: [{0}], mapping from ConsolidationPoco to ConsoidationData", consolidationId));

                // Shipment totals are read before mapping because the mapper copies them onto the
                // returned data object.
                var consolidationAssociatedShipmentData = FetchConsolidationPropertiesFromAssociatedShipments(database, consolidationPoco);

                return MapConsolidationPocoToConsolidationData(consolidationPoco, consolidationAssociatedShipmentData);
            }
        }

        /// <summary>
        /// The new comb GUID is written back onto the caller's object, so the caller sees the
        /// generated ID even if the method later returns null.
        /// </summary>
        public IConsolidationData CreateConsolidation(IConsolidationData consolidation)
        {
            consolidation.ConsolidationId = GuidComb.NewComb();

            Logger.Debug(x => x.Message("About to create a new consolidation with ID [{0}]", consolidation.ConsolidationId));

            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                var consolidationPoco = new ConsolidationPoco();
                // InjectFrom copies properties that match by name and type; MaximumGrossWeight is
                // a decimal on the data object and a double on the row, so it is copied by hand.
                consolidationPoco.InjectFrom(consolidation);
                
                if (consolidation.MaximumGrossWeight.HasValue) { consolidationPoco.MaximumGrossWeight = (double)consolidation.MaximumGrossWeight.Value; }

                // New rows start at RowVersion 0; Update and Delete in this class increment it on
                // each change.
                consolidationPoco.RowVersion = 0;
                database.Insert(consolidationPoco);

                // The row is read back so the returned object reflects what the database actually
                // stored, including any values it filled in; if the read finds nothing the error
                // is logged and null is returned.
                var insertedPoco = database.FirstOrDefault<ConsolidationPoco>("WHERE [ConsolidationID] = @0 AND [IsDeleted] = @1", consolidation.ConsolidationId, false);

                if (insertedPoco == null)
                {
                    Logger.Error(string.Format("Unable to retrieve the newly created consolidation with ID [{0}]", consolidation.ConsolidationId));
                    return null;
                }

                var insertedConsolidationData = new ConsolidationData();
                insertedConsolidationData.InjectFrom(insertedPoco);
                if (insertedPoco.MaximumGrossWeight != null)
                {
                    insertedConsolidationData.MaximumGrossWeight = (decimal)insertedPoco.MaximumGrossWeight.Value;
                }

                return insertedConsolidationData;
            }
        }

        /// <summary>
        /// Unlike GetConsolidation, no IsDeleted filter is added here and no shipment totals are
        /// attached, so the result holds exactly the rows the supplied query selects.
        /// </summary>
        public IList<IConsolidationData> GetConsolidations(ISequoiaQuery sequoiaQuery)
        {
            Logger.Debug(x => x.Message("Request to get Consolidations using where clause [{0}] received", sequoiaQuery.QueryValue));

            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                var sqlWhereClauseAndParams = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);
                // The PetaPoco Where call adds its own WHERE keyword, so any leading one from the
                // generator is removed first; an empty clause means every row in the table is
                // returned.
                var whereClause = GetSanitisedSqlWhereClause(sqlWhereClauseAndParams.WhereClause);

                var query = Sql.Builder.Select("*")
                    .From("[Consolidation].[Consolidation]");

                if (!string.IsNullOrEmpty(whereClause))
                {
                    query.Where(whereClause, sqlWhereClauseAndParams.Parameters.ToArray());
                }

                var consolidations = database.Fetch<ConsolidationPoco>(query);

                if (consolidations == null)
                {
                    Logger.Debug(x => x.Message("Database returned NULL from [Consolidation].[Consolidation] for query: [{0}]", query.SQL));
                    return null;
                }

                var consolidationDataResult = new List<IConsolidationData>();

                foreach (var consolidationPoco in consolidations)
                {
                    IConsolidationData consolidationData = new ConsolidationData();
                    consolidationData.InjectFrom(consolidationPoco);
                    // The nullable double is turned into a nullable decimal so null stays null
                    // instead of becoming zero.
                    consolidationData.MaximumGrossWeight = consolidationPoco.MaximumGrossWeight == null
                        ? (decimal?)null : (decimal?)consolidationPoco.MaximumGrossWeight.GetValueOrDefault();

                    consolidationDataResult.Add(consolidationData);
                }

                Logger.Debug(x => x.Message("Returning {0} results", consolidationDataResult.Count));
                return consolidationDataResult;
            }
        }

        /// <summary>
        /// Sums each total only over shipments that have a value for it. For example, packages 3,
        /// null and 5 give 8, while all-null packages leave Packages null rather than 0. Only
        /// shipments linked to this consolidation that are not soft deleted are counted.
        /// </summary>
        private ConsolidationAssociatedShipmentData FetchConsolidationPropertiesFromAssociatedShipments(IDatabase database, ConsolidationPoco consolidationPoco)
        {
            var result = new ConsolidationAssociatedShipmentData();

            var associatedShipments = database.Fetch<AssociatedShipmentSummaryPoco>("WHERE [ConsolidationID] = @0 AND [IsDeleted] = @1", consolidationPoco.ConsolidationId, false);

            if (associatedShipments.Any())
            {
                var nonNullPackages = associatedShipments.Where(x => x.Packages != null).ToArray();
                if (nonNullPackages.Any())
                {
                    result.Packages = nonNullPackages.Sum(x => x.Packages);
                }

                var nonNullGrossWeights = associatedShipments.Where(x => x.GrossWeight != null).ToArray();
                if (nonNullGrossWeights.Any())
                {
                    // The sum is converted to decimal here; the filter above guarantees at least
                    // one non-null value, so the sum is never null at this point.
                    result.GrossWeight = System.Convert.ToDecimal(nonNullGrossWeights.Sum(x => x.GrossWeight));
                }
            }

            return result;
        }

        /// <summary>
        /// Selects live consolidations of one type whose state is neither of the two fixed state
        /// IDs below, optionally narrowed to one master document. Each match gets its shipment
        /// totals through one extra query per row. An empty list is returned when nothing matches,
        /// and any failure is logged and rethrown.
        /// </summary>
        public IList<IConsolidationData> GetFinalisableConsolidations(Guid consolidationTypeId, string masterToMatchOn = null)
        {
            var query = global::PetaPoco.Sql.Builder
                .Select("*")
                .From("[Consolidation].[Consolidation]");

            // PetaPoco numbers parameters per appended fragment, so the @0 in the optional master
            // document fragment below binds to its own argument, not to the false passed here.
            query.Append("WHERE [IsDeleted] = @0 AND [ConsolidationTypeID] = @1 AND [ConsolidationStateID] <> @2 AND [ConsolidationStateID] <> @3",
                                false, consolidationTypeId, Guid.Parse("06B1694F-6C97-46A6-BE0F-9E4B00E27B61"), Guid.Parse("EAC03B2E-7C0C-4E88-8AD0-9E4B00E274B7"));

            // A null or empty master document adds no filter, so every finalisable consolidation
            // of the type is returned.
            if (!string.IsNullOrEmpty(masterToMatchOn))
            {
                query.Append("AND [MasterDocument] = @0", masterToMatchOn);
            }

            Logger.Debug(x => x.Message(string.Format("About to query database with query: {0} for ConsolidationTypeID: {1}{2}", query.SQL, consolidationTypeId, string.IsNullOrEmpty(masterToMatchOn) ? string.Empty :
                string.Format(" and MasterDocument: [{0}]", masterToMatchOn))));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var consolidations = database.Fetch<ConsolidationPoco>(query);

                    if (consolidations == null || !consolidations.Any())
                    {
                        Logger.Debug(x => x.Message("No matching consolidations found"));
                        return new List<IConsolidationData>();
                    }

                    IList<IConsolidationData> result = new List<IConsolidationData>();
                    foreach (var consolidationPoco in consolidations)
                    {
                        // Copied into a local so the logging lambda captures this iteration's row.
                        var currentPoco = consolidationPoco;
                        Logger.Debug(x => x.Message("Successfully found a Consolidation with ConsolidationID: [{0}], mapping from ConsolidationPoco to ConsoidationData", currentPoco.ConsolidationId));

                        var consolidationAssociatedShipmentData = FetchConsolidationPropertiesFromAssociatedShipments(database, currentPoco);

                        result.Add(MapConsolidationPocoToConsolidationData(currentPoco, consolidationAssociatedShipmentData));
                    }

                    return result;
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when trying to GetFinalisableConsolidations").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Soft delete: the row stays in the table with IsDeleted set, ModifiedOn stamped with
        /// local time and RowVersion raised by one. First throws when no row matches; that
        /// exception, like any other, is logged and rethrown. The lookup does not filter on
        /// IsDeleted, so an already deleted row is updated again.
        /// </summary>
        public void DeleteConsolidation(Guid consolidationId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    Logger.Debug(x => x.Message(string.Format("Invoking Database to Delete Consolidation with ID: [{0}]", consolidationId)));
                    var consolidationToDelete = database.First<ConsolidationPoco>("WHERE ConsolidationID = @0", consolidationId);

                    consolidationToDelete.IsDeleted = true;
                    consolidationToDelete.ModifiedOn = DateTime.Now;
                    consolidationToDelete.RowVersion++;

                    database.Update(consolidationToDelete);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        string.Format("An unexpected exception occured when trying to Delete Consolidation with ID: [{0}]", consolidationId))
                        .Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Overwrites the stored row with the caller's values while keeping the original creation
        /// audit fields. First throws when the ID is not found; every failure is logged and
        /// rethrown.
        /// </summary>
        public void UpdateConsolidation(IConsolidationData consolidation)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    Logger.Debug(
                        x =>
                        x.Message(string.Format("Updating Consolidation with ID: [{0}]", consolidation.ConsolidationId)));

                    var consolidationToUpdate = database.First<ConsolidationPoco>("WHERE ConsolidationID = @0",
                                                                                  consolidation.ConsolidationId);

                    // The stored CreatedBy and CreatedOn are written onto the caller's object
                    // before injection, so the injection copies them back unchanged instead of
                    // replacing them with whatever the caller sent. The caller's object is changed
                    // as a side effect.
                    consolidation.CreatedBy = consolidationToUpdate.CreatedBy;
                    consolidation.CreatedOn = consolidationToUpdate.CreatedOn;

                    consolidationToUpdate.InjectFrom(consolidation);
                    if (consolidation.MaximumGrossWeight != null)
                    {
                        consolidationToUpdate.MaximumGrossWeight = (double)consolidation.MaximumGrossWeight.Value;
                    }

                    // Forced to false, so updating a soft-deleted consolidation brings it back.
                    consolidationToUpdate.IsDeleted = false;

                    // Incremented after the injection, so it ends one above whatever value the row
                    // holds at that point.
                    consolidationToUpdate.RowVersion++;
                    database.Update(consolidationToUpdate);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        string.Format("An unexpected exception occured when trying to Update Consolidation with ID: [{0}]",
                                      consolidation.ConsolidationId)).Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// One MUCR close row is kept per consolidation, looked up by ConsolidationID. A missing
        /// row is inserted with a new comb ID; an existing row has only WaitPeriod and LastAttempt
        /// replaced, keeping its ID.
        /// </summary>
        public void UpsertConsolidationMucrClose(IConsolidationMucrCloseData mucrCloseDetails)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                var existingMucrClose = database.FirstOrDefault<ConsolidationMucrClosePoco>("WHERE [ConsolidationID] = @0", mucrCloseDetails.ConsolidationId);

                if (existingMucrClose == null)
                {
                    Logger.Debug(x => x.Message("Inserting Consolidation MUCR Close Details with consolidation ID: [{0}]", mucrCloseDetails.ConsolidationId));

                    var newMucrClose = new ConsolidationMucrClosePoco
                    {
                        MucrCloseId = GuidComb.NewComb(),
                        ConsolidationId = mucrCloseDetails.ConsolidationId,
                        WaitPeriod = mucrCloseDetails.WaitPeriod,
                        LastAttempt = mucrCloseDetails.LastAttempt
                    };

                    database.Insert(newMucrClose);
                }
                else
                {
                    Logger.Debug(x => x.Message("Updating Consolidation MUCR Close Details with consolidation ID: [{0}]", mucrCloseDetails.ConsolidationId));

                    existingMucrClose.WaitPeriod = mucrCloseDetails.WaitPeriod;
                    existingMucrClose.LastAttempt = mucrCloseDetails.LastAttempt;

                    database.Update(existingMucrClose);
                }
            }
        }

        /// <summary>
        /// Returns rows whose WaitPeriod time is earlier than the current local time and that have
        /// no LastAttempt recorded yet. An empty list means none are due; null means the read
        /// failed, because exceptions here are logged at Debug level and swallowed rather than
        /// rethrown, so callers must handle both.
        /// </summary>
        public IList<IConsolidationMucrCloseData> GetConsolidationMucrCloseRecords()
        {
            try
            {
                var consolidationMucrCloses = new List<IConsolidationMucrCloseData>();

                var sql = global::PetaPoco.Sql.Builder.Select("*").From("[Consolidation].[ConsolidationMucrClose]")
                    .Where("[WaitPeriod] < @0 AND ([LastAttempt] IS NULL)",
                    DateTime.Now);

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    Logger.Debug(x => x.Message("About to get records from [Consolidation].[ConsolidationMucrClose]"));
                    var results = database.Fetch<ConsolidationMucrClosePoco>(sql);

                    if (results == null || !results.Any())
                    {
                        Logger.Debug(x => x.Message("No matching consolidation mucr close records found."));
                        return new List<IConsolidationMucrCloseData>();
                    }

                    foreach (var result in results)
                    {
                        consolidationMucrCloses.Add(MapMucrClosePocoTonMucrCloseData(result));
                    }

                    return consolidationMucrCloses;
                }
            }
            catch (Exception exception)
            {
                Logger.Debug(x => x.Message("An error occured whilst trying to get messages from [Consolidation].[ConsolidationMucrClose]").Exception(exception));
                return null;
            }
        }

        /// <summary>
        /// Copies every property that matches by name and type from the row onto a new data object.
        /// </summary>
        private IConsolidationMucrCloseData MapMucrClosePocoTonMucrCloseData(ConsolidationMucrClosePoco mucrClosePocoPoco)
        {
            IConsolidationMucrCloseData mucrCloseData = new ConsolidationMucrCloseData();

            mucrCloseData.InjectFrom(mucrClosePocoPoco);
            return mucrCloseData;
        }

        /// <summary>
        /// Looks up the row by MucrCloseID rather than ConsolidationID. A missing row only logs a
        /// warning and returns; other failures are logged and rethrown.
        /// </summary>
        public void UpdateConsolidationMucrClose(IConsolidationMucrCloseData mucrCloseData)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var query =
                        global::PetaPoco.Sql.Builder.Select("*").From("[Consolidation].[ConsolidationMucrClose]").Where(
                            "[MucrCloseID] = @0", mucrCloseData.MucrCloseId);

                    var record = database.FirstOrDefault<ConsolidationMucrClosePoco>(query);

                    if (record == null)
                    {
                        Logger.Warn(x => x.Message("Expected to find a ConsolidationMucrClose row in [Consolidation].[ConsolidationMucrClose] with [MucrCloseId] = [{0}], but nothing was found", mucrCloseData.MucrCloseId));
                        return;
                    }

                    // Every matching property is copied from the caller's object, so values left
                    // unset there overwrite the stored ones.
                    record.InjectFrom(mucrCloseData);

                    Logger.Debug(x => x.Message("Updating ConsolidationMucrClose with ID: [{0}]", mucrCloseData.ConsolidationId));

                    database.Update(record);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x =>
                    x.Message("An unexpected exception occured when trying to Update ConsolidationMucrClose").Exception(exception));

                throw;
            }
        }

        /// <summary>
        /// Returns one page of consolidations from the unassigned CTC movement view, plus whether
        /// that page is the last. The page size comes from application settings, not from the
        /// caller.
        /// </summary>
        public IGetAvailableConsolidationsForCtcMovementData GetAvailableConsolidationsForCtcMovement(ISequoiaQuery sequoiaQuery, int pageNumber)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting consolidations matching Sequoia query [{0}]", sequoiaQuery.ToString()));
                var sqlWherClauseAndParams = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);

                var pageSize = Properties.Settings.Default.DefaultAvailableConsolidationsForCtcMovementPageSize;
                var whereClause = GetSanitisedSqlWhereClause(sqlWherClauseAndParams.WhereClause);
                var parameters = sqlWherClauseAndParams.Parameters;

                var query = BuildDynamicPaginationQueryForConsolidationsForCtcMovement(whereClause, parameters);

                IList<ConsolidationForCtcMovementPoco> consolidationsPoco;
                bool isLastPage;

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var retrievedConsolidations = database.Page<ConsolidationForCtcMovementPoco>(Convert.ToInt64(pageNumber),
                        Convert.ToInt64(pageSize), query);
                    consolidationsPoco = retrievedConsolidations.Items;
                    // PetaPoco pages are numbered from 1. For example, 45 rows at a page size of
                    // 20 give 3 total pages, so page 3 reports last page and page 2 does not. A
                    // page number past the end also reports last page, with no items.
                    isLastPage = retrievedConsolidations.TotalPages <= pageNumber;
                }

                // Mapping runs after the database is disposed; it only needs the items already
                // loaded.
                var consolidationsData = new List<IConsolidationForCtcMovementData>();

                foreach (var consolidationPoco in consolidationsPoco)
                {
                    IConsolidationForCtcMovementData consolidationData = new ConsolidationForCtcMovementData();
                    consolidationData.InjectFrom(consolidationPoco);
                    consolidationsData.Add(consolidationData);
                }

                var result = new GetAvailableConsolidationsForCtcMovementData
                {
                    Consolidations = consolidationsData,
                    IsLastPage = isLastPage
                };
                return result;
            }
            catch (Exception exception)
            {
                Logger.Error(x =>
                    x.Message("Exception occurred while getting available Consolidations for CtcMovement").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// The CreatedOn ascending order gives the paging a fixed row order, so successive pages
        /// neither repeat nor skip rows, oldest first.
        /// </summary>
        private Sql BuildDynamicPaginationQueryForConsolidationsForCtcMovement(string sanitisedWhereClause, IEnumerable<object> sqlParameters)
        {
            var query =
                Sql.Builder.Select("*")
                    .From("[Consolidation].[UnassignedCtcMovementConsolidationView]");

            // With no where clause the whole view is paged and the parameters are ignored.
            if (!string.IsNullOrEmpty(sanitisedWhereClause))
            {
                query.Where(sanitisedWhereClause, sqlParameters.ToArray());
            }

            query.OrderBy("CreatedOn ASC");

            return query;
        }

        private string GetSanitisedSqlWhereClause(string currentWhereClause)
        {
            if (string.IsNullOrEmpty(currentWhereClause))
            {
                return string.Empty;
            }

            if (!currentWhereClause.StartsWith("Where", StringComparison.CurrentCultureIgnoreCase))
            {
                return currentWhereClause;
            }

            return currentWhereClause.Substring(5).TrimStart();
        }

        /// <summary>
        /// Physically removes the MUCR close row for the consolidation; no row matching is not
        /// treated as an error.
        /// </summary>
        public void DeleteConsolidationMucrClose(Guid consolidationId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                Logger.Debug(x => x.Message("Deleting Consolidation MUCR Close Details with consolidation ID: [{0}]", consolidationId));

                database.Delete<ConsolidationMucrClosePoco>("WHERE [ConsolidationID] = @0", consolidationId);
            }
        }

        /// <summary>
        /// Copies the row, converts MaximumGrossWeight from double to decimal when present, and
        /// attaches the shipment totals; a null total means no associated shipment supplied that
        /// value.
        /// </summary>
        private IConsolidationData MapConsolidationPocoToConsolidationData(ConsolidationPoco consolidationPoco, ConsolidationAssociatedShipmentData associatedShipmentData)
        {
            IConsolidationData consolidationData = new ConsolidationData();
            consolidationData.InjectFrom(consolidationPoco);
            if (consolidationPoco.MaximumGrossWeight != null)
            {
                consolidationData.MaximumGrossWeight = System.Convert.ToDecimal(consolidationPoco.MaximumGrossWeight.Value);
            }

            consolidationData.TotalShipmentPackages = associatedShipmentData.Packages;
            consolidationData.TotalShipmentGrossWeight = associatedShipmentData.GrossWeight;

            return consolidationData;
        }
    }
}
