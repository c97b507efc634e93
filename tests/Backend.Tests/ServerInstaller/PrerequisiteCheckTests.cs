/*
 * Runs the installer's diagnostic test runner with an invoker that calls back on the same thread,
 * so a run finishes inside BeginTestRun and its results can be asserted at once. It also checks
 * that the state-bag SafeGetValue extensions return the type's default when a key is missing or
 * holds a value of another type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Diagnostics;
using CYRETIX.Sequoia.Server.Installer;
using CYRETIX.Sequoia.Server.Installer.Tasks.PrerequisiteTask;
using Microsoft.Practices.Composite.Events;
using Xunit;

namespace Backend.Tests.ServerInstaller
{
    [Collection("Windows Forms")]
    public class PrerequisiteCheckTests
    {
        /// <summary>Runs the handed actions at once (the installer runs them on its window's thread).</summary>
        private class InlineInvoker : ISafeInvoker
        {
            /// <summary>
            /// Running the action inline makes the whole run complete before BeginTestRun returns.
            /// That is why IsBusy is already false afterwards.
            /// </summary>
            public void SafeInvokeAsync(Action methodToCall) { methodToCall(); }
            public void SafeInvokeAsync<T>(Action<T> methodToCall, T param1) { methodToCall(param1); }
        }

        [Fact]
        public void TheRunnerFindsThePreInstallationChecksAndRecordsEachResult()
        {
            var runner = new DiagnosticTestRunner(new InlineInvoker(), new EventAggregator());
            var completed = new List<ITestRecord>();
            runner.TestCompleted += (s, e) => completed.Add(e.Test);

            // PreTest selects the checks meant to run before installing.
            var checks = runner.GetDiagnosticTests(TestType.PreTest).ToList();
            Assert.Contains(checks, x => x.TestType == typeof(CYRETIX.Sequoia.Diagnostics.DiagnosticTests.CheckForCRuntimeInstalledVersion));
            // Every check must carry a description, because the next step picks one out by it.
            Assert.DoesNotContain(checks, x => x.Description == null);

            // Mono's registry holds no .NET Framework setup key: the check fails with its fix
            var frameworkCheck = checks.Single(x => x.Description == ".NET Framework v4");
            runner.BeginTestRun(new[] { frameworkCheck }, true);

            Assert.False(runner.IsBusy);
            // TestCompleted fired exactly once, for the one check that was run.
            Assert.Same(frameworkCheck, completed.Single());
            Assert.Equal(TestResultType.Failed, frameworkCheck.Result);
            Assert.Equal(".NET Framework v4 (or greater) not detected.", frameworkCheck.Comments);
            Assert.NotNull(frameworkCheck.ErrorInfo.SuggestedLink);
        }

        [Fact]
        public void TheStateBagGivesTheDefaultForAMissingKeyOrAnotherType()
        {
            // InstallType holds an int here, not an InstallType or a string, so that the type
            // mismatch is exercised.
            IDictionary<string, object> stateBag = new Dictionary<string, object> { { "ServerDirectory", @"C:\Sequoia\Server" }, { "InstallType", 1 } };

            Assert.Equal(@"C:\Sequoia\Server", stateBag.SafeGetValue<string>("ServerDirectory"));
            Assert.Null(stateBag.SafeGetValue("CyretixDirectory"));
            // The key exists but holds an int, so asking for a string gives null instead of
            // throwing.
            Assert.Null(stateBag.SafeGetValue<string>("InstallType"));
            // Naming int as the value type reads the same entry and gives 1.
            Assert.Equal(1, stateBag.SafeGetValue<string, object, int>("InstallType"));
        }
    }
}
