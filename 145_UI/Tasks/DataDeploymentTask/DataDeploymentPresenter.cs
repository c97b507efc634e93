/*
 * Deploys reference data from a DataPacks.zip in the current working directory into the Sequoia
 * database as one installer task, then runs its child sub-tasks. Setup stores the shared state
 * bag, reads the installation metadata and lists the zip entries in the view. Execute rereads the
 * zip, imports it through DatabaseImportEngine and maps each engine status event back to a
 * PackageDetail for the view. It then folds the sub-task results into State. Errors gathered in
 * ErrorDetails decide the final state, and DeployData runs Execute on a background worker, so view
 * updates arrive off the UI thread.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataDeploymentTask
{
    using Ionic.Zip;
    using CYRETIX.Common;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Sequoia.ReferenceDataDeploy;
    using CYRETIX.Sequoia.ReferenceDataDeploy.Import;
    using CYRETIX.Common.Logging;
    using Microsoft.Practices.Composite.Events;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using Server.Installer.Events;

    public class DataDeploymentPresenter : IInstallTask, INotifyPropertyChanged, IDataDeploymentPresenter
    {
        #region Private Fields

        /// <summary>
        /// Backing field for State; set it through the property so PropertyChanged is raised.
        /// </summary>
        private InstallStateEnum m_State;
        private readonly IStaticDataDeploymentView m_View;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IInstallTaskFactory m_TaskFactory;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        /// <summary>
        /// One logger per type, keyed by the declaring type found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private IInstallationMetaData m_InstallationMetaData;
        private IDictionary<string, object> m_StateBag;
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        /// <summary>
        /// Holds one PackageDetail per zip entry, rebuilt by each UpdateView. The view receives
        /// these same instances as row tags and later matches rows by reference, so the list must
        /// be pushed to the view before any status event uses it.
        /// </summary>
        private readonly List<PackageDetail> m_PackageDetails = new List<PackageDetail>();
        /// <summary>
        /// Resolved once in Setup from the process's current directory; UpdateView looks for the
        /// zip only at its top level.
        /// </summary>
        private IDirectoryWrapper m_SourceDirectory;
        #endregion

        #region IInstallTask Implementation

        public object View
        {
            get
            {
                return m_View;
            }
        }

        public string DisplayName
        {
            get
            {
                return "Deploy Static Data";
            }
        }

        public string Description
        {
            get
            {
                return "Deploy static data to the Sequoia database.";
            }
        }

        public ImageEnum DisplayImage
        {
            get
            {
                return ImageEnum.DataAction;
            }
        }

        public string UniqueIdentifier
        {
            get
            {
                return "DataDeploymentPresenter";
            }
        }

        public int DisplayOrder
        {
            get
            {
                // Also selects the sub-tasks whose ParentDisplayOrder equals this value in
                // ExecuteSubTasks.
                return 50;
            }
        }

        public InstallStateEnum State
        {
            get
            {
                return m_State;
            }
            set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }

        public List<string> Dependencies
        {
            get
            {
                return new List<string> { "SequoiaDatabaseDeploymentPresenter" }; 
            }
        }

        public List<IErrorDetail> ErrorDetails
        {
            get
            {
                return m_ErrorDetails;
            }
        }

        #endregion

        #region Public Methods

        public DataDeploymentPresenter(IStaticDataDeploymentView view, IFileSystemFactory fileSystemFactory, IEventAggregator eventAggregator, IInstallTaskFactory taskFactory, IEnvironmentWrapper environmentWrapper)
        {
            m_View = view;
            // Back-reference so the view can call DeployData and subscribe to
            // TableUpdateStatusChanged.
            m_View.Presenter = this;
            m_FileSystemFactory = fileSystemFactory;
            m_EventAggregator = eventAggregator;
            m_TaskFactory = taskFactory;
            m_EnvironmentWrapper = environmentWrapper;
            BindToEvents();
        }

        public void Setup(IDictionary<string, object> setupStateBag)
        {
            m_StateBag = setupStateBag;
            // SafeGetValue is used so a missing key does not throw here; a missing value only
            // fails later, inside DoDeployData's try.
            m_InstallationMetaData = setupStateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");
            m_SourceDirectory = m_FileSystemFactory.GetDirectoryWrapper(m_EnvironmentWrapper.CurrentDirectory);
            // The zip is opened only to fill the view's table list and is disposed at once. If it
            // is missing, an error is recorded and State becomes Error.
            using (UpdateView())
            {
            }
        }

        public void Execute()
        {
            // Cleared first so the final state reflects only this run's errors.
            ErrorDetails.Clear();
            State = InstallStateEnum.Executing;
            // The zip stays open for the import and is disposed afterwards. A null result means
            // UpdateView already recorded the missing file and set State to Error.
            using (var rscZip = UpdateView())
            {
                if (rscZip != null)
                    DoDeployData(rscZip);
            }

            // Sub-tasks run even when the data deploy failed; their results can only keep or
            // worsen the state reached so far.
            State = ExecuteSubTasks();
        }

        private InstallStateEnum ExecuteSubTasks()
        {
            // Starts from the state left by the deploy, so an earlier Error cannot be downgraded.
            InstallStateEnum state = State;
            var subTasks =
                m_TaskFactory.GetSubTasks().Where(x => x.ParentDisplayOrder == DisplayOrder).OrderBy(x => x.DisplayOrder).ToList();
            foreach (var subTask in subTasks)
            {
                subTask.Execute(m_StateBag);
                // A sub-task with no ErrorDetails counts as OK. Otherwise any Error detail makes
                // it Error, else any Warn detail makes it Warn, else OK.
                var subTaskState = subTask.ErrorDetails == null ? CYRETIX.Sequoia.Server.Installer.Tasks.InstallStateEnum.OK : subTask.ErrorDetails.Any(x => x.State == CYRETIX.Sequoia.Server.Installer.Tasks.InstallStateEnum.Error) ? CYRETIX.Sequoia.Server.Installer.Tasks.InstallStateEnum.Error : subTask.ErrorDetails.Any(x => x.State == CYRETIX.Sequoia.Server.Installer.Tasks.InstallStateEnum.Warn) ? CYRETIX.Sequoia.Server.Installer.Tasks.InstallStateEnum.Warn : CYRETIX.Sequoia.Server.Installer.Tasks.InstallStateEnum.OK;

                if (subTaskState != InstallStateEnum.OK)
                {
                    ErrorDetails.AddRange(subTask.ErrorDetails);
                    // Severity only rises: OK takes the sub-task's state, Warn rises to Error
                    // only, and Error stays. For example OK, then a Warn sub-task, then an Error
                    // sub-task ends as Error.
                    if (state == CYRETIX.Sequoia.Server.Installer.Tasks.InstallStateEnum.OK)
                    {
                        state = subTaskState;
                    }
                    else if (state == CYRETIX.Sequoia.Server.Installer.Tasks.InstallStateEnum.Warn && subTaskState == CYRETIX.Sequoia.Server.Installer.Tasks.InstallStateEnum.Error)
                    {
                        state = CYRETIX.Sequoia.Server.Installer.Tasks.InstallStateEnum.Error;
                    }
                }
            }
            return state;
        }

        /// <summary>
        /// Returns at once; the completion callback only logs, and all state and view changes come
        /// from Execute itself.
        /// </summary>
        public void DeployData()
        {
            // run this on a background thread
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, arg) => Execute(), 
                (sender, args) => 
                {
                    Logger.Info("Finished running data deploy");
                });
            backgroundWorker.RunWorkerAsync();
        }

        #endregion

        #region Private Methods

        private ZipFile UpdateView()
        {
            // Only an exact file named DataPacks.zip in the top directory is considered.
            var dacZipFile = m_SourceDirectory.GetFiles("DataPacks.zip", SearchOption.TopDirectoryOnly).FirstOrDefault();

            // check if file exists
            if (dacZipFile == null || !dacZipFile.Exists)
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format("File [{0}] is missing.", PathWrapper.Combine(m_SourceDirectory.FullName, "DataPacks.zip"))));
                State = InstallStateEnum.Error;
                return null;
            }

            var zipFile = ZipFile.Read(dacZipFile.FullName);
            m_PackageDetails.Clear();
            // Uri is left null; only FileName is used to match engine events.
            zipFile.Entries.ToList().ForEach(x => m_PackageDetails.Add(new PackageDetail { FileName = x.FileName, Uri = null }));

            m_View.SetTableNames(m_PackageDetails);

            return zipFile;
        }

        private void DoDeployData(ZipFile zipFile)
        {
            #region Database Deployment

            // Disables the deploy button and shows the progress bar for the duration of the
            // import.
            m_View.ToggleDeployButton(false);

            try
            {
                // ExitOnError is set to false and IgnoreForeignKeyConstraint to true. Per-table
                // failures are expected through TableImportStatus events rather than as
                // exceptions.
                var engine = new DatabaseImportEngine
                                 {
                                     ImportEngineBehavior = new ImportEngineBehavior
                                                                {
                                                                    ExitOnError = false,
                                                                    IgnoreForeignKeyConstraint = true
                                                                }
                                 };

                var source = new ZipSourceDataProvider(zipFile);

                engine.TableImportStatus += OnTableDeployStatusChanged;

                // Provider entries are stripped first; the engine receives only the remaining
                // keys.
                var connectionString = GetConnectionString(m_InstallationMetaData.SequoiaDbConfigurationConnectionString);

                Logger.Debug(x => x.Message("Connection string for data deploy is: [{0}]", RemovePassword(connectionString)));

                engine.ImportData(connectionString, source);
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred when deploying data").Exception(ex));
                // A null metadata or connection string also ends here, as one generic error.
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "An unexpected exception occured. Check the error logs for details."));
            }

            // Error if anything was recorded, including per-table errors added by
            // RaiseTableUpdateStatusChanged during the import.
            State = ErrorDetails.Any() ? InstallStateEnum.Error : InstallStateEnum.OK;

            m_View.ToggleDeployButton(true);
            #endregion
        }

        /// <summary>
        /// Drops every segment whose trimmed, lowercased text starts with "provider" and trims the
        /// rest. For example "Provider=SQLOLEDB; Data Source=db; Initial Catalog=X" gives "Data
        /// Source=db;Initial Catalog=X".
        /// </summary>
        private static string GetConnectionString(string connectionString)
        {
            StringBuilder sb = new StringBuilder();
            string[] parts = connectionString.Split(';');
            for (int i = 0; i < parts.Count(); i++)
            {
                if (!parts[i].Trim().ToLower().StartsWith("provider"))
                {
                    sb.Append(parts[i].Trim());
                    if (i < parts.Count() - 1)
                    {
                        sb.Append(";");
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Masks the password and pwd values for logging only. The key comes out lowercased, so
        /// "Server=a;Password=x" becomes "Server=a;password=*****"; other segments are left
        /// unchanged.
        /// </summary>
        private static string RemovePassword(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
                return connectionString;

            var parts = connectionString.Split(';').Select(part =>
            {
                var key = part.Split('=')[0].Trim().ToLower();
                return key == "password" || key == "pwd" ? key + "=*****" : part;
            });
            return string.Join(";", parts);
        }

        private void OnTableDeployStatusChanged(object sender, EngineStatusEventArgs e)
        {
            // Engine events name a file without extension, and the match against zip entry names
            // ignores case. For example DeployFile "Country" matches an entry "country.XML".
            var fileToFind = (e.DeployFile + ".xml").ToLower();
            var packageDetail = m_PackageDetails.Find(x => x.FileName.ToLower() == fileToFind);

            // Events for files not listed from the zip are ignored.
            if (packageDetail != null)
            {
                RaiseTableUpdateStatusChanged(packageDetail, e.Status, e.Message);
            }
        }

        private void RaiseTableUpdateStatusChanged(PackageDetail eventArgs, EngineStatusEventArgs.ProcessStatus status, string errorMessage)
        {
            // Error statuses are recorded before the view is told, so the state computed after the
            // import already counts them.
            if (status == EngineStatusEventArgs.ProcessStatus.Error)
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, errorMessage));
            if (TableUpdateStatusChanged != null)
                TableUpdateStatusChanged(eventArgs, status, errorMessage);
        }

        #endregion

        #region INotifyPropertyChanged Implementation

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        private void BindToEvents()
        {
            // While a simple install runs elsewhere in the installer, the deploy button is
            // disabled; it is re-enabled when that install finishes.
            m_EventAggregator.GetEvent<SimpleInstallStartedEvent>().Subscribe(_ => m_View.DisableControls(true));
            m_EventAggregator.GetEvent<SimpleInstallFinishedEvent>().Subscribe(_ => m_View.DisableControls(false));
        }

        /// <summary>
        /// Raised on the engine's calling thread, which is the background worker during DeployData;
        /// subscribers must marshal to the UI themselves.
        /// </summary>
        public event Action<PackageDetail, EngineStatusEventArgs.ProcessStatus, string> TableUpdateStatusChanged;

        private class TableDeployInformation
        {
            public ZipFile ZipFile { get; set; }

            public string ConnectionString { get; set; }
        }
    }
}
