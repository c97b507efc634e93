/*
 * Warns when the Visual C++ runtime file in the system directory is missing or older than a fixed
 * minimum version. PerformTest reads the system directory and asks IsValidVCRuntime to compare the
 * file's product version. It returns Passed, a Warning with download guidance, or a Warning about
 * being unable to read the folder when an exception occurs. No path returns Failed, so the outcome
 * is advisory.
 */
namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    using System;
    using System.Diagnostics;
    using System.IO;

    [DiagnosticTest(Description = "VC Runtime 2017"
                    , ExecutionOrder = 2000f
                    , TestType = TestType.All)]
    public class CheckForCRuntimeInstalledVersion : IDiagnosticTest
    {
        /// <summary>
        /// The file name is looked up directly inside the system directory.
        /// </summary>
        private const string VCRuntimeFile = "vcruntime140.dll";
        private const string MSUrl = "https://support.microsoft.com/en-gb/help/2977003/the-latest-supported-visual-c-downloads";
        private const string FixHint = "You must download the latest Visual C++ Runtime 2017 redistributable from Microsoft Download Center.";
        private const string CommentError = "Unable to determine if Visual C++ Runtime is required. The Sequoia Installer might not be able to backup your database";
        private const string CommentWarning = "Visual Studio C++ Runtime Distributable version 2017 or higher is required.";
        private const string ProblemInfo = "Sequoia Installer won't be able to backup your database";
        private const string SuggestedFixError = "If this problem persists, contact the CYRETIX helpdesk";
        private const string ProblemError = "Can not read system folder";
        /// <summary>
        /// Minimum accepted product version; an equal version passes.
        /// </summary>
        private readonly Version m_ValidVersion = new Version(14, 16, 27024, 0);

        public ITestResult PerformTest()
        {
            bool validVc;

            // Any exception in this block, including one from parsing the version string, becomes
            // the unable-to-read-system-folder warning.
            try
            {
                var systemPath = Environment.SystemDirectory;
                validVc = IsValidVCRuntime(systemPath);
            }
            catch (Exception)
            {
                return new TestResult
                {
                    ResultType = TestResultType.Warning,
                    Comments = CommentError,
                    ErrorInfo = new TestErrorInfo
                    {
                        SuggestedFix = SuggestedFixError,
                        Problem = ProblemError
                    }
                };
            }

            TestResult result = new TestResult();
            if (validVc)
            {
                result.ResultType = TestResultType.Passed;
                result.Comments = "OK";
            }
            else
            {
                result.ResultType = TestResultType.Warning;
                result.Comments = CommentWarning;
                result.ErrorInfo = new TestErrorInfo
                                       {
                                           SuggestedFix = FixHint,
                                           Problem = ProblemInfo,
                                           SuggestedLink = new Uri(MSUrl)
                                       };
            }
            return result;
        }

        /// <summary>
        /// Returns false instead of throwing when the file is absent, so that case gets the install
        /// guidance rather than the read-error warning.
        /// </summary>
        private bool IsValidVCRuntime(string systemPath)
        {
            var vcRuntimePath = Path.Combine(systemPath, VCRuntimeFile);
            if (!File.Exists(vcRuntimePath))
            {
                return false;
            }

            // ProductVersion must parse as a Version with two to four numeric parts; for example,
            // 14.16.27024.0 passes and 14.16.27012.0 fails.
            return new Version(FileVersionInfo.GetVersionInfo(vcRuntimePath).ProductVersion) >= m_ValidVersion;
        }
    }
}
