/*
 * Asks the Windows Update agent whether a reboot is pending, using the COM ProgID
 * Microsoft.Update.SystemInfo through late binding. If a reboot is pending, the test fails with
 * reboot advice. The advice calls the run an upgrade or an installation, based on counting entries
 * in the parent of the current directory.
 */
using System;
using System.IO;

using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    [DiagnosticTest(Description = "Windows Updates", TestType = TestType.PreInstall,Name = "WindowsUpdatesCheck", ExecutionOrder = 1500)]
    internal class WindowsUpdatedTest : IDiagnosticTest
    {
        private Type m_UpdateType;

        public ITestResult PerformTest()
        {
            try
            {
                m_UpdateType = Type.GetTypeFromProgID("Microsoft.Update.SystemInfo");

                // dynamic resolves RebootRequired at run time. A missing ProgID gives a null type
                // and an exception here, which becomes a failure carrying its message.
                dynamic updateInfo = Activator.CreateInstance(m_UpdateType);
                return updateInfo.RebootRequired ? 
                   
                TestResult.Fail("There are Windows Updates which require a system restart.", 
                    
                    new TestErrorInfo{Problem = "Due to pending Windows updates the server requires a reboot.",    SuggestedFix = string.Format("Please reboot the server and start this {0} process after rebooting.", SetActionType())}) : TestResult.Pass();
            }
            catch (Exception ex)
                {
                    return TestResult.Fail(ex.Message);
                }

        }


        private string SetActionType()
        {
            IDirectoryWrapper directoryWrapper = new FileSystemFactory().GetDirectoryWrapper(new EnvironmentWrapper().CurrentDirectory).Parent;

            // There is a guess work here as actual install results in higher number of files and directories

            int directoryCount = directoryWrapper.GetDirectories("*", SearchOption.TopDirectoryOnly).Count;
            int fileCount = directoryWrapper.GetFiles("*", SearchOption.TopDirectoryOnly).Count;

            if (directoryWrapper.Exists)
            {
                // For example, 11 subdirectories or 15 files mean upgrade, while exactly 10 and 14
                // still mean installation.
                if (directoryCount > 10 || fileCount > 14)
                {
                    return "upgrade";
                }
            }
            return "installation";


        }
    }
}
