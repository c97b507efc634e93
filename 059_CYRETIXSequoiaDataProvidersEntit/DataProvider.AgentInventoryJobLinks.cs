/*
 * Creates and removes link records that tie an agent inventory item to a declaration or to a job.
 * LinkAgentInventoryToDeclaration allows at most one declaration per inventory item and one
 * inventory item per declaration. It inserts a row only when neither side is linked yet. The two
 * unlink methods find the job link from either end and hard-delete it. They then delete the
 * matching task-efficiency row and soft-delete its task status. Each method does all its reads and
 * writes inside one database and Enlist scope, and logs any exception before rethrowing it.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    public partial class DataProvider : IEntityLinkingDataProvider
    {
        /// <summary>
        /// Associates AgentInventory record with a Declaration
        /// </summary>
        public void LinkAgentInventoryToDeclaration(Guid agentInventoryId, Guid declarationId, Guid userId)
        {
            // Conflicts raised below as InvalidOperationException also pass through this catch, so
            // they are logged as errors before reaching the caller.
            try
            {
                m_Logger.Debug(x => x.Message("Linking AgentInventoryID [{0}] to Declaration ID [{1}]", agentInventoryId, declarationId));

                // Both lookups and the insert share this database and Enlist scope. The Enlist
                // scope is disposed before the database, because nested using blocks dispose the
                // inner one first.
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // get the link from the AgentInventory PK
                    AgentInventoryDeclarationPoco existingLinkFromInventory = GetAgentInventoryDeclarationLinkFromAgentInventoryId(db, agentInventoryId);

                    // get the link from the Declaration PK
                    AgentInventoryDeclarationPoco existingLinkFromDeclaration = GetAgentInventoryDeclarationLinkFromDeclarationId(db, declarationId);

                    // does a different link exist for AgentInventory?
                    if (existingLinkFromInventory != null)
                    {
                        // is the link for a different Declaration?
                        if (!existingLinkFromInventory.DeclarationId.Equals(declarationId))
                        {
                            // Suppose inventory A is linked to declaration D1. A request to link A
                            // to D2 stops here, and nothing is inserted.
                            throw new InvalidOperationException(String.Format("AgentInventory with ID [{0}] is associated to another Declaration with ID [{1}]", agentInventoryId, existingLinkFromInventory.DeclarationId));
                        }
                    }

                    // does a different link exist for Declaration?
                    if (existingLinkFromDeclaration != null)
                    {
                        // is the link for a different AgentInventory?
                        if (!existingLinkFromDeclaration.AgentInventoryId.Equals(agentInventoryId))
                        {
                            // This is the mirror check from the declaration side: declaration D
                            // already belongs to another inventory item.
                            throw new InvalidOperationException(String.Format("Declaration with ID [{0}] is associated to another AgentInventory with ID [{1}]", declarationId, existingLinkFromDeclaration.AgentInventoryId));
                        }
                    }

                    // has link been created?
                    if (existingLinkFromInventory != null)
                    {
                        // if existing new link already exists, skip
                        if (existingLinkFromInventory.DeclarationId.Equals(declarationId))
                        {
                            // Both checks have passed, so any existing inventory link must point
                            // at this declaration. Repeating a link call therefore changes
                            // nothing.
                            m_Logger.Trace(x => x.Message("AgentInventory with ID [{0}] is already associated to Declaration with ID [{1}]", agentInventoryId, declarationId));
                            return;
                        }
                    }

                    // otherwise create a link
                    AgentInventoryDeclarationPoco newPoco = new AgentInventoryDeclarationPoco
                        {
                            AgentInventoryDeclarationId = GuidComb.NewComb(),
                            AgentInventoryId = agentInventoryId,
                            DeclarationId = declarationId,
                            IsDeleted = false,
                        };

                    // Reaching this point means neither the inventory item nor the declaration has
                    // a link. The new row gets a freshly generated key.
                    m_Logger.Trace(x => x.Message("Creating new AgentInventoryDeclaration record with ID [{0}]", newPoco.AgentInventoryDeclarationId));

                    // now save the new link - we dont care about the PK
                    db.Insert(newPoco);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to link AgentInventory record with AgentInventory ID [{0}] to Declaration ID [{1}]", agentInventoryId, declarationId)
                              .Exception(ex));
                // A bare throw keeps the original exception type and stack trace, so callers still
                // see the InvalidOperationException from the checks above.
                throw;
            }
        }

        /// <summary>
        /// Removes link between AgentInventory and Job
        /// </summary>
        public void UnlinkAgentInventoryFromJob(Guid agentInventoryId, Guid userId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Unlinking AgentInventoryID [{0}] from a Job", agentInventoryId));

                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {

                    // Only the one link returned by the helper is handled, and it decides which
                    // job's task records are touched below.
                    JobAgentInventoryPoco existingLink = GetJobAgentInventoryLinkFromAgentInventoryId(db, agentInventoryId);
                    if (existingLink == null)
                    {
                        m_Logger.Debug(x => x.Message("AgentInventoryID [{0}] not linked with a Job", agentInventoryId));
                        // Without a job link there is nothing to delete, and no task records are
                        // looked up.
                        return;
                    }

                    // delete records
                    db.Delete(existingLink);

                    // We also need to end the task efficiency associated!!!!
                    var existingTskEfficiency = db.SingleOrDefault<JobTaskStatusAgentInventoryPoco>(
                        "WHERE AgentInventoryID = @0 AND JobHeaderID = @1 AND IsDeleted = @2",
                        agentInventoryId,
                        existingLink.JobHeaderId,
                        false);

                    // The lookup above takes JobHeaderId from the link object after its row was
                    // deleted; the object in memory still holds the value. SingleOrDefault throws
                    // if several rows match. With no efficiency row the method ends here and
                    // leaves the task status unchanged.
                    if (existingTskEfficiency == null) return;

                    // The efficiency row is hard-deleted first. Its JobTaskStatusId is then read
                    // from the object in memory.
                    db.Delete(existingTskEfficiency);

                    // Only a status that is not already soft-deleted matches.
                    var existingTaskStatus = db.SingleOrDefault<JobTaskStatusPoco>(
                        "WHERE JobTaskStatusID = @0 AND IsDeleted = @1",
                        existingTskEfficiency.JobTaskStatusId,
                        false);

                    if (existingTaskStatus == null) return;

                    // The task status is cleared of its completer, and the acting user and local
                    // server time are stamped on it.
                    existingTaskStatus.CompletedBy = null;
                    existingTaskStatus.CompletedBy = null;
                    existingTaskStatus.ModifiedBy = userId;
                    existingTaskStatus.ModifiedOn = DateTime.Now;
                    // Unlike the two rows deleted above, the status row stays in the table and is
                    // only flagged as deleted.
                    existingTaskStatus.IsDeleted = true;
                    // RowVersion is incremented in code before the update writes it; for example,
                    // 3 becomes 4.
                    existingTaskStatus.RowVersion = existingTaskStatus.RowVersion + 1;

                    db.Update(existingTaskStatus);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to delete link between AgentInventory ID [{0}] and a Job", agentInventoryId)
                              .Exception(ex));
                // The exception is rethrown unchanged after logging.
                throw;
            }
        }

        /// <summary>
        /// Removes link between Job and AgentInventory
        /// </summary>
        public void UnlinkJobFromAgentInventory(Guid jobHeaderId, Guid userId)
        {
            try
            {
                // This mirrors UnlinkAgentInventoryFromJob but starts from the job side. The
                // JobHeaderID is logged here, and the inventory ID comes from the link found
                // below.
                m_Logger.Debug(x => x.Message("Unlinking JobHeaderID [{0}] from an AgentInventory", jobHeaderId));
                
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // get the link from the JobHeader PK
                    JobAgentInventoryPoco existingLink = GetJobAgentInventoryLinkFromJobHeaderId(db, jobHeaderId);
                    if (existingLink == null)
                    {
                        m_Logger.Debug(x => x.Message("JobHeaderID [{0}] not linked with an AgentInventory", jobHeaderId));
                        // A job with no inventory link returns without touching any task records.
                        return;
                    }

                    // delete records
                    db.Delete(existingLink);

                    // We also need to end the task efficiency associated!!!!
                    var existingTskEfficiency = db.SingleOrDefault<JobTaskStatusAgentInventoryPoco>(
                        "WHERE AgentInventoryID = @0 AND JobHeaderID = @1 AND IsDeleted = @2", 
                        existingLink.AgentInventoryId,
                        jobHeaderId,
                        false);

                    // This lookup pairs the link's AgentInventoryId with the jobHeaderId argument.
                    // That is the same pair the other unlink method uses, reached from the
                    // opposite end. A missing efficiency row stops the method here.
                    if (existingTskEfficiency == null) return;

                    // The efficiency row is hard-deleted. Its JobTaskStatusId stays readable on
                    // the object for the next lookup.
                    db.Delete(existingTskEfficiency);

                    var existingTaskStatus = db.SingleOrDefault<JobTaskStatusPoco>(
                        "WHERE JobTaskStatusID = @0 AND IsDeleted = @1",
                        existingTskEfficiency.JobTaskStatusId,
                        false);

                    // If the status row is missing or already soft-deleted, the link and
                    // efficiency deletions above are all that happens.
                    if (existingTaskStatus == null) return;

                    existingTaskStatus.CompletedBy = null;
                    existingTaskStatus.CompletedBy = null;
                    existingTaskStatus.ModifiedBy = userId;
                    existingTaskStatus.ModifiedOn = DateTime.Now;
                    // This is a soft delete with the same field changes as in
                    // UnlinkAgentInventoryFromJob. RowVersion is raised by one just after it.
                    existingTaskStatus.IsDeleted = true;
                    existingTaskStatus.RowVersion = existingTaskStatus.RowVersion + 1;

                    db.Update(existingTaskStatus);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to delete link between JobHeader ID [{0}] and an AgentInventory", jobHeaderId)
                              .Exception(ex));
                // The exception is rethrown after logging, so callers still see the failure.
                throw;
            }
        }
    }
}
