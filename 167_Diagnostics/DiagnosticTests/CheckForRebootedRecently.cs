/*
 * Warns when the server has been up for more than 60 days, wording the advice for either an
 * installation or an upgrade. PerformTest first picks that word from the server directory layout,
 * then reads uptime from a performance counter. Any exception becomes a warning carrying its
 * message, so this test never fails outright.
 */
namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Management;

    using CYRETIX.Common.FileSystem;

    [DiagnosticTest(Description = "Server Reboot",
        ExecutionOrder = 1600,
        TestType = TestType.PreInstall, 
        Name = "RebootedRecentlyCheck")]
    internal class RebootedRecentlyTest : IDiagnosticTest
    {
        private string m_ActionType;

        /// <summary>
        /// The first NextValue call primes the counter and the second returns the reading in
        /// seconds; the counter is disposed after each read.
        /// </summary>
        private TimeSpan UpTime
        {
            get
            {
                using (var uptime = new PerformanceCounter("System", "System Up Time"))
                {
                    uptime.NextValue();
                    return TimeSpan.FromSeconds(uptime.NextValue());
                }
            }
        }

        #region IDiagnosticTest Members

        public ITestResult PerformTest()
        {
            try
            {
                m_ActionType = SetActionType();
                TimeSpan serverUpTime = UpTime;
                // Only more than 60 days warns; for example, 60.5 days warns and exactly 60 days
                // passes.
                return serverUpTime.TotalDays > 60 ? TestResult.Warning("This server has not been rebooted within the last 60 days.",  new TestErrorInfo { Problem = string.Format("It is recommended to reboot the server prior to continuing with this {0}", m_ActionType) }) : TestResult.Pass();
            }
            catch (Exception ex)
            {
                return TestResult.Warning(ex.Message);
            }
        }

        #endregion IDiagnosticTest Members

        /// <summary>
        /// Returns upgrade only when the directory exists and has more than 10 subdirectories or
        /// more than 14 files, the inverse of the fresh-install rule in the other tests.
        /// </summary>
        private string SetActionType()
        {
            IFileSystemFactory fileSystemFactory = new FileSystemFactory();
            IEnvironmentWrapper environmentWrapper = new EnvironmentWrapper();
            IDirectoryWrapper sequoiaServerDirectory = fileSystemFactory.GetDirectoryWrapper(environmentWrapper.CurrentDirectory).Parent;
            var directoryCount = sequoiaServerDirectory.GetDirectories("*", SearchOption.TopDirectoryOnly).Count;
            var filesCount = sequoiaServerDirectory.GetFiles("*", SearchOption.TopDirectoryOnly).Count;

            if (sequoiaServerDirectory.Exists) {
                if (directoryCount > 10 || filesCount > 14)
                {
                    return "upgrade";
                }
            }

            return "installation";
        }
    }
}
