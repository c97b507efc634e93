/*
 * Runs an installer step that makes sure the log, tariff and document-store directories exist and
 * then writes each location into the server's configuration through a dedicated manager class.
 * Setup pulls the server directory and installation metadata from the shared state bag, so it must
 * run before Execute or SetFileLocations. Both of those entry points run ExecuteFileLocationSetup
 * and then UpdateStateAndShowErrors, which share m_ErrorDetails: the first fills it, the second
 * turns it into a view message and a final State. The three steps run in a fixed order, and a
 * failed log or tariff step skips everything after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Events;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.FileLocationSetupTask
{
    public class FileLocationSetupPresenter : IFileLocationSetupPresenter, IInstallTask, System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields

        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IFileLocationSetupView m_View;
        private InstallStateEnum m_State;
        private string m_ServerDirectory;
        private IInstallationMetaData m_InstallationMetaData;

        /// <summary>
        /// Cleared at the start of every run, filled by the Set* methods and read by
        /// UpdateStateAndShowErrors. ErrorDetails exposes this same instance, so callers see its
        /// current contents.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Construction

        public FileLocationSetupPresenter(IFileLocationSetupView view, IFileSystemFactory fileSystemFactory, IEventAggregator eventAggregator)
        {
            m_View = view;
            m_FileSystemFactory = fileSystemFactory;
            m_EventAggregator = eventAggregator;

            // The view gets a back-reference so its controls can call SetFileLocations. The event
            // subscriptions made here last for the presenter's lifetime.
            m_View.Presenter = this;
            BindToEvents();
        }

        #endregion

        #region IInstallTask

        public void Setup(IDictionary<string, object> setupStateBag)
        {
            // Both values are read later by ExecuteFileLocationSetup, which uses the metadata's
            // three paths directly.
            m_ServerDirectory = setupStateBag.SafeGetValue<string, object, string>("ServerDirectory");
            m_InstallationMetaData = setupStateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");

            // The view binds to the same metadata object whose paths are later read at execution
            // time.
            m_View.SetupBindings(m_InstallationMetaData);
        }

        public void Execute()
        {
            // Setting State raises PropertyChanged, so observers see Executing before any
            // directory work starts.
            State = InstallStateEnum.Executing;

            ExecuteFileLocationSetup();

            UpdateStateAndShowErrors();
        }

        private void ExecuteFileLocationSetup()
        {
            // Clearing first stops errors from an earlier run, such as a previous button click,
            // from being reported again.
            m_ErrorDetails.Clear();

            // Log, then tariff, then document store. If the log directory cannot be created, one
            // error is recorded and neither tariff nor document-store configuration is touched.
            if (!SetLogFileLocation(m_InstallationMetaData.LogFileRepository))
            {
                return;
            }

            if (!SetTariffFileLocation(m_InstallationMetaData.TariffRepository))
            {
                return;
            }

            // This is the last step, so its result is not checked; any failure shows up only
            // through m_ErrorDetails.
            SetDocumentStoreFileLocation(m_InstallationMetaData.DocumentStoreLocation);
        }

        private bool SetLogFileLocation(string fileLocation)
        {
            // Creating the directory comes first; the configuration is only rewritten once the
            // folder exists.
            if (!SetFileLocation(m_InstallationMetaData.LogFileRepository, "Sequioa Log"))
            {
                return false;
            }

            try
            {
                var logFileConfigurationManager = new LogFileConfigurationManager(m_FileSystemFactory);
                // The logging configuration is located from the server directory and pointed at
                // the new log location.
                logFileConfigurationManager.SetLoggingDirectory(m_ServerDirectory, fileLocation);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while trying to update log4net files to directory [{0}] for [{1}]", fileLocation, "Sequioa Log").Exception(ex));
                // The log entry carries the exception, while the user-facing message only names
                // the directory and refers to the log.
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format("Unexpected error occurred while trying to update log4net files to directory [{0}] for [{1}]. Check log file for details.", fileLocation, "Sequioa Log")));
                return false;
            }

            return true;
        }

        private bool SetTariffFileLocation(string fileLocation)
        {
            if (!SetFileLocation(m_InstallationMetaData.TariffRepository, "Tariff Repository"))
            {
                return false;
            }

            try
            {
                // The manager is built from the server directory, and the tariff path is written
                // through it.
                var tariffConfigurationFileManager = new TariffConfigurationFileManager(m_ServerDirectory);
                tariffConfigurationFileManager.SetTariffRepositoryPath(fileLocation);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while trying to set config files to directory [{0}] for [{1}]", fileLocation, "Tariff Repository").Exception(ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format("Unexpected error occurred while trying to set config files to directory [{0}] for [{1}]. Check log file for details.", fileLocation, "Tariff Repository")));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns nothing because no later step depends on the outcome.
        /// </summary>
        private void SetDocumentStoreFileLocation(string fileLocation)
        {
            if (!SetFileLocation(m_InstallationMetaData.DocumentStoreLocation, "Document Store"))
            {
                return;
            }

            try
            {
                var documentsLocationConfigurationFileManager = new DocumentsLocationConfigurationFileManager(m_ServerDirectory);
                documentsLocationConfigurationFileManager.SetDocumentsLocationPath(fileLocation);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while trying to update config files to directory [{0}] for [{1}]", fileLocation, "Document Store").Exception(ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format("Unexpected error occurred while trying to set config files to directory [{0}] for [{1}]. Check log file for details.", fileLocation, "Document Store")));
            }
        }

        /// <summary>
        /// Shared by all three steps. An existing directory is left as it is and counts as success.
        /// Any exception thrown while checking or creating the directory is logged and recorded,
        /// and the method returns false.
        /// </summary>
        private bool SetFileLocation(string fileLocation, string systemName)
        {
            try
            {
                var directory = m_FileSystemFactory.GetDirectoryWrapper(fileLocation);
                if (!directory.Exists)
                {
                    Logger.Debug(x => x.Message("About to create directory [{0}]", fileLocation));
                    directory.Create();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while trying to create directory [{0}] for [{1}]", fileLocation, systemName).Exception(ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format("Unable to create directory [{0}] for [{1}]. Check log file for details.", fileLocation, systemName)));
                return false;
            }

            return true;
        }

        /// <summary>
        /// For two errors, the message is the header line followed by "- first" and "- second",
        /// each ending in a newline. State becomes Error when there is at least one error,
        /// otherwise OK.
        /// </summary>
        private void UpdateStateAndShowErrors()
        {
            if (ErrorDetails.Any())
            {
                var stringBuilder = new StringBuilder();
                stringBuilder.Append("The following errors occured:");
                stringBuilder.AppendLine();
                foreach (var errorDetail in ErrorDetails)
                {
                    stringBuilder.AppendFormat("- {0}{1}", errorDetail.ErrorMessage, Environment.NewLine);
                }

                m_View.DisplayMessage(stringBuilder.ToString());
                State = InstallStateEnum.Error;
            }
            else
            {
                m_View.DisplayMessage("File(s) Location Setup Successful");
                State = InstallStateEnum.OK;
            }
        }

        #endregion

        #region IFileLocationSetupPresenter

        /// <summary>
        /// This is the view-driven path. The button is disabled while the work runs and is
        /// re-enabled only after errors, so a successful setup cannot be started again from the
        /// view.
        /// </summary>
        public void SetFileLocations()
        {
            m_View.ToggleSetupButton(false);
            // The busy flag is cleared after UpdateStateAndShowErrors, so the result message is
            // already shown when the view stops being busy.
            m_View.IsBusy = true;

            ExecuteFileLocationSetup();
            UpdateStateAndShowErrors();

            m_View.IsBusy = false;
            if (ErrorDetails.Any())
            {
                m_View.ToggleSetupButton(true);
            }
        }

        #endregion

        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The null check covers the case where no handler has subscribed yet.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Public members

        public object View { get { return m_View; } }
        public ImageEnum DisplayImage { get { return ImageEnum.FileSystemAction; } }
        public int DisplayOrder { get { return 100; } }

        public InstallStateEnum State
        {
            get { return m_State; }
            // The property name comes from an expression rather than a literal, so the raised name
            // follows the property if it is renamed.
            private set { m_State = value; OnPropertyChanged(Utilities.GetMemberName<FileLocationSetupPresenter>(x => x.State)); }
        }

        #endregion

        #region Properties

        /// <summary>
        /// This returns the internal list itself, not a copy.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get { return m_ErrorDetails; } }

        #endregion

        #region Private methods

        private void BindToEvents()
        {
            // While a simple install is running, the view's controls are disabled, and they are
            // re-enabled when it finishes.
            m_EventAggregator.GetEvent<SimpleInstallStartedEvent>().Subscribe(x => m_View.DisableControls(true));
            m_EventAggregator.GetEvent<SimpleInstallFinishedEvent>().Subscribe(x => m_View.DisableControls(false));
        }

        #endregion
        #region IInstallTaskSetup

        public string Description { get { return "Setting File Locations for Log Files/Tariff/Document Store."; } }
        public string DisplayName { get { return "Set File Locations"; } }
        public string UniqueIdentifier { get { return "FileLocationSetupTask"; } }
        /// <summary>
        /// A new empty list is returned on each call, meaning the task declares no prerequisite
        /// tasks.
        /// </summary>
        public List<string> Dependencies { get { return new List<string>(); } }

        #endregion
    }
}
