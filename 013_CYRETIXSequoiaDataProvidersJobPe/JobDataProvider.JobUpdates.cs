/*
 * Updates job headers, creates their default tasks and finds jobs by external reference, each
 * method opening a database from m_DatabaseProvider and working inside db.Enlist(). UpdateJob
 * loads the stored row, overlays the incoming header on it and saves it with a raised row version.
 * CreateDefaultTasks picks one task helper by job type. GetJobsByExternalReference searches both
 * reference tables and maps hits through ConvertJobHeaderPocoToIJobHeader. Each method logs any
 * exception from its database work and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco
{
    public partial class JobDataProvider : IJobDataProvider
    {
        public void UpdateJob(IJobHeader jobHeaderToUpdate)
        {
            m_Logger.Debug(x => x.Message("Updating JobHeader with ID [{0}]", new object[]{jobHeaderToUpdate.Id}));

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // Reads the current row first, so creation audit fields come from the
                    // database. A missing row throws InvalidOperationException, which the catch
                    // below logs and rethrows.
                    var jobHeaderPoco = db.SingleOrDefault<JobHeaderPoco>("WHERE [JobHeaderID] = @0", jobHeaderToUpdate.Id);
                    if (jobHeaderPoco == null)
                    {
                        throw new InvalidOperationException(
                            string.Format("JobHeader with ID [{0}] does not exist", jobHeaderToUpdate.Id));
                    }

                    // Copied onto the incoming header before injection so that InjectFrom writes
                    // back the stored values; this also changes the caller's object.
                    jobHeaderToUpdate.CreatedOn = jobHeaderPoco.CreatedOn;
                    jobHeaderToUpdate.CreatedBy = jobHeaderPoco.CreatedBy;
                    jobHeaderPoco.InjectFrom(jobHeaderToUpdate);
                    // Properties spelled ID in the POCO are not matched by name, so each one is
                    // set by hand.
                    jobHeaderPoco.CommunityTransitID = jobHeaderToUpdate.CommunityTransitId;
                    jobHeaderPoco.ConsigneeAccountID = jobHeaderToUpdate.ConsigneeAccountId;
                    jobHeaderPoco.ConsignorAccountID = jobHeaderToUpdate.ConsignorAccountId;
                    jobHeaderPoco.CurrencyID = jobHeaderToUpdate.CurrencyId;
                    jobHeaderPoco.CustomerAccountID = jobHeaderToUpdate.CustomerAccountId;
                    jobHeaderPoco.DestinationUnLocationID = jobHeaderToUpdate.DestinationLocationId;
                    jobHeaderPoco.OriginUnLocationID = jobHeaderToUpdate.OriginLocationId;
                    // Converted to double only when the header has a value.
                    if (jobHeaderToUpdate.GrossWeight.HasValue)
                    {
                        jobHeaderPoco.GrossWeight = Convert.ToDouble(jobHeaderToUpdate.GrossWeight.Value);
                    }
                    jobHeaderPoco.ShipmentID = jobHeaderToUpdate.ShipmentId;
                    jobHeaderPoco.TeamID = jobHeaderToUpdate.TeamId;
                    jobHeaderPoco.ModifiedOn = DateTime.Now;
                    jobHeaderPoco.ChargeableWeight = jobHeaderToUpdate.ChargeableWeight;
                    // Increments whatever RowVersion the POCO holds at this point, so 4 becomes 5.
                    jobHeaderPoco.RowVersion = jobHeaderPoco.RowVersion + 1;

                    db.Update(jobHeaderPoco);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error occurred while updating JobHeader record with ID [{0}]", new object[] { jobHeaderToUpdate.Id }).Exception(ex));
                throw;
            }
        }

        public void CreateDefaultTasks(IJobHeader jobToAddTasksTo)
        {
            try
            {
                // Every insert made by the chosen helper runs on this one database and enlistment.
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // The job type id is compared against four fixed values, each selecting one
                    // helper. An id that matches none of them inserts nothing and raises no error.
                    if (jobToAddTasksTo.JobTypeId == new Guid("A851D7FB-E561-49A0-BAF8-9E0700BC5C19"))
                    {
                        CreateAirImportTasks(jobToAddTasksTo, db);
                    }
                    if (jobToAddTasksTo.JobTypeId == new Guid("D2B00043-D838-4D5C-8E39-9E0700BCAE40"))
                    {
                        CreateAirExportTasks(jobToAddTasksTo, db);
                    }
                    if (jobToAddTasksTo.JobTypeId == new Guid("EA5E49E6-3270-42AD-8C69-9E0700BD40FD"))
                    {
                        CreateOceanImportTasks(jobToAddTasksTo, db);
                    }
                    if (jobToAddTasksTo.JobTypeId == new Guid("6D8611C7-AB74-4781-B78B-9E0700BD4E15"))
                    {
                        CreateOceanExportTasks(jobToAddTasksTo, db);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error while creating new Job tasks for record with reference {0}", new object[] { jobToAddTasksTo.JobReference }).Exception(ex));
                throw;
            }
        }

        public IList<IJobHeader> GetJobsByExternalReference(string externalReferenceType, string reference)
        {
            // A header matches when either the default or the user reference tables hold a row
            // with this type code and reference number. Using EXISTS keeps a header that matches
            // in both tables from appearing twice.
            var query = Sql.Builder
                .Select("[JH].*")
                .From("[Job].[JobHeader] [JH]")
                .Where("EXISTS (SELECT 1 FROM [Job].[JobReferenceDefault] [JRD] INNER JOIN [Job].[JobReferenceTypeDefault] [JRTD] ON [JRTD].[JobReferenceTypeDefaultID] = [JRD].[JobReferenceTypeDefaultID] WHERE [JRD].JobHeaderID = [JH].JobHeaderID AND [JRTD].[Code] = @0 AND [JRD].[ReferenceNumber] = @1)"
                    + " OR EXISTS (SELECT 1 FROM [Job].[JobReferenceUser] [JRU] INNER JOIN [Job].[JobReferenceTypeUser] [JRTU] ON [JRTU].[JobReferenceTypeUserID] = [JRU].[JobReferenceTypeUserID] WHERE [JRU].JobHeaderID = [JH].JobHeaderID AND [JRTU].[Code] = @0 AND [JRU].[ReferenceNumber] = @1)", externalReferenceType, reference);

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    m_Logger.Debug(x => x.Message("About to query database to get jobs by external reference with the following query [{0}]", new object[] { query.SQL}));
                    var jobHeaderPocos = db.Fetch<ReadOnlyJobHeaderPoco>(query);

                    // The result is never null: no match returns a new empty list.
                    if (jobHeaderPocos != null && jobHeaderPocos.Any())
                    {
                        m_Logger.Debug(x => x.Message("The following job(s) were found with ExternalReferenceType: [{0}] and Reference [{1}] with job reference(s) [{2}]", new object[] { externalReferenceType, reference, string.Join(", ", jobHeaderPocos.Select(y => y.JobReference)) }));
                        // Each row goes through the same header mapping as the other header reads.
                        return jobHeaderPocos.Select(this.ConvertJobHeaderPocoToIJobHeader).ToList();
                    }
                    else
                    {
                        m_Logger.Debug(x => x.Message("No job(s) found with ExternalReferenceType: [{0}] and Reference [{1}]", new object[] { externalReferenceType, reference }));
                        return new List<IJobHeader>();
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured whilst trying to fetch jobs by external reference").Exception(ex));
                throw;
            }
        }
    }
}
