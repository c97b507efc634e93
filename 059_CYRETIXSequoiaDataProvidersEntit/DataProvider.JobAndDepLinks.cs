/*
 * Links jobs, declarations and dep headers through the shared database provider. One lookup finds
 * the stock header attached to a job's non-deleted customs-warehouse task status. Two lookups
 * resolve a job header from a CDS or ICS declaration by delegating to per-declaration helper
 * classes. One update attaches a dep header to a declaration if it has none yet. Every method logs
 * failures with the input IDs and rethrows, so callers still receive the original exception.
 */
using System;
using PetaPoco;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    public partial class DataProvider : IEntityLinkingDataProvider
    {
        /// <summary>
        /// Joins stock-header link to task status to task, keeping rows for this job whose status
        /// is not deleted and whose task key equals CustomsWarehouseTaskKey. Returns null when
        /// nothing matches; with several matches, FirstOrDefault returns the first row and the
        /// query gives no ordering.
        /// </summary>
        public Guid? GetStockHeaderLinkedToJob(Guid jobHeaderId)
        {
            m_Logger.Debug(x => x.Message("About to get removal stock header id for jobHeader ID [{0}]", jobHeaderId));

            try
            {
                var sql = Sql.Builder
                    .Select("[JTSSH].[StockHeaderID]")
                    .From("[Job].[JobTaskStatusStockHeader] [JTSSH]")
                    .InnerJoin("[Job].[JobTaskStatus] [JTS]").On("[JTSSH].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                    .InnerJoin("[Job].[JobTask] [JT]").On("[JTS].[JobTaskID] = [JT].[JobTaskID]")
                    .Where("[JTS].[JobHeaderID] = @0 and [JTS].[IsDeleted] = @1 and [JT].[TaskKey] = @2",
                    jobHeaderId,
                    false,
                    CustomsWarehouseTaskKey);

                // The database object is disposed when the using block ends, on success or on an
                // exception.
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    return db.FirstOrDefault<Guid?>(sql);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured when trying to get stock header  id for jobHeader ID [{0}]", jobHeaderId).
                Exception(ex));
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        public Guid? GetJobHeaderIdLinkedToCdsDeclaration(Guid cdsDeclarationId)
        {

            try
            {
                // A new helper is built on each call and given the provider, not an open database.
                return new CdsDeclarationImpl(m_DatabaseProvider).GetJobHeaderIdLinkedToCdsDeclaration(cdsDeclarationId);
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error occurred getting Job Header ID link with CDS Declaration with ID [{0}]",
                    cdsDeclarationId).Exception(ex));
                throw;
            }
        }

        public Guid? GetJobHeaderIdLinkedToIcsDeclaration(Guid icsDeclarationId)
        {
            try
            {
                return new IcsDeclarationImpl(m_DatabaseProvider).GetJobHeaderIdLinkedToIcsDeclaration(icsDeclarationId);
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error occurred getting Job Header ID link with ICS Declaration with ID [{0}]",
                    icsDeclarationId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Requires the dep header to exist and to have no declaration yet. Otherwise it throws
        /// InvalidOperationException, which the catch below also logs and rethrows, so a dep header
        /// can be linked only once through this method.
        /// </summary>
        public void LinkDepHeaderToDeclaration(Guid depHeaderId, Guid declarationId)
        {
            m_Logger.Debug(x => x.Message("Processing request to link DepHeaderID: [{0}] to DeclarationID: [{1}]. Querying database to fetch depheader",
                depHeaderId, declarationId));

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // The read and the update both run inside the scope returned by Enlist, which
                    // is disposed after the update.
                    using (db.Enlist())
                    {
                        // Only a WHERE clause is passed, so PetaPoco builds the SELECT from
                        // DepHeaderPoco's table mapping.
                        var depHeader = db.FirstOrDefault<DepHeaderPoco>("Where DepHeaderID = @0", depHeaderId);

                        if (depHeader == null)
                        {
                            throw new InvalidOperationException(string.Format("No depHeader exists with ID: [{0}]", depHeaderId));
                        }

                        if (depHeader.DeclarationId.HasValue)
                        {
                            throw new InvalidOperationException(string.Format("DepHeader with ID: [{0}] is already associated to DeclarationID: [{1}]", depHeaderId,
                                depHeader.DeclarationId.Value));
                        }

                        // RowVersion is set one above the value just read, e.g. 4 becomes 5. The
                        // WHERE clause matches on DepHeaderID alone.
                        var sql = Sql.Builder.Append("Update [Dep].[DepHeader] SET " +
                            "[DeclarationID] = @0, " +
                            "[RowVersion] = @1 " +
                            "WHERE [DepHeaderID] = @2",
                            declarationId, depHeader.RowVersion + 1, depHeaderId);

                        m_Logger.Debug(x => x.Message("About to update depHeader by setting DeclarationID: [{0}]",
                                declarationId));

                        // The affected-row count returned by Execute is not checked.
                        db.Execute(sql);
                    }

                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured when trying to LinkDepHeaderToDeclaration" +
                    "for DepHeaderID: [{0}] and DeclarationID: [{1}]", depHeaderId, declarationId).Exception(ex));

                throw;
            }
        }
    }
}
