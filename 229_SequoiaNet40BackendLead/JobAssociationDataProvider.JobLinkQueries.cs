/*
 * Answers which job a declaration or CDS offline import declaration belongs to, and links stock
 * headers and collection notes to a job. Each public method gets a database from
 * m_DatabaseProvider, opens an Enlist scope on it, runs its PetaPoco queries inside that scope and
 * disposes both on exit. Lookups return the JobHeaderID or null. The link methods first look for
 * an existing non-deleted link and insert rows only when none is found, so repeating a call with
 * the same ids adds nothing. Apart from the CDS lookup, failures are logged with the ids involved
 * and then rethrown.
 */
using System;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using PetaPoco;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using System.Linq;
using System.Dynamic;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
  public partial class JobAssociationDataProvider : IJobAssociationDataProvider
  {
    /// <summary>
    /// Retrieves the ID of the job linked to the given declaration (Import or  Export).
    /// </summary>
    public Guid? GetJobLinkedToDeclaration(Guid declarationId)
    {
      m_Logger.Debug(x => x.Message("Looking for Job associated with DeclarationID [{0}]", new object[]
      {
        declarationId
      }));
      // The result is set in the try block but returned after it, so the database and its Enlist
      // scope are disposed before the caller gets the value.
      Guid? result;
      try
      {
        JobDeclarationPoco jobDeclarationLink;
        using (IDatabase database = this.m_DatabaseProvider.GetDatabase())
        {
          using (database.Enlist())
          {
            // The helper takes the already enlisted database, so its query runs inside this scope
            // rather than opening its own connection.
            jobDeclarationLink = GetJobDeclarationLinkFromDeclarationId(database, declarationId);
          }
        }
        // A null link means no non-deleted JobDeclaration row has this DeclarationID.
        if (jobDeclarationLink == null)
        {
          m_Logger.Trace(x => x.Message("No JobDeclaration link found, returning null", new object[]{}));
          result = null;
        }
        else
        {
          m_Logger.Trace(x => x.Message("Declaration is linked with JobHeader ID [{0}]", new object[]
                        {
                          jobDeclarationLink.JobHeaderId
                        }));
          result = jobDeclarationLink.JobHeaderId;
        }
      }
      catch (Exception ex)
      {
        m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to get JobDeclaration record with DeclarationID [{0}]", declarationId)
        .Exception(ex));
        // A bare throw rethrows the original exception with its stack trace once the error has
        // been logged.
        throw;
      }      
      return result;
    }

    /// <remarks>See <see cref="IJobAssociationDataProvider.GetJobLinkedToCdsOfflineImportDeclaration"/> for more details.</remarks> 
    public Guid? GetJobLinkedToCdsOfflineImportDeclaration(Guid declarationId)
    {
      // The id is already formatted into the message by string.Format, so the argument array
      // passed to Message is empty.
      m_Logger.Debug(x => x.Message(string.Format("Querying JobTaskStatus and JobTaskStatusCdsDeclaration to get JobHeaderID linked with CDS Declaration ID [{0}]", 
        declarationId), new object[]{}));

      // Only task statuses with IsDeleted = 0 count, and the declaration id is bound to @0 rather
      // than concatenated into the SQL.
      var sql = global::PetaPoco.Sql.Builder.Select("[JTS].[JobHeaderID]")
        .From("[Job].[JobTaskStatus] [JTS]")
        .InnerJoin("[Job].[JobTaskStatusCdsOfflineImport] [JTSCD]")
          .On("[JTSCD].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
        .Where("[JTS].[IsDeleted] = 0 AND [JTSCD].[CdsOfflineImportDeclarationID] = @0", declarationId);
      
      Guid? result;
      
      using (IDatabase database = this.m_DatabaseProvider.GetDatabase())
      {
        using (database.Enlist())
        {
          // If no row matches, PetaPoco returns default(Guid?), which is null. If several rows
          // match, the query has no ORDER BY, so the row whose ID comes back is not defined.
          result = database.ExecuteScalar<Guid?>(sql);
        }
      }
      
      return result;
    }

    #region Shared

    /// <summary>
    /// The caller must pass an open database, and the caller owns that database and its enlistment.
    /// </summary>
    private JobDeclarationPoco GetJobDeclarationLinkFromDeclarationId(IDatabase database, Guid declarationId)
    {
      var queryString = "WHERE IsDeleted = @0 AND DeclarationID = @1";

      // PetaPoco adds its own SELECT for JobDeclarationPoco in front of this WHERE clause, with @0
      // bound to false and @1 to the declaration id. SingleOrDefault throws if more than one
      // non-deleted link exists for the declaration.
      var result = database.SingleOrDefault<JobDeclarationPoco>(queryString, false, declarationId);

      return result;
    }

    /// <remarks>See <see cref="IJobAssociationDataProvider.LinkStockHeaderToJob"/> for more details.</remarks> 
    public void LinkStockHeaderToJob(Guid jobHeaderId, Guid stockHeaderId, bool isCompleted, ICredential userCredential)
    {
      m_Logger.Debug(x => x.Message("Linking StockHeaderID [{0}] to JobHeader ID [{1}]", new object[]
                                                                         {
                                                                        stockHeaderId,
                                                                        jobHeaderId
                                                                         }));

      try
      {
        using (IDatabase database = this.m_DatabaseProvider.GetDatabase())
        {
          using (database.Enlist())
          {
            // The task found for this task URI supplies the JobTaskId used in both the lookup and
            // the new status row.
            var task = GetJobTask(database, "jobTask://customswarehouse.stockHeader");

            // The values are in the order of @0 to @3 in the query below, and false limits the
            // match to non-deleted statuses.
            var forwardParams = new object[] { jobHeaderId, task.JobTaskId, false, stockHeaderId };

            // PetaPoco adds the SELECT ... FROM JobTaskStatus for the poco in front of this join.
            // It finds any status that already links this stock header to this job and task.
            var newJobTaskStatus = database.Fetch<JobTaskStatusPoco>("Inner join Job.JobTaskStatusStockHeader ON JobTaskStatusStockHeader.JobTaskStatusID= JobTaskStatus.JobTaskStatusID \r\n" +
                                                             "WHERE JobTaskStatus.JobHeaderID = @0 AND \r\n" +
                                                             "JobTaskStatus.JobTaskID = @1 AND \r\n" +
                                                             "JobTaskStatus.IsDeleted = @2 AND \r\n" +
                                                             "JobTaskStatusStockHeader.StockHeaderID = @3", forwardParams);


            // Only when no link exists is a status created, so isCompleted has no effect on a link
            // that already exists.
            if (!newJobTaskStatus.Any())
            {
              // The empty array passes no existing statuses to the helper. Adding the new status
              // to the list lets First() return it below.
              newJobTaskStatus.Add(CreateNewJobTaskStatus(jobHeaderId, task, userCredential.UserId, new JobTaskStatusPoco[0], isCompleted));

              m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]", new object[]
                                                                         {
                                                                           newJobTaskStatus.First().JobTaskStatusId
                                                                         }));

              // The status row is inserted before the link row because the link is built from this
              // inserted status.
              database.Insert(newJobTaskStatus.First());

              var jobTaskStatusStockHeaders = CreateNewJobTaskStatusStockHeader(stockHeaderId, newJobTaskStatus.First());

              //We need to split out each insert statement here, since PetaPoco doesn't properly return the new ID on the dynamic object if we insert multiple related objects
              m_Logger.Trace(x => x.Message("Creating new Poco record with ID [{0}]", new object[]
                                                                         {
                                                                           jobTaskStatusStockHeaders.JobTaskStatusStockHeaderId
                                                                         }));
              database.Insert(jobTaskStatusStockHeaders);
            }
          }
        }
      }
      catch (Exception ex)
      {
        m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to link Declaration record with DeclarationID [{0}] to JobHeader ID [{1}]", 
          stockHeaderId,
          jobHeaderId)
          .Exception(ex));
        throw;
      }
    }

    /// <remarks>See <see cref="IJobAssociationDataProvider.LinkCollectionNoteToJob"/> for more details.</remarks> 
    public void LinkCollectionNoteToJob(Guid jobHeaderId, Guid collectionNoteId, ICredential userCredential)
    {
      m_Logger.Debug(x => x.Message("Linking CollectionNoteID: [{0}] to JobHeaderID: [{1}]",  collectionNoteId, jobHeaderId));
      try
      {
        using (IDatabase database = this.m_DatabaseProvider.GetDatabase())
        {
          using (database.Enlist())
          {

            //Look up if there are any TaskStatus rows already linked to a collection note which is linked to a job...   - IE check to see if the job already has one or multiple collection notes.
            var existingTaskStatuses = database.Fetch<JobTaskStatusCollectionNotePoco>(
              Sql.Builder.Append("Select *")
                  .From("[Job].[JobTaskStatusCollectionNote] [LINK]")
                  .InnerJoin("[Job].[JobTaskStatus] [JTS]")
                   .On("[JTS].JobTaskStatusID = [LINK].JobTaskStatusID")
                  .Where("[JTS].JobHeaderID = @0 AND [LINK].CollectionNoteID = @1 AND [JTS].IsDeleted = @2", jobHeaderId, collectionNoteId, false));

            // A link that already exists makes the call a no-op, so it can be safely repeated.
            if (!existingTaskStatuses.Any())
            {
              // Only the JobTaskStatusId of the status this helper returns is used, as the foreign
              // key of the new link row.
              var jobTaskStatus = GetJobTaskStatusForCollectionNote(database, jobHeaderId, userCredential.UserId);

              var jobTaskStatusCollectionNote = CreateNewJobTaskStatusCollectionNote(collectionNoteId, jobTaskStatus.JobTaskStatusId);

              m_Logger.Trace(x => x.Message("Creating new Poco record with ID [{0}]", new object[]
                                                                         {
                                                                           jobTaskStatusCollectionNote.JobTaskStatusCollectionNoteId
                                                                         }));
              // This is the only insert in this method. Any status row the helper needs is created
              // or found inside the same enlisted database.
              database.Insert(jobTaskStatusCollectionNote);
            }

          }
        }
      }
      catch (Exception ex)
      {
        m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to link CollectionNote record with CollectionNoteID [{0}] to JobHeaderID [{1}]",
           collectionNoteId,
          jobHeaderId)
          .Exception(ex));
        // The error is logged with both ids and then rethrown unchanged to the caller.
        throw;
      }
    }
    #endregion
  }
}
