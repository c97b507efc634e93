/*
 * Reads job data (chargeable volume, job references, jobs available for movement) and builds the
 * default task status rows for a new job, all through PetaPoco databases from m_DatabaseProvider.
 * Each public read opens its own database in a using block. It maps POCO rows onto data or domain
 * objects with ValueInjecter's InjectFrom, then sets by hand the properties whose names differ.
 * The private task helpers take an open database from their caller, look up two task definitions
 * by key and insert one status row for each, with CreateNewJobTaskStatus building each row.
 * ConvertJobHeaderPocoToIJobHeader is the shared mapping from a read-only header row to a domain
 * job header.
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
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain;
    using CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Properties;

    using global::PetaPoco;

    using Omu.ValueInjecter;

    public partial class JobDataProvider : IJobDataProvider
    {
        /// <summary>
        /// Returns one volume object with its dimensions, or null when the job header has no volume
        /// row.
        /// </summary>
        public IChargeableVolumeData GetChargeableVolumeForJobHeader(Guid jobHeaderId)
        {
            this.m_Logger.Debug(x => x.Message("About to query database for ChargeableVolume with jobHeaderId: [{0}]", jobHeaderId));

            // The left join yields one row per dimension, or one row with null dimension columns
            // when the volume has none. For example, a volume with three dimensions gives three
            // rows sharing the same volume columns.
            var sql =
                Sql.Builder.Select("[CV].*, [CD].*")
                    .From("[Job].[ChargeableVolume] [CV]")
                    .LeftJoin("[Job].[ChargeableDimension] [CD]")
                    .On("[CV].[ChargeableVolumeID] = [CD].[ChargeableVolumeID]")
                    .Where("[CV].[JobHeaderID] = @0", jobHeaderId);

            using (var db = this.m_DatabaseProvider.GetDatabase())
            {
                IChargeableVolumeData chargeableVolumeData = null;

                // The mapping callback is used for its effect on chargeableVolumeData; the list
                // Fetch returns is discarded.
                db.Fetch<ChargeableVolumePoco, ChargeableDimensionPoco, ChargeableVolumePoco>(
                    (chargeableVolumePoco, chargeableDimensionPoco) =>
                    {
                        // Only the first row creates the result and copies volume columns; later
                        // rows only add dimensions to it.
                        if (chargeableVolumeData == null)
                        {
                            chargeableVolumeData = new ChargeableVolumeData
                            {
                                Dimensions = new List<IChargeableDimensionData>()
                            };

                            chargeableVolumeData.InjectFrom(chargeableVolumePoco);
                        }

                        // Skips the null dimension side that the left join produces for a volume
                        // without dimensions, so Dimensions is then an empty list rather than
                        // holding a blank entry.
                        if (chargeableDimensionPoco?.ChargeableVolumeId != null
                            && chargeableDimensionPoco.ChargeableVolumeId != Guid.Empty)
                        {
                            var chargeableDimensionData = new ChargeableDimensionData();

                            chargeableDimensionData.InjectFrom(chargeableDimensionPoco);

                            chargeableVolumeData.Dimensions.Add(chargeableDimensionData);
                        }

                        return chargeableVolumePoco;

                    }, sql);

                this.m_Logger.Debug(x => x.Message("Returning ChargeableVolume with jobHeaderId: [{0}]", jobHeaderId));

                // Stays null when the query returned no rows, because the callback never ran.
                return chargeableVolumeData;
            }
        }

        /// <summary>
        /// Matches the consignment reference exactly and ignores deleted headers; returns the
        /// JobReference of each match, or an empty list when there are none.
        /// </summary>
        public IList<string> GetJobReferencesContainingUcn(string uniqueConsignmentNumber)
        {
            this.m_Logger.Debug(x => x.Message("About to query database to get job references for unique consignment number [{0}]", uniqueConsignmentNumber));

            try
            {
                using (var database = this.m_DatabaseProvider.GetDatabase())
                {
                    var query =
                        Sql.Builder.Select("JobReference")
                            .From("[Job].[JobHeader]")
                            .Where("[UniqueConsignmentReference] = @0 AND [IsDeleted] = @1", uniqueConsignmentNumber, false);

                    // Logs the SQL text with its placeholders; the reference value is passed as a
                    // parameter and does not appear in this message.
                    this.m_Logger.Debug(
                        x => x.Message(
                            "About to run query to retrieve the job references for unique consignment number : [{0}]",
                            query.SQL));

                    return database.Fetch<string>(query);
                }
            }
            catch (Exception ex)
            {
                this.m_Logger.Error(x => x.Message("An unexpected exception occurred whilst trying to fetch job reference(s) from the database").Exception(ex));
                throw;
            }
        }

        public IGetAvailableJobsForCtcMovementData GetAvailableJobsForCtcMovement(ISequoiaQuery sequoiaQuery, int pageNumber)
        {
            try
            {
                this.m_Logger.Debug(x => x.Message("Getting jobs matching Sequoia query [{0}]", sequoiaQuery.ToString()));

                // The generated clause and its parameters stay paired: the clause is sanitised
                // before use, while the parameters pass unchanged into the pagination query.
                var whereClause = this.m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);

                var itemsPerPageInt = Settings.Default.DefaultAvailableJobsForCtcMovementPageSize;

                var sqlWhereClause = GetSanitisedSqlWhereClause(whereClause.WhereClause);

                var parameters = whereClause.Parameters;

                var paginationQuery = BuildDynamicPaginationQueryForJobsForCtcMovement(sqlWhereClause, parameters);

                ICollection<JobForCtcMovementPoco> results;
                bool isLastPage;

                using (var database = this.m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // pageNumber goes straight to PetaPoco's Page, which counts pages from 1
                        // and runs a count query that supplies TotalPages.
                        var paginationResult = database.Page<JobForCtcMovementPoco>(Convert.ToInt64(pageNumber), Convert.ToInt64(itemsPerPageInt), paginationQuery);

                        results = paginationResult.Items;
                        // Example: 45 matches with a page size of 20 give 3 pages, so pages 1 and
                        // 2 report false and page 3 reports true. Any page past the end also
                        // reports true, and with no matches TotalPages is 0, so every page does.
                        isLastPage = paginationResult.TotalPages <= pageNumber;
                    }
                }

                var jobsForConsignmentList = new List<IJobForCtcMovementData>();

                foreach (var jobForCtcMovementPoco in results)
                {
                    IJobForCtcMovementData jobsForConsignment = new JobForCtcMovementData();

                    jobsForConsignment.InjectFrom(jobForCtcMovementPoco);

                    jobsForConsignmentList.Add(jobsForConsignment);
                }

                return new GetAvailableJobsForCtcMovementData
                {
                    Jobs = jobsForConsignmentList,
                    IsLastPage = isLastPage
                };
            }
            catch (Exception ex)
            {
                this.m_Logger.Error(x => x.Message("Exception occurred while getting available Jobs for CtcMovement").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// InjectFrom copies properties whose names match. The explicit assignments below cover
        /// columns spelled ID in the POCO but Id on the entity, and map the UnLocation columns onto
        /// the location ids.
        /// </summary>
        private IJobHeader ConvertJobHeaderPocoToIJobHeader(ReadOnlyJobHeaderPoco jobHeaderRecord)
        {
            var jobHeader = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IJobHeader>(jobHeaderRecord.JobHeaderID);

            jobHeader.InjectFrom(jobHeaderRecord);

            // GrossWeight is converted to decimal only when present; otherwise the header keeps
            // whatever value it had after injection.
            if (jobHeaderRecord.GrossWeight.HasValue)
            {
                jobHeader.GrossWeight = Convert.ToDecimal(jobHeaderRecord.GrossWeight.Value);
            }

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
        /// Inserts two open task statuses on the caller's database: the inventory action task, then
        /// the air-import customs action task.
        /// </summary>
        private void CreateAirImportTasks(IJobHeader jobHeader, IDatabase database)
        {
            // Single expects exactly one task with this key and throws otherwise. If the second
            // lookup throws, the first status row has already been inserted on this database.
            var inventoryActionTaskPoco = database.Single<JobTaskPoco>("WHERE TaskKey = @0", InventoryActionTaskKey);

            // An empty list of current statuses makes the row take the task's
            // DefaultDisplayLocation, and false leaves it open.
            var inventoryActionTaskStatus = this.CreateNewJobTaskStatus(jobHeader.Id, inventoryActionTaskPoco, jobHeader.CreatedBy, new List<JobTaskStatusPoco>(), false);

            database.Insert(inventoryActionTaskStatus);

            var customsActionTaskPoco = database.Single<JobTaskPoco>("WHERE TaskKey = @0", ImportAirCustomsActionTaskKey);

            var customsActionTaskStatus = this.CreateNewJobTaskStatus(jobHeader.Id, customsActionTaskPoco, jobHeader.CreatedBy, new List<JobTaskStatusPoco>(), false);

            database.Insert(customsActionTaskStatus);
        }

        /// <summary>
        /// Same pattern with the shipment task and the air-export customs action task.
        /// </summary>
        private void CreateAirExportTasks(IJobHeader jobHeader, IDatabase database)
        {
            var shipmentTaskPoco = database.Single<JobTaskPoco>("WHERE TaskKey = @0", ShipmentTaskKey);

            var shipmentTaskStatus = this.CreateNewJobTaskStatus(jobHeader.Id, shipmentTaskPoco, jobHeader.CreatedBy, new List<JobTaskStatusPoco>(), false);

            database.Insert(shipmentTaskStatus);

            var customsActionTaskPoco = database.Single<JobTaskPoco>("WHERE TaskKey = @0", ExportAirCustomsActionTaskKey);

            var customsActionTaskStatus = this.CreateNewJobTaskStatus(jobHeader.Id, customsActionTaskPoco, jobHeader.CreatedBy, new List<JobTaskStatusPoco>(), false);

            database.Insert(customsActionTaskStatus);
        }

        /// <summary>
        /// Same pattern with the shipment task and the ocean-import customs action task.
        /// </summary>
        private void CreateOceanImportTasks(IJobHeader jobHeader, IDatabase database)
        {
            var shipmentTaskPoco = database.Single<JobTaskPoco>("WHERE TaskKey = @0", ShipmentTaskKey);

            var shipmentTaskStatus = this.CreateNewJobTaskStatus(jobHeader.Id, shipmentTaskPoco, jobHeader.CreatedBy, new List<JobTaskStatusPoco>(), false);

            database.Insert(shipmentTaskStatus);

            var customsActionTaskPoco = database.Single<JobTaskPoco>("WHERE TaskKey = @0", ImportOceanCustomsActionTaskKey);

            var customsActionTaskStatus = this.CreateNewJobTaskStatus(jobHeader.Id, customsActionTaskPoco, jobHeader.CreatedBy, new List<JobTaskStatusPoco>(), false);

            database.Insert(customsActionTaskStatus);
        }

        /// <summary>
        /// Same pattern with the shipment task and the ocean-export customs action task.
        /// </summary>
        private void CreateOceanExportTasks(IJobHeader jobHeader, IDatabase database)
        {
            var shipmentTaskPoco = database.Single<JobTaskPoco>("WHERE TaskKey = @0", ShipmentTaskKey);

            var shipmentTaskStatus = this.CreateNewJobTaskStatus(jobHeader.Id, shipmentTaskPoco, jobHeader.CreatedBy, new List<JobTaskStatusPoco>(), false);

            database.Insert(shipmentTaskStatus);

            var customsActionTaskPoco = database.Single<JobTaskPoco>("WHERE TaskKey = @0", ExportOceanCustomsActionTaskKey);

            var customsActionTaskStatus = this.CreateNewJobTaskStatus(jobHeader.Id, customsActionTaskPoco, jobHeader.CreatedBy, new List<JobTaskStatusPoco>(), false);

            database.Insert(customsActionTaskStatus);
        }

        /// <summary>
        /// Builds but does not insert a status row; one timestamp fills every audit date column.
        /// </summary>
        private JobTaskStatusPoco CreateNewJobTaskStatus(
            Guid jobHeaderId,
            JobTaskPoco jobTask,
            Guid userId,
            IEnumerable<JobTaskStatusPoco> currentJobTaskStatuses,
            bool isCompleted)
        {
            var jobTaskStatusArray = currentJobTaskStatuses.ToArray();

            var now = DateTime.Now;

            // A new row goes 50 after the highest existing display order, so existing orders 100
            // and 150 give 200. With no existing rows, the task's DefaultDisplayLocation is used.
            return new JobTaskStatusPoco
                       {
                           JobTaskStatusId = GuidComb.NewComb(),
                           JobHeaderId = jobHeaderId,
                           JobTaskId = jobTask.JobTaskId,
                           DisplayOrder =
                               jobTaskStatusArray.Any() ? jobTaskStatusArray.Max(x => x.DisplayOrder) + 50 : jobTask.DefaultDisplayLocation,
                           IsCompleted = isCompleted,
                           CompletedBy = userId,
                           CompletedOn = now,
                           CreatedBy = userId,
                           CreatedOn = now,
                           ModifiedBy = userId,
                           ModifiedOn = now,
                           IsDeleted = false,
                           RowVersion = 0
                       };
        }
    }
}
