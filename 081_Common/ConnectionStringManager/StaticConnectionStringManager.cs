/*
 * Keeps a list of loaded configuration files and applies each Sequoia, OLAP or caching database
 * change to all of them. Files must first be registered through LoadConfiguration, because every
 * other method works only on that list. Set methods pass the same values to every file in load
 * order. Get methods return the first non-null IDatabaseInfo in that order, or null if no file has
 * one. SaveConfiguration writes each file back after changes are made.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
    internal class StaticConnectionStringManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Order matters here: it decides which file answers the Get methods first.
        /// </summary>
        private List<IConfigurationFile> ConfigurationFileManagers { get; set; }
        internal string DatabasePath { get; set; }

        public StaticConnectionStringManager() {
            ConfigurationFileManagers = new List<IConfigurationFile>();
            DatabasePath = string.Empty;
        }

        public void LoadConfiguration(IConfigurationFile configFile) {
            // Only one file per runtime type is kept, so a second instance of the same
            // configuration class is ignored even if it points at a different directory.
            if (ConfigurationFileManagers.Where(x => x.GetType() == configFile.GetType()).FirstOrDefault() != null) {
                return;
            }
            // Files that report they cannot load are skipped quietly and never receive later
            // updates.
            if (configFile.CanLoadConfiguration == false) {
                return;
            }
            // Loading happens before the file is added, so if LoadConfiguration throws, the file
            // is not registered.
            configFile.LoadConfiguration();
            ConfigurationFileManagers.Add(configFile);
        }

        /// <summary>
        /// Only changes the loaded in-memory configurations; SaveConfiguration must be called to
        /// write them out.
        /// </summary>
        public void SetSequoiaDatabaseInfo(string instance, string databaseName){
            Logger.Debug(x => x.Message("Setting sequoia instance to '{0}' and the database to '{1}", instance, databaseName));
            foreach (IConfigurationFile fileManager in ConfigurationFileManagers) {
                fileManager.SetSequoiaDatabase(instance, databaseName);
            }
        }

        public void SaveConfiguration(){
            foreach (IConfigurationFile fileManager in ConfigurationFileManagers) {
                fileManager.SaveConfiguration();
            }
        }

        /// <summary>
        /// Stops at the first file that returns info, so files loaded later are only asked if
        /// earlier ones return null.
        /// </summary>
        public IDatabaseInfo GetSequoiaDatabaseInfo(){
            foreach (IConfigurationFile fileManager in ConfigurationFileManagers) {
                IDatabaseInfo info = fileManager.GetSequoiaDatabaseInfo();
                if (info != null) {
                    return info;
                }
            }
            return null;
        }

        public void SetSequoiaDatabaseFromConnectionString(string connectionString){
            Logger.Debug(x => x.Message("Setting sequoia db connection string"));
            foreach (IConfigurationFile fileManager in ConfigurationFileManagers) {
                fileManager.SetSequoiaDatabaseFromConnectionString(connectionString);
            }
        }
        public IDatabaseInfo GetOlapDatabaseInfo() {
            foreach (IConfigurationFile fileManager in ConfigurationFileManagers) {
                IDatabaseInfo info = fileManager.GetOlapDatabaseInfo();
                if (info != null) {
                    return info;
                }
            }
            return null;
        }
        public void SetOlapDatabaseInfo(string instanceName, string databaseName) {
            Logger.Debug(x => x.Message("Setting olap instance to '{0}' and the database to '{1}", instanceName, databaseName));
            foreach (IConfigurationFile fileManager in ConfigurationFileManagers) {
                fileManager.SetOlapDatabase(instanceName, databaseName);
            }
        }

        public void SetOlapDatabaseFromConnectionString(string connectionString){
            Logger.Debug(x => x.Message("Setting olap db connection string"));
            foreach (IConfigurationFile fileManager in ConfigurationFileManagers) {
                fileManager.SetOlapDatabaseFromConnectionString(connectionString);
            }
        }
        public void SetCachingDatabaseInfo(string instance, string databaseName) {
            Logger.Debug(x => x.Message("Setting caching instance to '{0}' and the database to '{1}", instance, databaseName));
            foreach (IConfigurationFile fileManager in ConfigurationFileManagers) {
                fileManager.SetCachingDatabase(instance, databaseName);
            }
        }
       
        /// <summary>
        /// Each file receives the full string; a file may alter it, as the orchestration engine
        /// file removes its OLE DB provider part.
        /// </summary>
        public void SetCachingDatabaseFromConnectionString(string connectionString) {
            Logger.Debug(x => x.Message("Setting caching connection string"));
            foreach (IConfigurationFile fileManager in ConfigurationFileManagers)
            {
                fileManager.SetCachingDatabaseFromConnectionString(connectionString);
            }
        }

        public IDatabaseInfo GetCachingDatabaseInfo(){
            foreach (IConfigurationFile fileManager in ConfigurationFileManagers) {
                IDatabaseInfo info = fileManager.GetCachingDatabaseInfo();
                if( info != null ){
                    return info;
                }
            }
            return null;
        }
    }
}
