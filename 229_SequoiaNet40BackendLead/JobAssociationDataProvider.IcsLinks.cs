/*
 * Unlinks ICS declarations and CDS offline import declarations from jobs, and looks up which job
 * an ICS declaration is linked to. Each unlink method works in one database scope: it finds the
 * non-deleted JobTaskStatus row joined to the declaration's link table, checks that the row
 * belongs to the given job, and marks it incomplete and deleted with a higher RowVersion. It then
 * removes the link rows and inserts a live copy of the changed row under a new ID. The lookup
 * method runs the same join but reads only the job header ID. Failures in the unlink methods are
 * logged and rethrown.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    public partial class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        /// <summary>
        /// Throws InvalidOperationException when the declaration has no live status row or that row
        /// belongs to another job; otherwise the old status row ends up deleted and a fresh,
        /// incomplete copy without a link replaces it.
        /// </summary>
        public void UnlinkIcsDeclarationFromJob(Guid icsDeclarationId, Guid jobHeaderId, ICredential userCredential)
        {
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    // Every read and write below runs inside the scope returned by Enlist, which
                    // is disposed before the database is.
                    using (database.Enlist())
                    {
                        //check if the ics declaration is indeed linked to the provided job and isnt deleted
                        Sql selectJobTaskStatusQuery =
                            Sql.Builder.Select("[JTS].*")
                               .From("[Job].[JobTaskStatus] [JTS]")
                               .InnerJoin("[Job].[JobTaskStatusIcsDeclaration] [SASLINK]")
                               .On("[SASLINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                               .Where("[JTS].[IsDeleted] = 0 AND [SASLINK].[IcsDeclarationID] = @0", icsDeclarationId);

                        // SingleOrDefault returns null when no row matches and throws when more
                        // than one non-deleted row matches; the catch below logs that exception
                        // and rethrows it.
                        var existingJobTaskStatus = database.SingleOrDefault<JobTaskStatusPoco>(selectJobTaskStatusQuery);

                        // For example, a link found for job A while jobHeaderId is job B fails
                        // here, and nothing has been written yet.
                        if (existingJobTaskStatus == null || !existingJobTaskStatus.JobHeaderId.Equals(jobHeaderId))
                        {
                            throw
                                new InvalidOperationException(
                                    string.Format("Ics declaration [{0}] is not linked to Job [{1}]",
                                                  icsDeclarationId,
                                                  jobHeaderId));
                        }

                        m_Logger.Debug(x => x.Message("Setting JobTaskStatus with ID [{0}] to incomplete",
                                                      existingJobTaskStatus.JobTaskStatusId));

                        existingJobTaskStatus.IsCompleted = false;
                        existingJobTaskStatus.CompletedBy = null;
                        existingJobTaskStatus.CompletedOn = null;
                        //JOB-ARC-VERSION
                        existingJobTaskStatus.ModifiedBy = userCredential != null ? userCredential.UserId : Guid.Empty;
                        existingJobTaskStatus.ModifiedOn = DateTime.Now;
                        // A row at RowVersion 3 is saved as version 4 and deleted, while the copy
                        // inserted below restarts at 1.
                        existingJobTaskStatus.RowVersion += 1;
                        existingJobTaskStatus.IsDeleted = true;

                        // The old row is written as deleted before the link is removed, so later
                        // joins on this declaration no longer find it.
                        database.Update(existingJobTaskStatus);

                        m_Logger.Debug(x => x.Message("Deleting JobTaskStatusIcsDeclaration for IcsDeclaration with ID [{0}]",
                                                      icsDeclarationId));

                        // The filter is on the declaration ID alone, so every link row for this
                        // declaration is removed, not only the one to this status row.
                        database.Execute("DELETE FROM [Job].[JobTaskStatusIcsDeclaration] WHERE [IcsDeclarationID] = @0",
                                         icsDeclarationId);

                        JobTaskStatusPoco jobTaskStatusForArchive = new JobTaskStatusPoco();
                        // InjectFrom copies matching properties after the changes above, so the
                        // copy already has the cleared completion fields and new modifier. It also
                        // takes IsDeleted true and the raised RowVersion, which the next lines
                        // overwrite.
                        jobTaskStatusForArchive.InjectFrom(existingJobTaskStatus);

                        // A new ID lets Insert add a second row instead of colliding with the key
                        // of the row just updated.
                        jobTaskStatusForArchive.JobTaskStatusId = GuidComb.NewComb();
                        jobTaskStatusForArchive.IsDeleted = false;
                        jobTaskStatusForArchive.RowVersion = 1;
                        database.Insert(jobTaskStatusForArchive);
                    }
                }
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original exception and stack trace for the caller after
                // logging.
                m_Logger.Error(x => x.Message("Error while unlinking IcsDeclaration from a JobHeader record")
                                    .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns the job header ID of the non-deleted status row linked to the declaration, or
        /// null when none is linked; ExecuteScalar reads the first column of the first row.
        /// </summary>
        public Guid? GetJobLinkedToIcsDeclaration(Guid icsDeclarationId)
        {
            m_Logger.Debug(x => x.Message(
                "Querying JobTaskStatus and JobTaskStatusIcsDeclaration to get JobHeaderID linked with IcsDeclaration ID [{0}]",
                icsDeclarationId));

            Sql selectJobHeaderIdQuery =
                Sql.Builder.Select("[JTS].[JobHeaderID]")
                   .From("[Job].[JobTaskStatus] [JTS]")
                   .InnerJoin("[Job].[JobTaskStatusIcsDeclaration] [JTSSAS]")
                   .On("[JTSSAS].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                   .Where("[JTS].[IsDeleted] = 0 AND [JTSSAS].[IcsDeclarationID] = @0", icsDeclarationId);

            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    return database.ExecuteScalar<Guid?>(selectJobHeaderIdQuery);
                }
            }
        }

        /// <summary>
        /// Same sequence as the ICS unlink, but the link comes from JobTaskStatusCdsOfflineImport
        /// and is keyed by the CDS offline import declaration ID.
        /// </summary>
        public void UnlinkOfflineImportCdsDeclarationFromJob(Guid cdsOfflineImportDeclarationId, Guid jobHeaderId, ICredential userCredential)
        {
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        //check if the cds declaration is indeed linked to the provided job and isnt deleted
                        Sql selectJobTaskStatusQuery =
                            Sql.Builder.Select("[JTS].*")
                               .From("[Job].[JobTaskStatus] [JTS]")
                               .InnerJoin("[Job].[JobTaskStatusCdsOfflineImport] [CDSLINK]")
                               .On("[CDSLINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                               .Where("[JTS].[IsDeleted] = 0 AND [CDSLINK].[CdsOfflineImportDeclarationID] = @0", cdsOfflineImportDeclarationId);

                        // Null when no live row links this declaration; more than one live row
                        // makes this call throw.
                        var existingJobTaskStatus = database.SingleOrDefault<JobTaskStatusPoco>(selectJobTaskStatusQuery);

                        // Nothing is written before this check, so a mismatch leaves both the
                        // status row and the link untouched.
                        if (existingJobTaskStatus == null || !existingJobTaskStatus.JobHeaderId.Equals(jobHeaderId))
                        {
                            throw
                                new InvalidOperationException(
                                    string.Format("CDS offline import declaration [{0}] is not linked to Job [{1}]",
                                                  cdsOfflineImportDeclarationId,
                                                  jobHeaderId));
                        }

                        m_Logger.Debug(x => x.Message("Setting JobTaskStatus with ID [{0}] to incomplete",
                                                      existingJobTaskStatus.JobTaskStatusId));

                        existingJobTaskStatus.IsCompleted = false;
                        existingJobTaskStatus.CompletedBy = null;
                        existingJobTaskStatus.CompletedOn = null;
                        //JOB-ARC-VERSION
                        existingJobTaskStatus.ModifiedBy = userCredential != null ? userCredential.UserId : Guid.Empty;
                        existingJobTaskStatus.ModifiedOn = DateTime.Now;
                        existingJobTaskStatus.RowVersion += 1;
                        // As in the ICS path, the old row stays stored as deleted rather than
                        // being removed.
                        existingJobTaskStatus.IsDeleted = true;

                        database.Update(existingJobTaskStatus);

                        m_Logger.Debug(x => x.Message("Deleting JobTaskStatusCdsOfflineImport for CDS offline import declaration with ID [{0}]",
                                                      cdsOfflineImportDeclarationId));

                        // Removes every CDS link row for this declaration, including any that
                        // point at other status rows.
                        database.Execute(@"DELETE FROM [Job].[JobTaskStatusCdsOfflineImport] WHERE [CdsOfflineImportDeclarationID] = @0",
                                         cdsOfflineImportDeclarationId);

                        JobTaskStatusPoco jobTaskStatusForArchive = new JobTaskStatusPoco();
                        // The copy takes the incomplete state set above and then gets a new ID,
                        // IsDeleted false and RowVersion 1, so it becomes the only live row.
                        jobTaskStatusForArchive.InjectFrom(existingJobTaskStatus);

                        jobTaskStatusForArchive.JobTaskStatusId = GuidComb.NewComb();
                        jobTaskStatusForArchive.IsDeleted = false;
                        jobTaskStatusForArchive.RowVersion = 1;
                        database.Insert(jobTaskStatusForArchive);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged with the exception and then rethrown, so callers still see the original
                // failure.
                m_Logger.Error(x => x.Message("Error while unlinking a CDS Declaration from a JobHeader record")
                                    .Exception(ex));
                throw;
            }
        }
    }
}
