/*
 * Passes when the global assembly cache holds one exact Report Viewer WinForms assembly identity,
 * and otherwise fails with download guidance. It walks the cache enumeration from AssemblyCache
 * and rebuilds each entry as an AssemblyName through GetAssemblyName. It then compares the entry's
 * full name as text. An error on a single entry skips that entry, while an error in the
 * enumeration itself ends the search and leads to the failure result.
 */
namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    using System;
    using System.Reflection;

    using CYRETIX.Sequoia.Diagnostics.Properties;

    [DiagnosticTest(Description = "Microsoft Report Viewer", ExecutionOrder = 700, TestType = TestType.All, Name = "ReportViewerCheck")]
    internal class MicrosoftReportViewerInstalled : IDiagnosticTest
    {
        #region IDiagnosticTest Members

        public ITestResult PerformTest()
        {
            try
            {
                IAssemblyEnum assemblyEnum = AssemblyCache.CreateGACEnum();
                IAssemblyName currentAssemblyName;
                // GetNextAssembly returns 0 while entries remain; any other value ends the loop.
                while (AssemblyCache.GetNextAssembly(assemblyEnum, out currentAssemblyName) == 0)
                {
                    try
                    {
                        var assemblyName = GetAssemblyName(currentAssemblyName);
                        // The comparison is ordinal and exact, so a different version, culture or
                        // key token does not match.
                        if (assemblyName.FullName == @"Microsoft.ReportViewer.WinForms, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")
                        {
                            return new TestResult { Comments = Resources.MicrosoftReportViewerInstalledOkMessage, ResultType = TestResultType.Passed };
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            // Reached when the loop ends without a match or the enumeration throws.
            var reportViewerInfo = new TestErrorInfo
            {
                Problem = Resources.MicrosoftReportViewerNotInstalledMessage,
                SuggestedFix = Resources.MicrosoftReportViewerInstalledSuggestedFix,
                SuggestedLink = new Uri("http://www.microsoft.com/download/en/details.aspx?id=6442")
            };
            return new TestResult { Comments = reportViewerInfo.Problem, ResultType = TestResultType.Failed, ErrorInfo = reportViewerInfo };
        }

        #endregion IDiagnosticTest Members

        /// <summary>
        /// Builds the name from the cache entry's parts so that FullName gives the Name, Version,
        /// Culture, PublicKeyToken form used in the comparison.
        /// </summary>
        private static AssemblyName GetAssemblyName(IAssemblyName nameRef)
        {
            AssemblyName assemblyName = new AssemblyName
            {
                Name = AssemblyCache.GetName(nameRef),
                Version = AssemblyCache.GetVersion(nameRef),
                CultureInfo = AssemblyCache.GetCulture(nameRef)
            };
            assemblyName.SetPublicKeyToken(AssemblyCache.GetPublicKeyToken(nameRef));
            return assemblyName;
        }
    }
}
