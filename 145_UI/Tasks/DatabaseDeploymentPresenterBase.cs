/*
 * Drives one database deployment step of the installer by running the install subtasks that belong
 * to it. Setup must run before Execute or DeployDatabase: it reads the install type and
 * installation metadata from the shared state bag, binds the view, and picks the subtasks whose
 * ParentDisplayOrder equals this presenter's DisplayOrder, sorted by their own DisplayOrder.
 * Execute runs them directly, while DeployDatabase first asks the subclass's DoValidate and then
 * runs them through a background worker. Both paths then turn the collected error details into a
 * message and a State. Simple-install start and finish events disable and re-enable the view.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
	using System.Linq;
    using System.Reflection;
    using System.Text;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Server.Installer.Events;

    using Microsoft.Practices.Composite.Events;

    public abstract class DatabaseDeploymentPresenterBase : IDatabaseDeploymentPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Cleared at the start of each run and refilled from the subtasks; ErrorDetails returns
        /// this same list, so callers see its live contents.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();

        /// <summary>
        /// Kept from Setup; every subtask receives this same dictionary when it executes.
        /// </summary>
        private IDictionary<string, object> m_SetupStateBag;

        private InstallType m_InstallationType;

        private readonly IDatabaseDeploymentView m_View;

        private readonly IInstallTaskFactory m_TaskFactory;

        private readonly IEventAggregator m_EventAggregator;

        private readonly IConnectionStringValidator m_ConnectionStringValidator;

        private IInstallationMetaData m_InstallationMetaData;

        /// <summary>
        /// Null until Setup runs, so ExecuteSubTasks would throw when enumerating it if Setup has
        /// not been called.
        /// </summary>
        private List<IInstallSubTask> m_SubTasksToExecute;

        private InstallStateEnum m_State;

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract DatabaseViewType DatabaseViewType { get; }

        public abstract string DisplayName { get; }

        public abstract string Description { get; }

        public abstract string UniqueIdentifier { get; }

        public abstract int DisplayOrder { get; }

        public object View
        {
            get
            {
                return m_View;
            }
        }

        public ImageEnum DisplayImage
        {
            get
            {
                return ImageEnum.DatabaseAction;
            }
        }

        public InstallStateEnum State
        {
            get
            {
                return m_State;
            }

            // Raises PropertyChanged for "State" on every assignment, even when the value does not
            // change.
            set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }

        /// <summary>
        /// Returns a new empty list on each read, so anything added to it is lost.
        /// </summary>
        public List<string> Dependencies
        {
            get
            {
                return new List<string>();
            }
        }

        public List<IErrorDetail> ErrorDetails
        {
            get
            {
                return m_ErrorDetails;
            }
        }

        protected IInstallationMetaData InstallationMetaData
        {
            get
            {
                return m_InstallationMetaData;
            }
        }

        protected IDatabaseDeploymentView DatabaseDeploymentView
        {
            get
            {
                return m_View;
            }
        }

        protected DatabaseDeploymentPresenterBase(IDatabaseDeploymentView view, IInstallTaskFactory taskFactory, IEventAggregator eventAggregator, IConnectionStringValidator connectionStringValidator)
        {
            m_View = view;
            m_TaskFactory = taskFactory;
            m_EventAggregator = eventAggregator;
            m_ConnectionStringValidator = connectionStringValidator;

            // The constructor uses the view immediately, so it must not be null; the view receives
            // its presenter before the event subscriptions are made.
            m_View.Presenter = this;
            SubscribeToEvents();
        }

        public void Setup(IDictionary<string, object> setupStateBag)
        {
            m_SetupStateBag = setupStateBag; 
            m_InstallationType = (InstallType)setupStateBag.SafeGetValue("InstallType");
            // Only a fresh install leaves the view editable; any other install type locks it.
            DatabaseDeploymentView.ToggleEditability(m_InstallationType == InstallType.Fresh);
            m_InstallationMetaData = setupStateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");
            DatabaseDeploymentView.SetupBindings(m_InstallationMetaData, DatabaseViewType);
            // Example: with DisplayOrder 3, subtasks with ParentDisplayOrder 3 and DisplayOrders 2
            // and 1 run in the order 1 then 2; subtasks belonging to other parents are ignored.
            m_SubTasksToExecute = m_TaskFactory.GetSubTasks().Where(x => x.ParentDisplayOrder == DisplayOrder).OrderBy(y => y.DisplayOrder).ToList();
        }

        public void Execute()
        {
            // State goes to Executing here and then to OK or Error in UpdateStateAndShowErrors,
            // each change notifying listeners.
            State = InstallStateEnum.Executing;
			ExecuteSubTasks();
            UpdateStateAndShowErrors();
        }

        public void DeployDatabase()
        {
            // The deploy button is disabled before validation, and this method does not enable it
            // again on either path.
            this.DatabaseDeploymentView.ToggleDeployButton(false);
            if (!this.DoValidate())
            {
                return;
            }

            this.DatabaseDeploymentView.IsBusy = true;
            // The first delegate runs the subtasks; the second shows the outcome and clears IsBusy
            // after the work is done.
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, arg) =>
                    {
						ExecuteSubTasks();
                    },
                (obj, arg) =>
                    {
                        UpdateStateAndShowErrors();
                        this.DatabaseDeploymentView.IsBusy = false;
                    }).RunWorkerAsync();
        }

        /// <summary>
        /// Subclasses decide whether the entered details allow deployment; returning false stops
        /// DeployDatabase before any subtask runs.
        /// </summary>
        protected abstract bool DoValidate();

        private void UpdateStateAndShowErrors()
        {
            // Any failure while updating the view or State is only logged as a warning and never
            // reaches the caller.
            try
            {
                // Example: errors "A" and "B" produce "The following errors occured:" followed by
                // the lines "- A" and "- B", and State becomes Error.
                if (ErrorDetails.Any())
                {
                    StringBuilder message = new StringBuilder();
                    message.Append("The following errors occured:");
                    message.AppendLine();
                    foreach (var errorDetail in ErrorDetails)
                    {
                        message.AppendFormat("- {0}{1}", errorDetail.ErrorMessage, Environment.NewLine);
                    }

                    DatabaseDeploymentView.DisplayMessage(message.ToString());
                    State = InstallStateEnum.Error;
                }
                else
                {
                    this.DatabaseDeploymentView.DisplayMessage("Deployment Successful");
                    State = InstallStateEnum.OK;
                }
            }
            catch (Exception)
            {
                // Just log
                Logger.Warn(x => x.Message("Failed updating state icon/text for database deployment."));
            }
        }

        /// <summary>
        /// Stops at the first subtask whose State is Error, after adding its errors, so later
        /// subtasks do not run; errors reported by earlier subtasks that did not end in Error are
        /// kept and still lead to an Error state.
        /// </summary>
        private void ExecuteSubTasks()
        {
            ErrorDetails.Clear();
            foreach (IInstallSubTask subTask in m_SubTasksToExecute)
            {
                subTask.Execute(m_SetupStateBag);
                // A subtask may leave ErrorDetails null, which is treated the same as having no
                // errors.
                if (subTask.ErrorDetails != null)
                {
                    ErrorDetails.AddRange(subTask.ErrorDetails);
                }

                if (subTask.State == InstallStateEnum.Error)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the connection string validator's verdict unchanged, for subclasses to use
        /// during validation.
        /// </summary>
        protected bool CheckDatabaseExists(
            string connectionString)
        {
            return m_ConnectionStringValidator.ValidateConnectionString(connectionString);
        }

        private void SubscribeToEvents()
        {
            // Subscribed once, in the constructor; nothing here unsubscribes.
            m_EventAggregator.GetEvent<SimpleInstallStartedEvent>().Subscribe(OnSimpleInstallStarted);
            m_EventAggregator.GetEvent<SimpleInstallFinishedEvent>().Subscribe(OnSimpleInstallFinished);
        }

        private void OnSimpleInstallStarted(object obj)
        {
            this.DatabaseDeploymentView.DisableView(true);
        }

        private void OnSimpleInstallFinished(object obj)
        {
            this.DatabaseDeploymentView.DisableView(false);
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
