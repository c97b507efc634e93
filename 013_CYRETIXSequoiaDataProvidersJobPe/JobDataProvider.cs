/*
 * Reads job headers and their external references from the Job schema through PetaPoco, and
 * inserts new job headers, converting between database records and Sequoia domain entities. Each
 * public method gets its own database from m_DatabaseProvider, enlists it for the length of the
 * call, and logs then rethrows any exception. Reads create the entity through
 * m_DomainEntitiesProvider with the row's id, copy same-named properties with ValueInjecter, then
 * set by hand the properties whose names differ (the record's "ID" against the entity's "Id",
 * "UnLocation" against "Location"). CreateJob runs that mapping the other way and reads back the
 * job reference the database assigns when none is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco
{
    public partial class JobDataProvider : IJobDataProvider
    {
        private const string ImportAirCustomsActionTaskKey = "jobTask://imports.air.customsAction";
        private const string ExportAirCustomsActionTaskKey = "jobTask://exports.air.customsAction";
        private const string ExportOceanCustomsActionTaskKey = "jobTask://exports.ocean.customsAction";
        private const string ImportOceanCustomsActionTaskKey = "jobTask://imports.ocean.customsAction";
        private const string InventoryActionTaskKey = "jobTask://imports.air.inventoryConsignment";
        private const string ShipmentTaskKey = "jobTask://shipment";

        /// <summary>
        /// Builds each returned entity from the row's primary key, so entity identity always comes
        /// from the database id.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Gives a fresh IDatabase for every call; it is also handed to the
        /// ExternalReferenceController that saves references.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly ISequoiaQueryToSqlGenerator m_SequoiaQueryToSqlGenerator;
        /// <summary>
        /// GetCurrentMethod inside a field initializer returns the constructor, so DeclaringType is
        /// JobDataProvider and the log output is tagged with this class.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Only stores the collaborators; nothing is checked for null, so a missing dependency
        /// fails at its first use.
        /// </summary>
        public JobDataProvider(IDomainEntitiesProvider domainEntitiesProvider, IDatabaseProvider databaseProvider, ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DatabaseProvider = databaseProvider;
            m_SequoiaQueryToSqlGenerator = sequoiaQueryToSqlGenerator;
        }

        /// <summary>
        /// Returns the non-deleted header with this id, joined to its job type, or null when there
        /// is no such row.
        /// </summary>
        public IJobHeader GetJobHeader(Guid jobHeaderId)
        {
            string sql;

            try
            {
                // Both the database and its enlistment are disposed on every exit, including the
                // early null return and a thrown exception.
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    m_Logger.Debug(x => x.Message("Request to Get Job Header data for Header Id [{0}]", jobHeaderId));

                    // The WHERE clause is put after the SELECT text through {0}; only the id goes
                    // in as the @0 parameter. [Job].[JobHeader].[JobTypeID] must be
                    // table-qualified because both joined tables have JobTypeID (see the ON
                    // clause). Type takes the job type description up to and including its first
                    // space, and Mode takes up to six characters after it: for "Export Ocean"
                    // CHARINDEX gives 7, so Type is "Export " and Mode is "Ocean". With no space
                    // CHARINDEX is 0, so Type is empty and Mode is the first six characters.
                    sql = string.Format(@"{0} Where [Job].[JobHeader].[IsDeleted] <> 1 AND [JobHeaderID] = @0",
@"SELECT [JobHeaderID]
      ,[Job].[JobHeader].[JobTypeID]
	  ,SUBSTRING([Job].[JobType].[Description], 1, CHARINDEX(' ', [Job].[JobType].[Description])) AS [Type]
	  ,SUBSTRING([Job].[JobType].[Description], CHARINDEX(' ', [Job].[JobType].[Description]) + 1, 6) AS [Mode]
      ,[ShipmentID]
      ,[CustomerAccountID]
      ,[ConsignorAccountID]
      ,[ConsigneeAccountID]
      ,[OriginUnLocationID]
      ,[DestinationUnLocationID]
      ,[CurrencyID]
      ,[TeamID]
      ,[CommunityTransitID]
      ,[JobReference]
      ,[Packages]
      ,[GrossWeight]
      ,[FreightCharges]
      ,[TransportCosts]
      ,[GoodsDescription]
      ,[UniqueConsignmentReference]
      ,[IsPendingDisassociation]
      ,[IsPendingDepAmendment]
      ,[Finalised]
      ,[IsDeleted]
      ,[CreatedOn]
      ,[CreatedBy]
      ,[Job].[JobHeader].[ModifiedOn]
      ,[ModifiedBy]
      ,[ChargeableWeight]
      ,[RowVersion]
  FROM [Job].[JobHeader]
INNER JOIN
[Job].[JobType] ON
[Job].[JobHeader].[JobTypeID] = [Job].[JobType].[JobTypeID]");

                    // Fetch returns a list; DefaultIfEmpty(null).FirstOrDefault turns it into its
                    // first row or null, so several matching rows don't raise an error and only
                    // the first is used.
                    var jobHeaderRecord = database
                            .Fetch<ReadOnlyJobHeaderPoco>(sql, jobHeaderId)
                            .DefaultIfEmpty(null).FirstOrDefault();

                    if (jobHeaderRecord == null)
                    {
                        return null;
                    }

                    // map from domain to sequoia entities
                    return ConvertJobHeaderPocoToIJobHeader(jobHeaderRecord);
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message("Error while getting Job Header data").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Lookup by job reference on the header table alone, with no job type join, so the entity
        /// gets no Type or Mode from here; its mapping is MapJobHeader instead of the conversion
        /// the id lookup uses.
        /// </summary>
        public IJobHeader GetJobHeader(string jobReference)
        {
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    m_Logger.Debug(x => x.Message("Request to Get Job Header data for JobReference [{0}]", jobReference));

                    // Because the SQL starts with WHERE, PetaPoco builds the SELECT from
                    // JobHeaderPoco's mapping. SingleOrDefault throws when two non-deleted rows
                    // share the reference; that exception is logged and rethrown below.
                    var jobHeaderRecord = database.SingleOrDefault<JobHeaderPoco>(@"Where [IsDeleted] = 0 AND [JobReference] = @0", jobReference);

                    if (jobHeaderRecord == null)
                    {
                        return null;
                    }

                    // map from domain to sequoia entities
                    return MapJobHeader(jobHeaderRecord);
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message("Error while getting Job Header data").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when the header has no references, so callers must
        /// check for null before iterating.
        /// </summary>
        public IList<IExternalJobReference> GetJobReferences(Guid jobHeaderId)
        {
            string sql;

            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    m_Logger.Debug(x => x.Message("Request to Get Job References for Job Header Id [{0}]", jobHeaderId));

                    sql = string.Format(@"{0} Where [JobHeaderID] = @0",
                        @"SELECT [JobReferenceID]
      ,[JobReferenceTypeID]
      ,[JobHeaderID]
      ,[ReferenceNumber]
      ,[Code]
      ,[RowVersion]
  FROM [Job].[JobReferenceView]");

                    var jobReferencePocos = database.Fetch<JobReferencePoco>(sql, jobHeaderId);

                    if (jobReferencePocos == null || jobReferencePocos.Count == 0)
                    {
                        return null;
                    }

                    var jobReferences = new List<IExternalJobReference>();

                    // Each row becomes its own entity; the order is the order the view returns, as
                    // no ORDER BY is given.
                    foreach (JobReferencePoco jobReferencePoco in jobReferencePocos)
                    {
                        IExternalJobReference externalJobReference = m_DomainEntitiesProvider.CreateSequoiaEntity<IExternalJobReference>(jobReferencePoco.JobReferenceID);

                        // Copies the properties that have the same name on both sides, such as
                        // ReferenceNumber and Code; the two ID-suffixed keys don't match the
                        // entity's Id-suffixed names and are set by hand next.
                        externalJobReference.InjectFrom(jobReferencePoco);
                        externalJobReference.JobHeaderId = jobReferencePoco.JobHeaderID;
                        externalJobReference.JobReferenceTypeId = jobReferencePoco.JobReferenceTypeID;

                        jobReferences.Add(externalJobReference);
                    }

                    return jobReferences;
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message("Error while getting Job References data").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// A new controller is built on every call with the same database provider; unlike the
        /// reads there is no logging or catch here, so the controller's exceptions reach the caller
        /// unchanged.
        /// </summary>
        public void SaveExternalReferences(IList<IExternalJobReference> externalJobReferences)
        {
            var externalReferenceController = new ExternalReferenceController(m_DatabaseProvider);
            externalReferenceController.SaveExternalReferences(externalJobReferences);
        }

        /// <summary>
        /// Entity creation takes the header id; InjectFrom then fills the properties whose names
        /// match on both sides.
        /// </summary>
        private IJobHeader MapJobHeader(JobHeaderPoco jobHeaderRecord)
        {
            var jobHeader = m_DomainEntitiesProvider.CreateSequoiaEntity<IJobHeader>(jobHeaderRecord.JobHeaderID);
            jobHeader.InjectFrom(jobHeaderRecord);

            // The record holds gross weight as a double and the entity as a decimal, so it is
            // converted here: 12.5 becomes 12.5m. A null weight leaves the entity's value as
            // created; NaN or a value beyond decimal's range makes Convert.ToDecimal throw
            // OverflowException.
            if (jobHeaderRecord.GrossWeight.HasValue)
            {
                jobHeader.GrossWeight = Convert.ToDecimal(jobHeaderRecord.GrossWeight.Value);
            }
            // Foreign keys are copied one by one because the record's "ID" and "UnLocation" names
            // differ from the entity's "Id" and "Location" names.
            jobHeader.JobTypeId = jobHeaderRecord.JobTypeID;
            jobHeader.ShipmentId = jobHeaderRecord.ShipmentID;
            jobHeader.CustomerAccountId = jobHeaderRecord.CustomerAccountID;
            jobHeader.ConsignorAccountId = jobHeaderRecord.ConsignorAccountID;
            jobHeader.ConsigneeAccountId = jobHeaderRecord.ConsigneeAccountID;
            jobHeader.OriginLocationId = jobHeaderRecord.OriginUnLocationID;
            jobHeader.DestinationLocationId = jobHeaderRecord.DestinationUnLocationID;
            jobHeader.CurrencyId = jobHeaderRecord.CurrencyID;
            jobHeader.TeamId = jobHeaderRecord.TeamID;
            jobHeader.CommunityTransitId = jobHeaderRecord.CommunityTransitID;
            jobHeader.ChargeableWeight = jobHeaderRecord.ChargeableWeight;

            return jobHeader;
        }

        /// <summary>
        /// Inserts a header built from the given entity and returns that same instance, now
        /// carrying the new id and, if it had none, the database-generated job reference.
        /// </summary>
        public IJobHeader CreateJob(IJobHeader jobHeaderToCreate)
        {
            // An empty reference is logged as to be generated, since the database fills it in on
            // insert.
            m_Logger.Debug(x => x.Message("Creating JobHeader record with reference [{0}]", string.IsNullOrEmpty(jobHeaderToCreate.JobReference) ? "Reference will be auto generated" : jobHeaderToCreate.JobReference));

            try
            {
                // The key is made in code before the insert, so the new row's id is known without
                // reading it back.
                var jobHeaderRecord = new JobHeaderPoco { JobHeaderID = GuidComb.NewComb() };
                jobHeaderRecord.InjectFrom(jobHeaderToCreate);
                jobHeaderRecord.CommunityTransitID = jobHeaderToCreate.CommunityTransitId;
                jobHeaderRecord.ConsigneeAccountID = jobHeaderToCreate.ConsigneeAccountId;
                jobHeaderRecord.ConsignorAccountID = jobHeaderToCreate.ConsignorAccountId;
                jobHeaderRecord.CurrencyID = jobHeaderToCreate.CurrencyId;
                jobHeaderRecord.CustomerAccountID = jobHeaderToCreate.CustomerAccountId;
                jobHeaderRecord.DestinationUnLocationID = jobHeaderToCreate.DestinationLocationId;
                // Decimal to double can lose digits beyond double precision; a null weight is left
                // null on the record.
                if (jobHeaderToCreate.GrossWeight.HasValue)
                {
                    jobHeaderRecord.GrossWeight = Convert.ToDouble(jobHeaderToCreate.GrossWeight.Value);
                }
                jobHeaderRecord.JobTypeID = jobHeaderToCreate.JobTypeId;
                jobHeaderRecord.OriginUnLocationID = jobHeaderToCreate.OriginLocationId;
                jobHeaderRecord.ShipmentID = jobHeaderToCreate.ShipmentId;
                jobHeaderRecord.TeamID = jobHeaderToCreate.TeamId;
                jobHeaderRecord.ChargeableWeight = jobHeaderToCreate.ChargeableWeight;

                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    database.Insert(jobHeaderRecord);

                    // Like the Sequoia created shipment, if we don't supply a Job Reference then one is generated by the DB
                    // in a trigger. However, when inserting, the poco object doesn't automatically pick this up but we also don't
                    // wish to perform an extra insert, so we simply return the inserted (and therefore possibly updated) record.  
                    if (string.IsNullOrEmpty(jobHeaderToCreate.JobReference))
                    {
                        // Reads the row back by the key set before the insert; Single throws if
                        // the row is not found.
                        var newlyInsertedJob = database.Single<JobHeaderPoco>(jobHeaderRecord.JobHeaderID);
                        jobHeaderToCreate.JobReference = newlyInsertedJob.JobReference;
                    }
                }

                // The id is set only after the insert and any read-back have completed, so on
                // failure the caller's object keeps its old Id.
                jobHeaderToCreate.Id = jobHeaderRecord.JobHeaderID;

                return jobHeaderToCreate;

            }
            catch (Exception exception)
            {
                // Logs the reference as the caller passed it, which is empty when it was meant to
                // be generated.
                m_Logger.Error(x => x.Message("Error while creating new JobHeader record with reference {0}", jobHeaderToCreate.JobReference)
                    .Exception(exception));
                throw;
            }
        }
    }
}
