// Written for the build: the three IJobAssociationDataProvider link methods that no file holds, in the form of
// LinkCdsDeclarationToJob / LinkOfflineImportCdsDeclarationToJob (ALVOVIA/.../JobAssociationDataProvider.cs), each handing on
// to the CreateOrUpdateJobTaskStatus...Record helper that the first commit already holds.
using System;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    public partial class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        /// <summary>
        /// Links a CDS offline export declaration to a job. It passes its own link table, link
        /// column and log label to LinkDeclarationRecordToJob, and hands over the record writer as
        /// a lambda so the write runs later, inside the lock, on the same database.
        /// </summary>
        public void LinkOfflineExportCdsDeclarationToJob(Guid jobHeaderId, Guid jobTypeId, Guid cdsOfflineExportDeclarationId, ICredential userCredential)
        {
            LinkDeclarationRecordToJob("[Job].[JobTaskStatusCdsOfflineExport]", "CdsOfflineExportDeclarationID", "CDS Offline Export DeclarationID", jobHeaderId, cdsOfflineExportDeclarationId,
                db => CreateOrUpdateJobTaskStatusCdsOfflineExportDeclarationRecord(db, jobHeaderId, jobTypeId, cdsOfflineExportDeclarationId, userCredential));
        }

        /// <summary>
        /// Same flow as the offline export link, but against the safety and security declaration
        /// link table and column.
        /// </summary>
        public void LinkSafetyAndSecurityDeclarationToJob(Guid jobHeaderId, Guid jobTypeId, Guid safetyAndSecurityDeclarationId, ICredential userCredential)
        {
            LinkDeclarationRecordToJob("[Job].[JobTaskStatusSafetyAndSecurityDeclaration]", "SafetyAndSecurityDeclarationID", "Safety and Security DeclarationID", jobHeaderId, safetyAndSecurityDeclarationId,
                db => CreateOrUpdateJobTaskStatusSafetyAndSecurityDeclarationRecord(db, jobHeaderId, jobTypeId, safetyAndSecurityDeclarationId, userCredential));
        }

        /// <summary>
        /// Same flow as the offline export link, but against the ICS declaration link table and
        /// column.
        /// </summary>
        public void LinkIcsDeclarationToJob(Guid jobHeaderId, Guid jobTypeId, Guid icsDeclarationId, ICredential userCredential)
        {
            LinkDeclarationRecordToJob("[Job].[JobTaskStatusIcsDeclaration]", "IcsDeclarationID", "ICS DeclarationID", jobHeaderId, icsDeclarationId,
                db => CreateOrUpdateJobTaskStatusIcsDeclarationRecord(db, jobHeaderId, jobTypeId, icsDeclarationId, userCredential));
        }

        private void LinkDeclarationRecordToJob(string linkTable, string linkColumn, string description, Guid jobHeaderId, Guid declarationId, Action<IDatabase> createOrUpdateRecord)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Linking {0}: [{1}] to JobHeaderID: [{2}]", description, declarationId, jobHeaderId));
                // The lock covers both the check and the write. Two threads sharing this provider
                // therefore cannot both see "no link" and then both create one.
                lock (m_LockObject)
                {
                    using (var db = m_DatabaseProvider.GetDatabase())
                    using (db.Enlist())
                    {
                        // be sure the declaration is not already linked to some other job
                        var sql = Sql.Builder.Select(new[] { "[JTS].*" })
                            .From(new[] { "[Job].[JobTaskStatus] [JTS]" })
                            .InnerJoin(linkTable + " [LINK]").On("[LINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                            .Where("[LINK].[" + linkColumn + "] = @0 AND [JTS].[IsDeleted] = 0", declarationId);

                        // Only rows with IsDeleted = 0 count, so a soft-deleted link does not
                        // block a new one. The first row decides the outcome: if its job matches,
                        // the method returns; otherwise it throws. Later rows are never inspected.
                        foreach (var link in db.Fetch<JobTaskStatusPoco>(sql).ToList())
                        {
                            if (link.JobHeaderId == jobHeaderId)
                            {
                                m_Logger.Debug(x => x.Message("A link already exists between JobHeaderID: [{0}] and {1}: [{2}]. Nothing to do.", jobHeaderId, description, declarationId));
                                return;
                            }

                            throw new InvalidOperationException(string.Format("{0}: [{1}] is already linked to JobHeaderID: [{2}]. Cannot link it to more than one job", description, declarationId, link.JobHeaderId));
                        }

                        // Reached only when no live link exists. The callback gets the same db
                        // that ran the check.
                        createOrUpdateRecord(db);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged with the declaration and job IDs, including the "already
                // linked" InvalidOperationException. The bare throw then rethrows it with its
                // original stack trace.
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to link {0} [{1}] to JobHeaderID [{2}]", description, declarationId, jobHeaderId).Exception(ex));
                throw;
            }
        }
    }
}
