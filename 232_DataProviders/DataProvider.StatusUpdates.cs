/*
 * Reads and updates declaration rows through PetaPoco, with every method opening its own database
 * from m_DatabaseProvider and logging its steps through m_Logger. Each write method calls Enlist
 * on that database, loads the target row as a poco, changes fields in memory and saves it back
 * with Update, in that order. Rows are located either by the natural key of UCR plus optional part
 * number on the SadHeader, or by DeclarationID. The read method joins header, declaration,
 * response and acceptance tables and maps each result row into a new identifier object.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Properties;
using PetaPoco;

using  System.Collections.Generic;


namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    public partial class DataProvider : IDeclarationDataProviderPetaPoco
    {
        #region UpdateDeclarationStatusByNaturalKey
        /// <summary>
        /// Sets the status, status time and ModifiedOn of the declaration whose SadHeader matches
        /// the UCR and part. A null or empty part matches only headers whose part number is NULL.
        /// Any failure is logged with the inputs and then rethrown.
        /// </summary>
        public void UpdateDeclarationStatusByNaturalKey(string declarationUcr, string declarationUcrPart, Guid declarationStatusId, DateTime statusDate)
        {
            // The anonymous object gathers the inputs that the deferred logging lambdas read, both
            // here and in the catch block.
            var context = new { declarationUcr, declarationUcrPart, declarationStatusId };
            // A null part is written to the debug log as an empty string rather than passed as
            // null.
            m_Logger.Debug(x => x.Message("About to invoke database to Update Declaration Status with DeclarationUcr: [{0}] and Part: [{1}] to DeclarationStatusID: [{2}]. Invoking Data Provider", context.declarationUcr, string.IsNullOrEmpty(context.declarationUcrPart) ? "" : context.declarationUcrPart, context.declarationStatusId));
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // The read and the update both run inside the scope returned by Enlist, which
                    // is disposed only after Update has been issued.
                    using (db.Enlist())
                    {
                        // The part-number test is chosen at build time: with part "2" the clause
                        // reads "= @1", while with null or "" it reads "IS NULL" and the second
                        // argument is still passed but never referenced.
                        var query =
                                global::PetaPoco.Sql.Builder.Select("[Decln].*")
                                    .From("[Declaration].[Declaration] [Decln]")
                                    .InnerJoin("[Declaration].[SadHeader] [SH]").On("[SH].[DeclarationID] = [Decln].[DeclarationID]")
                                    .Where($"[SH].[DeclarationUcr] = @0 AND [SH].[DeclartionUcrPartNumber] {(string.IsNullOrEmpty(context.declarationUcrPart) ? "IS NULL" : "= @1")}", context.declarationUcr, context.declarationUcrPart);
                        // PetaPoco's First throws when no row matches, which lands in the catch
                        // below. When several rows match, it takes the first one the database
                        // returns.
                        var declarationPoco = db.First<DeclarationPoco>(query);
                        declarationPoco.DeclarationStatusModifiedTime = statusDate;
                        declarationPoco.DeclarationStatusId = context.declarationStatusId;
                        // ModifiedOn is set from local time, whereas the status time is stored
                        // exactly as the caller supplied it.
                        declarationPoco.ModifiedOn = DateTime.Now;
                        // RowVersion is incremented in memory, so the saved row carries the loaded
                        // value plus one.
                        declarationPoco.RowVersion += 1;
                        db.Update(declarationPoco);
                    }
                }
            }
            catch (Exception e)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occurred when attempting to Update Declaration Status with DeclarationUcr: [{0}] and Part: [{1}] to DeclarationStatusID: [{2}]", context.declarationUcr, context.declarationUcrPart, context.declarationStatusId).Exception(e));
                // A bare throw rethrows the original exception with its stack trace intact after
                // logging.
                throw;
            }
        }
        #endregion

        #region
        /// <summary>
        /// Returns identifiers for declarations that are not deleted, have no UCR part, carry the
        /// fixed status, have an import and non-removal type, were accepted recently, and have a
        /// response of the fixed type. It only reads and does not call Enlist.
        /// </summary>
        public IList<IGbDeclarationIdentifierData> GetAllAcceptedImportDeclarationInformation()
        {
            IList<IGbDeclarationIdentifierData> identifiers = new List<IGbDeclarationIdentifierData>();

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                  // The acceptance cut-off is DateTime.Now shifted back by the configured month
                  // count, so a limit of 3 evaluated on 15 June gives 15 March at the same time of
                  // day. When AcceptanceTime is NULL, ISNULL falls back to EntryTime. The inner
                  // joins return one row per matching combination, so a header with two qualifying
                  // responses yields two identifiers.
                  var query = Sql.Builder
                                 .Select(
                                     "[SadHeader].[DeclarationID],[SadHeader].[DeclarationUcr], [SadHeader].[DeclartionUcrPartNumber], [SadHeader].[DeclarantBadgeID]")
                                 .From("[Declaration].[SadHeader]  ")
                                 .InnerJoin("[Declaration].[Declaration]")
                                 .On("[Declaration].[DeclarationID] = [SadHeader].[DeclarationID]")
                                 .InnerJoin("[Declaration].[DeclarationType]")
                                 .On("[DeclarationType].[DeclarationTypeID] = [Declaration].[DeclarationTypeID]")
                                 .InnerJoin("[Declaration].[SadResponse]")
                                 .On("[SadResponse].[SadHeaderID] = [SadHeader].[SadHeaderID]")
                                 .InnerJoin("[Declaration].[AcceptanceSummary]")
                                 .On("[AcceptanceSummary].[SadheaderID] = [SadHeader].[SadHeaderID]")
                                 .Where("[Declaration].[IsDeleted] = @0 AND [SadHeader].[DeclartionUcrPartNumber] IS NULL " +
                                        "AND [Declaration].[DeclarationStatusID] = @1 " +
                                        "AND [Declaration].[DeclarationTypeID] IN (SELECT [DeclarationTypeID] FROM [Declaration].[DeclarationType] WHERE IsImport = @2 AND IsRemoval = @3) " +
                                        "AND ISNULL([Declaration].[AcceptanceSummary].[AcceptanceTime],[Declaration].[AcceptanceSummary].[EntryTime]) >= @4 " +
                                        "AND[SadResponse].[ResponseType] = @5", false, Guid.Parse("FED4D500-317E-421F-AD9E-9C4700A4ABE8"), true, false, DateTime.Now.AddMonths(-Settings.Default.AutoInterrogateChiefForAcceptedImportDeclarationMonthLimit), Guid.Parse("B873C376-DE1C-469C-98F5-9C9400CD1013"));
               // Only the SQL text is logged; the six argument values are not.
               m_Logger
                    .Debug(
                        x =>
                        x.Message("About to invoke database to fetch SadHeader summary with Query: [{0}]",
                                  query.SQL));
                foreach (var poco in db.Fetch<SadHeaderSummaryPoco>(query))
                {
                    // The list keeps the row order the database returns, and the query fixes none
                    // because it has no ORDER BY.
                    identifiers.Add(new GbDeclarationIdentifierData()
                        {
                            DeclarationId = poco.DeclarantId,
                            BadgeId = poco.DeclarantBadgeId,
                            DeclarationUcr = poco.DeclarationUcr,
                            DeclarationUcrPart = poco.DeclartionUcrPartNumber
                        });
                }

                // When no rows qualify, the list is returned empty rather than null.
                return identifiers;
            }
        }
        #endregion

        #region SetPreClearanceDeclarationStatus
        /// <summary>
        /// Sets the pre-clearance status on the declaration with the given primary key and bumps
        /// its RowVersion. It throws InvalidOperationException when that ID does not exist. Unlike
        /// the natural-key update, it leaves ModifiedOn and the status time untouched.
        /// </summary>
        public void SetPreClearanceDeclarationStatus(Guid declarationId, Guid preClearanceDeclarationStatusId)
        {
            var context = new {declarationId, preClearanceDeclarationStatusId };
            m_Logger
              .Debug(
                  x =>
                  x.Message("A request has been received to SetPreClearanceDeclarationStatus for DeclarationID: [{0}]",
                            context.declarationId));
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    // PetaPoco completes the "Where ..." fragment into a full SELECT for the
                    // DeclarationPoco table.
                    var poco =
                        db.FirstOrDefault<DeclarationPoco>("Where DeclarationID = @0", context.declarationId);
                    // A missing declaration throws here, before any field is changed or any update
                    // is sent.
                    if (poco == null)
                    {
                        throw new InvalidOperationException(string.Format("Declaration with ID: [{0}] does not exist.",
                                                                           context.declarationId));
                    }
                    poco.PreClearanceDeclarationStatusId = context.preClearanceDeclarationStatusId;
                    poco.RowVersion = poco.RowVersion + 1;
                    m_Logger
                        .Debug(
                            x =>
                            x.Message("About to invoke database to update Declaration with ID: [{0}] to set PreClearanceDeclarationStatusId to [{1}]",
                                      context.declarationId, context.preClearanceDeclarationStatusId));
                    db.Update(poco);
                }
            }
        }
        #endregion

        #region UpdateDeclarationIcsCode
        /// <summary>
        /// Writes the ICS code onto two rows: the acceptance response tied to the latest response
        /// of the fixed type, and the AcceptanceSummary of that response's header. Each lookup
        /// throws InvalidOperationException when it finds nothing. The acceptance response is
        /// updated before the summary is looked up, so a missing summary throws after the first
        /// Update has already been sent.
        /// </summary>
        public void UpdateDeclarationIcsCode(Guid declarationId, Guid icsCodeId)
        {
            var context = new {declarationId, icsCodeId};
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    // Fetches the responses of every SadHeader belonging to the declaration, not
                    // just a single header.
                    var query = Sql.Builder
                                   .Select("*")
                                   .From("[Declaration].[SadResponse] [SR]")
                                   .InnerJoin(
                                       "[Declaration].[SadHeader] [SH]")
                                   .On("[SH].[SadHeaderID] = [SR].[SadHeaderID]")
                                   .InnerJoin(
                                       "[Declaration].[Declaration] [DECLN]")
                                   .On(
                                       "[DECLN].[DeclarationID] = [SH].[DeclarationID]")
                                   .Where("[DECLN].[DeclarationID] = @0",
                                          context.declarationId);
                    m_Logger
                        .Debug(
                            x =>
                            x.Message(
                                "About to invoke Database to fetch all sad responses associated to declarationID: [{0}]",
                                context.declarationId));
                    var responses = db.Fetch<SadResponsePoco>(query);
                    // Filtering and ordering happen in memory after the fetch. With matching
                    // responses at 10:00 and 11:00, the 11:00 one is chosen. Because
                    // OrderByDescending is stable, a tie on ResponseTime keeps whichever row was
                    // fetched first.
                    var latestResponse =
                        responses.Where(
                            x => x.ResponseType == Guid.Parse("B873C376-DE1C-469C-98F5-9C9400CD1013"))
                                 .OrderByDescending(x => x.ResponseTime)
                                 .FirstOrDefault();
                    if (latestResponse == null)
                    {
                        throw new InvalidOperationException(string.Format("Unable to locate latest SadReponse for DeclarationID: [{0}]", context.declarationId));
                    }
                    m_Logger
                        .Debug(
                            x =>
                            x.Message(
                                "Found most recent sad response. Invoking Database to retrieve SadAcceptanceResponse associated toSadResponseID: [{0}]",
                                latestResponse.SadResponseId));
                    // When several acceptance responses share the response ID, the first one
                    // returned is used.
                    var acceptanceResponse =
                         db.FirstOrDefault<SadAcceptanceResponsePoco>("Where [SadResponseID] = @0", latestResponse.SadResponseId);
                    if (acceptanceResponse == null)
                    {
                        throw new InvalidOperationException(string.Format("Unable to locate Sad Acceptance Response for SadReponseID: [{0}]", latestResponse.SadResponseId));
                    }

                    // Only the acceptance response's RowVersion is incremented here; the summary
                    // below is saved with its loaded RowVersion.
                    acceptanceResponse.IcsCodeId = context.icsCodeId;
                    acceptanceResponse.RowVersion = acceptanceResponse.RowVersion + 1;
                    m_Logger
                        .Debug(
                            x =>
                            x.Message(
                                "Invoking Database to update ICS code with ID: [{0}] on SadAcceptanceResponseID: [{1}]",
                                context.icsCodeId, acceptanceResponse.SadAcceptanceResponseId));
                    db.Update(acceptanceResponse);

                    m_Logger
                       .Debug(
                           x =>
                           x.Message(
                               "Invoking Database to fetch AcceptanceSummary associated to SadHeaderID: [{0}]",
                               latestResponse.SadHeaderId));
                    // The summary is found through the chosen response's SadHeaderId rather than
                    // through the declaration, so it belongs to the same header as that response.
                    var acceptanceSummaryPoco = db.FirstOrDefault<AcceptanceSummaryPoco>("WHERE SadHeaderID = @0", latestResponse.SadHeaderId);
                    if (acceptanceSummaryPoco == null)
                    {
                        throw new InvalidOperationException(string.Format("Unable to locate acceptance summary for SadHeaderID: [{0}]",
                                                                           latestResponse.SadHeaderId));
                    }
                    m_Logger
                        .Debug(
                            x =>
                            x.Message(
                                "Invoking Database to update ICS code with ID: [{0}] on AcceptanceSummary with ID: [{1}]",
                                context.icsCodeId, acceptanceSummaryPoco.AcceptanceSummaryId));
                    acceptanceSummaryPoco.IcsCodeId = context.icsCodeId;
                    db.Update(acceptanceSummaryPoco);
                }
            }
        }
        #endregion
    }
}
