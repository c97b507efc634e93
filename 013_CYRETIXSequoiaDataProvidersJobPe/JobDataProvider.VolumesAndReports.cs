/*
 * Stores and reads job chargeable volumes with their dimension rows, and runs the job find and job
 * report queries. Each method opens its own database from m_DatabaseProvider, and the writes run
 * inside a database.Enlist() scope. Rows read back as PetaPoco pocos are copied onto data contract
 * objects with InjectFrom, which matches properties by name. Job find records come from
 * [Job].[JobFindView], either through a raw query value or through a where clause built from the
 * query lines. Every public method logs any exception and rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain;
using CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Properties;
using PetaPoco;
using Omu.ValueInjecter;


namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco
{
    public partial class JobDataProvider : IJobDataProvider
    {
        #region Public Methods

        /// <summary>
        /// Delete the chargeable volume record and the child chargeable dimension records
        /// </summary>
        /// <param name="chargeableVolumeId">Chargeable volume id</param>
        public void DeleteChargeableVolume(Guid chargeableVolumeId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Deleting ChargeableVolume with ID [{0}]", chargeableVolumeId)));
     
            try
            {
                // Dimension rows are deleted before the volume row, so no dimension is left behind
                // still holding the id of a removed volume.
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    //NB - Evil deletion Magic String!
                    database.Delete<ChargeableDimensionPoco>("WHERE ChargeableVolumeId=@0", chargeableVolumeId);
                    // Only the key is set because PetaPoco's Delete with a poco builds its WHERE
                    // from the primary key alone.
                    var chargeableVolumePoco = new ChargeableVolumePoco
                        {
                            ChargeableVolumeId = chargeableVolumeId
                        };
                    database.Delete<ChargeableVolumePoco>(chargeableVolumePoco);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message(string.Format("An unexpected exception occured whilst deleting ChargeableVolume with ID [{0}]", chargeableVolumeId)).Exception(ex));
                // The bare throw keeps the original stack trace for the caller after logging.
                throw;
            }
        }

        /// <summary>
        /// Insert chargeable volume and if any corresponding chargeable dimensions
        /// </summary>
        /// <param name="chargeableVolume">Chargeable volume data</param>
        public void InsertChargeableVolumeForJobHeader(IChargeableVolumeData chargeableVolume)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var chargeableVolumePoco = new ChargeableVolumePoco();
                    // InjectFrom copies the properties whose names match on both sides, including
                    // any ChargeableVolumeId the caller supplied.
                    chargeableVolumePoco.InjectFrom(chargeableVolume);
                    // An empty id gets a new comb guid, and the dimension rows below use this
                    // stored id rather than the caller's input.
                    if (chargeableVolumePoco.ChargeableVolumeId == Guid.Empty) chargeableVolumePoco.ChargeableVolumeId = GuidComb.NewComb();
                    database.Insert(chargeableVolumePoco);

                    // With no dimensions, only the volume row is written.
                    if (chargeableVolume.Dimensions.Any())
                    {
                        foreach (var dim in chargeableVolume.Dimensions)
                        {
                            var chargeableDimensionPoco = new ChargeableDimensionPoco();
                            chargeableDimensionPoco.InjectFrom(dim);
                            // Each dimension always gets a fresh id, whatever id the input held,
                            // and is linked to the volume as it was stored.
                            chargeableDimensionPoco.ChargeableDimensionId = GuidComb.NewComb();
                            chargeableDimensionPoco.ChargeableVolumeId = chargeableVolumePoco.ChargeableVolumeId;
                            database.Insert(chargeableDimensionPoco);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The logged id comes from the input, so it still shows Guid.Empty when the id was
                // generated above.
                m_Logger.Error(x => x.Message(string.Format("An unexpected error occured whilst trying to insert a ChargeableVolume into the database with ChargeableVolumeId: [{0}]", chargeableVolume.ChargeableVolumeId)).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns the dimensions of every volume that belongs to the job header, or an empty list
        /// when the header has no volumes.
        /// </summary>
        public IList<IChargeableDimensionData> GetChargeableDimensions(Guid jobHeaderId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Getting ChargeableDimensions for Job ID [{0}]", jobHeaderId)));

            var returnDimensions = new List<IChargeableDimensionData>();
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The join keeps only the dimensions whose volume carries the requested
                    // JobHeaderID.
                    var sql = Sql.Builder.Select("cd.*")
                                         .From("Job.ChargeableDimension cd")
                                         .InnerJoin("Job.ChargeableVolume cv")
                                         .On("cd.ChargeableVolumeID = cv.ChargeableVolumeId")
                                         .Where("cv.JobHeaderID=@0", jobHeaderId);

                    foreach (var chargeableDimensionPoco in database.Fetch<ChargeableDimensionPoco>(sql))
                    {
                        IChargeableDimensionData data = new ChargeableDimensionData();
                        data.InjectFrom(chargeableDimensionPoco);
                        returnDimensions.Add(data);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message(string.Format("Error occurred while fetching chargeable dimensions for job header [{0}]", jobHeaderId)).Exception(ex));
                throw;
            }
            return returnDimensions;
        }

        /// <summary>
        /// Chooses one of two query paths, then maps each JobFindPoco onto a new JobFindData.
        /// </summary>
        public IList<IJobFindData> GetJobRecords(ISequoiaQuery sequoiaQuery, DateTime? latestCreatedOn)
        {
            try
            {
                // A non-empty QueryValue is used directly as the filter, and latestCreatedOn is
                // ignored on that path. Only the query-lines path applies the date, the page size
                // and the ordering.
                var findRecordPocos = string.IsNullOrEmpty(sequoiaQuery.QueryValue) ? GetJobFindPocosByQueryLines(sequoiaQuery, latestCreatedOn)
                                                                                    : GetJobFindPocosByQueryValue(sequoiaQuery.QueryValue);
                var findData = new List<IJobFindData>();
                foreach (var findRecordPoco in findRecordPocos)
                {
                    IJobFindData data = new JobFindData();
                    // GrossWeight is assigned separately after injection, and only when the poco
                    // has a value.
                    data.InjectFrom(findRecordPoco);
                    //cheeky little hack to handle nullable decimal in injection
                    if (findRecordPoco.GrossWeight.HasValue) data.GrossWeight = (decimal?)findRecordPoco.GrossWeight.Value;

                    findData.Add(data);
                }
                return findData;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while getting job records").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Runs an unpaged, unordered select on the view, using the given text as the whole WHERE
        /// condition.
        /// </summary>
        private IList<JobFindPoco> GetJobFindPocosByQueryValue(string sequoiaQueryQueryValue)
        {
            // The value is placed word for word after WHERE, so it must already be a complete SQL
            // condition.
            var sb = new StringBuilder(string.Format("SELECT * FROM [Job].[JobFindView] WHERE {0}", sequoiaQueryQueryValue));

            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                // The 300 second timeout lets long queries on the view finish.
                database.CommandTimeout = 300;
                return database.Fetch<JobFindPoco>(sb.ToString());
            }
        }

        /// <summary>
        /// Builds a paged, de-duplicated select over the view from the query lines and returns at
        /// most one page, earliest CreatedOn first.
        /// </summary>
        private IList<JobFindPoco> GetJobFindPocosByQueryLines(ISequoiaQuery sequoiaQuery, DateTime? latestCreatedOn)
        {
            //for lines query - use the query generator to get the where clause
            Logger.Debug(x => x.Message("Getting job records matching Sequoua query [{0}]", sequoiaQuery.ToString()));

            var clause = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);
            // The where clause and this values array must stay in step, because PetaPoco binds @0,
            // @1 and so on by position into values.
            var values = GetSqlParameters(clause.Parameters, latestCreatedOn);
            var whereClause = GetSanitisedSqlWhereClause(clause.WhereClause, latestCreatedOn, values.Length, "CreatedOn");


            var domainProperties = JobFindPoco.GetPropertyNames();

            // With a page size of 50 and properties A and B, the loop gives "DISTINCT TOP 50 A, B,
            // ", and the Substring below removes the trailing ", ".
            var selectColumns = new StringBuilder(string.Format("DISTINCT TOP {0} ", Settings.Default.DefaultJobFindRecordPageSize));
            foreach (var property in domainProperties) selectColumns.AppendFormat("{0}, ", property);

            var sql = Sql.Builder.Select(selectColumns.ToString().Substring(0, selectColumns.Length - 2))
                                 .From("[Job].[JobFindView]");
            // With an empty clause there is no WHERE, so the result is the first page of the whole
            // view.
            if (!string.IsNullOrEmpty(whereClause)) sql.Where(whereClause, values);
            // TOP applies after this ordering, so the page holds the rows with the earliest
            // CreatedOn.
            sql.OrderBy("[CreatedOn] ASC");

            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                database.CommandTimeout = 300;
                return database.Fetch<JobFindPoco>(sql);
            }
        }

        public IList<IJobReportData> GetJobReports(IList<Guid> jobHeaderIds)
        {
            // The database is opened outside the try, so a failure while getting it is not logged
            // here.
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                try
                {
                    m_Logger.Debug(x => x.Message("Request to Get Job Reports data for [{0}] job headers", jobHeaderIds.Count));
                    var returnReportsData = new List<IJobReportData>();

                    // An empty id list returns an empty result without querying.
                    if (jobHeaderIds != null && !jobHeaderIds.Any()) return returnReportsData;

                    // Each report row is mapped like the find records: names are injected first,
                    // then GrossWeight is copied only when it has a value.
                    foreach (var data in GetJobReportPocos(jobHeaderIds, database))
                    {
                        IJobReportData jobReportData = new JobReportData();
                        jobReportData.InjectFrom(data);
                        if (data.GrossWeight.HasValue) jobReportData.GrossWeight = (decimal?)data.GrossWeight.Value;
                        returnReportsData.Add(jobReportData);
                    }
                    return returnReportsData;
                }
                catch (Exception ex)
                {
                    m_Logger.Error(_ => _.Message("Error while getting job report data").Exception(ex));
                    throw;
                }
            }
        }

        #endregion
    }
}
