/*
 * Removes and reads the link rows between declarations, job headers, job task statuses and agent
 * inventories, and inserts links between collection notes and inventories. Each unlink marks a row
 * IsDeleted and updates it rather than deleting it, so a link can be found again by reading
 * deleted rows. Every method opens and enlists its own database inside using blocks. The unlink
 * and insert methods log any failure and rethrow it.
 */
#region Using Directives
using System;
using System.Linq;

using CYRETIX.Common.DataAccess.PetaPoco;

using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;

using PetaPoco;

using CYRETIX.Common;
using CYRETIX.Common.Logging;

using CYRETIX.Sequoia.DataProvider.Contracts;
#endregion

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    public partial class DataProvider : IEntityLinkingDataProvider
    {
        #region IEntityLinkingDataProvider Members
        /// <summary>
        /// Runs a three-step cascade: soft-delete the JobDeclaration row, then the live
        /// JobTaskStatusDeclaration for the same declaration, then mark that task status as
        /// incomplete. Each step returns early when its row is missing, and any updates already
        /// made stay in place. The userId is recorded only in the last step.
        /// </summary>
        public void UnlinkJobFromDeclaration(Guid declarationId, Guid userId)
        {
            m_Logger.Debug(x => x.Message("Unlinking Declaration with ID [{0}] from JobHeader", declarationId));

            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    JobDeclarationPoco declarationLink = GetJobDeclarationLinkFromDeclarationId(database, declarationId);

                    if (declarationLink == null)
                    {
                        m_Logger.Debug(x => x.Message("DeclaratonID [{0}] not linked with a JobHeader", declarationId));
                        return; // no link to remove
                    }

                    declarationLink.IsDeleted = true;
                    m_Logger.Trace(x => x.Message("Soft deleting JobDeclaration ID [{0}]", declarationLink.JobDeclarationId));
                    database.Update(declarationLink);

                    // SingleOrDefault throws when two live task links share this declaration. The
                    // catch below logs that exception and rethrows it.
                    JobTaskStatusDeclarationPoco declarationJobTaskLink = database.SingleOrDefault<JobTaskStatusDeclarationPoco>("WHERE IsDeleted = @0 AND DeclarationID = @1", false, declarationId);
                    if (declarationJobTaskLink == null)
                    {
                        return; // no task link to remove
                    }

                    declarationJobTaskLink.IsDeleted = true;
                    m_Logger.Trace(x => x.Message("Soft deleting JobTaskStatusDeclaration ID [{0}]", declarationJobTaskLink.JobTaskStatusDeclarationId));
                    database.Update(declarationJobTaskLink);

                    JobTaskStatusPoco jobTaskStatus = database.SingleOrDefault<JobTaskStatusPoco>("WHERE IsDeleted = @0 AND JobTaskStatusID = @1", false, declarationJobTaskLink.JobTaskStatusId);
                    if (jobTaskStatus == null)
                    {
                        return; // no task link to reset
                    }

                    // Reopens the task by clearing every completion field. RowVersion is raised by
                    // hand, so a row at version 3 is saved as 4.
                    jobTaskStatus.IsCompleted = false;
                    jobTaskStatus.CompletedBy = null;
                    jobTaskStatus.CompletedOn = null;
                    jobTaskStatus.ModifiedOn = DateTime.Now;
                    jobTaskStatus.ModifiedBy = userId;
                    jobTaskStatus.RowVersion++;
                    m_Logger.Trace(x => x.Message("Updating JobTaskStatus ID [{0}] to incomplete", jobTaskStatus.JobTaskStatusId));
                    database.Update(jobTaskStatus);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to unlink DeclarationID [{0}] from a JobHeader", declarationId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Looks up the link from the agent inventory side. When no live link exists, nothing is
        /// written and the method returns normally. Two live links for one inventory make
        /// SingleOrDefault throw.
        /// </summary>
        public void UnlinkAgentInventoryFromDeclaration(Guid agentInventoryId, Guid userId)
        {
            m_Logger.Debug(x => x.Message("Unlinking AgentInventory ID [{0}] from a Declaration", agentInventoryId));

            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    AgentInventoryDeclarationPoco declarationLink = database.SingleOrDefault<AgentInventoryDeclarationPoco>("WHERE AgentInventoryID = @0 AND IsDeleted = @1", agentInventoryId, false);

                    if (declarationLink != null)
                    {
                        declarationLink.IsDeleted = true;
                        database.Update(declarationLink);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to delete link between AgentInventory ID [{0}] and Declaration", agentInventoryId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Mirrors the method above, but finds the live link by DeclarationID instead of
        /// AgentInventoryID.
        /// </summary>
        public void UnlinkDeclarationFromAgentInventory(Guid declarationId, Guid userId)
        {
            m_Logger.Debug(x => x.Message("Unlinking AgentInventory from Declaration ID [{0}]", declarationId));

            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    AgentInventoryDeclarationPoco declarationLink = database.SingleOrDefault<AgentInventoryDeclarationPoco>("WHERE DeclarationID = @0 AND IsDeleted = @1", declarationId, false);

                    if (declarationLink != null)
                    {
                        declarationLink.IsDeleted = true;
                        database.Update(declarationLink);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to delete link between AgentInventory and Declaration ID [{0}]", declarationId).Exception(ex));
                throw;
            }
        }


        /// <summary>
        /// Starts as null and stays null when the helper finds no link row, so callers must handle
        /// an inventory with no declaration.
        /// </summary>
        public Guid? GetDeclarationIdLinkedToAgentInventory(Guid agentInventoryId)
        {
            Guid? declarationId = null;

            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                AgentInventoryDeclarationPoco agentInventoryLink = GetAgentInventoryDeclarationLinkFromAgentInventoryId(database, agentInventoryId);

                if (agentInventoryLink != null)
                {
                    declarationId = agentInventoryLink.DeclarationId;
                }
            }

            return declarationId;
        }

        /// <summary>
        /// Same pattern as the method above: null unless the helper returns a JobDeclaration row,
        /// in which case its JobHeaderId is returned.
        /// </summary>
        public Guid? GetJobHeaderIdLinkedToDeclaration(Guid declarationId)
        {
            Guid? jobHeaderId = null;

            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                JobDeclarationPoco jobDeclarationLink = GetJobDeclarationLinkFromDeclarationId(database, declarationId);

                if (jobDeclarationLink != null)
                {
                    jobHeaderId = jobDeclarationLink.JobHeaderId;
                }
            }

            return jobHeaderId;
        }

        public void LinkCollectionNoteToQuanebexInventory(Guid collectionNoteId, Guid quanebexInventorytoryId)
        {
            // The row is built before the try block, so both the debug line and the error log can
            // show its IDs, including the newly made key.
            CollectionNoteQuanebexInventoryPoco poco = new CollectionNoteQuanebexInventoryPoco()
                                                   {
                                                       QuanebexInventoryCollectionNoteId = GuidComb.NewComb(),
                                                       QuanebexInventoryId = quanebexInventorytoryId,
                                                       CollectionNoteId = collectionNoteId
                                                   };

            m_Logger.Debug(x => x.Message("About to insert into [System].[QuanebexInventoryCollectionNote] with CollectionNoteId: [{0}], QuanebexInventoryId: [{1}] where QuanebexInventoryCollectionNoteId: [{2}] ", collectionNoteId, quanebexInventorytoryId, poco.QuanebexInventoryCollectionNoteId));

            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    database.Insert(poco);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message(string.Format("An unexpected error occured whist trying to insert QuanebexInventoryCollectionNote into the database with Collection Note ID: [{0}] and QuanebexInventory ID: [{1}] ", poco.CollectionNoteId, poco.QuanebexInventoryId)).Exception(ex));
                throw;
            }
        }
        #endregion
    }
}
