/*
 * Checks that the print client configuration files exist before an upgrade. The server directory
 * is the parent of the working directory, and a fresh install passes at once. Otherwise the test
 * looks for a PrintClient folder inside the server directory, or an older-named folder beside it.
 * It passes only when both configuration files are found at the top level of the chosen folder.
 * The outcome is kept in a field and returned.
 */
namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    using System;
    using System.IO;
    using System.Linq;

    using CYRETIX.Common.FileSystem;

    [DiagnosticTest(Description = "Print Client Location", ExecutionOrder = 2100f, TestType = TestType.All)]
    public class DeterminePrintClientLocation : IDiagnosticTest
    {
        /// <summary>
        /// Both this file and the reporting config must be present; either one alone fails the
        /// test.
        /// </summary>
        private const string PrintServiceConfigurationFileName = "printers.config";

        private const string ReportingConfigFileName = "Reports.unity.config";

        /// <summary>
        /// Carries the outcome of whichever lookup branch runs through to the final return.
        /// </summary>
        private ITestResult m_PrinterConfigResult;

        public ITestResult PerformTest()
        {
            IFileSystemFactory fileSystemFactory = new FileSystemFactory();
            IEnvironmentWrapper environmentWrapper = new EnvironmentWrapper();
            IDirectoryWrapper sequoiaServerDirectory = fileSystemFactory.GetDirectoryWrapper(environmentWrapper.CurrentDirectory).Parent;

            // Fresh installs pass without any file lookup, using the same thresholds as the other
            // directory-based tests.
            if (IsFreshInstall(sequoiaServerDirectory))
            {
               return PrinterConfigFound();
            }

            // Only the first folder with this exact name is used.
            IDirectoryWrapper printClient = sequoiaServerDirectory.GetDirectories("PrintClient", SearchOption.TopDirectoryOnly).FirstOrDefault();
            if (printClient == null)
            {
                // The fallback folder is searched in the parent of the server directory, that is,
                // beside it rather than inside it.
                IDirectoryWrapper oldPrintClient = sequoiaServerDirectory.Parent.GetDirectories("Sequoia Print Client", SearchOption.TopDirectoryOnly).FirstOrDefault();
                m_PrinterConfigResult = DoesPrintConfigExists(oldPrintClient) ? PrinterConfigFound() : PrinterConfigNotFound();
            }

            if (printClient != null && printClient.Exists)
            {
               m_PrinterConfigResult = DoesPrintConfigExists(printClient) ? PrinterConfigFound() : PrinterConfigNotFound();
            }

            return m_PrinterConfigResult;
        }

        private bool DoesPrintConfigExists(IDirectoryWrapper rootPrinterDirectory)
        {
            // Short-circuits, so a null or missing folder returns false before any file search.
            return rootPrinterDirectory != null
                && rootPrinterDirectory.Exists
                && rootPrinterDirectory.GetFiles(PrintServiceConfigurationFileName, SearchOption.TopDirectoryOnly).Any()
                && rootPrinterDirectory.GetFiles(ReportingConfigFileName, SearchOption.TopDirectoryOnly).Any();
        }

        private ITestResult PrinterConfigFound()
        {
            return new TestResult
                    {
                        ResultType = TestResultType.Passed,
                        Comments = "OK"
                    };
        }

        private ITestResult PrinterConfigNotFound()
        {
            return new TestResult
                    {
                        ResultType = TestResultType.Failed,
                        Comments = "Sequoia upgrade requires printer configuration files within specific folder.",
                        ErrorInfo = new TestErrorInfo
                                        {
                                            Problem = "The installer was unable to continue as the Print Client could not be found.",
                                            SuggestedFix = "Please go to the CYRETIX Service Desk Portal.",
                                            SuggestedLink = new Uri("https://servicedesk.example")
                                        }
                    };
        }

        /// <summary>
        /// Missing directory, or at most 10 subdirectories and at most 14 files, counts as fresh;
        /// for example, 12 folders counts as an upgrade.
        /// </summary>
        private bool IsFreshInstall(IDirectoryWrapper sequoiaServerDirectory)
        {
            int directoryCount = sequoiaServerDirectory.GetDirectories("*", SearchOption.TopDirectoryOnly).Count;
            int filesCount = sequoiaServerDirectory.GetFiles("*", SearchOption.TopDirectoryOnly).Count;
            return !sequoiaServerDirectory.Exists || (directoryCount <= 10 && !(filesCount > 14));
        }
    }
}
