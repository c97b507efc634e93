/*
 * Connects safety and security declarations to jobs through job task status rows and the
 * JobTaskStatusSafetyAndSecurityDeclaration link table, and can undo that connection. Both lookups
 * follow the link in opposite directions and ignore task statuses marked IsDeleted. Unlinking
 * first checks that the declaration belongs to the given job. It then marks the current status
 * incomplete and soft-deleted, removes the declaration's link rows, and inserts a fresh copy of
 * the status, so the job still has a live, incomplete task. Each method opens its own database
 * from m_DatabaseProvider and runs its statements inside db.Enlist().
 */
using System;
using System.Data.Common;
using System.Linq;

using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;

using global::PetaPoco;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    /// <summary>
    /// PetaPoco Job Association Data Provider
    /// </summary>
    public partial class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        #region Public methods

        /// <summary>
        /// Gets the job header linked to SafetyAndSecurity declaration.
        /// </summary>
        /// <param name="safetyAndSecurityDeclarationId">The safety and security declaration identifier.</param>
        /// <returns></returns>
        public Guid? GetJobLinkedToSafetyAndSecurityDeclaration(Guid safetyAndSecurityDeclarationId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Querying JobTaskStatus and JobTaskStatusSafetyAndSecurityDeclaration to get JobHeaderID linked with SafetyAndSecurity Declaration ID [{0}]", safetyAndSecurityDeclarationId)));
            // Selects only the job header column. ExecuteScalar returns the first row's value, so
            // the result is null when no non-deleted status is linked to the declaration.
            var sql = Sql.Builder.Select(new[] { "[JTS].[JobHeaderID]" })
                .From(new[] { "[Job].[JobTaskStatus] [JTS]" })
                .InnerJoin("[Job].[JobTaskStatusSafetyAndSecurityDeclaration] [JTSSAS]")
                .On("[JTSSAS].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                .Where("[JTS].[IsDeleted] = 0 AND [JTSSAS].[SafetyAndSecurityDeclarationID] = @0", safetyAndSecurityDeclarationId);
            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    Guid? jobHeaderId = db.ExecuteScalar<Guid?>(sql);
                    return jobHeaderId;
                }
            }
        }

        /// <summary>
        /// Gets the safety and security declarations linked to job.
        /// </summary>
        /// <param name="jobHeaderId">The job header identifier.</param>
        /// <returns></returns>
        public System.Collections.Generic.IList<System.Guid> GetSafetyAndSecurityDeclarationsLinkedToJob(System.Guid jobHeaderId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Querying JobTaskStatus and JobTaskStatusSafetyAndSecurityDeclaration to get SafetyAndSecurity Declaration IDs linked with JobHeaderID [{0}]", jobHeaderId)));
            // This reverses the lookup above: it filters on the job instead of the declaration and
            // returns one declaration ID per matching link row.
            var sql = Sql.Builder.Select(new[] { "[JTSSAS].[SafetyAndSecurityDeclarationID]" })
                .From(new[] { "[Job].[JobTaskStatus] [JTS]" })
                .InnerJoin("[Job].[JobTaskStatusSafetyAndSecurityDeclaration] [JTSSAS]")
                .On("[JTSSAS].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                .Where("[JTS].[IsDeleted] = 0 AND [JTS].[JobHeaderID] = @0", jobHeaderId);
            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    // Fetch gives an empty list rather than null when the job has no linked
                    // declarations.
                    var safetyAndSecurityDeclarationIds = db.Fetch<System.Guid>(sql);
                    return safetyAndSecurityDeclarationIds;
                }
            }
        }

        /// <summary>
        /// Unlinks the safety and security declaration from job.
        /// </summary>
        /// <param name="safetyAndSecurityDeclarationId">The safety and security declaration identifier.</param>
        /// <param name="userCredential">The user credential.</param>
        /// <exception cref="System.InvalidOperationException">SafetyAndSecurity declaration [{0}] is not linked to Job [{1}]</exception>
        public void UnlinkSafetyAndSecurityDeclarationFromJob(Guid safetyAndSecurityDeclarationId, Guid jobHeaderId, Sequoia.Common.Domain.Entities.Identity.ICredential userCredential)
        {
            // Any failure, including the not-linked check below, is logged and then rethrown
            // unchanged to the caller.
            try
            {
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // Loads the full status row so it can be updated and cloned.
                        // SingleOrDefault throws if more than one non-deleted status is linked to
                        // the declaration.
                        Sql sql = Sql.Builder.Select(new[] { "[JTS].*" }).From(new[] { "[Job].[JobTaskStatus] [JTS]" })
                            .InnerJoin("[Job].[JobTaskStatusSafetyAndSecurityDeclaration] [SASLINK]")
                            .On("[SASLINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                            .Where("[JTS].[IsDeleted] = 0 AND [SASLINK].[SafetyAndSecurityDeclarationID] = @0", safetyAndSecurityDeclarationId);
                        var existingJobTaskStatus = db.SingleOrDefault<JobTaskStatusPoco>(sql);
                        // Throws both when no link exists and when the link belongs to another
                        // job. For example, a declaration linked to job A throws when the call
                        // passes job B, and nothing is changed.
                        if (existingJobTaskStatus == null || (!existingJobTaskStatus.JobHeaderId.Equals(jobHeaderId)))
                        {
                            // trying to unlink a job which the declaration is not linked to
                            throw new System.InvalidOperationException(string.Format("SafetyAndSecurity declaration [{0}] is not linked to Job [{1}]", safetyAndSecurityDeclarationId, jobHeaderId));
                        }
                        m_Logger.Debug(x => x.Message(string.Format("Setting JobTaskStatus with ID [{0}] to incomplete", existingJobTaskStatus.JobTaskStatusId)));
                        existingJobTaskStatus.IsCompleted = false;
                        existingJobTaskStatus.CompletedBy = null;
                        existingJobTaskStatus.CompletedOn = null;
                        // With no credential the modifier is recorded as Guid.Empty.
                        existingJobTaskStatus.ModifiedBy = userCredential?.UserId ?? Guid.Empty;
                        existingJobTaskStatus.ModifiedOn = DateTime.Now;
                        existingJobTaskStatus.RowVersion = existingJobTaskStatus.RowVersion + 1;
                        // The old status is kept as a soft-deleted row rather than removed.
                        existingJobTaskStatus.IsDeleted = true;
                        db.Update(existingJobTaskStatus);
                        m_Logger.Debug(x => x.Message(string.Format("Deleting JobTaskStatusSafetyAndSecurityDeclaration for SafetyAndSecurity declaration with ID [{0}]", safetyAndSecurityDeclarationId)));
                        // Removes every link row for the declaration, not only the one on the
                        // status found above.
                        db.Execute("DELETE FROM [Job].[JobTaskStatusSafetyAndSecurityDeclaration] WHERE [SafetyAndSecurityDeclarationID] = @0", safetyAndSecurityDeclarationId);
                        // InjectFrom copies matching properties from the now soft-deleted row. The
                        // clone therefore keeps its job and task, and stays incomplete with the
                        // new modified stamp.
                        JobTaskStatusPoco clonnedJobTaskStatus = new JobTaskStatusPoco();
                        clonnedJobTaskStatus.InjectFrom(existingJobTaskStatus);
                        // A new comb GUID is given, and IsDeleted and RowVersion are reset, so the
                        // clone is inserted as a new live row. No link row points at it.
                        clonnedJobTaskStatus.JobTaskStatusId = CYRETIX.Common.GuidComb.NewComb();
                        clonnedJobTaskStatus.IsDeleted = false;
                        clonnedJobTaskStatus.RowVersion = 1;
                        db.Insert(clonnedJobTaskStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs before rethrowing so the failure is recorded even if the caller handles the
                // exception.
                m_Logger.Error(x => x.Message("Error while unlinking a SafetyAndSecurity declaration from a JobHeader record").Exception(ex));
                throw;
            }
        }

        #endregion Public methods
    }
}
