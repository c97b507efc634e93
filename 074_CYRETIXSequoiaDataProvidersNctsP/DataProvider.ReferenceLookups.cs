/*
 * Looks up NCTS record identifiers by local reference number, writes error records against an NCTS
 * entity, and reads the default movement principal. Each lookup joins a target table to
 * [Ncts].[NctsMovement] on NctsMovementID and filters on the movement's LocalReference, returning
 * the first matching GUID. The two lookups and the error writer run their database work inside the
 * scope returned by db.Enlist(), log failures with the reference or entity ID, and rethrow. The
 * principal read has no try/catch and returns null when no flagged row exists.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco
{
    public partial class DataProvider : INctsDataProvider
    {
        public Guid GetArrivalIdForLocalReferenceNumber(string localReferenceNumber)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        Logger.Debug(x => x.Message(@"About to get NCTS Arrival ID for Arrival associated to LocalReferenceNumber: [{0}]", localReferenceNumber));

                        var query = Sql.Builder.Select(@"[ArrivalID]")
                                    .From(@"[Ncts].[Arrival]")
                                    .InnerJoin("[Ncts].[NctsMovement]")
                                    .On("[NctsMovement].[NctsMovementID] = [Arrival].[NctsMovementID]")
                                    .Where("[NctsMovement].[LocalReference] = @0 AND [Arrival].[IsDeleted] = @1", localReferenceNumber, false);

                        return db.First<Guid>(query);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message(@"An unexpected exception occurred when attempting to get ArrivalID associated to LRN: [{0}]", localReferenceNumber).Exception(exception));
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers still see the failure after it has been logged.
                throw;
            }
        }

        /// <summary>
        /// Matches on LocalReference alone with no IsDeleted condition, so any header row for the
        /// movement can be returned, and the first one wins when several exist. As with the arrival
        /// lookup, no match makes First throw into the catch below.
        /// </summary>
        public Guid GetUnloadingRemarksIdForLocalReferenceNumber(string localReferenceNumber)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        Logger.Debug(x => x.Message(@"About to get NCTS Arrival ID for Arrival associated to LocalReferenceNumber: [{0}]", localReferenceNumber));

                        var query = Sql.Builder.Select(@"[NctsUnloadingRemarksHeaderID]")
                                    .From(@"[Ncts].[NctsUnloadingRemarksHeader]")
                                    .InnerJoin("[Ncts].[NctsMovement]")
                                    .On("[NctsMovement].[NctsMovementID] = [NctsUnloadingRemarksHeader].[NctsMovementID]")
                                    .Where("[NctsMovement].[LocalReference] = @0", localReferenceNumber);

                        return db.First<Guid>(query);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message(@"An unexpected exception occurred when attempting to get ArrivalID associated to LRN: [{0}]", localReferenceNumber).Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Writes two rows per message: an error response, then an error detail that points at that
        /// response. An empty list inserts nothing. For example, three messages produce six
        /// inserts.
        /// </summary>
        public void AddError(Guid nctsEntityId, List<string> messageErrors, NctsEntityType nctsEntityType)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        Logger.Debug(x => x.Message(string.Format(@"About to Add NCTS CTC error for {0}ID: [{1}]",
                            nctsEntityType, nctsEntityId)));

                        foreach (var messageError in messageErrors)
                        {
                            var errorResponsePoco = MapErrorResponse(nctsEntityId, messageError, nctsEntityType);
                            db.Insert(errorResponsePoco);

                            Logger.Debug(x => x.Message(string.Format(@"Added Error: [{0}] to Error Response details with ID: [{1}].",
                                messageError, errorResponsePoco.NctsErrorResponseId)));
                
                            // The detail is built only after the response insert and takes the
                            // response's NctsErrorResponseId, so the two inserts must keep this
                            // order for the detail to link to its response.
                            var errorDetailPoco = MapErrorDetail(messageError, errorResponsePoco.NctsErrorResponseId);
                            db.Insert(errorDetailPoco);

                            Logger.Debug(x => x.Message(string.Format(@"Added Error: [{0}] Error Detail with ID: [{1}].",
                                messageError, errorDetailPoco.NctsErrorDetailId)));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message(
                    string.Format(@"An unexpected exception occurred when adding NCTS CTC error {0}ID: [{1}]",
                        nctsEntityType.ToString(), nctsEntityId)).Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Reads the first [Ncts].[CrmNctsDefault] row with IsMovementPrincipal = 1. Unlike the
        /// methods above, it neither enlists nor catches, so database errors reach the caller
        /// unlogged here.
        /// </summary>
        public INctsDefaultPrincipleData GetDefaultPrinciple()
        {
            var query = Sql.Builder.Select("*")
                .From("[Ncts].[CrmNctsDefault]")
                .Where(@"[IsMovementPrincipal] = 1");

            Logger.Debug(x => x.Message(@"Invoking database with the following query: [{0}]", query.SQL));

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                var crmNctsDefaultPoco = db.FirstOrDefault<CrmNctsDefaultPoco>(query);

                // When no row is flagged as the principal, the method returns null instead of
                // throwing, so callers must check for null.
                if (crmNctsDefaultPoco == null)
                {
                    Logger.Debug(x => x.Message(@"Database returned no result from [Ncts].[CrmNctsDefault] for [IsMovementPrincipal] = 1"));
                    return null;
                }

                Logger.Debug(x => x.Message(@"Returning CRM NCTS default with PK: [{0}]", crmNctsDefaultPoco.CrmNctsDefaultId));

                // Only AccountId and NctsDeclarationTraderIdentity are copied into the returned
                // contract object. Other columns selected by the * are not passed on.
                return new NctsDefaultPrincipleData
                         {
                             AccountId = crmNctsDefaultPoco.AccountId,
                             NctsDeclarationTraderIdentity = crmNctsDefaultPoco.NctsDeclarationTraderIdentity
                         };
            }
        }
    }
}
