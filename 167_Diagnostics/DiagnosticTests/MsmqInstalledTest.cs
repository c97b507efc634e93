/*
 * Checks whether Message Queuing is usable on the local machine by asking it for the private
 * queues of ".", the local computer. Any exception becomes a failed result, with a problem text
 * and a suggested fix taken from resources.
 */
using System;
using System.Linq;
using System.Messaging;
using System.Windows.Forms;

using CYRETIX.Sequoia.Diagnostics.Properties;

namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    [DiagnosticTest(Description = "MSMQ Installed",TestType = TestType.All, Name = "MsmqCheck", ExecutionOrder = 200)]
    public class MsmqInstalled : IDiagnosticTest
    {
        public ITestResult PerformTest()
        {
            try
            {
                    // The returned queue list is discarded. Only whether this call throws matters.
                    MessageQueue.GetPrivateQueuesByMachine(".");
                    return new TestResult
                        {
                            ResultType = TestResultType.Passed,
                            Comments = Resources.MsmqInstalledOkMessage
                        };
                }
            catch (Exception)
            {
                var errorInfo = new TestErrorInfo
                {
                    Problem = Resources.MsmqInstalledNotInstalledMessage,

                    SuggestedFix = Resources.MsmqInstalledSuggestedFix
                };

                return new TestResult
                {
                    ResultType = TestResultType.Failed,

                    Comments = errorInfo.Problem,

                    ErrorInfo = errorInfo
                };
            }
        }
    }
}
