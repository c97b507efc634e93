namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
  using System;
  using CYRETIX.Common;
  using CYRETIX.Common.DataAccess.PetaPoco;
  using CYRETIX.Common.Logging;
  using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
  using CYRETIX.Sequoia.DataProvider.Contracts;
  using Model = CYRETIX.Sequoia.DataProvider.Contracts.Model;
  using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
  using global::PetaPoco;
  using Omu.ValueInjecter;

  /// <summary>
  /// Provides CRUD access to associated jobs in the database using PetaPoco
  /// </summary>
  public partial class JobAssociationDataProvider : IJobAssociationDataProvider
  {
    /// <summary>
    /// Unlinks a DEP Header from the job
    /// </summary>
    /// <param name="depHeaderId">
    /// The DEP Header ID.
    /// </param>
    /// <param name="jobHeaderId">
    /// The Job Header ID.
    /// </param>
    /// <param name="userCredential">
    /// User credentials for auditing purposes
    /// </param>
    /// <exception cref="InvalidOperationException">
    /// If cannot find job -> depHeader link
    /// </exception>
    public void UnlinkDepHeaderFromJob(Guid depHeaderId, Guid jobHeaderId, ICredential userCredential)
    {
      try
      {
        using (var database = this.m_DatabaseProvider.GetDatabase())
        {
          // ensure this ia DB call
          using (database.Enlist())
          {
            // get the record from the database
            var sql =
              Sql.Builder.Select("[JTS].*")
                .From("[Job].[JobTaskStatus] [JTS]")
                .InnerJoin("[Job].[JobTaskStatusDepHeader] [CSDLINK]")
                .On("[CSDLINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                .Where("[JTS].[IsDeleted] = 0 AND [CSDLINK].[DepHeaderID] = @0", depHeaderId);
            var jobTaskStatus = database.SingleOrDefault<JobTaskStatusPoco>(sql);

            // if the job task status is not linked to this job or null
            if (jobTaskStatus == null || !jobTaskStatus.JobHeaderId.Equals(jobHeaderId))
            {
              throw new InvalidOperationException(
                string.Format("DEP Header [{0}] is not linked to Job [{1}]", depHeaderId, jobHeaderId));
            }

            // set to false
            jobTaskStatus.IsCompleted = false;
            jobTaskStatus.CompletedBy = null;
            jobTaskStatus.CompletedOn = null;
            jobTaskStatus.ModifiedBy = userCredential != null ? userCredential.UserId : Guid.Empty;
            jobTaskStatus.ModifiedOn = DateTime.Now;
            jobTaskStatus.RowVersion++;

            // soft delete it
            jobTaskStatus.IsDeleted = true;
            database.Update(jobTaskStatus);

            // now delete the link between the DEP header and the job header
            this.m_Logger.Debug(x => x.Message(string.Format("Deleting JobTaskStatusDepHeader for Dep Header with ID [{0}]", depHeaderId)));
            database.Execute(@"DELETE FROM [Job].[JobTaskStatusDepHeader] WHERE [DepHeaderID] = @0", depHeaderId);
          }
        }
      }
      catch (Exception ex)
      {
        this.m_Logger.Error(x => x.Message("Error while unlinking a DEP Header from a JobHeader record").Exception(ex));
        throw;
      }
    }

    /// <summary>
    /// Gets the Job Header ID linked with a Sequoia CDS Offline Export declaration via a Job Task Status
    /// </summary>
    /// <param name="offlineDeclarationId">
    /// The offline export declaration ID.
    /// </param>
    /// <returns>
    /// The Job Header ID if it exists, otherwise null
    /// </returns>
    public Guid? GetJobLinkedToCdsOfflineExportDeclaration(Guid offlineDeclarationId)
    {
      this.m_Logger.Debug(x => x.Message(string.Format("Querying JobTaskStatus and JobTaskStatusCdsDeclaration to get JobHeaderID linked with Offline Export Declaration ID [{0}]", offlineDeclarationId)));
      var sql =
        Sql.Builder.Select("[JTS].[JobHeaderID]")
          .From("[Job].[JobTaskStatus] [JTS]")
          .InnerJoin("[Job].[JobTaskStatusCdsOfflineExport] [JTSCD]")
          .On("[JTSCD].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
          .Where("[JTS].[IsDeleted] = 0 AND [JTSCD].[CdsOfflineExportDeclarationID] = @0", offlineDeclarationId);

      using (var db = this.m_DatabaseProvider.GetDatabase())
      {
        // ensure this is a DB call
        using (db.Enlist())
        {
          return db.ExecuteScalar<Guid?>(sql);
        }
      }
    }

    /// <summary>
    /// Unlinks a CDS Offline Export Declaration from the job
    /// </summary>
    /// <param name="cdsOfflineExportDeclarationId">
    /// The CDS Offline Export Declaration ID.
    /// </param>
    /// <param name="jobHeaderId">
    /// The Job Header ID.
    /// </param>
    /// <param name="userCredential">
    /// The user Credential.
    /// </param>
    public void UnlinkOfflineExportCdsDeclarationFromJob(Guid cdsOfflineExportDeclarationId, Guid jobHeaderId, ICredential userCredential)
    {
      try
      {
        using (var database = this.m_DatabaseProvider.GetDatabase())
        {
          // ensure this ia DB call
          using (database.Enlist())
          {
            // get the record from the database
            var sql =
              Sql.Builder.Select("[JTS].*")
                .From("[Job].[JobTaskStatus] [JTS]")
                .InnerJoin("[Job].[JobTaskStatusCdsOfflineExport] [CDSLINK]")
                .On("[CDSLINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                .Where("[JTS].[IsDeleted] = 0 AND [CDSLINK].[CdsOfflineExportDeclarationID] = @0", cdsOfflineExportDeclarationId);
            var existingJobTaskStatus = database.SingleOrDefault<JobTaskStatusPoco>(sql);

            // if the job task status is not linked to this job or null
            if (existingJobTaskStatus == null || !existingJobTaskStatus.JobHeaderId.Equals(jobHeaderId))
            {
              throw new InvalidOperationException(
                string.Format("CDS offline export declaration [{0}] is not linked to Job [{1}]", cdsOfflineExportDeclarationId, jobHeaderId));
            }

            // now delete the link between the CDS declaration and the job task status
            // IMPORTANT - NEED TO DELETE THEN SAVE, BECAUSE IN THE NEXT STEP, WE ARE TRYING
            // TO INSERT A NEW JOB TASK STATUS RECORD, AND TRYING TO DELETE AND INSERT IN THE
            // SAME TRANSACTION CAUSES AN ERROR
            this.m_Logger.Debug(x => x.Message(string.Format("Setting JobTaskStatus with ID [{0}] to incomplete", existingJobTaskStatus.JobTaskStatusId)));

            // set to incomplete on the current job task status
            existingJobTaskStatus.IsCompleted = false;
            existingJobTaskStatus.CompletedBy = null;
            existingJobTaskStatus.CompletedOn = null;
            existingJobTaskStatus.ModifiedBy = userCredential != null ? userCredential.UserId : Guid.Empty;
            existingJobTaskStatus.ModifiedOn = DateTime.Now;
            existingJobTaskStatus.RowVersion++;

            // soft delete it
            existingJobTaskStatus.IsDeleted = true;
            database.Update(existingJobTaskStatus);

            this.m_Logger.Debug(x => x.Message(string.Format("Deleting JobTaskStatusCdsOfflineExport for CDS offline import declaration with ID [{0}]", cdsOfflineExportDeclarationId)));

            // remove the link between the declaration and the status via the link table
            database.Execute(@"DELETE FROM [Job].[JobTaskStatusCdsOfflineExport] WHERE [CdsOfflineExportDeclarationID] = @0", cdsOfflineExportDeclarationId);

            // and make a new job task status
            var jobTaskStatus = new JobTaskStatusPoco();
            jobTaskStatus.InjectFrom(existingJobTaskStatus);
            jobTaskStatus.JobTaskStatusId = GuidComb.NewComb();
            jobTaskStatus.IsDeleted = false;
            jobTaskStatus.RowVersion = 1;
            database.Insert(jobTaskStatus);
          }
        }
      }
      catch (Exception ex)
      {
        this.m_Logger.Error(x => x.Message("Error while unlinking a CDS offline export declaration from a JobHeader record").Exception(ex));
        throw;
      }
    }

    /// <summary>
    /// Get the job task status for a CDS Declaration
    /// </summary>
    /// <param name="cdsDeclarationId">
    /// The CDS Declaration Id.
    /// </param>
    /// <returns>
    /// The <see cref="Model.IJobTaskStatusData"/>.
    /// </returns>
    public Model.IJobTaskStatusData GetJobTaskStatusForCdsDeclaration(Guid cdsDeclarationId)
    {
      this.m_Logger.Debug(x => x.Message(string.Format("Looking for a Job Task Status record linked with CDS declaration ID [{0}]", cdsDeclarationId)));

      var sql =
        Sql.Builder.Select("[JTS].*")
          .From("[Job].[JobTaskStatus] [JTS] WITH (NOLOCK)")
          .InnerJoin("[Job].[JobTaskStatusCdsDeclaration] [LINK] WITH (NOLOCK)")
          .On("[LINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
          .Where("[LINK].[CdsDeclarationID] = @0 AND [JTS].[IsDeleted] = @1", cdsDeclarationId, false);

      JobTaskStatusPoco poco;

      using (var database = this.m_DatabaseProvider.GetDatabase())
      {
        poco = database.SingleOrDefault<JobTaskStatusPoco>(sql);
      }

      if (poco == null)
      {
        this.m_Logger.Debug(x => x.Message("No Job Task Status found relating to CDS declaraion Primary Key: [{0}]", cdsDeclarationId));
        return null;
      }

      this.m_Logger.Debug(x => x.Message(string.Format("Returning Job Task Status with ID [{0}]", poco.JobTaskStatusId)));

      // create the IJobTaskStatusData instance
      var result = new JobTaskStatusData();
      result.InjectFrom(poco);

      // overwrite it because the injector equates GUIDs to Empty but we don't want that in this instance
      result.JobTaskStatusId = poco.JobTaskStatusId;

      return result;
    }

    public void SetShipmentCompletionStateOfJobTask(Guid shipmentId, bool isCompleted)
    {
      using (var database = this.m_DatabaseProvider.GetDatabase())
      {
        // ensure this ia DB call
        using (database.Enlist())
        {
          // get the job task status associated to the shipment
          var jobTaskStatusShipmentPocoQuery = Sql.Builder.Select("*")
                                                       .From("[Job].[JobTaskStatus] [JTS]")
                                                       .InnerJoin("[Job].[JobTaskStatusShipment] [JTSS]")
                                                       .On("[JTSS].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                                                       .Where("[JTSS].[ShipmentID] = @0", shipmentId);

          var jobTaskStatusShipmentPoco = database.FirstOrDefault<JobTaskStatusPoco>(jobTaskStatusShipmentPocoQuery);

          if (jobTaskStatusShipmentPoco == null)
          {
            // cannot be found
            this.m_Logger.Debug(x => x.Message("No JobTaskStatus was found associated with ShipmentID: [{0}]. No need to proceed with updating IsCompleted", shipmentId));
            return;
          }

          jobTaskStatusShipmentPoco.IsCompleted = isCompleted;
          jobTaskStatusShipmentPoco.RowVersion++;

          this.m_Logger.Debug(x => x.Message("About to update JobTaskStatus with ID: [{0}] associated to ShipmentID: [{1}]. Setting IsCompleted to [{2}]", jobTaskStatusShipmentPoco.JobTaskStatusId, shipmentId, isCompleted));
          database.Update(jobTaskStatusShipmentPoco);
        }
      }
    }
  }
}
