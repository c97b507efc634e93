/*
 * Reconciles a batch of external job references with the Job.JobReferenceView rows in the
 * database. SaveExternalReferences groups the batch by job header and passes each group to
 * ProcessExternalReferencesForJob, using one shared database object. For each job, deletions run
 * first. Next, references whose Id matches a stored row are updated if their code or number
 * changed. Last, references with an empty Id are inserted. Both updates and inserts look up the
 * code through GetJobReferenceTypeByCode, which throws when no type matches, so an unknown code
 * ends the save with an exception.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain;
    using global::PetaPoco;
    using Omu.ValueInjecter;

    internal class ExternalReferenceController
    {
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// The logger is named after the declaring type, found through reflection when the instance
        /// is created.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public ExternalReferenceController(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        public void SaveExternalReferences(IList<IExternalJobReference> externalJobReferences)
        {
            try
            {
                // Collects distinct job header ids in first-seen order; references for headers A,
                // B, A give [A, B].
                IList<Guid> jobHeaderIds = new List<Guid>();

                foreach (IExternalJobReference externalJobReference in externalJobReferences)
                {
                    if (!jobHeaderIds.Contains(externalJobReference.JobHeaderId))
                    {
                        jobHeaderIds.Add(externalJobReference.JobHeaderId);
                    }
                }

                // One database object and one Enlist scope cover every job in the batch.
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    foreach (Guid jobHeaderId in jobHeaderIds)
                    {
                        // ToList makes a new list, so the removals in
                        // ProcessExternalReferencesForJob never change the caller's list.
                        List<IExternalJobReference> referencesForJob =
                            externalJobReferences.Where(
                                externalReference => externalReference.JobHeaderId == jobHeaderId).ToList();

                        ProcessExternalReferencesForJob(jobHeaderId, referencesForJob, database);
                    }
                }
            }
            catch (Exception e)
            {
                m_Logger.Error(x => x.Message("Error while inserting external job references").Exception(e));
                // Rethrows with a bare throw so the original stack trace is kept after logging.
                throw;
            }
        }

        /// <summary>
        /// Suppose one job receives D (IsDeleted, Id X), U (Id Y, stored with an old code) and N
        /// (empty Id). The row for X is deleted and D is dropped from the list. U matches row Y, is
        /// removed from the list and is updated. Only N is left to insert.
        /// </summary>
        private void ProcessExternalReferencesForJob(Guid jobHeaderId, List<IExternalJobReference> externalJobReferences, IDatabase database)
        {
            m_Logger.Debug(x => x.Message("Processing ExternalJobReference modifications for JobHeader ID [{0}]", jobHeaderId));

            // This Where query is lazy and is enumerated inside DeleteExternalReferences. If
            // RemoveAll ran first, the query would yield nothing and no rows would be deleted.
            IEnumerable<IExternalJobReference> referencesToDelete =
                externalJobReferences.Where(
                    externalReference => externalReference.IsDeleted && externalReference.Id != Guid.Empty);

            DeleteExternalReferences(referencesToDelete, database);

            // Deleted items with an empty Id stay in the list, but AddNewReferences skips them
            // because IsDeleted is true.
            externalJobReferences.RemoveAll(
                externalReference => externalReference.IsDeleted && externalReference.Id != Guid.Empty);

            // Only stored rows whose JobReferenceID matches an incoming Id are touched; stored
            // rows missing from the batch stay as they are. An item with a non-empty Id that
            // matches no stored row goes on to AddNewReferences, which skips it.
            foreach (JobReferencePoco originalRecord in GetExistingJobReferences(jobHeaderId, database).ToArray())
            {
                IExternalJobReference externalJobReference =
                    externalJobReferences.FirstOrDefault(
                        externalReference => externalReference.Id == originalRecord.JobReferenceID);

                if (externalJobReference != null)
                {
                    // Matched items are removed so that AddNewReferences does not see them.
                    externalJobReferences.Remove(externalJobReference);

                    ModifyExistingJobExternalReference(externalJobReference, originalRecord, database);
                }
            }

            AddNewReferences(externalJobReferences, database);
        }

        private void DeleteExternalReferences(IEnumerable<IExternalJobReference> referencesToDelete, IDatabase database)
        {
            foreach (IExternalJobReference externalReference in referencesToDelete)
            {
                // Deletes by the JobReferenceID key without building an entity, issuing one
                // statement per reference.
                database.Delete(string.Format("[{0}].[{1}]", "Job", "JobReferenceView"), "JobReferenceID", null, externalReference.Id);
            }
        }

        private void AddNewReferences(IEnumerable<IExternalJobReference> referencesToAdd, IDatabase database)
        {
            foreach (IExternalJobReference externalReference in referencesToAdd)
            {
                if (externalReference.IsDeleted == false && externalReference.Id == Guid.Empty)
                {
                    JobReferencePoco jobReferencePocoToAdd = new JobReferencePoco();

                    // The property-name-based copy fills Code, ReferenceNumber and other shared
                    // fields. The lines below then set the key, header and version, overwriting
                    // anything the copy put there. The interface's JobHeaderId differs in casing
                    // from JobHeaderID, so it is assigned explicitly.
                    jobReferencePocoToAdd.InjectFrom(externalReference);
                    jobReferencePocoToAdd.JobReferenceID = GuidComb.NewComb();
                    jobReferencePocoToAdd.JobHeaderID = externalReference.JobHeaderId;
                    jobReferencePocoToAdd.RowVersion = 0;

                    // An unknown code throws here, before the insert.
                    JobReferenceTypePoco jobReferenceType = GetJobReferenceTypeByCode(externalReference.Code, database);
                    jobReferencePocoToAdd.JobReferenceTypeID = jobReferenceType.JobReferenceTypeId;

                    m_Logger.Debug(x => x.Message("Inserting new JobReference record ID [{0}], Code [{1}], Reference [{2}], JobHeaderID [{3}] JobReferenceTypeID [{4}]", jobReferencePocoToAdd.JobReferenceID,
                                                  jobReferencePocoToAdd.Code, jobReferencePocoToAdd.ReferenceNumber, jobReferencePocoToAdd.JobHeaderID, jobReferencePocoToAdd.JobReferenceTypeID));

                    database.Insert(jobReferencePocoToAdd);
                }
            }
        }

        private void ModifyExistingJobExternalReference(IExternalJobReference externalJobReference, JobReferencePoco jobReferencePoco, IDatabase database)
        {
            // Only Code and ReferenceNumber are compared. If both are equal, there is no type
            // lookup and no write.
            if (externalJobReference.Code == jobReferencePoco.Code && externalJobReference.ReferenceNumber == jobReferencePoco.ReferenceNumber)
            {
                // nothing changed
                return;
            }

            JobReferenceTypePoco jobReferenceType = GetJobReferenceTypeByCode(externalJobReference.Code, database);
            jobReferencePoco.JobReferenceTypeID = jobReferenceType.JobReferenceTypeId;
            jobReferencePoco.Code = externalJobReference.Code;
            jobReferencePoco.ReferenceNumber = externalJobReference.ReferenceNumber;
            // RowVersion is raised in memory before Update, so a stored 3 is written as 4.
            ++jobReferencePoco.RowVersion;

            m_Logger.Debug(x => x.Message("Updating JobReference ID [{0}] with Code [{1}] ReferenceNumber [{2}] RowVersion [{3}]", jobReferencePoco.JobReferenceID, jobReferencePoco.Code, jobReferencePoco.ReferenceNumber, jobReferencePoco.RowVersion));

            database.Update(jobReferencePoco);
        }

        private IEnumerable<JobReferencePoco> GetExistingJobReferences(Guid jobHeaderId, IDatabase database)
        {
            m_Logger.Debug(x => x.Message("Getting JobReferences for JobHeader ID [{0}]", jobHeaderId));

            string sql =
                @"SELECT [JobReferenceID]
      ,[JobReferenceTypeID]
      ,[JobHeaderID]
      ,[ReferenceNumber]
      ,[Code]
      ,[RowVersion]
  FROM [Job].[JobReferenceView] Where [JobHeaderID] = @0";

            // Returns a materialized list of every stored reference for the header.
            return database.Fetch<JobReferencePoco>(sql, jobHeaderId).ToList();
        }

        private JobReferenceTypePoco GetJobReferenceTypeByCode(string codeValue, IDatabase database)
        {
            m_Logger.Debug(x => x.Message("Looking for JobReferenceType with code [{0}]", codeValue));

            // Passes only a WHERE fragment, with the code bound as parameter @0.
            JobReferenceTypePoco jobReferenceType = database.Single<JobReferenceTypePoco>(
                @"Where [Code] = @0",
                codeValue);

            if (jobReferenceType == null)
            {
                throw new InvalidOperationException(string.Format(
                    "JobReferenceType with Code {0} does not exist", codeValue));
            }

            return jobReferenceType;
        }
    }
}
