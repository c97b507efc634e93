/*
 * Runs diagnostic tests, optionally filtered by TestType, and reports progress through four
 * events: the start and end of a run, and the start and completion of each test.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Diagnostics;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrerequisiteTask
{
    public interface IDiagnosticTestRunner
    {
        bool IsBusy { get; set; }

        IEnumerable<ITestRecord> GetDiagnosticTests();

        IEnumerable<ITestRecord> GetDiagnosticTests(TestType filter);

        /// <summary>
        /// runSync chooses between synchronous and asynchronous running; Cancel and IsBusy let
        /// callers stop a run or see whether one is in progress.
        /// </summary>
        void BeginTestRun(IEnumerable<ITestRecord> tests, bool runSync);

        void Cancel();

        event EventHandler<TestRunEventArgs> TestCompleted;

        event EventHandler<TestRunEventArgs> TestStarted;

        event EventHandler TestRunStarted;

        event EventHandler TestRunCompleted;
    }
}
