/*
 * Looks up the records linked to collection and delivery notes through PetaPoco queries, and
 * removes a collection note's link to a job task. Each method opens its own database from
 * m_DatabaseProvider, runs one or two lookups by identifier and disposes it before returning, so
 * calls share only the logger and provider fields. Lookups return Guid.Empty when a link or its
 * target row is absent, and any exception is logged at error level and rethrown. Job header
 * lookups take two steps: the note's link row gives a JobTaskStatusId, and that JobTaskStatus row
 * gives the JobHeaderId.
 */
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using System;
using System.Linq;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    public partial class DataProvider : IEntityLinkingDataProvider
    {
        /// <summary>
        /// Deletes the note's link row and then soft-deletes the job task status it pointed to, so
        /// the status row stays in the table with IsDeleted set instead of being removed.
        /// </summary>
        public void UnlinkCollectionNoteFromJob(Guid collectionNoteId, Guid userId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("About to delete row from [Job].[JobTaskStatusCollectionNote] where CollectionNoteID: [{0}]", collectionNoteId));

                // The delete and the update both run inside the Enlist scope, and the using
                // statements dispose that scope before the database.
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // delete the row from JobTaskStatusCollectionNote
                    var jobTaskCollectionNoteLink = db.SingleOrDefault<JobTaskStatusCollectionNotePoco>("Where CollectionNoteID = @0", collectionNoteId);

                    if (jobTaskCollectionNoteLink == null)
                    {
                        m_Logger.Debug(x => x.Message("No Link found in [Job].[JobTaskStatusCollectionNote] with CollectionNoteID: [{0}]", collectionNoteId));
                        // Returning here leaves JobTaskStatus untouched, so calling again for a
                        // note that is already unlinked only logs and raises no error.
                        return;
                    }

                    db.Delete(jobTaskCollectionNoteLink);

                    m_Logger.Debug(x => x.Message("Deleted row from [Job].[JobTaskStatusCollectionNote] with CollectionNoteID: [{0}]", collectionNoteId));

                    // update the row to isDeleted in [Job].[JobTaskStatus]
                    var jobTaskStatus = db.FirstOrDefault<JobTaskStatusPoco>("Where JobTaskStatusID = @0", jobTaskCollectionNoteLink.JobTaskStatusId);

                    // A missing status row is only logged, and the link deletion above still
                    // stands.
                    if (jobTaskStatus != null)
                    {
                        m_Logger.Debug(x => x.Message("Updating [Job].[JobTaskStatus] IsDeleted = 'true' where JobTaskStatusID: [{0}]", jobTaskStatus.JobTaskStatusId));

                        jobTaskStatus.IsDeleted = true;
                        jobTaskStatus.ModifiedBy = userId;
                        jobTaskStatus.ModifiedOn = DateTime.Now;
                        // RowVersion is advanced in code before the update, so a row read with 4
                        // is written back with 5, along with the caller's userId and local
                        // DateTime.Now.
                        jobTaskStatus.RowVersion = jobTaskStatus.RowVersion + 1;
                        db.Update(jobTaskStatus);
                    }
                    else
                        m_Logger.Debug(x => x.Message("Could not find a row to update to deleted in [Job].[JobTaskStatus] with JobTaskStatusID: [{0}]", jobTaskCollectionNoteLink.JobTaskStatusId));
                }

            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured whilst trying to delete link from [Job].[JobTaskStatusCollectionNote] with CollectionNoteID: [{0}]", collectionNoteId).Exception(ex));
                // A bare throw rethrows the original exception with its stack trace once it has
                // been logged.
                throw;
            }
        }

        /// <summary>
        /// Returns the QuanebexInventoryId linked to the note, or Guid.Empty when there is no link
        /// row, so a missing link and a stored empty identifier look the same to callers.
        /// </summary>
        public Guid GetQuanebexInventoryIdentifierRelatedToCollectionNote(Guid collectionNoteId)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("Querying [System].[QuanebexInventoryCollectionNote] for CollectionNoteID: [{0}]", collectionNoteId));

                    var entity = db.SingleOrDefault<CollectionNoteQuanebexInventoryPoco>("WHERE [CollectionNoteID] = @0", collectionNoteId);

                    return entity != null ? entity.QuanebexInventoryId : Guid.Empty;
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve CollectionNoteQuanebexInventoryPoco with ID: [{0}]", collectionNoteId));
                throw;
            }
        }

        /// <summary>
        /// Follows the same steps as the Quanebex lookup, but reads the agent inventory link and
        /// returns AgentInventoryId.
        /// </summary>
        public Guid GetAgentInventoryIdentifierRelatedToCollectionNote(Guid collectionNoteId)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("Querying [System].[AgentInventoryCollectionNote] for CollectionNoteID: [{0}]", collectionNoteId));

                    var entity = db.SingleOrDefault<CollectionNoteAgentInventoryPoco>("WHERE [CollectionNoteID] = @0", collectionNoteId);

                    return entity != null ? entity.AgentInventoryId : Guid.Empty;
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve CollectionNoteAgentInventoryPoco with ID: [{0}]", collectionNoteId));
                throw;
            }
        }

        /// <summary>
        /// Returns Guid.Empty if either the link or the status row is missing. The status lookup
        /// uses FirstOrDefault, so rows sharing a status ID give the first one rather than
        /// throwing. After UnlinkCollectionNoteFromJob the link row is gone, so this returns
        /// Guid.Empty for that note.
        /// </summary>
        public Guid GetJobHeaderIdentifierRelatedToCollectionNote(Guid collectionNoteId)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("Querying [Job].[JobTaskStatusCollectionNote] for CollectionNoteID: [{0}]", collectionNoteId));

                    var jobTaskCollectionNoteLink = db.SingleOrDefault<JobTaskStatusCollectionNotePoco>("WHERE [CollectionNoteID] = @0", collectionNoteId);

                    if (jobTaskCollectionNoteLink == null)
                        return Guid.Empty;

                    var jobTaskStatus = db.FirstOrDefault<JobTaskStatusPoco>("WHERE [JobTaskStatusID] = @0", jobTaskCollectionNoteLink.JobTaskStatusId);

                    return jobTaskStatus != null ? jobTaskStatus.JobHeaderId : Guid.Empty;
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve CollectionNoteAgentInventoryPoco with ID: [{0}]", collectionNoteId));
                throw;
            }
        }

        /// <summary>
        /// Works like the collection-note job header lookup but reads JobTaskStatusDeliveryNote,
        /// which UnlinkCollectionNoteFromJob never touches.
        /// </summary>
        public Guid GetJobHeaderIdentifierRelatedToDeliveryNote(Guid deliveryNoteId)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("Querying [Job].[JobTaskStatusDeliveryNote] for DeliveryNoteID: [{0}]", deliveryNoteId));

                    var jobTaskDeliveryNoteLink = db.SingleOrDefault<JobTaskStatusDeliveryNotePoco>("WHERE [DeliveryNoteID] = @0", deliveryNoteId);

                    if (jobTaskDeliveryNoteLink == null)
                        return Guid.Empty;

                    var jobTaskStatus = db.FirstOrDefault<JobTaskStatusPoco>("WHERE [JobTaskStatusID] = @0", jobTaskDeliveryNoteLink.JobTaskStatusId);

                    return jobTaskStatus != null ? jobTaskStatus.JobHeaderId : Guid.Empty;
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve DeliveryNoteAgentInventoryPoco with ID: [{0}]", deliveryNoteId));
                throw;
            }
        }
    }
}
