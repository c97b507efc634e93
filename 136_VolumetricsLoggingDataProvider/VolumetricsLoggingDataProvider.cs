/*
 * Stores and reads volumetric strings in a database table through PetaPoco and returns
 * month-to-date metrics from a stored procedure as JSON. Each method opens its own database from
 * the injected provider, disposes it on exit, logs a debug line before the query, and on any
 * exception logs an error and rethrows the original. The add and delete methods also call Enlist()
 * on the database and hold its result open around the statement; the reads do not. No state is
 * shared between calls beyond the provider and logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.VolumetricsLoggingDataProvider.Domain;
using Newtonsoft.Json;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.VolumetricsLoggingDataProvider
{
    /// <summary>
    /// Written for the build: <see cref="IVolumetricsLoggingDataProvider"/> implementation utilising the PetaPoco ORM to store
    /// and retrieve the volumetrics ([System].[Volumetrics]) and to read the Sequoia metrics that the licence update sends
    /// </summary>
    public class VolumetricsLoggingDataProvider : IVolumetricsLoggingDataProvider
    {
        /// <summary>
        /// Source of a new database on each call; this class disposes only the databases it
        /// returns.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// Logger named after this class: in a field initializer GetCurrentMethod returns the
        /// constructor, whose declaring type is VolumetricsLoggingDataProvider.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public VolumetricsLoggingDataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        public IList<IVolumetricsEvent> GetAllVolumetrics()
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(_ => _.Message("About to query database for all volumetrics"));
                    // A Fetch with only an ORDER BY clause reads every row, oldest CreatedOn
                    // first; ToList runs inside the using block, so the rows are materialised
                    // before the database is disposed, and Cast throws InvalidCastException if a
                    // row does not implement IVolumetricsEvent.
                    return database.Fetch<VolumetricsPoco>("ORDER BY [CreatedOn]").Cast<IVolumetricsEvent>().ToList();
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error while getting the volumetrics").Exception(ex));
                // throw; rethrows with the original stack trace after logging, so callers still
                // see the failure.
                throw;
            }
        }

        public void AddVolumetric(string volumetric)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // CreatedOn uses local DateTime.Now, and DeleteExpiredVolumetrics compares
                    // against this column, so expiry cut-offs must be given in local time too.
                    var volumetricsPoco = new VolumetricsPoco { VolumetricsId = GuidComb.NewComb(), CreatedOn = DateTime.Now, Volumetric = volumetric };
                    m_Logger.Debug(_ => _.Message("About to add volumetric with VolumetricsID: [{0}]", volumetricsPoco.VolumetricsId));
                    database.Insert(volumetricsPoco);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error while adding a volumetric").Exception(ex));
                throw;
            }
        }

        public void DeleteVolumetricsByIds(IList<Guid> ids)
        {
            try
            {
                // A null or empty list returns before any database is opened, so no statement with
                // an empty IN list is sent.
                if (ids == null || ids.Count == 0)
                {
                    return;
                }

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    m_Logger.Debug(_ => _.Message("About to delete [{0}] volumetrics", ids.Count));
                    // PetaPoco expands a list passed as @0 into one parameter per id, e.g. three
                    // ids become IN (@0,@1,@2).
                    database.Delete<VolumetricsPoco>("WHERE [VolumetricsID] IN (@0)", ids);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error while deleting volumetrics").Exception(ex));
                throw;
            }
        }

        public void DeleteExpiredVolumetrics(DateTime expiryDateTime)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    m_Logger.Debug(_ => _.Message("About to delete volumetrics created before [{0}]", expiryDateTime));
                    // Strict less-than: a row created exactly at expiryDateTime is kept.
                    database.Delete<VolumetricsPoco>("WHERE [CreatedOn] < @0", expiryDateTime);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error while deleting expired volumetrics").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// The Sequoia metrics (document counts) from the first day of the current month to now, as JSON; none when the database
        /// has none. They come from the database's [System].[GetSequoiaMetrics] procedure, which is not in the source.
        /// </summary>
        public string GetMetrics()
        {
            try
            {
                // The range starts at midnight on the first of the current month, local time; e.g.
                // at 14:30 on the 17th it runs from the 1st at 00:00 to the 17th at 14:30.
                var countTo = DateTime.Now;
                var countFrom = new DateTime(countTo.Year, countTo.Month, 1);
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(_ => _.Message("About to query database for the Sequoia metrics from [{0}] to [{1}]", countFrom, countTo));
                    // The leading semicolon stops PetaPoco adding a SELECT clause, so the EXEC
                    // runs as written; FirstOrDefault takes the first row the procedure returns,
                    // or null.
                    var metricsPoco = database.FirstOrDefault<SequoiaMetricsPoco>(";EXEC [System].[GetSequoiaMetrics] @0, @1", countFrom, countTo);
                    if (metricsPoco == null)
                    {
                        // No row yields null rather than an empty JSON object, so callers must
                        // handle null.
                        return null;
                    }

                    var metricsData = new SequoiaMetricsData();
                    // InjectFrom copies properties with the same name and type from the POCO;
                    // SequoiaMetricsData properties with no match keep their defaults.
                    metricsData.InjectFrom(metricsPoco);
                    // Json.NET serialises the copied data with its default settings.
                    return JsonConvert.SerializeObject(metricsData);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error while getting the Sequoia metrics").Exception(ex));
                throw;
            }
        }
    }
}
