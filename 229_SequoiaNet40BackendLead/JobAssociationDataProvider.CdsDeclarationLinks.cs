/*
 * Links and unlinks CDS declarations and offline-import CDS declarations to job headers through
 * JobTaskStatus rows, which are joined to declarations by link tables. Both link methods hold the
 * shared m_LockObject while they check for an existing non-deleted link and then create one. The
 * check either returns quietly when the declaration is already on the same job, throws when it is
 * on another job, or falls through to a CreateOrUpdate helper. Unlinking soft-deletes the linked
 * status row, removes the link rows and inserts a fresh, open, unlinked copy of the status row.
 * Every method logs any exception and rethrows it.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    public partial class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        public void LinkCdsDeclarationToJob(Guid jobHeaderId, Guid jobTypeId, Guid cdsDeclarationId, ICredential userCredential)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Linking CdsDeclarationID: [{0}] to JobHeaderID: [{1}]", cdsDeclarationId, jobHeaderId));

                m_Logger.Debug(x => x.Message("Waiting to acquire lock"));
                // Holding the lock across both the check and the create means two concurrent calls
                // in this process cannot both see no link and then both create one.
                lock (m_LockObject)
                {
                    m_Logger.Debug(x => x.Message("Lock acquired"));

                    using (var db = m_DatabaseProvider.GetDatabase())
                    using (db.Enlist())
                    {
                        // be sure the DecDecID is not already linked to some other job
                        var sql = Sql.Builder.Select(new[] { "[JTS].*" })
                            .From(new[] { "[Job].[JobTaskStatus] [JTS]" })
                            .InnerJoin("[Job].[JobTaskStatusCdsDeclaration] [LINK]").On("[LINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                            .Where("[LINK].[CdsDeclarationID] = @0 AND [JTS].[IsDeleted] = 0", cdsDeclarationId);

                        // The IsDeleted = 0 filter ignores status rows soft-deleted by
                        // UnlinkCdsDeclarationFromJob, so a declaration that was unlinked earlier
                        // can be linked again.
                        var res = db.Fetch<JobTaskStatusPoco>(sql).ToList();

                        // Only the first row decides the outcome, because each pass either returns
                        // or throws. If it is on the same job, the call does nothing. If it is on
                        // any other job, the call throws. An empty result skips the loop and goes
                        // on to creation.
                        foreach (var link in res)
                        {
                            //actual linking is already there, no need to go any further
                            if (link.JobHeaderId == jobHeaderId)
                            {
                                m_Logger.Debug(x => x.Message(
                                    "A link already exists between JobHeaderID: [{0}] and CDS Declaration: [{1}]. Nothing to do.",
                                    jobHeaderId, cdsDeclarationId));

                                return;
                            }

                            throw new System.InvalidOperationException(
                                string.Format("CDS DeclarationID: [{0}] is already linked to JobHeaderID: [{1}]. Cannot Link CDS Declaration to more than 1 job",
                                cdsDeclarationId, link.JobHeaderId));
                        }

                        //at this point we are sure that there is no existing linkage between JobHeaderId and CdsDeclarationId

                        CreateOrUpdateJobTaskStatusCdsDeclarationRecord(db, jobHeaderId, jobTypeId, cdsDeclarationId, userCredential);
                    }
                }
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original stack trace. The InvalidOperationException for
                // a declaration already linked to another job also passes through here, so it is
                // logged as an error too.
                m_Logger.Error(x => x
                    .Message("Unexpected error occurred when attempting to link JobCosting record with cdsDeclarationId [{0}] to JobHeaderID [{1}]", cdsDeclarationId, jobHeaderId)
                    .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Unlike the link methods, this one takes no lock.
        /// </summary>
        public void UnlinkCdsDeclarationFromJob(Guid cdsDeclarationId, Guid jobHeaderId, ICredential userCredential)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var sql = Sql.Builder.Select(new[] { "[JTS].*" })
                        .From(new[] { "[Job].[JobTaskStatus] [JTS]" })
                        .InnerJoin("[Job].[JobTaskStatusCdsDeclaration] [CSDLINK]")
                        .On("[CSDLINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                        .Where("[JTS].[IsDeleted] = 0 AND [CSDLINK].[CdsDeclarationID] = @0", cdsDeclarationId);

                    // SingleOrDefault returns null when no row matches. If more than one
                    // non-deleted status row is linked to the declaration, it throws, and that
                    // exception is logged and rethrown below.
                    JobTaskStatusPoco existingJobTaskStatus = db.SingleOrDefault<JobTaskStatusPoco>(sql);

                    // A missing link and a link to a different job are treated alike: both throw,
                    // and nothing is changed.
                    if (existingJobTaskStatus == null || !existingJobTaskStatus.JobHeaderId.Equals(jobHeaderId))
                    {
                        throw new System.InvalidOperationException(
                            string.Format("CDS Declaration [{0}] is not linked to Job [{1}]",
                            cdsDeclarationId, jobHeaderId));
                    }

                    m_Logger.Debug(x => x.Message("Setting JobTaskStatus with ID [{0}] to incomplete", existingJobTaskStatus.JobTaskStatusId));

                    // Clearing the completion fields before the copy below means the replacement
                    // row also starts as not completed.
                    existingJobTaskStatus.IsCompleted = false;
                    existingJobTaskStatus.CompletedBy = null;
                    existingJobTaskStatus.CompletedOn = null;

                    // A null credential is recorded as Guid.Empty rather than failing.
                    existingJobTaskStatus.ModifiedBy = userCredential != null ? userCredential.UserId : Guid.Empty;
                    existingJobTaskStatus.ModifiedOn = DateTime.Now;
                    // RowVersion is advanced by hand. For example, a row at version 3 is written
                    // back as version 4 with IsDeleted set.
                    existingJobTaskStatus.RowVersion = existingJobTaskStatus.RowVersion + 1;
                    existingJobTaskStatus.IsDeleted = true;

                    // The old status row is kept as a soft-deleted record rather than removed.
                    db.Update(existingJobTaskStatus);

                    m_Logger.Debug(x => x.Message("Deleting JobTaskStatusCdsDeclaration for CDS Declaration with ID [{0}]", cdsDeclarationId));

                    // This removes every link row for the declaration, whichever status row it
                    // points to, so afterwards no status row is linked to it.
                    db.Execute("DELETE FROM [Job].[JobTaskStatusCdsDeclaration] WHERE [CdsDeclarationID] = @0", cdsDeclarationId);

                    var linkedJobTaskStatusForDelete = new JobTaskStatusPoco();

                    // InjectFrom copies the matching properties of the updated row, including the
                    // cleared completion fields and the new ModifiedBy and ModifiedOn values.
                    linkedJobTaskStatusForDelete.InjectFrom(existingJobTaskStatus);

                    // Giving the copy a new GuidComb id, resetting IsDeleted to false and
                    // restarting RowVersion at 1 lets it be inserted beside the soft-deleted
                    // original. The job keeps an open task status that no declaration is linked
                    // to.
                    linkedJobTaskStatusForDelete.JobTaskStatusId = GuidComb.NewComb();
                    linkedJobTaskStatusForDelete.IsDeleted = false;
                    linkedJobTaskStatusForDelete.RowVersion = 1;

                    db.Insert(linkedJobTaskStatusForDelete);

                }
            }
            catch (Exception ex)
            {
                // The message leaves out the ids. The exception itself, including the not-linked
                // message built above, carries them.
                m_Logger.Error(x => x.Message("Error while unlinking a CDS Declaration from a JobHeader record").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// This follows the same lock, check and create steps as LinkCdsDeclarationToJob, but
        /// against the JobTaskStatusCdsOfflineImport link table. It shares the same m_LockObject,
        /// so it also serializes with ordinary CDS links.
        /// </summary>
        public void LinkOfflineImportCdsDeclarationToJob(Guid jobHeaderId, Guid jobTypeId, Guid cdsOfflineImportDeclarationId, ICredential userCredential)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Linking CdsOfflineImportDeclarationID: [{0}] to JobHeaderID: [{1}]", cdsOfflineImportDeclarationId, jobHeaderId));

                m_Logger.Debug(x => x.Message("Waiting to acquire lock"));
                lock (m_LockObject)
                {
                    m_Logger.Debug(x => x.Message("Lock acquired"));

                    using (var db = m_DatabaseProvider.GetDatabase())
                    using (db.Enlist())
                    {
                        // be sure the DecDecID is not already linked to some other job
                        var sql = Sql.Builder.Select(new[] { "[JTS].*" })
                            .From(new[] { "[Job].[JobTaskStatus] [JTS]" })
                            .InnerJoin("[Job].[JobTaskStatusCdsOfflineImport] [LINK]").On("[LINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                            .Where("[LINK].[CdsOfflineImportDeclarationID] = @0 AND [JTS].[IsDeleted] = 0", cdsOfflineImportDeclarationId);

                        // As in the CDS link method, soft-deleted status rows are ignored, so only
                        // a live link blocks or short-circuits the call.
                        var res = db.Fetch<JobTaskStatusPoco>(sql).ToList();

                        // The first row alone decides: the same job returns, any other job throws,
                        // and an empty result goes on to create the link.
                        foreach (var link in res)
                        {
                            //actual linking is already there, no need to go any further
                            if (link.JobHeaderId == jobHeaderId)
                            {
                                m_Logger.Debug(x => x.Message(
                                    "A link already exists between JobHeaderID: [{0}] and CDS offline import DeclarationID: [{1}]. Nothing to do.",
                                    jobHeaderId, cdsOfflineImportDeclarationId));

                                return;
                            }

                            throw new System.InvalidOperationException(
                                string.Format("CDS Offline Import DeclarationID: [{0}] is already linked to JobHeaderID: [{1}]. Cannot Link Offline Import CDS Declaration to more than one job",
                                cdsOfflineImportDeclarationId, link.JobHeaderId));
                        }

                        //at this point we are sure that there is no existing linkage between JobHeaderId and CdsDeclarationId

                        CreateOrUpdateJobTaskStatusCdsOfflineImportDeclarationRecord(db, jobHeaderId, jobTypeId, cdsOfflineImportDeclarationId, userCredential);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged with both ids and then rethrown unchanged.
                m_Logger.Error(x => x
                    .Message("Unexpected error occurred when attempting to link JobCosting record with CdsOfflineImportDeclarationId [{0}] to JobHeaderID [{1}]", cdsOfflineImportDeclarationId, jobHeaderId)
                    .Exception(ex));
                throw;
            }
        }
    }
}
