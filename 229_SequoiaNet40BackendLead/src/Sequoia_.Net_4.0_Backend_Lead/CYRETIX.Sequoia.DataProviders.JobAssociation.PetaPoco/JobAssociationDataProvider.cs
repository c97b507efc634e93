/*
 * Creates the task-status rows for a job header and links declarations and other documents to
 * those statuses, using PetaPoco against SQL Server. CreateJob first loads the task definitions
 * through GetAllJobTasks. It then opens its own connection, reads which tasks apply to the
 * header's job and service line, and inserts one JobTaskStatus row per task with a running display
 * order. Last, it attaches any existing collection note to the collection-note task's status.
 * SaveJobTaskStatus inserts or updates a single status, and SaveDeclaration keeps one link row per
 * status for each declaration type, working on a Database passed in by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.DataAccess.PetaPoco.Models;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Common.Domain.Enums;
using CYRETIX.Sequoia.Common.Domain.Extensions;
using CYRETIX.Sequoia.Common.Domain.Models;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using PetaPoco;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    public class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        #region Declarations

        /// <summary>
        /// Connection string used for every Database this provider creates. It is assigned in the
        /// constructor.
        /// </summary>
        private string _associationDataProviderConnectionString;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="JobAssociationDataProvider"/> class.
        /// </summary>
        /// <param name="associationDataProviderConnectionString">The association data provider connection string.</param>
        public JobAssociationDataProvider(string associationDataProviderConnectionString)
            : this(associationDataProviderConnectionString, DatabaseTypes.SqlServer)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobAssociationDataProvider"/> class.
        /// </summary>
        /// <param name="associationDataProviderConnectionString">The association data provider connection string.</param>
        /// <param name="databaseType">The database type.</param>
        public JobAssociationDataProvider(string associationDataProviderConnectionString, DatabaseTypes databaseType)
        {
            // Stored for the Database instances built in CreateJob and GetAllJobTasks. Both of
            // those pass the System.Data.SqlClient provider name.
            _associationDataProviderConnectionString = associationDataProviderConnectionString;
        }

        #endregion

        #region IJobAssociationDataProvider Members

        /// <summary>
        /// Creates the job.
        /// </summary>
        /// <param name="headerId">The header id.</param>
        public void CreateJob(Guid headerId)
        {
            // Loaded through GetAllJobTasks on a separate Database. The loop below finds each
            // task's TaskKey in this set, and the collection-note step finds the task with the
            // collection-note key.
            var jobTasks = GetAllJobTasks();

            using (Database database = new Database(_associationDataProviderConnectionString, "System.Data.SqlClient"))
            {
                // OpenSharedConnection keeps one connection open for the query and for every
                // insert inside this using block, instead of opening one per command.
                database.OpenSharedConnection();
                var serviceMappings = database.Query<ServiceTaskMap>(@"SELECT J.JobID,ServiceLineID,ST.JobTaskID,J.DefaultDisplayLocation FROM Job.JobHeader JH 
                                                                                     INNER JOIN Job.Job J ON J.JobID = JH.JobID	
                                                                                     INNER JOIN Job.JobTaskServiceLine JSL ON JSL.JobID=J.JobID
                                                                                     INNER JOIN Job.JobTask ST on ST.JobTaskId = JSL.JobTaskId
                                                                                     WHERE JSL.IsApplicable =  1 AND JSL.ServiceLineID = JH.ServiceLineID AND JH.JobHeaderID = @0
                                                                                     UNION ALL SELECT J.JobID,ServiceLineID,ST.JobTaskID,J.DefaultDisplayLocation FROM Job.JobHeader JH 
                                                                                     INNER JOIN Job.Job J ON J.JobID = JH.JobID
                                                                                     INNER JOIN Job.JobTaskServiceLine JSL ON JSL.JobID=J.JobID
                                                                                     INNER JOIN Job.JobTask ST on ST.JobTaskId = JSL.JobTaskId
                                                                                     AND JH.ServiceLineID =-1 WHERE JSL.IsApplicable =  1 AND JH.JobHeaderID = @0", headerId).ToList();

                if (serviceMappings != null)
                {
                    // Display order starts at 1 and follows the row order of the query.
                    int displayOrder = 1;
                    foreach (var item in serviceMappings)
                    {
                        JobTaskStatusPoco newJobTaskStatus = new JobTaskStatusPoco();

                        newJobTaskStatus.JobHeaderId = headerId;
                        newJobTaskStatus.JobTaskId = item.JobTaskId;
                        // The post-increment assigns the current value and then advances the
                        // counter. Tasks A, B and C get 1, 2 and 3.
                        newJobTaskStatus.DisplayOrder = displayOrder++;
                        newJobTaskStatus.DefaultDisplayLocation = item.DefaultDisplayLocation;
                        // The key is generated here because the mapping declares AutoIncrement =
                        // false, so PetaPoco inserts the Guid exactly as given.
                        newJobTaskStatus.JobTaskStatusId = Guid.NewGuid();
                        newJobTaskStatus.IsDeleted = false;
                        newJobTaskStatus.CreatedOn = DateTime.Now;
                        // Both the creator and the modifier start out as the current user.
                        // CreatedOn and ModifiedOn come from two separate DateTime.Now calls.
                        newJobTaskStatus.CreatedBy = CurrentUser.Id;
                        newJobTaskStatus.ModifiedOn = DateTime.Now;
                        newJobTaskStatus.ModifiedBy = CurrentUser.Id;

                        // Looks up the task's key among the loaded definitions. A JobTaskID that
                        // is not there, such as a task marked deleted (GetAllJobTasks filters
                        // those out), gives null and is treated as an ordinary open task.
                        string taskKey = jobTasks.Where(c => c.JobTaskId == item.JobTaskId).Select(c => c.TaskKey).FirstOrDefault();

                        // The delivery-note task starts out completed, stamped with the current
                        // time and user.
                        if (taskKey == Constants.DeliveryNoteTaskKey)
                        {
                            newJobTaskStatus.IsCompleted = true;
                            newJobTaskStatus.CompletedOn = DateTime.Now;
                            newJobTaskStatus.CompletedBy = CurrentUser.Id;
                            // Stepping the counter back makes the next task reuse the delivery
                            // note's number. For tasks A, DeliveryNote and B the orders come out
                            // 1, 2, 2. If the delivery note comes last, its number is not
                            // repeated.
                            displayOrder--;
                        }
                        else
                        {
                            newJobTaskStatus.IsCompleted = false;
                        }

                        // Each status is inserted as soon as it is built, on the shared
                        // connection. No transaction is opened, so if an insert fails partway
                        // through, the rows written before it remain.
                        database.Insert(newJobTaskStatus);
                    }
                }

                // Reads the collection note already recorded for this header in
                // JobTaskCollectionNote. Guid.Empty is taken to mean there is none, and then no
                // link is written.
                Guid CollectionrNoteId = database.ExecuteScalar<Guid>(@"SELECT CollectionNoteId FROM Job.JobTaskCollectionNote 
                                                                       WHERE JobHeaderId = @0", headerId);
                if (CollectionrNoteId != Guid.Empty)
                {
                    JobTaskStatusCollectionNotePoco newJobCollectionNote = new JobTaskStatusCollectionNotePoco();

                    newJobCollectionNote.JobTaskStatusCollectionNoteId = Guid.NewGuid();
                    // This must run after the loop, because it finds the status just inserted for
                    // the collection-note task by header and JobTaskID. If no loaded task has the
                    // collection-note key, or this header has no status for that task,
                    // FirstOrDefault gives Guid.Empty for JobTaskStatusId.
                    newJobCollectionNote.JobTaskStatusId = database.Query<Guid>(@"SELECT JobTaskStatusId FROM Job.JobTaskStatus WHERE JobHeaderID =@0 AND JobTaskID = @1", 
                                                                 headerId, jobTasks.Where(c => c.TaskKey == Constants.CollectionNoteTaskKey).Select(c => c.JobTaskId).FirstOrDefault()).FirstOrDefault() ;
                    newJobCollectionNote.CollectionNoteId = CollectionrNoteId;

                    database.Insert(newJobCollectionNote);
                }
            }
        }

        #endregion

        #region Private Memebers

        /// <summary>
        /// Saves the new jobtask status.
        /// </summary>
        /// <param name="newJobTaskStatus">New job task status.</param>
        /// <param name="existingJobTaskStatus">Existing job task status.</param>
        /// <param name="database">The database.</param>
        private static void SaveJobTaskStatus(JobTaskStatusPoco newJobTaskStatus, JobTaskStatusPoco existingJobTaskStatus, Database database)
        {
            // A null existing status means there is no row yet. The new status gets a fresh key
            // and is inserted as given.
            if (existingJobTaskStatus == null)
            {
                newJobTaskStatus.JobTaskStatusId = Guid.NewGuid();
                database.Insert(newJobTaskStatus);
            }
            else
            {
                // An update stamps the current user and time, raises RowVersion by one (4 becomes
                // 5), and clears IsDeleted, which restores a soft-deleted status.
                existingJobTaskStatus.ModifiedBy = CurrentUser.Id;
                existingJobTaskStatus.ModifiedOn = DateTime.Now;
                existingJobTaskStatus.RowVersion = existingJobTaskStatus.RowVersion + 1;
                existingJobTaskStatus.IsDeleted = false;
                // InjectFrom copies same-named, same-typed properties from the new status onto the
                // existing object before it is written back.
                existingJobTaskStatus.InjectFrom(newJobTaskStatus);
                // Save writes the existing object back by its JobTaskStatusId.
                database.Save(existingJobTaskStatus);
            }
        }

        /// <summary>
        /// Saves the declaration.
        /// </summary>
        /// <param name="jobTaskStatus">The job task status.</param>
        /// <param name="declarationType">The declaration type.</param>
        /// <param name="declarationId">The declaration id.</param>
        /// <param name="database">The database.</param>
        private static void SaveDeclaration(JobTaskStatusPoco jobTaskStatus, DeclarationTypes declarationType, Guid declarationId, Database database)
        {
            // Every case below applies the same three-way rule to its own link table, keyed by
            // this status's JobTaskStatusId. With no link yet, a row is inserted, unless another
            // status of the same job header already links this declarationId. With a link to a
            // different id, that link is repointed by an UPDATE. With a link to the same id,
            // nothing is written.
            IEnumerable<Guid> existingDeletedDeclarations;
            Guid? existingDeclarationId;

            // Example: statuses S1 and S2 belong to header H, and declaration D is already linked
            // to S2. A call for S1 with D inserts nothing. A call for S1 with D2 inserts an
            // S1-to-D2 link. A later call for S1 with D3 updates that link to D3.
            switch (declarationType)
            {
                case DeclarationTypes.Cds:
                    #region Cds
                    // FirstOrDefault<Guid?> returns null when this status has no Cds link row, so
                    // "no link" can be told apart from any stored id.
                    existingDeclarationId = database.FirstOrDefault<Guid?>("SELECT CdsDeclarationID FROM [Job].[JobTaskStatusCdsDeclaration] WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId);
                    if (existingDeclarationId == null)
                    {
                        // Looks for the same declaration under any other status of the same job
                        // header, leaving out this status itself.
                        existingDeletedDeclarations = database.Fetch<Guid>("SELECT JobTaskStatusCdsDeclarationID FROM [Job].[JobTaskStatusCdsDeclaration] TSD INNER JOIN [Job].[JobTaskStatus] TS ON TS.[JobTaskStatusId] = TSD.[JobTaskStatusId] WHERE TS.[JobHeaderID] = @0 AND TSD.[CdsDeclarationID] = @1 AND TS.[JobTaskStatusId] <> @2", jobTaskStatus.JobHeaderId, declarationId, jobTaskStatus.JobTaskStatusId);
                        // Only the count matters here. Any match means the declaration is already
                        // attached elsewhere in this job, so no second link is made for this
                        // status.
                        if (existingDeletedDeclarations.Count() == 0)
                        {
                            var jobTaskStatusDeclaration = new JobTaskStatusCdsDeclarationPoco();
                            jobTaskStatusDeclaration.JobTaskStatusId = jobTaskStatus.JobTaskStatusId;
                            jobTaskStatusDeclaration.CdsDeclarationId = declarationId;
                            database.Insert(jobTaskStatusDeclaration);
                        }
                    }
                    else if (existingDeclarationId != declarationId)
                    {
                        // Repoints the existing link. When the stored id already equals
                        // declarationId, the else-if skips this write.
                        database.Execute("UPDATE [Job].[JobTaskStatusCdsDeclaration] SET [CdsDeclarationID]= @1 WHERE [JobTaskStatusID]=@0 ", jobTaskStatus.JobTaskStatusId, declarationId);
                    }
                    #endregion
                    break;
                // Same rule as the Cds case, applied to JobTaskStatusCdsOfflineExport and its
                // CdsOfflineExportDeclarationID column.
                case DeclarationTypes.CdsOfflineExport:
                    #region CDSOfflineExport
                    existingDeclarationId = database.FirstOrDefault<Guid?>("SELECT CdsOfflineExportDeclarationID FROM [Job].[JobTaskStatusCdsOfflineExport] WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId);
                    if (existingDeclarationId == null)
                    {
                        existingDeletedDeclarations = database.Fetch<Guid>("SELECT JobTaskStatusCdsOfflineExportID FROM [Job].[JobTaskStatusCdsOfflineExport] TSD INNER JOIN [Job].[JobTaskStatus] TS ON TS.[JobTaskStatusId] = TSD.[JobTaskStatusId] WHERE TS.[JobHeaderID] = @0 AND TSD.[CdsOfflineExportDeclarationID] = @1 AND TS.[JobTaskStatusId] <> @2", jobTaskStatus.JobHeaderId, declarationId, jobTaskStatus.JobTaskStatusId);
                        if (existingDeletedDeclarations.Count() == 0)
                        {
                            var jobTaskStatusDeclaration = new JobTaskStatusCdsOfflineExportPoco();
                            jobTaskStatusDeclaration.JobTaskStatusId = jobTaskStatus.JobTaskStatusId;
                            jobTaskStatusDeclaration.CdsOfflineExportDeclarationId = declarationId;
                            database.Insert(jobTaskStatusDeclaration);
                        }
                    }
                    else if (existingDeclarationId != declarationId)
                    {
                        database.Execute("UPDATE [Job].[JobTaskStatusCdsOfflineExport] SET [CdsOfflineExportDeclarationID]= @1 WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId, declarationId);
                    }
                    #endregion
                    break;
                // Same rule as the Cds case, applied to JobTaskStatusCdsOfflineImport and its
                // CdsOfflineImportDeclarationID column.
                case DeclarationTypes.CdsOfflineImport:
                    #region CdsOfflineImport
                    existingDeclarationId = database.FirstOrDefault<Guid?>("SELECT CdsOfflineImportDeclarationID FROM [Job].[JobTaskStatusCdsOfflineImport] WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId);
                    if (existingDeclarationId == null)
                    {
                        existingDeletedDeclarations = database.Fetch<Guid>("SELECT JobTaskStatusCdsOfflineImportID FROM [Job].[JobTaskStatusCdsOfflineImport] TSD INNER JOIN [Job].[JobTaskStatus] TS ON TS.[JobTaskStatusId] = TSD.[JobTaskStatusId] WHERE TS.[JobHeaderID] = @0 AND TSD.[CdsOfflineImportDeclarationID] = @1 AND TS.[JobTaskStatusId] <> @2", jobTaskStatus.JobHeaderId, declarationId, jobTaskStatus.JobTaskStatusId);
                        if (existingDeletedDeclarations.Count() == 0)
                        {
                            var jobTaskStatusDeclaration = new JobTaskStatusCdsOfflineImportPoco();
                            jobTaskStatusDeclaration.JobTaskStatusId = jobTaskStatus.JobTaskStatusId;
                            jobTaskStatusDeclaration.CdsOfflineImportDeclarationId = declarationId;
                            database.Insert(jobTaskStatusDeclaration);
                        }
                    }
                    else if (existingDeclarationId != declarationId)
                    {
                        database.Execute("UPDATE [Job].[JobTaskStatusCdsOfflineImport] SET [CdsOfflineImportDeclarationID]= @1 WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId, declarationId);
                    }
                    #endregion
                    break;
                // Same rule as the Cds case, applied to JobTaskStatusIcsDeclaration and its
                // IcsDeclarationID column.
                case DeclarationTypes.Ics:
                    #region Ics
                    existingDeclarationId = database.FirstOrDefault<Guid?>("SELECT IcsDeclarationID FROM [Job].[JobTaskStatusIcsDeclaration] WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId);
                    if (existingDeclarationId == null)
                    {
                        existingDeletedDeclarations = database.Fetch<Guid>("SELECT JobTaskStatusIcsDeclarationID FROM [Job].[JobTaskStatusIcsDeclaration] TSD INNER JOIN [Job].[JobTaskStatus] TS ON TS.[JobTaskStatusId] = TSD.[JobTaskStatusId] WHERE TS.[JobHeaderID] = @0 AND TSD.[IcsDeclarationID] = @1 AND TS.[JobTaskStatusId] <> @2", jobTaskStatus.JobHeaderId, declarationId, jobTaskStatus.JobTaskStatusId);
                        if (existingDeletedDeclarations.Count() == 0)
                        {
                            var jobTaskStatusDeclaration = new JobTaskStatusIcsDeclarationPoco();
                            jobTaskStatusDeclaration.JobTaskStatusId = jobTaskStatus.JobTaskStatusId;
                            jobTaskStatusDeclaration.IcsDeclarationId = declarationId;
                            database.Insert(jobTaskStatusDeclaration);
                        }
                    }
                    else if (existingDeclarationId != declarationId)
                    {
                        database.Execute("UPDATE [Job].[JobTaskStatusIcsDeclaration] SET [IcsDeclarationID]= @1 WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId, declarationId);
                    }
                    #endregion
                    break;
                // Same rule as the Cds case, applied to JobTaskStatusSafetyAndSecurityDeclaration
                // and its SafetyAndSecurityDeclarationID column.
                case DeclarationTypes.SafetyAndSecurity:
                    #region SafetyAndSecurity
                    existingDeclarationId = database.FirstOrDefault<Guid?>("SELECT SafetyAndSecurityDeclarationID FROM [Job].[JobTaskStatusSafetyAndSecurityDeclaration] WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId);
                    if (existingDeclarationId == null)
                    {
                        existingDeletedDeclarations = database.Fetch<Guid>("SELECT JobTaskStatusSafetyAndSecurityDeclarationID FROM [Job].[JobTaskStatusSafetyAndSecurityDeclaration] TSD INNER JOIN [Job].[JobTaskStatus] TS ON TS.[JobTaskStatusId] = TSD.[JobTaskStatusId] WHERE TS.[JobHeaderID] = @0 AND TSD.[SafetyAndSecurityDeclarationID] = @1 AND TS.[JobTaskStatusId] <> @2", jobTaskStatus.JobHeaderId, declarationId, jobTaskStatus.JobTaskStatusId);
                        if (existingDeletedDeclarations.Count() == 0)
                        {
                            var jobTaskStatusDeclaration = new JobTaskStatusSafetyAndSecurityPoco();
                            jobTaskStatusDeclaration.JobTaskStatusId = jobTaskStatus.JobTaskStatusId;
                            jobTaskStatusDeclaration.SafetyAndSecurityDeclarationId = declarationId;
                            database.Insert(jobTaskStatusDeclaration);
                        }
                    }
                    else if (existingDeclarationId != declarationId)
                    {
                        database.Execute("UPDATE [Job].[JobTaskStatusSafetyAndSecurityDeclaration] SET [SafetyAndSecurityDeclarationID]= @1 WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId, declarationId);
                    }
                    #endregion
                    break;
                // Same rule as the Cds case, but here declarationId is a stock header id, stored
                // in JobTaskStatusStockHeader.StockHeaderId.
                case DeclarationTypes.StockHeader:
                    #region StockHeader
                    existingDeclarationId = database.FirstOrDefault<Guid?>("SELECT StockHeaderId FROM [Job].[JobTaskStatusStockHeader] WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId);
                    if (existingDeclarationId == null)
                    {
                        existingDeletedDeclarations = database.Fetch<Guid>("SELECT JobTaskStatusStockHeaderId FROM [Job].[JobTaskStatusStockHeader] TSD INNER JOIN [Job].[JobTaskStatus] TS ON TS.[JobTaskStatusId] = TSD.[JobTaskStatusId] WHERE TS.[JobHeaderID] = @0 AND TSD.[StockHeaderId] = @1 AND TS.[JobTaskStatusId] <> @2", jobTaskStatus.JobHeaderId, declarationId, jobTaskStatus.JobTaskStatusId);
                        if (existingDeletedDeclarations.Count() == 0)
                        {
                            var jobTaskStatusDeclaration = new JobTaskStatusStockHeaderPoco();
                            jobTaskStatusDeclaration.JobTaskStatusId = jobTaskStatus.JobTaskStatusId;
                            jobTaskStatusDeclaration.StockHeaderId = declarationId;
                            database.Insert(jobTaskStatusDeclaration);
                        }
                    }
                    else if (existingDeclarationId != declarationId)
                    {
                        database.Execute("UPDATE [Job].[JobTaskStatusStockHeader] SET [StockHeaderId]= @1 WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId, declarationId);
                    }
                    #endregion
                    break;
                // Same rule as the Cds case, but here declarationId is a job costing header id,
                // stored in JobTaskStatusJobCosting.JobCostingHeaderId.
                case DeclarationTypes.JobCosting:
                    #region JobCosting
                    existingDeclarationId = database.FirstOrDefault<Guid?>("SELECT JobCostingHeaderId FROM [Job].[JobTaskStatusJobCosting] WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId);
                    if (existingDeclarationId == null)
                    {
                        existingDeletedDeclarations = database.Fetch<Guid>("SELECT JobTaskStatusJobCostingId FROM [Job].[JobTaskStatusJobCosting] TSD INNER JOIN [Job].[JobTaskStatus] TS ON TS.[JobTaskStatusId] = TSD.[JobTaskStatusId] WHERE TS.[JobHeaderID] = @0 AND TSD.[JobCostingHeaderId] = @1 AND TS.[JobTaskStatusId] <> @2", jobTaskStatus.JobHeaderId, declarationId, jobTaskStatus.JobTaskStatusId);
                        if (existingDeletedDeclarations.Count() == 0)
                        {
                            var jobTaskStatusDeclaration = new JobTaskStatusJobCostingPoco();
                            jobTaskStatusDeclaration.JobTaskStatusId = jobTaskStatus.JobTaskStatusId;
                            jobTaskStatusDeclaration.JobCostingHeaderId = declarationId;
                            database.Insert(jobTaskStatusDeclaration);
                        }
                    }
                    else if (existingDeclarationId != declarationId)
                    {
                        database.Execute("UPDATE [Job].[JobTaskStatusJobCosting] SET [JobCostingHeaderId]= @1 WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId, declarationId);
                    }
                    #endregion
                    break;
                // Same rule as the Cds case, but here declarationId is a delivery note id, stored
                // in JobTaskStatusDeliveryNote.DeliveryNoteID.
                case DeclarationTypes.DeliveryNote:
                    #region Delivery Note
                    existingDeclarationId = database.FirstOrDefault<Guid?>("SELECT DeliveryNoteID FROM [Job].[JobTaskStatusDeliveryNote] WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId);
                    if (existingDeclarationId == null)
                    {
                        existingDeletedDeclarations = database.Fetch<Guid>("SELECT JobTaskStatusDeliveryNoteID FROM [Job].[JobTaskStatusDeliveryNote] TSD INNER JOIN [Job].[JobTaskStatus] TS ON TS.[JobTaskStatusId] = TSD.[JobTaskStatusId] WHERE TS.[JobHeaderID] = @0 AND TSD.[DeliveryNoteID] = @1 AND TS.[JobTaskStatusId] <> @2", jobTaskStatus.JobHeaderId, declarationId, jobTaskStatus.JobTaskStatusId);
                        if (existingDeletedDeclarations.Count() == 0)
                        {
                            var jobTaskStatusDeclaration = new JobTaskStatusDeliveryNotePoco();
                            jobTaskStatusDeclaration.JobTaskStatusId = jobTaskStatus.JobTaskStatusId;
                            jobTaskStatusDeclaration.DeliveryNoteId = declarationId;
                            database.Insert(jobTaskStatusDeclaration);
                        }
                    }
                    else if (existingDeclarationId != declarationId)
                    {
                        database.Execute("UPDATE [Job].[JobTaskStatusDeliveryNote] SET [DeliveryNoteID]= @1 WHERE [JobTaskStatusID]=@0", jobTaskStatus.JobTaskStatusId, declarationId);
                    }
                    #endregion
                    break;
                // Any other declaration type writes nothing and returns without error.
                default:
                    break;
            }
        }

        /// <summary>
        /// Gets all job tasks.
        /// </summary>
        /// <returns>The job tasks that are not deleted, ordered by display order.</returns>
        private IEnumerable<JobTaskPoco> GetAllJobTasks()
        {
            // Uses its own Database rather than CreateJob's.
            using (Database database = new Database(_associationDataProviderConnectionString, "System.Data.SqlClient"))
            {
                database.OpenSharedConnection();
                // Leaves out deleted tasks and orders by DisplayOrder. Only JobTaskID and TaskKey
                // are selected, so the other JobTaskPoco properties keep their defaults.
                var items = database.Query<JobTaskPoco>(@"SELECT JobTaskID, TaskKey FROM [Job].[JobTask] WHERE  IsDeleted = 0 ORDER BY DisplayOrder");
                return items;
            }
        }

        #endregion
    }
}
