/*
 * Base class for XML configuration files. A constructor resolves the file path, either against the
 * executing assembly's folder or against a given directory, wraps it in a FileWrapper, and logs a
 * warning if the file is absent. LoadConfiguration parses the file into the Configuration document
 * and then calls the DoLoadConfiguration hook. SaveConfiguration writes that document back to the
 * file. The database get and set members here only log, and the getters return null, so any real
 * behaviour comes from overrides; SaveConfiguration does nothing until a load has set
 * Configuration.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.ConnectionStringManager;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
    internal class XmlConfigurationBase : IConfigurationFile
    {
        /// <summary>
        /// One logger is shared by every instance. Because it is created in the static initializer,
        /// the reflected declaring type is always XmlConfigurationBase, even for derived classes.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        // member variables
        private readonly FileWrapper m_FileWrapper;

        // member properties
        public bool CanLoadConfiguration
        {
            // The value is evaluated on every read rather than stored at construction.
            get { return CheckCanLoadConfiguration(); }
        }

        /// <summary>
        /// This stays null until LoadConfiguration parses a file. Only this class assigns it;
        /// derived classes read it in DoLoadConfiguration.
        /// </summary>
        protected XDocument Configuration
        {
            get;
            private set;
        }

        /// <summary>
        /// The file is located next to the executing assembly, so "a.config" resolves to that
        /// assembly's folder combined with "a.config". A missing file only produces a warning, and
        /// construction still succeeds.
        /// </summary>
        internal XmlConfigurationBase(string filePath)
        {
            //get the connection string manager's directory
            string managerDirectory = PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string fullPath = PathWrapper.Combine(managerDirectory, filePath);

            m_FileWrapper = new FileWrapper(fullPath);

            if (!m_FileWrapper.Exists)
            {
                Logger.Warn(x => x.Message("File {0} does not exist!", fullPath));
            }
        }

        /// <summary>
        /// Here relativeFolderPath is inserted between the assembly folder and the file name.
        /// </summary>
        internal XmlConfigurationBase(string filePath, string relativeFolderPath)
        {
            //get the connection string manager's directory
            string managerDirectory = PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            string folderPath = PathWrapper.Combine(managerDirectory, relativeFolderPath);

            string fullPath = PathWrapper.Combine(folderPath, filePath);

            m_FileWrapper = new FileWrapper(fullPath);

            if (!m_FileWrapper.Exists)
            {
                Logger.Warn(x => x.Message("File {0} does not exist!", fullPath));
            }
        }

        /// <summary>
        /// The caller supplies the base directory instead of the assembly location. A null or empty
        /// relativeFolderPath skips the middle segment, so the path is just directory combined with
        /// filePath.
        /// </summary>
        internal XmlConfigurationBase(string filePath, string relativeFolderPath, string directory)
        {
            string folderPath = string.IsNullOrEmpty(relativeFolderPath)
                ? directory
                : PathWrapper.Combine(directory, relativeFolderPath);

            string fullPath = PathWrapper.Combine(folderPath, filePath);

            m_FileWrapper = new FileWrapper(fullPath);

            if (!m_FileWrapper.Exists)
            {
                Logger.Warn(x => x.Message("File {0} does not exist!", fullPath));
            }
        }

        #region Set database

        /// <summary>
        /// The log message puts the database name before the instance, which is the reverse of the
        /// parameter order.
        /// </summary>
        public virtual void SetSequoiaDatabase(string databaseInstance, string databaseName)
        {
            Logger.Debug(x => x.Message("Setting sequoia database to {0} and the instance to {1} for {2}", databaseName, databaseInstance, m_FileWrapper.FileName));
        }

        #endregion

        #region Methods

        private bool CheckCanLoadConfiguration()
        {
            return m_FileWrapper.Exists;
        }

        #endregion

        #region Load configuration

        /// <summary>
        /// Any exception from parsing or from DoLoadConfiguration is logged and swallowed, so
        /// callers cannot tell that a load failed. If XDocument.Load throws, Configuration keeps
        /// its previous value. If the hook throws, the new document is already assigned.
        /// </summary>
        public void LoadConfiguration()
        {
            string path = PathWrapper.GetFullPath(m_FileWrapper.FullName);
            try
            {
                Logger.Debug(x => x.Message("Loading configuration from {0}", path));
                Configuration = XDocument.Load(path);

                DoLoadConfiguration();
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An exception occured when loading configuration file {0}", path).Exception(ex));
            }
        }

        /// <summary>
        /// This hook runs only after Configuration holds the freshly parsed document. The default
        /// does nothing.
        /// </summary>
        internal virtual void DoLoadConfiguration()
        {
        }

        #endregion

        #region Save to configuration

        public void SaveConfiguration()
        {
            // With no document loaded, there is nothing to write, so the call returns without
            // touching the file.
            if (Configuration == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("Attempting to save to {0}", m_FileWrapper.FullName));

            // This writes to FullName directly, not to the GetFullPath form used by
            // LoadConfiguration, and exceptions are not caught here.
            Configuration.Save(m_FileWrapper.FullName);

            Logger.Debug(x => x.Message("Done saving to {0}", m_FileWrapper.FullName));
        }

        #endregion

        #region Get Database information

        /// <summary>
        /// The base implementation always returns null and logs only when a document is loaded.
        /// </summary>
        public virtual IDatabaseInfo GetSequoiaDatabaseInfo()
        {
            if (Configuration != null)
            {
                Logger.Debug(x => x.Message("Getting sequoia database info for {0}", m_FileWrapper.FileName));
            }

            return null;
        }

        /// <summary>
        /// The connection string is not parsed or stored here; only a debug line is written.
        /// </summary>
        public virtual void SetSequoiaDatabaseFromConnectionString(string connectionString)
        {
            Logger.Debug(x => x.Message("Setting sequoia database connectionstring for {0}", m_FileWrapper.FileName));
        }

        /// <summary>
        /// As with the Sequoia getter, this returns null regardless of the loaded document.
        /// </summary>
        public virtual IDatabaseInfo GetOlapDatabaseInfo()
        {
            if (Configuration != null)
            {
                Logger.Debug(x => x.Message("Getting olap database info for {0}", m_FileWrapper.FileName));
            }

            return null;
        }

        public virtual void SetOlapDatabase(string databaseInstance, string databaseName)
        {
            Logger.Debug(x => x.Message("Setting olap database to {0} and the instance to {1} for {2}", databaseName, databaseInstance, m_FileWrapper.FileName));
        }

        public virtual void SetOlapDatabaseFromConnectionString(string connectionString)
        {
            Logger.Debug(x => x.Message("Setting olap database connectionstring for {0}", m_FileWrapper.FileName));
        }

        /// <summary>
        /// Like the other getters, this returns null whether or not Configuration is set.
        /// </summary>
        public virtual IDatabaseInfo GetCachingDatabaseInfo()
        {
            if (Configuration != null)
            {
                Logger.Debug(x => x.Message("Getting caching database info for {0}", m_FileWrapper.FileName));
            }

            return null;
        }

        public virtual void SetCachingDatabase(string databaseInstance, string databaseName)
        {
            Logger.Debug(x => x.Message("Setting caching database to {0} and the instance to {1} for {2}", databaseName, databaseInstance, m_FileWrapper.FileName));
        }

        public virtual void SetCachingDatabaseFromConnectionString(string connectionString)
        {
            Logger.Debug(x => x.Message("Setting caching database connection string for {0}", m_FileWrapper.FileName));
        }

        #endregion
    }
}
