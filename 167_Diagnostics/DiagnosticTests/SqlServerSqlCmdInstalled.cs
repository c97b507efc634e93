/*
 * Checks whether the sqlcmd command-line tool can be run, but only on Windows versions with major
 * number 6 or above; older systems pass outright. The check runs cmd.exe with SQLCMD /? and treats
 * any text on standard error as absence. Absence produces a failed result with a suggested fix and
 * a download link.
 */
using System;
using System.Diagnostics;
using System.Reflection;

using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    [DiagnosticTest(Description = "SQL Cmd Utility", TestType = TestType.All, ExecutionOrder = 600)]
    internal class SqlServerSqlCmdInstalled : IDiagnosticTest
    {
        /// <summary>
        /// A logger for this class, used only to record exceptions raised while starting the
        /// process.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public ITestResult PerformTest()
        {
            var osVersion = Environment.OSVersion.Version.Major;

            // Major version 6 and above covers Vista, Server 2008 and later. For example, Windows
            // 7 reports 6.1, so its major 6 leads to the real check.
            if (osVersion < 6)
            {
                return new TestResult()
                {
                    Comments = "SQL CMD Utility not required for this Operating System.",
                    ResultType = TestResultType.Passed
                };
            }

            else
                return CheckSqlCmdInstalled();
        }

        private ITestResult CheckSqlCmdInstalled()
        {
            if (!IsSqlCmdExeFileExists())
            {
                var sqlCmdNotInstalledResult = new TestResult();

                var errorInfo = new TestErrorInfo
                {
                    Problem = "SQL CMD Utility not installed.",

                    SuggestedFix =
                        "SQL CMD Utility.  This will require SQL Native Client and/or Command Line Utilities to be installed if it is not already.",

                    SuggestedLink = new Uri("http://www.microsoft.com/en-us/download/details.aspx?id=29065")
                };

                sqlCmdNotInstalledResult.Comments = errorInfo.Problem;
                sqlCmdNotInstalledResult.ResultType = TestResultType.Failed;
                sqlCmdNotInstalledResult.ErrorInfo = errorInfo;

                return sqlCmdNotInstalledResult;
            }

            else
                return new TestResult()
                {
                    Comments = "SQL CMD Utility installed.",
                    ResultType = TestResultType.Passed
                };
        }

        private bool IsSqlCmdExeFileExists()
        {
            try
            {
                var process = new Process
                {
                    StartInfo =
              {
                FileName = @"CMD.exe",
                Arguments = @"/C SQLCMD /?",
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
              }
                };

                process.Start();

                // If cmd cannot find SQLCMD it writes its error to standard error, so an empty
                // stream after trimming means the tool ran. Standard output is redirected but
                // never read.
                var output = process.StandardError.ReadToEnd();

                return string.IsNullOrEmpty(output.Trim());
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when trying to execute a command line", new object[0]).Exception(ex));
                // A failure to start cmd itself is logged and reported as not installed.
                return false;
            }
        }

    }
}
