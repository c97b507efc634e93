/*
 * Drives the installer's summary page by mirroring the progress of every other install task and
 * sub task in the view and by offering the commands that follow an install. Setup reads two values
 * from the state bag, then builds the task and sub task lists once from the factory, adds one row
 * per entry to the view and hooks each entry's PropertyChanged so that State changes update that
 * row. The started and finished events on the event aggregator are subscribed in the constructor.
 * They disable the view's buttons while an install runs and re-enable them afterwards. On finish,
 * the most severe state across both lists decides between a success prompt that can start the
 * services and a warning or error message. The commands that read the task lists or the
 * installation metadata rely on Setup having run first.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.SummaryTask
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Common.Extensions;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Licensing;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Server.Installer.Events;
    using Microsoft.Practices.Composite.Events;

    /// <summary>
    /// The Task Summary Presenter class manages the user interface required to represent the summary of installation progress.
    /// </summary>
    public class TaskSummaryPresenter : ITaskSummaryPresenter, IInstallTask, INotifyPropertyChanged
    {
        /// <summary>
        /// The view this presenter drives. The constructor hands it the presenter through
        /// SetupView, and it is cast to IWin32Window so it can own every message box.
        /// </summary>
        private readonly ITaskSummaryView m_View;
        private readonly IInstallTaskFactory m_InstallTaskFactory;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IWindowsServiceController m_WindowsServiceController;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxWrapper m_MessageBoxWrapper;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        private readonly IProcessWrapper m_ProcessWrapper;
        /// <summary>
        /// Null until the first Setup call, then filled once. It feeds the view rows, the State
        /// handlers, identifier lookups and the severity check.
        /// </summary>
        private List<IInstallTask> m_TasksToSubscribeTo;
        /// <summary>
        /// Sub tasks from the factory, filled in the same Setup pass as the task list. Sub task
        /// rows also carry the parent's display order.
        /// </summary>
        private IList<IInstallSubTask> m_SubTasksToSubscribeTo;
        /// <summary>
        /// Folder taken from the state bag under "MmcDirectory". LaunchMmcConfiguration joins it
        /// with the launcher executable name.
        /// </summary>
        private string m_MmcPath;
        /// <summary>
        /// Metadata taken from the state bag. ShowLicenceInformation reads OrganisationName from
        /// it, so it must be set before that command runs.
        /// </summary>
        private IInstallationMetaData m_InstallationMetaData;

        /// <summary>
        /// One logger for all instances, named after the declaring type, which is found through
        /// reflection on the current method.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskSummaryPresenter"/> class.
        /// </summary>
        /// <param name="summaryView">The summary view.</param>
        /// <param name="installTaskFactory">The install task factory.</param>
        /// <param name="fileSystemFactory">The file system factory.</param>
        /// <param name="windowsServiceController">The windows service controller.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="messageBoxWrapper">The message box wrapper.</param>
        /// <param name="environmentWrapper">The environment wrapper.</param>
        /// <param name="processWrapper">The process wrapper.</param>
        public TaskSummaryPresenter(
            ITaskSummaryView summaryView,
            IInstallTaskFactory installTaskFactory,
            IFileSystemFactory fileSystemFactory,
            IWindowsServiceController windowsServiceController,
            IEventAggregator eventAggregator,
            IMessageBoxWrapper messageBoxWrapper,
            IEnvironmentWrapper environmentWrapper,
            IProcessWrapper processWrapper)
        {
            m_View = summaryView;
            m_InstallTaskFactory = installTaskFactory;
            m_FileSystemFactory = fileSystemFactory;
            m_WindowsServiceController = windowsServiceController;
            m_EventAggregator = eventAggregator;
            m_MessageBoxWrapper = messageBoxWrapper;
            m_EnvironmentWrapper = environmentWrapper;
            m_ProcessWrapper = processWrapper;
            // The view gets its presenter reference before the aggregator subscriptions, so button
            // commands can reach this instance from construction onwards.
            m_View.SetupView(this);
            SubscribeToEvents();
        }

        /// <summary>
        /// Gets the id view.
        /// </summary>
        /// <returns>The view.</returns>
        public object View
        {
            get
            {
                return m_View;
            }
        }

        /// <summary>
        /// Gets the name of the task to be displayed.
        /// </summary>
        /// <value>The name of the display.</value>
        public string DisplayName
        {
            get
            {
                return "Summary";
            }
        }

        /// <summary>
        /// Gets the description of the task.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get
            {
                return "Summarises the installation progress.";
            }
        }

        /// <summary>
        /// Gets an enumerated value for the image to be used.
        /// </summary>
        /// <value>The display image.</value>
        public ImageEnum DisplayImage
        {
            get
            {
                return ImageEnum.None;
            }
        }

        /// <summary>
        /// Gets the unique identifier for this install task.
        /// </summary>
        /// <value>The unique identifier.</value>
        public string UniqueIdentifier
        {
            get
            {
                return "TaskSummaryPresenter";
            }
        }

        /// <summary>
        /// Gets the display order.
        /// </summary>
        /// <value>The display order.</value>
        public int DisplayOrder
        {
            get
            {
                const int SummaryOrder = 10000;
                return SummaryOrder;
            }
        }

        /// <summary>
        /// Gets the state of the installation of this task.
        /// </summary>
        /// <value>The state of the install.</value>
        public InstallStateEnum State
        {
            get
            {
                // Always reports OK. This presenter filters itself out of its own lists, so its
                // state never counts toward the summary severity.
                return InstallStateEnum.OK;
            }
        }

        /// <summary>
        /// Gets any dependencies that should be executed prior to the execution of this task.  If any dependencies do not exist
        /// an exception will be thrown.
        /// </summary>
        /// <value>The dependencies.</value>
        public List<string> Dependencies
        {
            get
            {
                // A new empty list is returned on each get, so this task has no dependencies, and
                // changing the returned list has no lasting effect.
                return new List<string>(0);
            }
        }

        /// <summary>
        /// Gets a list of error details in the format {install state, message}.
        /// </summary>
        /// <value>The error details list.</value>
        public List<IErrorDetail> ErrorDetails
        {
            get
            {
                // A new empty list on each get. Anything added by a caller is lost, and this task
                // never reports errors of its own.
                return new List<IErrorDetail>();
            }
        }

        /// <summary>
        /// Adds the availalbe informaiton to the view
        /// </summary>
        /// <param name="setupStateBag">
        /// The state Bag.
        /// </param>
        public void Setup(IDictionary<string, object> setupStateBag)
        {
            // Both state bag values are read again on every Setup call, even after the task lists
            // already exist.
            m_MmcPath = setupStateBag.SafeGetValue<string, object, string>("MmcDirectory");
            m_InstallationMetaData = setupStateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");

            // The null check means the lists, view rows and PropertyChanged handlers are built
            // only on the first call. Later calls do not attach the handlers a second time.
            if (m_TasksToSubscribeTo == null)
            {
                // Drops this presenter, by its own identifier, and the entry with identifier
                // "PrerequisitePresenter". Those two get no row, no handler and no part in the
                // severity result.
                m_TasksToSubscribeTo = m_InstallTaskFactory.GetTasks().Where(x => x.UniqueIdentifier != UniqueIdentifier && x.UniqueIdentifier != "PrerequisitePresenter").ToList();
                m_SubTasksToSubscribeTo = m_InstallTaskFactory.GetSubTasks();
                // Rows are added before the handlers are attached, so every State change reported
                // later has a row to update.
                AddTasksToView();

                SubscribeToTasks();
            }
        }

        #region Private Methods
        private void SubscribeToEvents()
        {
            var evt = m_EventAggregator.GetEvent<SimpleInstallStartedEvent>();
            // Fires when the simple install begins. Its handler disables the MMC, service monitor
            // and exit buttons.
            evt.Subscribe(OnSimpleInstallStarted);

            var finishedEvent = m_EventAggregator.GetEvent<SimpleInstallFinishedEvent>();
            // Fires with the final InstallationState. Its handler re-enables the buttons and
            // reports the outcome.
            finishedEvent.Subscribe(OnSimpleInstallFinished);
        }

        private void AddTasksToView()
        {
            // One row per task, then one per sub task. Every row starts as NotExecuted, whatever
            // state the task holds now, and only sub task rows set ParentDisplayOrder.
            IList<ISummaryTask> tasks = new List<ISummaryTask>();
            foreach (var task in m_TasksToSubscribeTo)
            {
                tasks.Add(new SummaryTask()
                {
                    Description = task.Description,
                    DisplayName = task.DisplayName,
                    DisplayOrder = task.DisplayOrder,
                    InstallState = InstallStateEnum.NotExecuted,
                    UniqueIdentifier = task.UniqueIdentifier
                });
            }

            foreach (var subTask in m_SubTasksToSubscribeTo)
            {
                tasks.Add(new SummaryTask()
                {
                    Description = subTask.Description,
                    DisplayName = subTask.DisplayName,
                    DisplayOrder = subTask.DisplayOrder,
                    InstallState = InstallStateEnum.NotExecuted,
                    UniqueIdentifier = subTask.UniqueIdentifier,
                    ParentDisplayOrder = subTask.ParentDisplayOrder
                });
            }

            m_View.AddSummaryTasks(tasks);
        }

        private void SubscribeToTasks()
        {
            foreach (var task in m_TasksToSubscribeTo)
            {
                // Task and sub task events go to separate handlers, because each handler searches
                // only its own list for the sender.
                task.PropertyChanged += OnInstallTaskPropertyChanged;
            }

            foreach (var subTask in m_SubTasksToSubscribeTo)
            {
                subTask.PropertyChanged += OnInstallSubTaskPropertyChanged;
            }
        }

        private void OnInstallSubTaskPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property change except State is ignored. The member name comes from an
            // expression, so a rename of State keeps this comparison correct.
            if (e.PropertyName != Utilities.GetMemberName<IInstallSubTask>(x => x.State))
            {
                return;
            }

            // Matches the sender by reference. An event from an object that is not in the sub task
            // list leaves the view untouched.
            var task = m_SubTasksToSubscribeTo.FirstOrDefault(x => x == sender);

            if (task != null)
            {
                m_View.UpdateSummaryState(task.UniqueIdentifier, task.State);
            }
        }

        private void OnInstallTaskPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != Utilities.GetMemberName<IInstallTask>(x => x.State))
            {
                return;
            }

            var task = m_TasksToSubscribeTo.FirstOrDefault(x => x == sender);
            if (task == null)
            {
                return;
            }

            // When the task with identifier "SimpleInstallTaskPresenter" enters Executing, every
            // row is reset first. Its own row is then written with Executing, so a new run starts
            // from clean rows.
            if (task.UniqueIdentifier == "SimpleInstallTaskPresenter" && 
                task.State == InstallStateEnum.Executing)
            {
                m_View.ResetAllStates();
            }

            m_View.UpdateSummaryState(task.UniqueIdentifier, task.State);
        }

        #region Presenter Commands
        /// <summary>
        /// Executes this task.
        /// </summary>
        public void Execute()
        {
            
        }

        /// <summary>
        /// Quits the application.
        /// </summary>
        public void QuitApplication()
        {
            // Ends the Windows Forms message loops, which closes the installer without any further
            // prompt.
            Application.Exit();
        }

        /// <summary>
        /// Launches the MMC configuration.
        /// </summary>
        public void LaunchMmcConfiguration()
        {
            try
            {
                var mmcFile = PathWrapper.Combine(m_MmcPath, "CYRETIX.Sequoia.Configuration.LaunchMmc.exe");
                var mmcFileWrapper = m_FileSystemFactory.GetFileWrapper(mmcFile);
                // If the launcher file is missing, only a message is shown. No service is started
                // and no process is launched.
                if (!mmcFileWrapper.Exists)
                {
                    m_MessageBoxWrapper.Show(m_View as IWin32Window, @"Unable to find MMC application shortcut.", "Cannot Launch Configuration");
                    return;
                }

                // Because && short-circuits, the publication service is tried only when the
                // configuration service is running or started successfully. The launcher runs only
                // if both calls return true.
                if (StartService("asmcfgsvc", "Configuration Service") &&
                    StartService("asmpubsvc", "Publication Service"))
                {
                    var process = new System.Diagnostics.Process();
                    // Starts through the shell, with the working directory set to the launcher's
                    // own folder, so paths relative to that folder resolve.
                    process.StartInfo.UseShellExecute = true;
                    process.StartInfo.FileName = mmcFileWrapper.FullName;
                    process.StartInfo.WorkingDirectory = PathWrapper.GetDirectoryName(mmcFileWrapper.FullName);
                    process.Start();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the file check, the service starts or the process launch
                // lands here. It is logged, and the user is asked about the log on as service
                // right.
                Logger.Warn(x => x.Message("An unexpected error occured when starting the service monitor").Exception(ex));
                m_MessageBoxWrapper.Show(m_View as IWin32Window, "An unexpected error occured - does the user account have the 'log on as service' right?\r\n\r\nPlease check error logs for more details.", "Cannot Launch Configuration");
            }
        }

        /// <summary>
        /// Starts the service monitor.
        /// </summary>
        public void StartServiceMonitor()
        {
            try
            {
                // The informational message appears before the start is attempted and is shown
                // whatever the start result turns out to be.
                m_MessageBoxWrapper.Show(m_View as IWin32Window,
                                         "The Sequoia Services are now starting. You may now close this installer and wait 2 or 3 minutes to allow the users to log back into Sequoia.",
                                         "Installation Completed",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Information);

                // The button is disabled only after a successful start. On false, StartService has
                // already shown its own message and the button stays enabled, so the user can try
                // again.
                if (StartService("asmsmsvc", "Service Monitor"))
                {
                    //// At this stage we can disable starting the service monitor as we do not want users to attempt this again
                    m_View.SetButtonState(SummaryButtonType.StartServiceMonitor, SummaryButtonState.Disabled);
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("An unexpected error occured when starting the service monitor").Exception(ex));
                m_MessageBoxWrapper.Show(m_View as IWin32Window, "An unexpected error occurred - does the user account have the 'log on as service' right?\r\n\r\nPlease check error logs for more details.", "Cannot Launch Service Monitor");
            }
        }

        /// <summary>
        /// Shows the progress summary of an install task or sub task.
        /// </summary>
        /// <param name="taskIdentifier">The task identifier</param>
        public void UpdateInstallTaskSummary(string taskIdentifier)
        {
            // Matching is case-insensitive and culture-invariant. Tasks are searched first and sub
            // tasks only if no task matches; an unknown identifier changes nothing in the view.
            var found = m_TasksToSubscribeTo.FirstOrDefault(x => x.UniqueIdentifier.Equals(taskIdentifier, StringComparison.InvariantCultureIgnoreCase));
            if (found != null)
            {
                m_View.SummariseInstallTaskProgress(GetTaskSummary(found));
            }
            else
            {
                var subFound = m_SubTasksToSubscribeTo.FirstOrDefault(x => x.UniqueIdentifier.Equals(taskIdentifier, StringComparison.InvariantCultureIgnoreCase));
                if (subFound != null)
                {
                    m_View.SummariseInstallTaskProgress(GetTaskSummary(subFound));
                }
            }
        }

        /// <summary>
        /// Displays the organisation identifier
        /// </summary>
        public void DisplayOrganisationIdentifier()
        {
            var organisationIdentifierReader = new OrganisationIdentifierReader();

            //// Server owners need the organisation ID so we can provide correct licensing
            m_View.DisplayOrganisationIdentifier(organisationIdentifierReader.OrganisationIdentifier.ToString().ToLower());
        }

        /// <summary>
        /// Writes the licence information to a file and opens it
        /// </summary>
        public void ShowLicenceInformation()
        {
            // The metadata text is built outside the try block. A failure here is not caught by
            // the handler below and no message box is shown for it.
            var licenseInfo = new OrganisationLicenceMetaData(m_FileSystemFactory, m_EnvironmentWrapper);
            string organisationLicenseMetaData = licenseInfo.GetOrganisationLicenseMetaData(m_InstallationMetaData.OrganisationName);
            // The file named SequoiaLicenceInfo.txt goes in the environment's current directory,
            // so its location depends on where the installer was started from.
            var organisationLicenceMetaDataFile = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(m_EnvironmentWrapper.CurrentDirectory, "SequoiaLicenceInfo.txt"));

            try
            {
                Logger.Debug(x => x.Message("About to create SequoiaLicenceInfo.txt"));
                organisationLicenceMetaDataFile.WriteAllText(organisationLicenseMetaData);
                Logger.Debug(x => x.Message(String.Format("File saved as [{0}]", organisationLicenceMetaDataFile.FullName)));
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unable to Save licence information to file: [{0}]", organisationLicenceMetaDataFile.FullName).Exception(e));
                m_MessageBoxWrapper.Show(m_View as IWin32Window, "An unexpected error occurred when attempting to generate Sequoia Licence Info. See error log for more information", "Sequoia Licence Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On a write failure the error is logged and shown, and the return skips opening a
                // file that may not exist.
                return;
            }

            // Only FileName is set. Opening the text file is left to the process wrapper.
            var startInfo = new ProcessStartInfo() { FileName = organisationLicenceMetaDataFile.FullName };
            m_ProcessWrapper.Start(startInfo);
        }
        #endregion
        #endregion

        #region Private Methods
        /// <summary>
        /// Copies the task's state, then one tuple per error detail as (state, message). Null
        /// ErrorDetails gives an empty Messages list rather than an exception.
        /// </summary>
        private ITaskSummary GetTaskSummary(IInstallTask task)
        {
            var installSummary = new TaskSummary();
            installSummary.InstallState = task.State;

            if (task.ErrorDetails != null)
            {
                foreach (var error in task.ErrorDetails)
                {
                    installSummary.Messages.Add(new Tuple<InstallStateEnum, string>(error.State, error.ErrorMessage));
                }
            }

            return installSummary;
        }

        /// <summary>
        /// Same mapping as the task overload, applied to a sub task, because the two interfaces are
        /// handled separately here.
        /// </summary>
        private ITaskSummary GetTaskSummary(IInstallSubTask task)
        {
            var installSummary = new TaskSummary();
            installSummary.InstallState = task.State;

            if (task.ErrorDetails != null)
            {
                foreach (var error in task.ErrorDetails)
                {
                    installSummary.Messages.Add(new Tuple<InstallStateEnum, string>(error.State, error.ErrorMessage));
                }
            }

            return installSummary;
        }

        private bool StartService(string serviceName, string displayName)
        {
            // Stopped, Paused and StopPending lead to a start attempt. Unknown fails with a
            // message. Every other status, such as Running or StartPending, falls through and
            // returns true without acting, so an already running service counts as success.
            ServiceControllerStatus status = m_WindowsServiceController.GetServiceControllerStatus(serviceName);
            switch (status)
            {
                case ServiceControllerStatus.StopPending:
                case ServiceControllerStatus.Paused:
                case ServiceControllerStatus.Stopped:
                    // A false result from the controller is treated as a timeout. The user is told
                    // and false is returned, which stops any further step that the caller chains
                    // with &&.
                    if (!m_WindowsServiceController.StartService(serviceName))
                    {
                        m_MessageBoxWrapper.Show(m_View as IWin32Window, string.Format("{0} did not start within allotted timeout (20 seconds).", displayName), "Cannot Launch Service");
                        return false; 
                    }

                    break;
                case ServiceControllerStatus.Unknown:
                    m_MessageBoxWrapper.Show(m_View as IWin32Window, string.Format("{0} canot be started. It may not be installed correctly.", displayName), "Cannot Launch Service");
                    return false;
            }

            return true;
        }

        private void OnSimpleInstallFinished(InstallationState installationState)
        {
            // A flag that is set even when every task reports OK forces the error path and keeps
            // the service monitor button disabled.
            var unexpectedException = installationState.UnexpectedExceptionOccured;

            //// If an unexpected exception occurred we should not allow the service monitor to start as the configuration data is potentially corrupt/unavailable
            if (!unexpectedException)
            {
                // The service monitor button is re-enabled only without an unexpected exception.
                // The MMC and exit buttons below are re-enabled in every case.
                m_View.SetButtonState(SummaryButtonType.StartServiceMonitor, SummaryButtonState.Enabled);
            }

            m_View.SetButtonState(SummaryButtonType.LaunchMmc, SummaryButtonState.Enabled);
            m_View.SetButtonState(SummaryButtonType.Exit, SummaryButtonState.Enabled);

            // Severity is read from the current State of every listed task and sub task at the
            // moment the finished event arrives.
            var state = GetMostSevereInstallState();

            if (!unexpectedException &&
                state == InstallStateEnum.OK)
            {
                InstallSuccessful();
            }
            else
            {
                const string DisplayMessageFormatString = "One or more installation tasks have completed with a state of {0}. \r\nPlease investigate prior to completing the installation.";

                //// As a safeguard to misinform the users, we determine whether the state is an error or warning and inform the user appropriately
                //// this is still possible as an exception could have occurred for an unforeseen lesser installation state
                var stateLiteral = ((state == InstallStateEnum.Error) || unexpectedException) ? "Error" : "Warn";

                m_MessageBoxWrapper.Show(m_View as IWin32Window,
                                         string.Format(DisplayMessageFormatString, stateLiteral),
                                         "Sequoia Installation",
                                         MessageBoxButtons.OK,
                                         ((stateLiteral == "Error") ? MessageBoxIcon.Error : MessageBoxIcon.Warning));
            }
        }

        private void InstallSuccessful()
        {
            // A Yes answer runs StartServiceMonitor, which shows its own message and starts the
            // service. A No answer only shows the closing message.
            if (m_MessageBoxWrapper.Show(
                m_View as IWin32Window,
                "The installation has completed successfully." + Environment.NewLine + Environment.NewLine
                + "Would you like to start the Sequoia Services?" + Environment.NewLine + Environment.NewLine
                + "This will allow users to log back into Sequoia.",
                "Installation Complete",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Information) == DialogResult.No)
            {
                m_MessageBoxWrapper.Show(m_View as IWin32Window,
                                         "This installation process is now complete and you may now close the Installer.",
                                         "Installation Completed",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Information);
            }
            else
            {
                StartServiceMonitor();
            }
        }

        private InstallStateEnum GetMostSevereInstallState()
        {
            // Error is checked across both lists before Warn, so a single Error anywhere outranks
            // any number of Warn. For example, tasks {OK, Warn} with sub tasks {Error} give Error.
            if (m_TasksToSubscribeTo.Any(x => x.State == InstallStateEnum.Error) || m_SubTasksToSubscribeTo.Any(x => x.State == InstallStateEnum.Error))
            {
                return InstallStateEnum.Error;
            }

            if (m_TasksToSubscribeTo.Any(x => x.State == InstallStateEnum.Warn) || m_SubTasksToSubscribeTo.Any(x => x.State == InstallStateEnum.Warn))
            {
                return InstallStateEnum.Warn;
            }

            // Every state other than Error and Warn, including NotExecuted or Executing, counts as
            // OK.
            return InstallStateEnum.OK;
        }

        /// <summary>
        /// The event payload is ignored. All three buttons stay disabled until the finished handler
        /// re-enables them.
        /// </summary>
        private void OnSimpleInstallStarted(object obj)
        {
            m_View.SetButtonState(SummaryButtonType.LaunchMmc, SummaryButtonState.Disabled);
            m_View.SetButtonState(SummaryButtonType.StartServiceMonitor, SummaryButtonState.Disabled);
            m_View.SetButtonState(SummaryButtonType.Exit, SummaryButtonState.Disabled);
        }
        #endregion

        #region Private Classes
        /// <summary>
        /// Built by GetTaskSummary and passed to the view. The Messages list is created in the
        /// constructor and its setter is private, so callers add entries instead of replacing the
        /// list.
        /// </summary>
        private class TaskSummary : ITaskSummary
        {
            public InstallStateEnum InstallState { get; set; }

            public List<Tuple<InstallStateEnum, string>> Messages { get; private set; }

            public TaskSummary()
            {
                this.Messages = new List<Tuple<InstallStateEnum, string>>();
            }
        }

        /// <summary>
        /// Row data handed to the view by AddTasksToView. ParentDisplayOrder stays null for
        /// top-level tasks because only sub task rows set it.
        /// </summary>
        private class SummaryTask : ISummaryTask
        {
            public string DisplayName { get; set; }
            public string Description { get; set; }
            public int DisplayOrder { get; set; }
            public int? ParentDisplayOrder { get; set; }
            public InstallStateEnum InstallState { get; set; }
            public string UniqueIdentifier { get; set; }
        }
        #endregion

        /// <summary>
        /// Occurs when [property changed].
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
