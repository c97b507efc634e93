/*
 * Finds the diagnostic test types in the assembly that holds ITestRecord and runs a chosen set of
 * them one at a time, either on the caller's thread or on a thread-pool thread. GetDiagnosticTests
 * wraps each matching type and its attribute in a TestRecord, ordered by execution order.
 * BeginTestRun marks the runner busy and passes an array copy of the sequence to ExecuteTests. For
 * each test, ExecuteTests publishes a startup-state message through the event aggregator and
 * raises start and completion events, each sent through the safe invoker's SafeInvokeAsync. Cancel
 * only sets a flag that is checked before and after each test, so a test that has begun still runs
 * to its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Diagnostics;
using CYRETIX.Sequoia.Server.Installer.Events;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrerequisiteTask
{
    public class DiagnosticTestRunner : IDiagnosticTestRunner
    {
        #region events
        public event EventHandler<TestRunEventArgs> TestCompleted;
        public event EventHandler<TestRunEventArgs> TestStarted;
        public event EventHandler TestRunStarted;
        public event EventHandler TestRunCompleted;
        #endregion

        #region variables
        private readonly ISafeInvoker m_SafeInvoker;
        private readonly IEventAggregator m_EventAggregator;
        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set by Cancel and read by ExecuteTests between tests, possibly on another thread;
        /// BeginTestRun clears it so a new run is not cancelled by an old request.
        /// </summary>
        private bool m_Cancelling;
        #endregion

        /// <summary>
        /// Set true by BeginTestRun and cleared at the end of ExecuteTests; a second BeginTestRun
        /// while it is true throws.
        /// </summary>
        public bool IsBusy { get; set; }

        public DiagnosticTestRunner(ISafeInvoker safeInvoker, IEventAggregator eventAggregator)
        {
            m_SafeInvoker = safeInvoker;
            m_EventAggregator = eventAggregator;
        }

        #region methods
        public IEnumerable<ITestRecord> GetDiagnosticTests()
        {
            // With no filter given, only tests whose attribute carries every bit of
            // RunOnActionType are returned.
            return GetDiagnosticTests(TestType.RunOnActionType);
        }

        /// <summary>
        /// A type passes only when its attribute holds all bits of the filter: a filter with one
        /// bit matches an attribute with that bit plus others, while a zero filter matches every
        /// attributed test type.
        /// </summary>
        public IEnumerable<ITestRecord> GetDiagnosticTests(TestType filter)
        {
            // Get All the types that have a diag test attribute. With their attribute.
            var typesWithAttribute = from t in typeof(ITestRecord).Assembly.GetTypes()
                                     let attribute = t.GetCustomAttributes(typeof(DiagnosticTestAttribute), true).FirstOrDefault() as DiagnosticTestAttribute
                                     select new { t, attribute };

            // Get all the types that have both the diag test attribute and implement the IDiagTest inferface and
            // that match the filder (if one was specified)
            var typesWithValidDiagTestAttribute = from a in typesWithAttribute
                                                  where typeof(IDiagnosticTest).IsAssignableFrom(a.t)
                                                  && a.attribute != null
                                                  && (a.attribute.TestType & filter) == filter
                                                  orderby a.attribute.ExecutionOrder
                                                  select a;

            // ToArray runs the reflection query once, so callers enumerating the result repeatedly
            // get the same TestRecord instances.
            return typesWithValidDiagTestAttribute.Select(a => new TestRecord(a.t, a.attribute)).Cast<ITestRecord>().ToArray();
        }

        public void BeginTestRun(IEnumerable<ITestRecord> tests, bool runSync)
        {
            // PRevent another test run from starting if there is already one in progress.
            if (IsBusy)
                throw new InvalidOperationException("Cannot begin test run while a test run is already running");

            // In synchronous mode the whole run, including resetting IsBusy, has finished before
            // BeginTestRun returns.
            IsBusy = true;
            m_Cancelling = false;
            if (runSync)
            {
                ExecuteTests(tests.ToArray());
            }
            else
                ThreadPool.QueueUserWorkItem(ExecuteTests, tests.ToArray());
        }

        public void Cancel()
        {
            m_Cancelling = true;
        }

        private void ExecuteTests(object args)
        {
            var tests = (ITestRecord[])args;

            OnTestRunStarted();

            foreach (var test in tests)
            {
                Logger.Debug(x => x.Message("Starting test run for test with description: [{0}]", test.Description));
                // Checked before each test so a cancellation stops the run without starting
                // another test.
                if (m_Cancelling)
                    break;

                // Raise event that we are starting a test
                var message = String.Format("Checking prerequisite:{0}{1}", Environment.NewLine, test.Description);
                m_EventAggregator.GetEvent<RecordInstallationStartupStateEvent>().Publish(message);

                OnTestStarted(test);

                Logger.Debug(x => x.Message("Executing test"));
                // Blocks until the test finishes; cancellation cannot interrupt it.
                test.ExecuteTest();
                Logger.Debug(x => x.Message("Finished Executing test"));

                // I dont like this but .net isnt able to kill waits very gracefully so just wait for it to finish

                if (m_Cancelling)
                    break;

                // A test cancelled while running gets no completion event, though the run still
                // ends with IsBusy cleared and TestRunCompleted raised.
                OnTestCompleted(test);

                Logger.Debug(x => x.Message("Finished test run for test with description: [{0}]", test.Description));
            }
            Logger.Debug(x => x.Message("Setting IsBusy to false"));
            // Cleared before TestRunCompleted is raised so a handler reacting to it finds the
            // runner free for a new run.
            IsBusy = false;
            Logger.Debug(x => x.Message("Publishing test run complete"));
            OnTestRunCompleted();
        }

        protected virtual void OnTestStarted(ITestRecord test)
        {
            if (TestStarted != null)
            {
                // The handler runs through SafeInvokeAsync with the test passed as state, so it
                // may run after ExecuteTests has moved on to the next test.
                m_SafeInvoker.SafeInvokeAsync(o => TestStarted(this, new TestRunEventArgs { Test = o }), test);
            }
        }

        protected virtual void OnTestCompleted(ITestRecord test)
        {
            if (TestCompleted != null)
            {
                m_SafeInvoker.SafeInvokeAsync(o => TestCompleted(this, new TestRunEventArgs { Test = o }), test);
            }
        }

        protected virtual void OnTestRunStarted()
        {
            if (TestRunStarted != null)
            {
                m_SafeInvoker.SafeInvokeAsync(() => TestRunStarted(this, EventArgs.Empty));
            }
        }

        protected virtual void OnTestRunCompleted()
        {
            if (TestRunCompleted != null)
            {
                m_SafeInvoker.SafeInvokeAsync(() => TestRunCompleted(this, EventArgs.Empty));
            }
        }
        #endregion
    }
}
