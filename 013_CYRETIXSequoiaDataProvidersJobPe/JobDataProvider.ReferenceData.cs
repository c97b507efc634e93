/*
 * Reads and writes job reference data through PetaPoco: the declarations linked to a job, a job
 * header's community transit id, the external job reference types, and the volume conversion and
 * volume code tables. Each method opens its own database from m_DatabaseProvider inside a using
 * block, so no connection or state is shared between calls. The list readers fetch POCO rows and
 * copy each onto a contract data object with ValueInjecter's InjectFrom, which matches properties
 * by name. GetDeclarationsLinkedToJob logs failures and returns an empty list, GetJobCtStatus has
 * no handler, and the remaining methods log and rethrow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.DataAccess.PetaPoco;
using PetaPoco;
using CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco
{
    public partial class JobDataProvider : IJobDataProvider
    {
        /// <summary>
        /// Fetches a list of Declaration's Ids associated to a Job
        /// </summary>
        /// <param name="jobIdentifier">job's identifier</param>
        public IList<Guid> GetDeclarationsLinkedToJob(Guid jobIdentifier)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("About to query database to get declarations for job id [{0}]", jobIdentifier));

                    // The SQL starts at WHERE, so PetaPoco builds the SELECT from
                    // JobDeclarationPoco's mapping; @0 binds jobIdentifier and @1 binds false,
                    // which leaves out link rows flagged IsDeleted.
                    var jobDeclarationPocos = db.Fetch<JobDeclarationPoco>("Where [JobHeaderID] = @0 AND [IsDeleted]=@1", jobIdentifier, false);
                    if (jobDeclarationPocos != null && jobDeclarationPocos.Any())
                    {
                        m_Logger.Debug(x => x.Message("The following declaration(s) were found for job id [{0}]", jobIdentifier));
                        // Duplicates are kept: if two live link rows point at the same
                        // declaration, its id appears twice in the result.
                        return jobDeclarationPocos.Select(x => x.DeclarationId).ToList();
                    }

                    m_Logger.Debug(x => x.Message("No declaration(s) found for job id [{0}]", jobIdentifier));
                    return new List<Guid>();
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured whilst trying to fetch declarations linked to job").Exception(ex));
                // Any failure yields the same empty list as "no declarations", so callers cannot
                // tell an error from an empty job.
                return new List<Guid>();
            }
        }

        /// <summary>
        /// Fetches the Community Transit ID associated to a Job
        /// </summary>
        public Guid GetJobCtStatus(Guid jobHeaderId)
        {
            // There is no try/catch here, so database errors reach the caller without being
            // logged.
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                var query = Sql.Builder
                                .Select(new[] { "[CommunityTransitID]" })
                                .From(new[] { "[Job].[JobHeader]" })
                                .Where("[JobHeaderID] = @0", jobHeaderId);

                // The single column is read as Guid?. A missing job header and a NULL
                // CommunityTransitID both become Guid.Empty. More than one matching row makes
                // SingleOrDefault throw InvalidOperationException.
                return db.Fetch<Guid?>(query).SingleOrDefault() ?? Guid.Empty;
            }
        }

        /// <summary>
        /// Returns a list of all the ExternalJobReferenceTypes available in the database
        /// </summary>
        public IList<IExternalJobReferenceTypeData> GetAllExternalJobReferenceTypes()
        {
            try
            {
                m_Logger.Debug("About to fetch Job Reference Types from database");

                IEnumerable<JobReferenceTypePoco> jobReferenceTypePocos;

                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // Fetch returns a fully built list, so the rows stay usable after the database
                    // is disposed at the end of this block.
                    jobReferenceTypePocos = db.Fetch<JobReferenceTypePoco>(@"WHERE [IsDeleted]=@0", false);
                }

                var jobReferenceTypes = new List<IExternalJobReferenceTypeData>();

                // An empty table gives an empty list rather than null, so the returned list is
                // empty in that case.
                if (jobReferenceTypePocos != null)
                {
                    m_Logger.Debug(string.Format("Mapping {0} IExternalJobReferenceTypeData objects to return", jobReferenceTypePocos.Count()));

                    foreach (var jobReferenceType in jobReferenceTypePocos)
                    {
                        var jobReferenceTypeData = new ExternalJobReferenceTypeData();
                        // InjectFrom copies properties whose names and types match. Any property
                        // on the data object with no counterpart on the POCO keeps its default
                        // value.
                        jobReferenceTypeData.InjectFrom(jobReferenceType);

                        jobReferenceTypes.Add(jobReferenceTypeData);
                    }
                }

                return jobReferenceTypes;
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch ExternalJobReferenceTypes from the database").Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Inserts or Updates an JobReferenceType based on whether the jobReferenceType.JobReferenceTypeId is empty or a valid GUID
        /// </summary>
        public IExternalJobReferenceTypeData SaveExternalJobReferenceType(IExternalJobReferenceTypeData externalJobReferenceType)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    var poco = new JobReferenceTypePoco();
                    poco.InjectFrom(externalJobReferenceType);

                    // Guid.Empty selects the insert path. Any other id is treated as an existing
                    // row and updated by primary key. For example, an id of 0000…0 inserts, and a
                    // known id overwrites that row.
                    if (externalJobReferenceType.JobReferenceTypeId == Guid.Empty)
                    {
                        // The key is generated here, before the insert, rather than by the
                        // database. It is copied back onto the caller's object below, so the
                        // returned instance is the one passed in, now carrying its new id.
                        poco.JobReferenceTypeId = GuidComb.NewComb();

                        db.Insert(poco);
                        externalJobReferenceType.JobReferenceTypeId = poco.JobReferenceTypeId;

                        return externalJobReferenceType;
                    }

                    // Update matches on the primary key. An id that matches no row changes nothing
                    // and raises no error, and the caller's object is returned unchanged.
                    db.Update(poco);
                    return externalJobReferenceType;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message(string.Format("An unexpected error occured whilst trying to insert external job reference type into the database with code: [{0}]", externalJobReferenceType.Code)).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Deletes an ExternalJobReference record.
        /// </summary>
        /// <param name="externalJobReferenceId">External Job Reference Id.</param>
        public void DeleteExternalJobReference(Guid externalJobReferenceId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Setting IsDeleted to true for External Job Reference with ID [{0}]", externalJobReferenceId)));

            try
            {
                // The scope returned by Enlist is disposed before the database, because nested
                // using blocks unwind from the inside out.
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // Delete needs only the primary key, so a POCO holding just the id is enough.
                    // The id is used as a JobReferenceTypeId, and PetaPoco's Delete issues a
                    // DELETE for that row in JobReferenceTypePoco's table.
                    var extRef = new JobReferenceTypePoco { JobReferenceTypeId = externalJobReferenceId };

                    db.Delete<JobReferenceTypePoco>(extRef);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message(string.Format("An unexpected exception occured whilst updating external jobJobChargeableVolume reference with ID [{0}]",
                    externalJobReferenceId)).Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Returns every volume conversion row mapped onto VolumeConversionData, using the same
        /// fetch-then-inject pattern as the external job reference types. Errors are logged and
        /// rethrown.
        /// </summary>
        public IList<IVolumeConversionData> GetVolumeConversions()
        {
            try
            {
                m_Logger.Debug("About to fetch Volume Conversions from database");

                IEnumerable<VolumeConversionPoco> volumeConversionPocos;

                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // An empty SQL string makes PetaPoco select every row of the mapped table.
                    // Unlike the reference type query, no IsDeleted filter is applied.
                    volumeConversionPocos = db.Fetch<VolumeConversionPoco>(string.Empty);
                }

                var volumeConversions = new List<IVolumeConversionData>();

                if (volumeConversionPocos != null)
                {
                    m_Logger.Debug(string.Format("Mapping {0} VolumeConversionData objects to return", volumeConversionPocos.Count()));

                    foreach (var volumeConversion in volumeConversionPocos)
                    {
                        var volumeConversionData = new VolumeConversionData();
                        volumeConversionData.InjectFrom(volumeConversion);

                        volumeConversions.Add(volumeConversionData);
                    }
                }
                
                return volumeConversions;
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch Volume Conversions from the database").Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Returns every volume code row mapped onto VolumeCodeData, following the same fetch,
        /// inject, log and rethrow steps as GetVolumeConversions.
        /// </summary>
        public IList<IVolumeCodeData> GetVolumeCodes()
        {
            try
            {
                m_Logger.Debug("About to fetch Volume Codes from database");

                IEnumerable<VolumeCodePoco> volumeCodePocos;

                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // As with volume conversions, the empty SQL string selects the whole mapped
                    // table with no filter.
                    volumeCodePocos = db.Fetch<VolumeCodePoco>(string.Empty);
                }

                var volumeCodes = new List<IVolumeCodeData>();

                if (volumeCodePocos != null)
                {
                    m_Logger.Debug(string.Format("Mapping {0} VolumeCodeData objects to return", volumeCodePocos.Count()));

                    foreach (var volumeCode in volumeCodePocos)
                    {
                        var volumeCodeData = new VolumeCodeData();
                        volumeCodeData.InjectFrom(volumeCode);

                        volumeCodes.Add(volumeCodeData);
                    }
                }

                // When the table has no rows, this returns an empty list and never null.
                return volumeCodes;
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch Volume Codes from the database").Exception(ex));

                throw;
            }
        }
    }
}
