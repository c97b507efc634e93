/*
 * Reads, updates, deletes and links CFSP frontier, supplementary and orphaned supplementary
 * summary rows through PetaPoco. Each method opens its own database from the injected provider and
 * calls Enlist on it inside nested using blocks. Failures are logged with the key involved and
 * then rethrown, and nothing is held between calls apart from the provider and the logger. Reads
 * copy PetaPoco records onto private data classes with ValueInjecter and return null when no row
 * matches. The FSD methods resolve declaration ids to summary primary keys chunk by chunk and
 * stamp an FSD declaration id onto those rows, and the recount method rewrites a frontier's
 * supplementary declaration count from a joined query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    /// <summary>
    /// Holds no per-call state: every method opens and disposes its own database, so one instance
    /// can serve many calls in turn.
    /// </summary>
    internal class CfspDataProviderImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// The field initializer runs as part of the constructor, so
        /// GetCurrentMethod().DeclaringType resolves to this class and log entries are tagged with
        /// it.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public CfspDataProviderImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        #region Get

        /// <summary>
        /// PetaPoco completes a query that starts with WHERE into a full SELECT of the record's
        /// table. SingleOrDefault returns null when no row matches and throws when more than one
        /// does; that exception reaches the catch block and is rethrown after logging.
        /// </summary>
        internal ICfspFrontierSummaryData GetCfspFrontier(Guid primaryKey)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var frontier = database.SingleOrDefault<CfspFrontierSummaryPoco>("WHERE CfspFrontierSummaryID = @0", primaryKey);

                    // A missing row is not treated as an error here: it is logged at debug level
                    // and the caller receives null.
                    if (frontier == null)
                    {
                        m_Logger.Debug(x => x.Message("Failed to retrieve CFSP Frontier Summary with ID [{0}]", primaryKey));
                        return null;
                    }

                    // InjectFrom copies properties whose names and types match between the record
                    // and the data class; a property present on only one side keeps its default
                    // value.
                    var data = new CfspFrontierSummaryData();
                    data.InjectFrom(frontier);
                    return data;
                }
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace intact, after
                // the failure and the key have been logged.
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to get CFSP Frontier Summary with ID [{0}]", primaryKey).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Same flow as GetCfspFrontier but keyed on DeclarationID rather than the primary key. It
        /// therefore expects at most one supplementary summary per declaration; a second match
        /// makes SingleOrDefault throw.
        /// </summary>
        internal ICfspSupplementarySummaryData GetCfspSupplementarySummaryByDeclarationId(Guid declarationId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var summaryRecord = database.SingleOrDefault<CfspSupplementarySummaryPoco>("WHERE [DeclarationID] = @0", declarationId);

                    if (summaryRecord == null)
                    {
                        m_Logger.Debug(x => x.Message("Failed to retrieve CFSP Supplementary Summary with declaration ID [{0}]", declarationId));
                        return null;
                    }

                    var data = new CfspSupplementarySummaryData();
                    data.InjectFrom(summaryRecord);
                    return data;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to get CFSP Supplementary Summary with declaration ID [{0}]", declarationId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Same lookup pattern on the orphaned supplementary summary table, keyed by declaration
        /// id.
        /// </summary>
        internal ICfspOrphanedSupplementarySummaryData GetCfspOrphanedSupplementarySummaryByDeclarationId(Guid declarationId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var orphanedRecord = database.SingleOrDefault<CfspOrphanedSupplementarySummaryPoco>("WHERE [DeclarationID] = @0", declarationId);

                    if (orphanedRecord == null)
                    {
                        m_Logger.Debug(x => x.Message("Failed to retrieve CFSP Orphaned Supplementary Summary with declaration ID [{0}]", declarationId));
                        return null;
                    }

                    var data = new CfspOrphanedSupplementarySummaryData();
                    data.InjectFrom(orphanedRecord);
                    // The data class names this property ReportingDueTime while the record has
                    // ReportingDueDate, so name-based injection skips it and it is copied by hand.
                    // Without this line the returned value would stay null.
                    data.ReportingDueTime = orphanedRecord.ReportingDueDate;
                    return data;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to get CFSP Orphaned Supplementary Summary with declaration ID [{0}]", declarationId).Exception(ex));
                throw;
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Loads the current row, overlays the incoming values, then writes the whole record back.
        /// If no row has the given id, the method logs and returns without writing, so the caller
        /// gets no signal that nothing changed.
        /// </summary>
        internal void UpdateCfspFrontierSummary(ICfspFrontierSummaryData data)
        {
             try
            {
                 using (var database = m_DatabaseProvider.GetDatabase())
                 using (database.Enlist())
                 {
                     var frontier = database.SingleOrDefault<CfspFrontierSummaryPoco>("WHERE CfspFrontierSummaryID = @0", data.CfspFrontierSummaryId);

                     if (frontier == null)
                     {
                         m_Logger.Debug(x => x.Message("Failed to retrieve CFSP Frontier Summary with ID [{0}]", data.CfspFrontierSummaryId));
                         return;
                     }

                     frontier.InjectFrom(data);
                     // The bump comes after injection, so it applies to whatever value the record
                     // holds once the incoming data has been copied in. For example, a row holding
                     // RowVersion 4 is saved with 5.
                     frontier.RowVersion = frontier.RowVersion + 1;
                     database.Update(frontier);
                 }
            }
             catch (Exception ex)
             {
                 m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to updated CFSP Frontier Summary with ID [{0}]", data.CfspFrontierSummaryId).Exception(ex));
                 throw;
             }
        }

        #endregion

        #region Delete

        /// <summary>
        /// PetaPoco prefixes the WHERE clause with a DELETE on the record's table. An id with no
        /// row deletes nothing and raises no error, and the affected-row count is discarded.
        /// </summary>
        internal void DeleteCfspFrontierSummary(Guid primaryKey)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    database.Delete<CfspFrontierSummaryPoco>("WHERE CfspFrontierSummaryID = @0", primaryKey);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to delete CFSP Frontier Summary with ID [{0}]", primaryKey).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Same as the frontier delete, but on the supplementary summary table and matched by that
        /// table's own primary key rather than by declaration id.
        /// </summary>
        internal void DeleteCfspSupplementarySummary(Guid primaryKey)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    database.Delete<CfspSupplementarySummaryPoco>("WHERE CfspSupplementarySummaryID = @0", primaryKey);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to delete CFSP Supplementary Summary with ID [{0}]", primaryKey).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Same pattern for the orphaned supplementary summary table.
        /// </summary>
        internal void DeleteCfspOrphanedSupplementarySummary(Guid primaryKey)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    database.Delete<CfspOrphanedSupplementarySummaryPoco>("WHERE CfspOrphanedSupplementarySummaryID = @0", primaryKey);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to delete CFSP Orphaned Supplementary Summary with ID [{0}]", primaryKey).Exception(ex));
                throw;
            }
        }

        #endregion

        #region FSD

        /// <summary>
        /// Marks the frontier summaries of the given declarations as reported on an FSD declaration
        /// by setting IsdDueReportedOnFsdID. Each input Id is matched against DeclarationID, so the
        /// inputs are declaration ids. A SELECT first turns them into frontier summary primary
        /// keys, and the UPDATE then runs against those keys.
        /// </summary>
        internal void LinkFrontierDeclarationsToFsd(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> frontiers)
        {
            try
            {
                // PetaPoco expands a list argument into one SQL parameter per element, and SQL
                // Server caps a command at 2100 parameters. The declaration ids are therefore sent
                // in chunks, each sized for at most 2000 ids per query.
                var frontierGroupsOfTwoThousand = frontiers.Select(x => x.Id).ToList().GroupIdsIntoChunksOf2000();
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // Every chunk runs on the single database opened above, each as its own SELECT
                    // and UPDATE pair.
                    foreach (var groupOfTwo in frontierGroupsOfTwoThousand)
                    {
                        var frontierSummaryIds = database.Fetch<Guid>(
                                         @"SELECT [CfspFrontierSummaryID] FROM [Declaration].[CfspFrontierSummary] WHERE [DeclarationID] IN (@0)", groupOfTwo);

                        // When a chunk's declarations have no frontier summary, a debug message is
                        // logged and the loop moves on, so no UPDATE is issued for that chunk.
                        if (!frontierSummaryIds.Any())
                        {
                            m_Logger.Debug(string.Format("No CFSP Frontier Summary records found to link to FSD Declaration with ID [{0}]",fsdDeclarationId));
                            continue;
                        }

                        m_Logger.Debug(x => x.Message("Associating {0} CFSP Frontier Summary records with FSD Declaration with ID [{1}]", frontierSummaryIds.Count, fsdDeclarationId));

                        // The WHERE clause filters only on primary keys, so a row already linked
                        // to a different FSD is overwritten with the new id.
                        database.Execute(@" UPDATE
                                         [Declaration].[CfspFrontierSummary]
                                    SET [IsdDueReportedOnFsdID] = @0

                                    WHERE [CfspFrontierSummaryID] IN (@1)", fsdDeclarationId, frontierSummaryIds);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error linking frontier declarations to FSD with ID [{0}]", fsdDeclarationId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Same two-step flow as the frontier link, against the supplementary summary table, but
        /// setting FsdDeclarationID instead.
        /// </summary>
        internal void LinkSupplementarySummariesToFsd(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> supplementarySummaryRecords)
        {
            try
            {
                // Chunked for the same parameter-count reason as in LinkFrontierDeclarationsToFsd.
                var supplementarySummaryIdsOfTwoThousand = supplementarySummaryRecords.Select(x => x.Id).ToList().GroupIdsIntoChunksOf2000();
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    foreach (var groupOfIds in supplementarySummaryIdsOfTwoThousand)
                    {
                        var supplementarySummaryIds = database.Fetch<Guid>(
                                         @"SELECT [CfspSupplementarySummaryID] FROM [Declaration].[CfspSupplementarySummary] WHERE [DeclarationID] IN (@0)", groupOfIds);

                        if (!supplementarySummaryIds.Any())
                        {
                            m_Logger.Debug(string.Format("No CFSP Supplementary Summary records found to link to FSD Declaration with ID [{0}]", fsdDeclarationId));
                            continue;
                        }

                        m_Logger.Debug(x => x.Message("Associating {0} CFSP Supplementary Summary records with FSD Declaration with ID [{1}]", supplementarySummaryIds.Count, fsdDeclarationId));

                        database.Execute(@" UPDATE
                                         [Declaration].[CfspSupplementarySummary]
                                    SET [FsdDeclarationID] = @0

                                    WHERE [CfspSupplementarySummaryID] IN (@1)", fsdDeclarationId, supplementarySummaryIds);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error linking supplementary summary declarations to FSD with ID [{0}]", fsdDeclarationId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Same flow again for orphaned supplementary summaries, also setting FsdDeclarationID.
        /// </summary>
        internal void LinkOrphanedSupplementarySummariesToFsd(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> orphanedSupplementarySummaryRecords)
        {
            try
            {
                var orphanedSupplementarySummaryIdsOfTwoThousand = orphanedSupplementarySummaryRecords.Select(x => x.Id).ToList().GroupIdsIntoChunksOf2000();
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    foreach (var groupOfIds in orphanedSupplementarySummaryIdsOfTwoThousand)
                    {
                        var supplementarySummaryIds = database.Fetch<Guid>(
                                         @"SELECT [CfspOrphanedSupplementarySummaryID] FROM [Declaration].[CfspOrphanedSupplementarySummary] WHERE [DeclarationID] IN (@0)", groupOfIds);

                        if (!supplementarySummaryIds.Any())
                        {
                            m_Logger.Debug(string.Format("No CFSP Orphaned Supplementary Summary records found to link to FSD Declaration with ID [{0}]", fsdDeclarationId));
                            continue;
                        }

                        m_Logger.Debug(x => x.Message("Associating {0} CFSP Orphaned Supplementary Summary records with FSD Declaration with ID [{1}]", supplementarySummaryIds.Count, fsdDeclarationId));

                        database.Execute(@" UPDATE
                                         [Declaration].[CfspOrphanedSupplementarySummary]
                                    SET [FsdDeclarationID] = @0

                                    WHERE [CfspOrphanedSupplementarySummaryID] IN (@1)", fsdDeclarationId, supplementarySummaryIds);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error linking supplementary summary declarations to FSD with ID [{0}]", fsdDeclarationId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Recomputes a frontier summary's SupplementaryDeclarationCount from current rows and
        /// stores it, replacing whatever count was held before. A linked supplementary is counted
        /// only if its declaration is not deleted and has type code ISD, either directly or through
        /// the subtype of an offline import.
        /// </summary>
        internal void RecalculateFrontierSummarySuppDecCount(Guid frontierId)
        {
            try
            {
                // The LEFT JOINs keep declarations that have no offline import, so the OR can
                // still accept them on their own type code. Example: one deleted declaration, one
                // of another type with no ISD import, and one ISD declaration give a count of 1. A
                // frontier with no matching rows gives 0. NoLock hints let the count include rows
                // from other transactions that are not yet committed.
                var sql = Sql.Builder.Select("COUNT([CFSS].CfspSupplementarySummaryID)")
                                     .From("[Declaration].[CfspFrontierSummary] [CFS]")
                                     .InnerJoin("[Declaration].[CfspSupplementarySummary] [CFSS] With (NoLock)").On("[CFSS].CfspFrontierSummaryID = [CFS].CfspFrontierSummaryID")
                                     .InnerJoin("[Declaration].[Declaration] [DECLN] With (NoLock)").On("[DECLN].DeclarationID = [CFSS].DeclarationID")
                                     .InnerJoin("[Declaration].[DeclarationType] [DECLNTYPE] With (NoLock)").On("[DECLNTYPE].DeclarationTypeID = [DECLN].DeclarationTypeID")
                                     .LeftJoin("[Declaration].[OfflineImport] [OLI] With (NoLock)").On("[OLI].DeclarationID = [DECLN].DeclarationID")
                                     .LeftJoin("[Declaration].[DeclarationType] [OLITYPE] With (NoLock)").On("[OLITYPE].DeclarationTypeID = [OLI].DeclarationSubTypeID")

                                     .Where("[CFS].CfspFrontierSummaryID = @0 AND [DECLN].IsDeleted = 0 AND ([DECLNTYPE].Code = 'ISD' OR [OLITYPE].Code = 'ISD')", frontierId);

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // The next call is a PetaPoco Update<T>: SQL that starts with SET is prefixed
                    // with an UPDATE of the record's table, and the count is written even when it
                    // is 0.
                    var supplementaryDeclarationCount = database.ExecuteScalar<int>(sql);
                    database.Update<CfspFrontierSummaryPoco>(
                         @"SET [SupplementaryDeclarationCount] = @0 WHERE [CfspFrontierSummaryID] = @1", supplementaryDeclarationCount, frontierId);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error updating the Supplementary Declaration count for CFSP Frontier Summary with ID [{0}]", frontierId).Exception(ex));
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Private implementation returned through ICfspFrontierSummaryData. GetCfspFrontier fills
        /// it by name-matched injection, so a property is populated only if a record property of
        /// the same name and type exists.
        /// </summary>
        private class CfspFrontierSummaryData : ICfspFrontierSummaryData
        {
            public Guid CfspFrontierSummaryId { get; set; }
            public Guid AuthorisedTraderId { get; set; }
            public Guid DeclarationId { get; set; }
            public Guid? IsdDueReportedOnFsdId { get; set; }
            public DateTime? TaxPointDate { get; set; }
            public int SupplementaryDeclarationCount { get; set; }
            public string BranchReferenceCode { get; set; }
        }

        /// <summary>
        /// Filled the same way by GetCfspSupplementarySummaryByDeclarationId and returned through
        /// its interface.
        /// </summary>
        private class CfspSupplementarySummaryData : ICfspSupplementarySummaryData
        {
            public Guid CfspSupplementarySummaryId { get; set; }
            public Guid CfspFrontierSummaryId { get; set; }
            public Guid DeclarationId { get; set; }
            public Guid? FsdDeclarationId { get; set; }
            public DateTime? ReportingDueDate { get; set; }
            public DateTime? ReportingAcceptanceDate { get; set; }
            public string BranchReferenceCode { get; set; }
        }

        /// <summary>
        /// Filled by GetCfspOrphanedSupplementarySummaryByDeclarationId through injection plus one
        /// manual assignment.
        /// </summary>
        private class CfspOrphanedSupplementarySummaryData : ICfspOrphanedSupplementarySummaryData
        {
            public Guid CfspOrphanedSupplementarySummaryId { get; set; }
            public Guid DeclarationId { get; set; }
            public Guid? FsdDeclarationId { get; set; }
            public Guid AuthorisedTraderId { get; set; }
            /// <summary>
            /// Named differently from the record's ReportingDueDate, which is why the orphaned
            /// lookup assigns it by hand after injection.
            /// </summary>
            public DateTime? ReportingDueTime { get; set; }
            public DateTime? ReportingAcceptanceDate { get; set; }
            public string BranchReferenceCode { get; set; }
        }
    }
}
