/*
 * Runs hosts built on the hybrid console and service base class inside the test process to check
 * the console path and the licence gate. The console test feeds its input through a blocking
 * collection, so the run waits in ReadInputLine until the test adds a line. The licensed host sets
 * IsLicensable in its static constructor and records its start in a static flag, so that state is
 * shared by every run in the process.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration.Install;
using System.Threading;
using System.Threading.Tasks;
using CYRETIX.Common;
using Xunit;

namespace Backend.Tests.Common
{
    public class HybridConsoleApplicationWindowsServiceTests
    {
        private class TestHost : HybridConsoleApplicationWindowsService
        {
            public string[] StartArguments;
            public bool Stopped;

            protected override void OnStart(string[] args) => StartArguments = args;

            protected override void OnStop() => Stopped = true;
        }

        private class LicensedHost : HybridConsoleApplicationWindowsService
        {
            public static bool Started;

            static LicensedHost() => IsLicensable = true;

            protected override void OnStart(string[] args) => Started = true;
        }

        private class FedInput : IHybridConsoleApplicationInputBehavior
        {
            public readonly BlockingCollection<string> Lines = new BlockingCollection<string>();

            public string ReadInputLine() => Lines.Take();
        }

        [Fact]
        public async Task ConsoleRunStartsTheHostAndStopsItWhenTheUserEntersALine()
        {
            var input = new FedInput();
            var host = new TestHost { InputBehavior = input };

            var run = Task.Run(() => host.RunAsConsoleApplication(new[] { "/debug" }));

            // The run starts on the thread pool, so the test polls for OnStart instead of assuming
            // it has already run.
            Assert.True(SpinWait.SpinUntil(() => host.StartArguments != null, TimeSpan.FromSeconds(30)));
            Assert.Equal(new[] { "/debug" }, host.StartArguments);
            // Until a line arrives, the run must still be waiting and OnStop must not have been
            // called.
            Assert.False(run.IsCompleted);
            Assert.False(host.Stopped);

            // An empty line is enough to end the console run.
            input.Lines.Add(string.Empty);
            Assert.Same(run, await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(30))));
            Assert.True(host.Stopped);
        }

        [Fact]
        public async Task ALicensableHostDoesNotStartWithoutAValidLicence()
        {
            var run = Task.Run(() => HybridConsoleApplicationWindowsService.Run<LicensedHost, Installer>("Backend.Tests.LicensedHost"));

            // The run must return by itself within five seconds, and without a valid licence
            // OnStart must never have run.
            Assert.Same(run, await Task.WhenAny(run, Task.Delay(5000)));
            Assert.False(LicensedHost.Started);
        }
    }
}
