#region Includes

using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using PetaPoco;

#endregion

#region Using Directives

using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    /// <summary>
    /// Implements <see cref="Sequoia.DataProvider.Contracts.IJobAssociationDataProvider"/>
    /// </summary>
    /// <remarks>
    /// This class makes use of the "<see href="http://www.toptensoftware.com/petapoco/">PetaPoco</see>" library for
    /// data access (CRUD operations) to the database.
    /// <para/>
    /// Sadly, PetaPoco does not support automatic control control transactions via a "using" block, therefore,
    /// we need to wrap all our operations within this class with try/catch blocks, which makes the code quite
    /// messy.
    /// </remarks>
    public partial class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        #region Private Fields

        /// <summary>
        /// Logger instance
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used to lock data for writing
        /// </summary>
        private readonly object m_LockObject = new object();

        /// <summary>
        /// Database connection factory
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        #endregion

        #region [ Constructor ]

        /// <summary>
        /// Constructor. Initialises all mandatory dependencies.
        /// </summary>
        /// <param name="databaseProvider">The valid database connection factory that this method will use</param>
        public JobAssociationDataProvider(IDatabaseProvider databaseProvider)
        {
            this.m_DatabaseProvider = databaseProvider;
        }
        #endregion

        /// <summary>
        /// Stores a link between a <paramref name="declarationId"/> and <paramref name="jobHeader"/>.
        /// Also, if there is an existing <see cref="JobTaskStatusPoco"/> object that contains the 
        /// <paramref name="jobHeader"/> and JobTask "Ready for Declaration" (JobTaskID = ???), 
        /// then that specified object will be marked as complete. 
        /// <para/>
        /// If there are no such associated JobTaskStatus objects with JobTask "Ready for Declaration", 
        /// then a new <see cref="JobTaskStatusPoco"/> object will be created with all other mandatory 
        /// fields defaulted as follow: 
        /// <para/>
        /// a)DeclarationID=NULL, 
        /// b)VehicleRegNo=NULL, 
        /// c)Completed=TRUE, 
        /// d)ContainerRegNo=NULL, 
        /// e)DeletedFlag=FALSE
        /// </summary>
        /// <param name="declarationId">Valid declaration ID</param>
        /// <param name="jobHeader">Valid <see cref="IJobHeader"/> object</param>
        /// <param name="userCredential">This object contains the user ID that is performing this operation.</param>
        /// <exception cref="InvalidOperationException">
        /// Thrown if the specified <paramref name="declarationId"/> is already associated with a <see cref="JobTaskStatusPoco"/> 
        /// object and another <paramref name="jobHeader"/> value
        /// </exception>
        public void LinkDeclarationToJob(Guid declarationId, IJobHeader jobHeader, ICredential userCredential)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Linking DeclarationID [{0}] to JobHeader ID [{1}]", 
                    declarationId, jobHeader.Id));

                using (var context = m_DatabaseProvider.GetDatabase())
                using (context.Enlist())
                {
                    // Check first instance if the specified declarationId is already linked to a JobHeader
                    var declaration = GetJobDeclarationLinkFromDeclarationId(context, declarationId);
                    if (declaration != null)
                    {
                        if (!declaration.JobHeaderId.Equals(jobHeader.Id))
                        {
                            throw new InvalidOperationException(string.Format(
                                "Declaration with ID [{0}] is associated to another JobHeader with ID [{1}]",
                                declarationId, declaration.JobHeaderId));
                        }
                    }

                    // Check if declarationId is already associated with jobHeader
                    if (declaration != null)
                    {
                        if (declaration.JobHeaderId.Equals(jobHeader.Id))
                        {
                            m_Logger.Trace(x => x.Message(
                                "Declaration with ID [{0}] is already associated to JobHeader with ID [{1}]",
                                declarationId, jobHeader.Id));

                            return;
                        }
                    }

                    // Get the correct JobTask object based on JobHeader values
                    var jobTask = GetJobTaskBasedOnJobHeader(context, jobHeader);

                    // Create a new JobDeclaration record to link declaration with JobHeader
                    CreateNewJobDeclarationRecord(context, declarationId, jobHeader);

                    // Get JobTaskStatus record associated to the JobHeader and JobTask objects
                    var jobTaskStatusRecords = context.Fetch<JobTaskStatusPoco>(
                            "WHERE JobHeaderID = @0 AND JobTaskID = @1 AND IsCompleted = @2 AND IsDeleted = @3",
                            jobHeader.Id, jobTask.JobTaskId, false, false);

                    if (jobTaskStatusRecords.Any())
                    {
                        // Looks like a JobTaskStatus record(s) exist against this jobTask and jobHeader
                        // Need to get a JobTaskStatus record where "DeclarationID" and "VehicleRegNo" fields are
                        // available (i.e. set to NULL) if there is more than 1 JobTaskStatus record returned.
                        JobTaskStatusPoco jobTaskStatusToUpdate = GetJobTaskStatusToUseForAnyDeclarationType(
                                context, jobTaskStatusRecords);

                        if (jobTaskStatusToUpdate != null)
                        {
                            m_Logger.Trace(x => x.Message(
                                    "Found an available JobTaskStatus record linked with a JobTask key [{0}]",
                                    jobTask.TaskKey));

                            //
                            // Mark this jobTaskStatus record as COMPLETE
                            //
                            jobTaskStatusToUpdate.CompletedBy = userCredential.UserId;
                            jobTaskStatusToUpdate.CompletedOn = DateTime.Now;
                            jobTaskStatusToUpdate.ModifiedBy = userCredential.UserId;
                            jobTaskStatusToUpdate.ModifiedOn = DateTime.Now;
                            jobTaskStatusToUpdate.IsCompleted = true;
                            jobTaskStatusToUpdate.RowVersion = jobTaskStatusToUpdate.RowVersion + 1;

                            m_Logger.Trace(x => x.Message(
                                    "Updating existing JobTaskStatus record with ID [{0}] to 'Complete'",
                                    jobTaskStatusToUpdate.JobTaskStatusId));

                            context.Update(jobTaskStatusToUpdate);
                        }
                        else
                        {
                            m_Logger.Trace(x => x.Message(
                                    "No available JobTaskStatus records linked with a JobTask key [{0}]",
                                    jobTask.TaskKey));

                            // Could not find a jobTaskStatus record that has not been used. Need to create
                            //  a new one and link it into the system
                            jobTaskStatusToUpdate = CreateNewJobTaskStatus(jobHeader.Id, jobTask,
                                userCredential.UserId, jobTaskStatusRecords, true);

                            m_Logger.Trace(x => x.Message(
                                    "Creating new JobTaskStatus record with ID [{0}] and setting to 'Complete'",
                                    jobTaskStatusToUpdate.JobTaskStatusId));

                            context.Insert(jobTaskStatusToUpdate);
                        }

                        // Link declaration to this JobTaskStatus object
                        var jobTaskStatusDeclaration = CreateNewJobTaskStatusDeclaration(declarationId,
                                jobTaskStatusToUpdate);

                        m_Logger.Trace(x => x.Message("Creating new JobTaskStatusDeclaration record with ID [{0}]",
                                jobTaskStatusDeclaration.JobTaskStatusDeclarationId));

                        context.Insert(jobTaskStatusDeclaration);
                    }
                    else
                    {
                        JobTaskStatusPoco newJobTaskStatus = CreateNewJobTaskStatus(jobHeader.Id,
                            jobTask, userCredential.UserId, new JobTaskStatusPoco[0], true);

                        m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]",
                                newJobTaskStatus.JobTaskStatusId));

                        context.Insert(newJobTaskStatus);

                        var newJobTaskStatusDeclaration = CreateNewJobTaskStatusDeclaration(declarationId,
                            newJobTaskStatus);

                        m_Logger.Trace(x => x.Message("Creating new JobTaskStatusDeclaration record with ID [{0}]",
                                newJobTaskStatusDeclaration.JobTaskStatusDeclarationId));

                        context.Insert(newJobTaskStatusDeclaration);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to link " +
                                              "Declaration record with DeclarationID [{0}] to JobHeader ID [{1}]",
                        declarationId, jobHeader.Id).Exception(ex));
                throw;
            }
        }

        #region Private methods

        /// <summary>
        /// Create a new instance of a <see cref="JobDeclarationPoco"/> object, and store this object in the database.
        /// </summary>
        /// <param name="database">The instance of database object that this method will use to execute the inser</param>
        /// <param name="declarationId">Valid declaration ID</param>
        /// <param name="jobHeader">A valid <see cref="IJobHeader"/> instance</param>
        private void CreateNewJobDeclarationRecord(IDatabase database, Guid declarationId, IJobHeader jobHeader)
        {
            var jobDeclaration = new JobDeclarationPoco
                {
                    JobDeclarationId = GuidComb.NewComb(),
                    DeclarationId = declarationId,
                    JobHeaderId = jobHeader.Id,
                    IsDeleted = false
                };

            m_Logger.Trace(x => x.Message("Creating new JobDeclaration record with ID [{0}]",
                                          jobDeclaration.JobDeclarationId));

            database.Insert(jobDeclaration);
        }

        /// <summary>
        /// Determine the correct JobTask record based on values associated to a <paramref name="jobHeader"/>
        /// </summary>
        /// <param name="database">The instance of database object that this method will use to execute the select</param>
        /// <param name="jobHeader">A valid <see cref="IJobHeader"/> instance</param>
        /// <returns>The correct JobTask record based on the objects values</returns>
        private JobTaskPoco GetJobTaskBasedOnJobHeader(IDatabase database, IJobHeader jobHeader)
        {
            var taskKey = string.Empty;
            if (jobHeader.Type.Trim().Equals("Air", StringComparison.CurrentCultureIgnoreCase))
            {
                taskKey = jobHeader.Mode.Trim().Equals("Import", StringComparison.CurrentCultureIgnoreCase)
                                  ? "jobTask://imports.air.customsAction"
                                  : "jobTask://exports.air.customsAction";
            }
            else if (jobHeader.Type.Trim().Equals("Ocean", StringComparison.CurrentCultureIgnoreCase))
            {
                taskKey = jobHeader.Mode.Trim().Equals("Import", StringComparison.CurrentCultureIgnoreCase)
                                  ? "jobTask://imports.ocean.customsAction"
                                  : "jobTask://exports.ocean.customsAction";
            }
            else if (jobHeader.Type.Trim().Equals("Road", StringComparison.CurrentCultureIgnoreCase))
            {
                taskKey = jobHeader.Mode.Trim().Equals("Import", StringComparison.CurrentCultureIgnoreCase)
                                  ? "jobTask://imports.road.customsAction"
                                  : "jobTask://exports.road.customsAction";
            }

            m_Logger.Trace(x => x.Message("Looking for JobTask with TaskKey [{0}]", taskKey));

            return database.SingleOrDefault<JobTaskPoco>("WHERE TaskKey = @0", taskKey);
        }

        #endregion
    }
}
