/*
 * Reads and writes one boolean setting kept in the Dormelio Setting table through PetaPoco. Each
 * call gets a database from the injected provider, enlists it, and fetches every row of the table.
 * The setter inserts a row when the table is empty and otherwise updates the first row. Both
 * methods log any exception and do not rethrow it, so callers never see a failure: a failed set
 * gives no signal, and a failed get reads as false.
 */
using System;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Configuration.DataProviders;
using PetaPoco;
using CYRETIX.Sequoia.Configuration.Dormelio.PetaPoco.Models;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Configuration.Dormelio.PetaPoco
{
    public class DataProvider : IDormelioConfigurationDataProvider
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Each method asks this for a new database and disposes it when the method ends.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        public DataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        public void SetIsAirlineExportFallbackEnabled(bool isAirlineFallbackEnabled)
        {
            try
            {
                Logger.Debug(x => x.Message("About to set isAirlineFallbackEnabled", new object[] {}));
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var dormelioConfigurationList = db.Fetch<DormelioConfigurationPoco>("select * FROM [Dormelio].[Setting]");
                    // When the table is empty, the only row is created here. Its key is generated
                    // in code because the model marks the key as not auto-incremented.
                    if (dormelioConfigurationList.Count == 0)
                    {
                        var dormelioConfiguration = new DormelioConfigurationPoco
                                                     {
                                                         Id = GuidComb.NewComb(),
                                                         IsAirlineExportFallbackEnabled = isAirlineFallbackEnabled
                                                     };
                        db.Insert(dormelioConfiguration);
                    }
                    else
                    {
                        // With one or more rows, only the first fetched row is changed, and any
                        // other rows keep their stored value.
                        var configuration = dormelioConfigurationList[0];
                        configuration.IsAirlineExportFallbackEnabled = isAirlineFallbackEnabled;
                        db.Update(configuration);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occured while trying to update or insert into the DORMELIO.Setting table").Exception(ex));
            }
        }

        public bool GetIsAirlineExportFallbackEnabled()
        {
            try
            {
                Logger.Debug(x => x.Message("About to get isAirlineFallbackEnabled", new object[] { }));
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var result = db.Fetch<DormelioConfigurationPoco>("select * FROM [Dormelio].[Setting]");
                    
                    // Only exactly one row is read. Zero rows, or two rows, return false whatever
                    // values are stored.
                    if (result.Count == 1)
                    {
                        Logger.Debug(x => x.Message("Found a record with isAirlineFallbackEnabled set to {0}", result[0].IsAirlineExportFallbackEnabled));
                        return result[0].IsAirlineExportFallbackEnabled;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so control falls through to the false
                // below.
                Logger.Error(x => x.Message("Unexpected error occured while trying to update or insert into the DORMELIO.Setting table").Exception(ex));
            }
            return false;
        }
    }
}
