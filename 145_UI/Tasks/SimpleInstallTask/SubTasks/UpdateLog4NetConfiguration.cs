/*
 * Rewrites a log4net file path inside CYRETIX*.config files so that it points beside each config
 * file. Execute reads the server directory from the state bag and collects matching configs from
 * that directory's top level and from every subdirectory of each directory the resolver returns.
 * It then hands each config to UpdateLog4NetPath, which edits and saves it. Setting State raises
 * PropertyChanged, so listeners can follow the run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using System.Reflection;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class UpdateLog4NetConfiguration : IInstallSubTask, INotifyPropertyChanged
    {
        #region Logging
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion

        #region Private Members
        private InstallStateEnum m_State;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IDeployedDirectoriesResolver m_DeployedDirectoriesResolver;
        #endregion

        #region Public Properties 
        /// <summary>
        /// Fixed ordering values: this sub-task sits at position 35 under parent position 1.
        /// </summary>
        public int ParentDisplayOrder { get { return 1; } }
        public int DisplayOrder { get { return 35; } }

        public InstallStateEnum State
        {
            get { return m_State; }
            set
            {
                m_State = value;
                RaisePropertyChanged("State");
            }
        }

        public List<IErrorDetail> ErrorDetails { get; private set; } 
        #endregion

        #region Public Methods

        public UpdateLog4NetConfiguration(IFileSystemFactory fileSystemFactory, IDeployedDirectoriesResolver deployedDirectoriesResolver)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_DeployedDirectoriesResolver = deployedDirectoriesResolver;
            ErrorDetails = new List<IErrorDetail>();
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            // Clears details from any earlier run, so each Execute starts empty.
            ErrorDetails.Clear();

            State = InstallStateEnum.Executing;

            // The bag must hold a string under "ServerDirectory". A missing key or a non-string
            // value throws here, before any file is touched, and State stays Executing.
            var serverDirectory = m_FileSystemFactory.GetDirectoryWrapper((string)setupStateBag["ServerDirectory"]);

            var configFiles = new List<IFileWrapper>();

            Logger.Debug(x => x.Message("Adding config files from directory [{0}]", serverDirectory.FullName));
            configFiles.AddRange(serverDirectory.GetFiles("CYRETIX*.config", SearchOption.TopDirectoryOnly));

            foreach (var deployedDirectory in m_DeployedDirectoriesResolver.GetDeployedDirectories(serverDirectory))
            {
                // Deployed directories are searched recursively, while the server directory is
                // searched only at its top level.
                configFiles.AddRange(deployedDirectory.GetFiles("CYRETIX*.config", SearchOption.AllDirectories));
            }

            foreach (var file in configFiles)
            {
                UpdateLog4NetPath(file);
            }

            // Reached even when some files failed, because UpdateLog4NetPath catches its own
            // errors.
            State = InstallStateEnum.OK;
        }
        #endregion

        #region Private Methods

        private void UpdateLog4NetPath(IFileWrapper configFile)
        {
            try
            {
                Logger.Debug(x => x.Message("Checking file {0}...", configFile.FullName));

                var log4NetPath = string.Empty;

                var doc = XDocument.Load(configFile.FullName);
                
                // Finds the first element, at any depth under an element named "common", that is
                // named "arg" and has a "key" attribute equal to "configFile". Element names, the
                // attribute name and the value all match ignoring case. For example, <common><arg
                // key="CONFIGFILE" value="x"/></common> matches.
                var logArgKey = doc
                    .Descendants()
                    .Where(p => p.Name.LocalName.Equals("common", StringComparison.CurrentCultureIgnoreCase))
                    .SelectMany(commonElement => commonElement.Descendants(), (commonElement, argElement) => new {commonElement, argElement})
                    .Where(a => a.argElement.Name.LocalName.Equals("arg", StringComparison.CurrentCultureIgnoreCase))
                    .SelectMany(a => a.argElement.Attributes(), (a, attribute) => new {a, attribute})
                    .Where(a => a.attribute.Name.LocalName.Equals("key", StringComparison.CurrentCultureIgnoreCase) && a.attribute.Value.Equals("conFigFile", StringComparison.CurrentCultureIgnoreCase))
                    .Select(a => a.a.argElement)
                    .FirstOrDefault();

                if (logArgKey == null)
                {
                    Logger.Debug(x => x.Message("configFile element not found for file {0}.", configFile.FullName));
                    return;
                }

                // Unlike the key match, the "value" attribute name must match exactly, including
                // case.
                var logArgValue = logArgKey.Attributes().Where(attrib => attrib.Name.LocalName == "value").FirstOrDefault();

                if (logArgValue == null)
                {
                    Logger.Debug(x => x.Message("value attribute not found for file {0}, exiting...", configFile.FullName));
                    return;
                }

                var log4NetFileName = logArgValue.Value;

                // Joins the config's own directory with the file-name part of the old value. For
                // example, config C:\Srv\Web\CYRETIX.Web.config with value ..\Logs\log4net.config
                // becomes C:\Srv\Web\log4net.config.
                log4NetPath = PathWrapper.Combine(PathWrapper.GetDirectoryName(configFile.FullName), PathWrapper.GetFileName(log4NetFileName));

                Logger.Debug(x => x.Message("Updating log4net filename attribute to [{0}]", log4NetPath));

                logArgValue.SetValue(log4NetPath);

                
                Logger.Debug(x => x.Message("Saving file [{0}]",configFile.FullName));

                // Saves the file even when the new path equals the old one.
                doc.Save(configFile.FullName);
            }
            catch (Exception)
            {
                // Any exception while loading, querying or saving is logged at debug level and
                // swallowed, so one bad file doesn't stop the remaining files.
                Logger.Debug(x => x.Message("Unable to load {0}",configFile.FullName));
            }
        }


        #endregion

        #region INotifyPropertyChanged Implementation
        private void RaisePropertyChanged(string propertyName)
        {
            // Skips raising when there are no subscribers, since invoking a null event would
            // throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Implementation of ISetupTask

        public string Description
        {
            get { return "Updates Logging configuration."; }
        }

        public string DisplayName
        {
            get { return "Update Logging"; }
        }

        public string UniqueIdentifier
        {
            get { return "UpdateLog4NetConfiguration"; }
        }

        #endregion
    }
}
