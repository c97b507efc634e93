/*
 * Drives the installer's host window. On construction it registers a UI-thread invoker, puts two
 * callbacks into the shared state bag and starts a background pass. That pass sets up every
 * install task and executes the first one. When the pass completes, the view receives the task
 * views (all but "CleanUpTask") and activates a task: the second if the first ended OK, otherwise
 * the first. Invoking the stored simple-install delegate later runs the remaining tasks in order
 * on another worker, skipping tasks with unfinished dependencies and stopping on errors. Start and
 * finish events are published around that run, and the state bag is handed to each task's Setup.
 */
namespace CYRETIX.Sequoia.Server.Installer.Host
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;
    using System.Reflection;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Server.Installer.Events;
    using CYRETIX.Sequoia.Server.Installer.Tasks;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    public class HostPresenter : IHostPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IHostView m_HostingView;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Shared with every task through Setup. The constructor adds two keys with
        /// IDictionary.Add, which throws if either key is already present.
        /// </summary>
        private readonly IDictionary<string, object> m_StateBag;

        /// <summary>
        /// Order matters: the first task is treated as the prerequisites task, and every later task
        /// is run by the simple install.
        /// </summary>
        private readonly IList<IInstallTask> m_InstallTasks;
        private readonly IList<IInstallSubTask> m_InstallSubTasks;

        public object View
        {
            get
            {
                return this.m_HostingView;
            }
        }

        /// <summary>
        /// True from the start of DoSimpleInstall until its worker's completion callback runs.
        /// </summary>
        public bool InstallInProgress { get; private set; }

        public IDictionary<string, object> Statebag
        {
            get
            {
                return m_StateBag;
            }
        }

        public HostPresenter(IHostView hostingView, IInstallTaskFactory installTaskFactory, IEventAggregator eventAggregator, IDictionary<string, object> stateBag, IUnityContainer container)
        {
            // The invoker wraps the view cast with "as", so a view that is not a Control yields a
            // null control. The container-controlled lifetime makes this one instance shared by
            // every resolve.
            container.RegisterInstance<ISafeInvoker>(new SafeInvoker(hostingView as Control),
                new ContainerControlledLifetimeManager());

            this.m_StateBag = stateBag;
            this.m_HostingView = hostingView;
            this.m_EventAggregator = eventAggregator;

            this.m_InstallTasks = installTaskFactory.GetTasks();
            this.m_InstallSubTasks = installTaskFactory.GetSubTasks();

            // Tasks retrieve these delegates from the bag, letting them move the host on without a
            // reference to the presenter.
            this.m_StateBag.Add(Constants.PreRequisiteContinueDelegate, new Action(this.ProceedWithInstallation));
            this.m_StateBag.Add("DoSimpleInstallDelegate", new Action(this.DoSimpleInstall));

            // The view gets its presenter before any background work can call back into it.
            this.m_HostingView.SetPresenter(this);

            this.SubscribeToEvents();
            // Starts only after subscribing, so progress events raised during task setup reach the
            // view.
            this.SetupTasksAsync();
        }

        private void SubscribeToEvents()
        {
            this.m_EventAggregator.GetEvent<RecordInstallationStartupStateEvent>().Subscribe(this.RecordInstallationStartupStateEventHandler);
        }

        private void RecordInstallationStartupStateEventHandler(string currentProcess)
        {
            this.m_HostingView.UpdateViewWithCurrentProcessDescription(currentProcess);
        }

        /// <summary>
        /// Matches case-insensitively and ignores unknown identifiers. It only calls Setup and
        /// never Execute.
        /// </summary>
        public void SetActive(string uniqueidentifier)
        {
            var taskToActivate = this.m_InstallTasks.FirstOrDefault(x => x.UniqueIdentifier.Equals(uniqueidentifier, StringComparison.InvariantCultureIgnoreCase));
            if (taskToActivate != null)
            {
                taskToActivate.Setup(this.m_StateBag);
            }
        }

        private void SetupTasksAsync()
        {        
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(FirstPreRequisiteTaskDoWork, PreReequisiteTasksRunWorkerCompleted).RunWorkerAsync();
        }

        private IHostViewTaskDetail[] GetInstallTasksContainingAccompanyingViews()
        {
            // CleanUpTask has no hosted view, so it is left out of the content given to the view.
            return
                this.m_InstallTasks.Where(x => x.UniqueIdentifier != "CleanUpTask")
                    .Select(MakeHostingDetail)
                    .ToArray();
        }

        private IHostViewTaskDetail MakeHostingDetail(IInstallTask installTask)
        {
            return new HostViewTaskDetail
                       {
                           DisplayName = installTask.DisplayName, 
                           DisplayOrder = installTask.DisplayOrder, 
                           DisplayImage = installTask.DisplayImage, 
                           Identifier = installTask.UniqueIdentifier, 
                           View = installTask.View
                       };
        }

        private void ProceedWithInstallation()
        {
            this.m_HostingView.SetActive("SimpleInstallTaskPresenter");
        }

        /// <summary>
        /// Flags the run, publishes the start event and switches the view into its in-progress
        /// state. It then starts the worker and moves to the summary view at once, without waiting
        /// for the worker to finish.
        /// </summary>
        private void DoSimpleInstall()
        {
            this.InstallInProgress = true;
            this.m_EventAggregator.GetEvent<SimpleInstallStartedEvent>().Publish(null); 
            var installType = (InstallType)this.m_StateBag.SafeGetValue("InstallType");
            m_HostingView.ToggleInstallationInProgress(InstallInProgress, installType);
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(SimpleInstallerDoWork, (sender, args) =>
                {
                    // args.Error is non-null when SimpleInstallerDoWork rethrows, which makes the
                    // finish event report an unexpected exception.
                    this.m_EventAggregator.GetEvent<SimpleInstallFinishedEvent>().Publish(new InstallationState {UnexpectedExceptionOccured = args.Error != null});
                    InstallInProgress = false;
                    m_HostingView.ToggleInstallationInProgress(InstallInProgress, installType);
                }).RunWorkerAsync();
            this.m_HostingView.SetActive("TaskSummaryPresenter");
        }

        /// <summary>
        /// Sub-tasks are linked to their parent by equal DisplayOrder. An error on the task or any
        /// linked sub-task throws, but the message joins only the task's own error messages.
        /// </summary>
        private void ValidateProgress(IInstallTask installTask)
        {
            var installSubTasks = this.m_InstallSubTasks.Where(x => x.ParentDisplayOrder == installTask.DisplayOrder);
            if (installTask.ErrorDetails.Any(x => x.State == InstallStateEnum.Error) || installSubTasks.Any(x => x.State == InstallStateEnum.Error))
            {
                throw new TaskStatePreventsProgressException(string.Join(Environment.NewLine, installTask.ErrorDetails.Select(x => x.ErrorMessage)));
            }
        }

        /// <summary>
        /// Returns true when every dependency is OK or matches no known task, and false at the
        /// first unfinished one. It throws at the first one in error. A name is looked up among
        /// install tasks first and among sub-tasks only if no task matches. Example: a dependency
        /// on a task still in a non-OK, non-error state logs a warning and returns false, so that
        /// task is skipped.
        /// </summary>
        private bool CheckDependenciesBeforeAutomaticallyExecutingInstallTask(IInstallTask installTask)
        {
            var dependencyNames = installTask.Dependencies;
            foreach (var dependencyName in dependencyNames)
            {
                var task = this.m_InstallTasks.FirstOrDefault(x => dependencyName.Equals(x.UniqueIdentifier, StringComparison.InvariantCultureIgnoreCase));
                if (task != null)
                {
                    if (task.State == InstallStateEnum.OK)
                    {
                        continue;
                    }

                    if (task.State == InstallStateEnum.Error)
                    {
                        throw new TaskStatePreventsProgressException(string.Join(Environment.NewLine, task.ErrorDetails.Select(x => x.ErrorMessage)));
                    }

                    Logger.Warn(x => x.Message("Unable to execute task [{0}] because it has a dependency on [{1}] (which is an install task) and has not completed.", installTask.DisplayName, task.DisplayName));
                    return false;
                }

                var subTask = this.m_InstallSubTasks.FirstOrDefault(x => dependencyName.Equals(x.UniqueIdentifier, StringComparison.InvariantCultureIgnoreCase));
                // A name matching neither a task nor a sub-task counts as satisfied.
                if (subTask != null && subTask.State != InstallStateEnum.OK)
                {
                    if (subTask.State == InstallStateEnum.Error)
                    {
                        throw new TaskStatePreventsProgressException(string.Join(Environment.NewLine, subTask.ErrorDetails.Select(x => x.ErrorMessage)));
                    }

                    Logger.Warn(x => x.Message("Unable to execute task [{0}] because it has a dependency on [{1}] (which is an install sub-task) and has not completed.", installTask.DisplayName, subTask.DisplayName));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs on the background worker. A task whose Setup throws is logged and the loop
        /// continues. Only the first task is then executed.
        /// </summary>
        private void FirstPreRequisiteTaskDoWork(object sender, System.ComponentModel.DoWorkEventArgs args)
        {
            try
            {
                foreach (var installTask in this.m_InstallTasks)
                {
                    try
                    {
                        installTask.Setup(this.m_StateBag);
                    }
                    catch (Exception e)
                    {
                        Logger.Error(x => x.Message(string.Format("An exception occurred when setting up task with name: [{0}]", installTask.DisplayName)).Exception(e));
                    }                   
                }

                // First() throws on an empty task list. That exception, like any other here, is
                // caught below, so the completion handler never sees an error.
                this.m_InstallTasks.First().Execute();

                Logger.Debug(x => x.Message("Finished executing Pre Requisites task"));
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("An unexpected error occured when setting up tasks").Exception(ex));
            }
        }

        private void PreReequisiteTasksRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs args)
        {
            Logger.Debug(x => x.Message("About to invoke Host View to Host Content"));
            // Hosting the content happens in the completion handler, after all setups have run.
            this.m_HostingView.HostContent(this.GetInstallTasksContainingAccompanyingViews());

            Logger.Debug(x => x.Message("About to set the relavant view active"));
            // If the first task is OK, the second task is shown, which requires at least two
            // tasks; otherwise the first task is shown again.
            this.m_HostingView.SetActive(this.m_InstallTasks.First().State == InstallStateEnum.OK ? this.m_InstallTasks.Skip(1).First().UniqueIdentifier : this.m_InstallTasks.First().UniqueIdentifier);
        }

        private void SimpleInstallerDoWork(object sender, System.ComponentModel.DoWorkEventArgs args)
        {
            // Copied into a list so the enumeration is fixed before the tasks run.
            var installTasks = this.m_InstallTasks.Skip(1).ToList();

            try
            {
                foreach (var installTask in installTasks)
                {
                    // A task with a null or empty dependency list always runs; otherwise it runs
                    // only when the dependency check returns true.
                    var shouldExecuteTask = (installTask.Dependencies == null) || (!installTask.Dependencies.Any()) || CheckDependenciesBeforeAutomaticallyExecutingInstallTask(installTask);

                    if (!shouldExecuteTask)
                    {
                        continue;
                    }

                    // Setup is repeated just before Execute so the task sees the current state bag
                    // contents.
                    installTask.Setup(this.m_StateBag);

                    installTask.Execute();

                    // Checked after each Execute. An error ends the loop, and the rethrow below
                    // surfaces it as args.Error in the completion callback.
                    ValidateProgress(installTask);
                }
            }
            catch (TaskStatePreventsProgressException ex)
            {
                Logger.Error(x => x.Message("Task state prevents installation progress").Exception(ex));
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unhandled exception was caught").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Plain data copy of a task's display fields and view, handed to the host view for
        /// hosting.
        /// </summary>
        private class HostViewTaskDetail : IHostViewTaskDetail
        {
            public int DisplayOrder { get; set; }

            public ImageEnum DisplayImage { get; set; }

            public string DisplayName { get; set; }

            public string Identifier { get; set; }

            public object View { get; set; }
        }
    }
}
