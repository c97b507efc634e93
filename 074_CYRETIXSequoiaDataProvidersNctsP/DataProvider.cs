/*
 * Reads and updates NCTS movement records and reads transit guarantees, using PetaPoco SQL
 * builders against the Ncts schema. Each movement lookup opens a database from the injected
 * provider and builds a parameterized query. It then passes the query to a shared helper that
 * copies the first matching row onto a new movement data object, or returns null when nothing
 * matches. The update loads the stored row, overwrites it with the caller's values, raises its row
 * version and writes it back. Movement methods log failures with the input id and rethrow;
 * guarantee lookups build a left-joined query and hand it to GetTransitGuarantee.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain;
using CYRETIX.Sequoia.Common.Query;

using PetaPoco;
using Omu.ValueInjecter;

using CYRETIX.Common.DataAccess.PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco
{
    public partial class DataProvider : INctsDataProvider
    {
        /// <summary>
        /// Supplies a fresh database for each call; every method here disposes the database it gets
        /// before returning.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly ISequoiaQueryToSqlGenerator m_SequoiaQueryToSqlGenerator;
        private const string m_NctsErrorCodeUnspecifiedErrorIndicator = "18";
        private const string m_FunctionalErrorCode = "ER1";

        public DataProvider(IDatabaseProvider databaseProvider, ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            m_DatabaseProvider = databaseProvider;
            m_SequoiaQueryToSqlGenerator = sequoiaQueryToSqlGenerator;
        }
        
        private Guid m_NctsFunctionalErrorId = new Guid("76E16522-7086-45E6-AF8B-A06A00889174");

        #region Queries

        /// <summary>
        /// Returns null when the declaration id has no row or its movement row is missing.
        /// </summary>
        public INctsMovementData GetNctsMovementFromDeclaration(Guid nctsDeclarationId)
        {
            try
            {
                // The movement is mapped into a plain data object inside this block, so the
                // returned value does not depend on the database after disposal.
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    Logger.Debug(x => x.Message(string.Format("About to query database for NctsMovement associated to NctsDeclarationID: [{0}]", nctsDeclarationId)));

                    // The inner join keeps only movements referenced by the given declaration; the
                    // movement id on the declaration row ties the two together.
                    var query = Sql.Builder
                        .Select("[NM].*")
                        .From("[Ncts].[NctsMovement] [NM]")
                        .InnerJoin("[Ncts].[NctsDeclaration] [ND]").On("[ND].[NctsMovementID] = [NM].[NctsMovementID]")
                        .Where("[ND].[NctsDeclarationID] = @0", nctsDeclarationId);

                    return GetNctsMovementData(database, query);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured when GetNctsMovementFromDeclaration was invoked for NctsDeclarationID: [{0}]", nctsDeclarationId))
                    .Exception(ex));
                // A bare throw keeps the original stack trace after logging, so callers still see
                // the underlying database exception.
                throw;
            }
        }

        public INctsMovementData GetNctsMovementFromMovementId(Guid nctsMovementId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    Logger.Debug(x => x.Message(string.Format("About to query database for NctsMovement with NctsDeclarationID: [{0}]", nctsMovementId)));

                    // No join is needed here because the movement is looked up directly by its own
                    // key.
                    var query = Sql.Builder
                        .Select("[NM].*")
                        .From("[Ncts].[NctsMovement] [NM]")
                        .Where("[NM].[NctsMovementID] = @0", nctsMovementId);

                    return GetNctsMovementData(database, query);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured when GetNctsMovementFromDeclaration was invoked for NctsDeclarationID: [{0}]", nctsMovementId))
                    .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Shared by all three movement lookups, which differ only in the query they pass in.
        /// </summary>
        private INctsMovementData GetNctsMovementData(IDatabase database, Sql query)
        {
            // If the query matches several rows, only the first is used; with no match this yields
            // null.
            var movementPoco = database.FirstOrDefault<NctsMovementPoco>(query);

            if (movementPoco == null)
            {
                return null;
            }

            INctsMovementData movementResult = new NctsMovementData();
            // InjectFrom copies properties whose names and types match from the POCO onto the data
            // object, so the database type never leaves this class.
            movementResult.InjectFrom(movementPoco);
            return movementResult;
        }

        public INctsMovementData GetNctsMovementFromArrival(Guid nctsArrivalId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    Logger.Debug(x => x.Message(string.Format("About to query database for NctsMovement associated to NctsArrivalID: [{0}]", nctsArrivalId)));

                    // Joins through the Arrival table, so an arrival with no linked movement gives
                    // null rather than an error.
                    var query = Sql.Builder
                        .Select("[NM].*")
                        .From("[Ncts].[NctsMovement] [NM]")
                        .InnerJoin("[Ncts].[Arrival] [ARV]").On("[ARV].[NctsMovementID] = [NM].[NctsMovementID]")
                        .Where("[ARV].[ArrivalID] = @0", nctsArrivalId);

                    return GetNctsMovementData(database, query);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured when GetNctsMovementFromArrival was invoked for NctsArrivalID: [{0}]", nctsArrivalId))
                    .Exception(ex));
                throw;
            }
        }
        
        #endregion //Queries

        #region Commands
        
        /// <summary>
        /// The movement must already exist; this method never inserts.
        /// </summary>
        public void UpdateNctsMovement(INctsMovementData movementToUpdate)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    Logger.Debug(x => x.Message(string.Format("About to Update Ncts Movement with ID: [{0}]", movementToUpdate.NctsMovementId)));

                    var query = Sql.Builder
                        .Select("*")
                        .From("[Ncts].[NctsMovement]")
                        .Where("[NctsMovementID] = @0", movementToUpdate.NctsMovementId);
                    
                    // Loading the stored row first means columns the POCO has but the input lacks
                    // keep their stored values after injection.
                    var movementPoco = database.FirstOrDefault<NctsMovementPoco>(query);

                    if (movementPoco == null)
                    {
                        // This is caught by the handler below, logged with the id, and rethrown to
                        // the caller.
                        throw new InvalidOperationException(string.Format("NctsMovement with ID: [{0}] does not exist in the database. Unable to update NctsMovement", movementToUpdate.NctsMovementId));
                    }

                    movementPoco.InjectFrom(movementToUpdate);
                    // The increment applies after injection, so the stored version becomes one
                    // more than the value held at that point, for example 4 becomes 5.
                    movementPoco.Rowversion++;
                    database.Update(movementPoco);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured when UpdateNctsMovement was invoked for NctsMovementID: [{0}]", movementToUpdate.NctsMovementId))
                    .Exception(ex));
                throw;
            }
        }
        
        /// <summary>
        /// Unlike the movement methods, this overload opens no database and has no logging catch of
        /// its own; that work rests with GetTransitGuarantee.
        /// </summary>
        public INctsTransitGuaranteeData GetNctsTransitGuarantee(Guid nctsTransitGuaranteeId)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to GetNctsTransitGuarantee for TransitGuaranteeID: [{0}]", nctsTransitGuaranteeId)));

            // The left join keeps a guarantee that has no amount rows, returning it with null
            // amount columns instead of dropping it.
            var query = Sql.Builder.Select("[TG].*, [TGA].*")
                .From("[Ncts].[TransitGuarantee] [TG]")
                .LeftJoin("[Ncts].[TransitGuaranteeAmount] [TGA]").On("[TGA].[TransitGuaranteeID] = [TG].[TransitGuaranteeID]")
                .Where("[TG].[TransitGuaranteeID] = @0", nctsTransitGuaranteeId);

            return GetTransitGuarantee(query);
        }
        

        /// <summary>
        /// Same query shape as the id overload, but matched on the guarantee reference string, so
        /// the first of several guarantees sharing a reference depends on the helper's handling.
        /// </summary>
        public INctsTransitGuaranteeData GetNctsTransitGuarantee(string guaranteeReference)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to GetNctsTransitGuarantee for Guarantee Reference: [{0}]", guaranteeReference)));

            var query = Sql.Builder.Select("[TG].*, [TGA].*")
            .From("[Ncts].[TransitGuarantee] [TG]")
            .LeftJoin("[Ncts].[TransitGuaranteeAmount] [TGA]").On("[TGA].[TransitGuaranteeID] = [TG].[TransitGuaranteeID]")
            .Where("[TG].[GuaranteeReference] = @0", guaranteeReference);

            return GetTransitGuarantee(query);
        }

        #endregion //Commands

    }
}
