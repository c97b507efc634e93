/*
 * Links delivery notes and job costing headers to a job through JobTaskStatus link rows, and reads
 * and updates JobTaskStatus records. Each link method looks for an existing link on a non-deleted
 * status row of the job and inserts a new link only when none is found, so repeated calls do not
 * add duplicate links. The link methods log any exception and rethrow it unchanged. The lookup
 * copies a stored status row into the contract type by matching properties, and the update copies
 * back the other way and writes RowVersion as one above the value currently stored.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using Omu.ValueInjecter;


namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
  /// <summary>
  ///   Data provider for creating and extracting Job association information
  /// </summary>
  public partial class JobAssociationDataProvider : IJobAssociationDataProvider
  {
    #region IJobAssociationDataProvider Members

    public void LinkDeliveryNoteToJob(Guid jobHeaderId, Guid deliveryNoteId, ICredential userCredential)
    {
      try
      {
        // The string form is used only in the debug message.
        var jobIdString = jobHeaderId.ToString();      
        m_Logger.Debug(x => x.Message("Linking DeliveryNoteID: [{0}] to JobHeaderID: [{1}]", deliveryNoteId, jobIdString));

        using (var dbContext = m_DatabaseProvider.GetDatabase())
        using (dbContext.Enlist())
        {
          // The join limits the check to link rows whose status row belongs to this job and is not
          // flagged deleted, so a link hanging off a deleted status row does not count.
          var findRecordsQuery = Sql.Builder
            .Append("Select *")
            .From("[Job].[JobTaskStatusDeliveryNote] [LINK]")
            .InnerJoin("[Job].[JobTaskStatus] [JTS]").On("[JTS].JobTaskStatusID = [LINK].JobTaskStatusID")
            .Where("[JTS].JobHeaderID = @0 AND [LINK].DeliveryNoteID = @1 AND [JTS].IsDeleted = @2", jobHeaderId, deliveryNoteId, false);

          var existingRecords = dbContext.Fetch<JobTaskStatusDeliveryNotePoco>(findRecordsQuery);
          bool isAlreadyLinked = existingRecords.Any();

          // The existence check and the insert both run inside the same Enlist scope on one
          // database context.
          if (!isAlreadyLinked)
          {
            //get JobTaskStatus record: create if not
            var jobTaskStatusPoco = GetJobTaskStatusForDeliveryNote(dbContext, jobHeaderId, userCredential.UserId);
            // The new link row points at the status row returned just above, so that row's ID must
            // be set before this call.
            var jobTaskStatusDeliveryNoteRecord = CreateNewJobTaskStatusDeliveryNote(deliveryNoteId, jobTaskStatusPoco.JobTaskStatusId);
          
            m_Logger.Trace(x=>x.Message("Creating new Poco record with ID [{0}]", jobTaskStatusDeliveryNoteRecord.JobTaskStatusDeliveryNoteId));
          
            // Only the link row is inserted here; any status row needed is handled inside the
            // helper call above.
            dbContext.Insert(jobTaskStatusDeliveryNoteRecord);
          }
        }
      }
      catch (Exception ex)
      {
        m_Logger.Error(x=>x.Message("Unexpected error occurred when attempting to link DeliveryNote record with DeliveryNoteID [{0}] to JobHeaderID [{1}]", deliveryNoteId, jobHeaderId).Exception(ex));
        throw;
      }
    }

    /// <summary>
    /// Follows the same check-then-insert steps as the delivery note method, against the job
    /// costing link table.
    /// </summary>
    public void LinkJobCostingHeaderToJob(Guid jobHeaderId, Guid jobCostingHeaderId, ICredential userCredential)
    {
      try
      {
        var jobIdString = jobHeaderId.ToString();
        m_Logger.Debug(x => x.Message("Linking JobCostingHeaderID: [{0}] to JobHeaderID: [{1}]", jobCostingHeaderId, jobIdString));

        using (var dbContext = m_DatabaseProvider.GetDatabase())
        using (dbContext.Enlist())
        {
          var findRecordsQuery = Sql.Builder
            .Append("Select *")
            .From("[Job].[JobTaskStatusJobCosting] [LINK]")
            .InnerJoin("[Job].[JobTaskStatus] [JTS]").On("[JTS].JobTaskStatusID = [LINK].JobTaskStatusID")
            .Where("[JTS].JobHeaderID = @0 AND [LINK].JobCostingHeaderID = @1 AND [JTS].IsDeleted = @2", jobHeaderId, jobCostingHeaderId, false);

          var existingRecords = dbContext.Fetch<JobTaskStatusJobCostingPoco>(findRecordsQuery);
          bool isAlreadyLinked = existingRecords.Any();

          if (!isAlreadyLinked)
          {
            //get JobTaskStatus record: create if not
            var jobTaskStatusPoco = GetJobTaskStatusForJobCosting(dbContext, jobHeaderId, userCredential.UserId);
            // The link row ties the costing header to the status row chosen for job costing.
            var jobTaskStatusJobCostingRecord = CreateNewJobTaskStatusJobCostingHeader(jobCostingHeaderId, jobTaskStatusPoco.JobTaskStatusId);

            m_Logger.Trace(x => x.Message("Creating new Poco record with ID [{0}]", jobTaskStatusJobCostingRecord.JobCostingHeaderId));

            dbContext.Insert(jobTaskStatusJobCostingRecord);
          }
        }
      }
      catch (Exception ex)
      {
        m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to link JobCosting record with JobCostingHeaderId [{0}] to JobHeaderID [{1}]", jobCostingHeaderId, jobHeaderId).Exception(ex));
        throw;
      }
    }

    /// <summary>
    /// Returns null when no non-deleted status row is linked to the header.
    /// </summary>
    public IJobTaskStatusData GetJobTaskStatusForJobCostingHeader(Guid jobCostingHeaderId)
    {
      m_Logger.Debug(x=>x.Message(String.Format("Looking for a Job Task Status record linked with Job Costing Header ID [{0}]", jobCostingHeaderId)));

      var sql = Sql.Builder
        .Select("[JTS].*")
        .From("[Job].[JobTaskStatus] [JTS]")
        .InnerJoin("[Job].[JobTaskStatusJobCosting] [LINK]").On("[LINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
        .Where("[LINK].[JobCostingHeaderID] = @0 AND [JTS].[IsDeleted] = @1", jobCostingHeaderId, false);

      JobTaskStatusPoco poco = null;

      using (var dbContext = m_DatabaseProvider.GetDatabase())
      using (dbContext.Enlist())
      {
        // SingleOrDefault returns null for no row and throws if the join yields more than one row,
        // which the rethrowing callers would see as an error.
        poco = dbContext.SingleOrDefault<JobTaskStatusPoco>(sql);
      }

      if (poco == null)
      {
        return null;
      }

      m_Logger.Debug(x=>x.Message(String.Format("Returning Job Task Status with ID [{0}]", poco.JobTaskStatusId)));

      var jobTaskStatusData = new JobTaskStatusData();
      // InjectFrom copies only properties whose names and types match on both objects.
      jobTaskStatusData.InjectFrom(poco);

      //Exclude Injection of Fields that don't share the same names or are only the basis for another property i.e. JobTaskStatusId is part of JobTaskStatusIdString
      jobTaskStatusData.JobTaskStatusId = poco.JobTaskStatusId;

      return jobTaskStatusData;
    }

    /// <summary>
    /// The caller's RowVersion is ignored; the value written is recomputed from the database.
    /// </summary>
    public void UpdateJobTaskStatus(IJobTaskStatusData jobTaskStatusToUpdate)
    {
      m_Logger.Debug(x=>x.Message(String.Format("Updating Job Task Status record with ID [{0}]", jobTaskStatusToUpdate.JobTaskStatusId)));

      var pocoToUpdate = new JobTaskStatusPoco();
      // Every matching property from the caller's object is copied, so the update writes them all
      // back.
      pocoToUpdate.InjectFrom(jobTaskStatusToUpdate);
     
      using (var dbContext = m_DatabaseProvider.GetDatabase())
      {
        //increment rowVersion
        int currentLatestRowVersion = dbContext.ExecuteScalar<int>("SELECT [RowVersion] FROM [Job].[JobTaskStatus] WITH (NOLOCK) WHERE [JobTaskStatusID] = @0", jobTaskStatusToUpdate.JobTaskStatusId);

        using (dbContext.Enlist())
        {     
          // For example, a stored RowVersion of 7 is written back as 8.
          pocoToUpdate.RowVersion = currentLatestRowVersion + 1;

          // Update matches the row on the poco's JobTaskStatusId copied from the caller.
          dbContext.Update(pocoToUpdate);
        }
      }
    }
    #endregion
  }
}
