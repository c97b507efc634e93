namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrerequisiteTask
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Diagnostics;
    using CYRETIX.Sequoia.Server.Installer.Events;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.ObjectBuilder2;

    /// <summary>
    /// Presentor for handling the installation of the prerequisite task.
    /// </summary>
    public class PrerequisitePresenter : IPrerequisitePresenter, IInstallTask, INotifyPropertyChanged
    {
        /// <summary>
        /// The logging service.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Determines the current install state.
        /// </summary>
        private InstallStateEnum m_State;

        /// <summary>
        /// The view being presented.
        /// </summary>
        private readonly IPrerequisiteView m_View;

        /// <summary>
        /// The safe invoker.
        /// </summary>
        private readonly ISafeInvoker m_SafeInvoker;

        /// <summary>
        /// The diagnostic test runner.
        /// </summary>
        private readonly IDiagnosticTestRunner m_TestRunner;

        /// <summary>
        /// The event aggregator.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// The locked file process finder.
        /// </summary>
        private readonly ILockedFileProcessFinder m_LockedFileProcessFinder;

        /// <summary>
        /// The view object for the presenter.
        /// </summary>
        private readonly PrerequisiteViewObject m_ViewObject;

        /// <summary>
        /// A flag which determines if the locked file process finder has been executed.
        /// </summary>
        private bool m_LockedFileProcessFinderExecuted;

        /// <summary>
        /// The state bag which contains installation execution data.
        /// </summary>
        private IDictionary<string, object> m_StateBag;

        /// <summary>
        /// Determines if the initial execution has executed.
        /// </summary>
        private bool m_InitialRunHasExecuted;

        /// <summary>
        /// A collection of actions which need to be invoked as a result of a first run.
        /// </summary>
        readonly IList<Action> m_FirstRunActions = new List<Action>();

        /// <summary>
        /// Determines if first run mode is enabled or not.
        /// </summary>
        private bool m_FirstRun;

        /// <summary>
        /// Initializes a new instance of the <see cref="PrerequisitePresenter"/> class. 
        /// Initializes a new instance of the <see cref="PrerequisitePresenter"/> class.
        /// Creates a new instance of <see cref="PrerequisitePresenter"/>
        /// </summary>
        /// <param name="view">
        /// The view.
        /// </param>
        /// <param name="safeInvoker">
        /// The safe Invoker.
        /// </param>
        /// <param name="testRunner">
        /// The test Runner.
        /// </param>
        /// <param name="eventAggregator">
        /// The event aggregator.
        /// </param>
        /// <param name="lockedFileProcessFinder">
        /// The locked file process finder.
        /// </param>
        public PrerequisitePresenter(IPrerequisiteView view, ISafeInvoker safeInvoker, IDiagnosticTestRunner testRunner, IEventAggregator eventAggregator, ILockedFileProcessFinder lockedFileProcessFinder)
        {
            m_View = view;
            m_SafeInvoker = safeInvoker;
            ErrorDetails = new List<IErrorDetail>();
            State = InstallStateEnum.NotExecuted;
            m_ViewObject = new PrerequisiteViewObject(m_SafeInvoker);
            ViewObject = m_ViewObject;

            m_View.SetupView(this);

            m_TestRunner = testRunner;
            m_EventAggregator = eventAggregator;
            m_LockedFileProcessFinder = lockedFileProcessFinder;

            SubscribeToEvents();
        }

        #region Properties

        /// <summary>
        /// Gets or sets the State.
        /// </summary>
        public InstallStateEnum State
            {
            get
            {
                return m_State;
            }

            set
            {
                m_State = value;
                RaisePropertyChanged("State");
            }
        }

        /// <summary>
        /// Gets the View.
        /// </summary>
        public object View
        {
            get
            {
                return m_View;
            }
        }

        /// <summary>
        /// Gets the DisplayName.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return "Prerequisite Check";
            }
        }

        /// <summary>
        /// Gets the Description.
        /// </summary>
        public string Description
        {
            get
            {
                return "Pre Installation Checks";
            }
        }

        /// <summary>
        /// Gets the DisplayImage.
        /// </summary>
        public ImageEnum DisplayImage
        {
            get
            {
                return ImageEnum.ServerAction;
            }
        }

        /// <summary>
        /// Gets the UniqueIdentifier.
        /// </summary>
        public string UniqueIdentifier
        {
            get
            {
                return "PrerequisitePresenter";
            }
        }

        /// <summary>
        /// Gets the DisplayOrder.
        /// </summary>
        public int DisplayOrder
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets the Dependencies.
        /// </summary>
        public List<string> Dependencies { get; private set; }

        /// <summary>
        /// Gets the ErrorDetails.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; private set; }

        /// <summary>
        /// Gets or sets the object used by the view for conducting data bindings etc.
        /// </summary>
        public object ViewObject { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Configures the task before it is executed.
        /// </summary>
        /// <param name="setupStateBag">
        /// The setup state bag.
        /// </param>
        public void Setup(IDictionary<string, object> setupStateBag)
        {
            m_StateBag = setupStateBag;

            if (!m_ViewObject.TestsToRun.Any())
            {
                m_TestRunner.TestCompleted += TestCompletedHandler;
                m_TestRunner.TestRunCompleted += TestRunCompletedHandler;
                m_TestRunner.TestStarted += TestStartedHandler;

                m_TestRunner.GetDiagnosticTests(TestType.PreTest).ToArray()
                    .ForEach(m_ViewObject.TestsToRun.Add);

                SetDataGrid();
            }

            if (m_FirstRunActions.Any())
            {
                Logger.Debug(x => x.Message("Detected first run actions which need to be invoked."));

                foreach (var action in m_FirstRunActions)
                {
                    m_SafeInvoker.SafeInvokeAsync(action);
                }

                m_FirstRunActions.Clear();

                Logger.Debug(x => x.Message("Finished executing first run actions."));
            }
        }

        /// <summary>
        /// Executes the task.
        /// </summary>
        public void Execute()
        {
            if (!m_InitialRunHasExecuted)
            {
                Logger.Debug(x => x.Message("Detected initial run has not yet executed. Enabling first run."));
                m_FirstRun = true;
            }

            try
            {
                State = InstallStateEnum.Executing;

                Logger.Debug(x => x.Message("Attepting to detect if the installer is running in DEBUG"));
#if !DEBUG
                Logger.Debug(x => x.Message("Determined that the installer is running in RELEASE. Proceeding with File Lock checking."));
                PerformLockFileChecking();
#endif
                RunPreRequisiteTests();
            }
            finally
            {
                Logger.Debug(x => x.Message("Initial run has finished executing."));
                m_InitialRunHasExecuted = true;
                m_FirstRun = false;
            }
        }

        /// <summary>
        /// Executes pre requisite testing.
        /// </summary>
        private void RunPreRequisiteTests()
        {
            Logger.Debug(x => x.Message("Updating Pre Requisite Continue button and text"));
            m_View.SetContinueButtonTextAndState("Continue", false, ContinueButtonImage.OrangeFlag);

            Logger.Debug(x => x.Message("About to run Pre Requisite Tests"));
            if (m_ViewObject.TestsToRun != null)
            {
                foreach (var gridData in m_ViewObject.GridData)
                {
                    Logger.Debug(x => x.Message("Updating image identifier for grid data: [{0}]", gridData.Check));
                    if (gridData.ImageIdentifier != 0)
                    {
                        Logger.Debug(x => x.Message("Updating image identifier from {0} to 0", gridData.ImageIdentifier));
                        gridData.ImageIdentifier = 0;
                    }

                    Logger.Debug(x => x.Message("Updated image identifier for grid data: [{0}]", gridData.Check));
                }

                Logger.Debug(x => x.Message("Beginning pre requisite test run"));
                m_TestRunner.BeginTestRun(m_ViewObject.TestsToRun, true);
            }
        }

        /// <summary>
        /// Performs locked file checking on the installer.
        /// </summary>
        private void PerformLockFileChecking()
        {
            if (!m_LockedFileProcessFinderExecuted && !m_LockedFileProcessFinder.CheckForLockedFiles(m_StateBag))
            {
                Application.Exit();
            }

            m_LockedFileProcessFinderExecuted = true;
        }

        /// <summary>
        /// Retries the task action.
        /// </summary>
        public void Retry()
        {
            State = InstallStateEnum.Executing;

            m_View.SetContinueButtonTextAndState("Continue", false, ContinueButtonImage.OrangeFlag);

            if (m_ViewObject.TestsToRun != null)
            {
                foreach (var item in m_ViewObject.GridData)
                {
                    item.Icon = null;
                }

                m_TestRunner.BeginTestRun(m_ViewObject.TestsToRun, false);
            }
        }

        /// <summary>
        /// Invokes the success or fail action.
        /// </summary>
        public void Continue()
        {
            (m_StateBag.SafeGetValue(Constants.PreRequisiteContinueDelegate) as Action)?.Invoke();
        }

        /// <summary>
        /// Sets the data grid for search items and search records.
        /// </summary>
        private void SetDataGrid()
        {
            m_ViewObject.GridData.Clear();

            foreach (var item in m_ViewObject.TestsToRun)
            {
                var gridData = new PrerequisiteGridData(m_SafeInvoker) { Check = item.Description };
                m_ViewObject.GridData.Add(gridData);
            }
        }

        /// <summary>
        /// Handles the TestStarted event of the m_TestRunner control.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="TestRunEventArgs"/> instance containing the event data.
        /// </param>
        private void TestStartedHandler(object sender, TestRunEventArgs e)
        {
            Logger.Debug(x => x.Message("Test started invoked for [{0}]", e.Test.Description));
            m_SafeInvoker.SafeInvokeAsync(() =>
                {
                    var gridData = m_ViewObject.GridData.FirstOrDefault(x => x.Check == e.Test.Description);

                    if (gridData == null)
                    {
                        return;
                    }

                    Logger.Debug(x => x.Message("First run is [{0}]", m_FirstRun));
                    if (!m_FirstRun)
                    {
                        gridData.ImageIdentifier = 2;
                    }
                });
        }

        /// <summary>
        /// Handles the TestCompleted event of the m_TestRunner control.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="TestRunEventArgs"/> instance containing the event data.
        /// </param>
        private void TestCompletedHandler(object sender, TestRunEventArgs e)
        {
            m_SafeInvoker.SafeInvokeAsync(() =>
                {
                    var gridData = m_ViewObject.GridData.FirstOrDefault(x => x.Check == e.Test.Description);

                    if (gridData == null)
                    {
                        return;
                    }

                    Action update = () =>
                        {
                            gridData.Result = e.Test.Comments;

                            switch (e.Test.Result)
                            {
                                case TestResultType.Failed:
                                    gridData.ImageIdentifier = 3;
                                    break;
                                case TestResultType.Passed:
                                    gridData.ImageIdentifier = 1;
                                    break;
                                case TestResultType.Warning:
                                    gridData.ImageIdentifier = 4;
                                    break;
                            }
                        };

                    if (m_FirstRun)
                    {
                        Logger.Debug(x => x.Message("First run mode value is true. Storing update action to execute later.", m_FirstRun));
                        m_FirstRunActions.Add(update);
                    }
                    else
                    {
                        Logger.Debug(x => x.Message("First run mode value is false. Invoking update action now.", m_FirstRun));
                        m_SafeInvoker.SafeInvokeAsync(update);
                    }

                    if (e.Test.TestType == typeof(Diagnostics.DiagnosticTests.CheckForCRuntimeInstalledVersion))
                    {
                        object value;
                        if (!m_StateBag.TryGetValue(Constants.DatabaseBackupAllowed, out value))
                        {
                            m_StateBag.Add(Constants.DatabaseBackupAllowed, e.Test.Result == TestResultType.Passed);
                        }
                        else
                        {
                            m_StateBag[Constants.DatabaseBackupAllowed] = e.Test.Result == TestResultType.Passed;
                        }
                    }
                });
        }

        /// <summary>
        /// Handles the TestRunCompleted event of the m_TestRunner control.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void TestRunCompletedHandler(object sender, EventArgs e)
        {
            m_SafeInvoker.SafeInvokeAsync(() =>
            {
                if (m_ViewObject.TestsToRun.Any(x => x.Result == TestResultType.Failed))
                {
                    m_View.SetContinueButtonTextAndState("Continue", false, ContinueButtonImage.RedFlag);
                    State = InstallStateEnum.Error;
                    m_ViewObject.CompletedWithErrors = true;
                    return;
                }

                if (m_ViewObject.TestsToRun.Any(x => x.Result == TestResultType.Warning))
                {
                    m_View.SetContinueButtonTextAndState($"Ignore warnings{Environment.NewLine}and continue", true, ContinueButtonImage.OrangeFlag);
                    State = InstallStateEnum.Warn;
                    m_ViewObject.CompletedWithErrors = true;
                    return;
                }

                m_View.SetContinueButtonTextAndState("Continue", true, ContinueButtonImage.GreenFlag);
                State = InstallStateEnum.OK;
                m_ViewObject.CompletedWithErrors = false;
            });
        }

        /// <summary>
        /// Notifies of a property value changed.
        /// </summary>
        /// <param name="propertyName">
        /// The property name.
        /// </param>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Subscribes to events.
        /// </summary>
        private void SubscribeToEvents()
        {
            m_EventAggregator.GetEvent<SimpleInstallStartedEvent>().Subscribe(x => { m_View.DisableControls(true); });
            m_EventAggregator.GetEvent<SimpleInstallFinishedEvent>().Subscribe(x => { m_View.DisableControls(false); });
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Property value has been changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events
    }
}
