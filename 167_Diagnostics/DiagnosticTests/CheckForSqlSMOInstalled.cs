/*
 * Checks for SQL Server shared management objects by looking for a specific BatchParser assembly
 * in the global assembly cache. On Windows major version 6 or later it passes at once with a note
 * that the need cannot be detected. Otherwise the processor address width from WMI selects the
 * 32-bit or the 64-bit search. Each search walks the cache and needs both the exact assembly
 * identity and an architecture suffix in the display name. Any error or a missing match gives a
 * failure naming the architecture.
 */
namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    using System;
    using System.Management;
    using System.Reflection;

    using CYRETIX.Sequoia.Diagnostics.Properties;

    [DiagnosticTest(Description = "SQL Shared Management Objects", ExecutionOrder = 600, TestType = TestType.All)]
    internal class SqlServerSmoInstalled : IDiagnosticTest
    {
        #region IDiagnosticTest Members

        public ITestResult PerformTest()
        {
            // Major version 6 and above skips detection and reports Passed with an explanatory
            // comment.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                return new TestResult { Comments = @"Unable to detect whether SQL Shared Management Objects are required for this Operating System.", ResultType = TestResultType.Passed };
            }

            string architecture = GetArchitecture();

            // Anything not ending in 64, including an empty or one-character width, goes to the
            // 32-bit check; for example, 64 selects the 64-bit search and 32 selects the 32-bit
            // one.
            if (string.IsNullOrEmpty(architecture) || architecture.Length < 2 || architecture.Trim().Substring(architecture.Length - 2) != @"64")
            {
                return CheckFor32Bit();
            }

            return CheckFor64Bit();
        }

        #endregion IDiagnosticTest Members

        private ITestResult CheckFor32Bit()
        {
            try
            {
                IAssemblyEnum assemblyEnum = AssemblyCache.CreateGACEnum();
                IAssemblyName currentAssemblyName;
                // The try wraps the whole loop, so an exception from any single entry ends the
                // search and falls through to the failure result.
                while (AssemblyCache.GetNextAssembly(assemblyEnum, out currentAssemblyName) == 0)
                {
                    var assemblyName = GetAssemblyName(currentAssemblyName);
                    // The display name that includes the processor architecture must end in 86, so
                    // an x86 entry with this identity matches and a 64-bit entry is skipped.
                    if (assemblyName.FullName == @"Microsoft.SqlServer.BatchParser, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91"
                            && AssemblyCache.GetDisplayName(currentAssemblyName, CYRETIX_DISPLAY_FLAGS.PROCESSORARCHITECTURE).EndsWith(@"86"))
                    {
                        return new TestResult { Comments = string.Format(Resources.SqlServerSmoInstalledOkMessage, @"86"), ResultType = TestResultType.Passed };
                    }
                }
            }
            catch (Exception)
            {
            }

            // The problem text, the suggested fix and the passed comment are all formatted with
            // the architecture suffix.
            var smoInfo = new TestErrorInfo
            {
                Problem = string.Format(Resources.SqlServerSmoInstalledProblemDescription, @"86"),
                SuggestedFix = string.Format(Resources.SqlServerSmoInstalledSuggestedFix, @"86"),
                SuggestedLink = new Uri(@"http://www.microsoft.com/download/en/details.aspx?id=16978")
            };
            return new TestResult { Comments = smoInfo.Problem, ResultType = TestResultType.Failed, ErrorInfo = smoInfo };
        }

        private ITestResult CheckFor64Bit()
        {
            try
            {
                IAssemblyEnum assemblyEnum = AssemblyCache.CreateGACEnum();
                IAssemblyName currentAssemblyName;
                while (AssemblyCache.GetNextAssembly(assemblyEnum, out currentAssemblyName) == 0)
                {
                    var assemblyName = GetAssemblyName(currentAssemblyName);
                    // Same identity as the 32-bit search, but the architecture display name must
                    // end in 64, as AMD64 does.
                    if (assemblyName.FullName == @"Microsoft.SqlServer.BatchParser, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91"
                        && AssemblyCache.GetDisplayName(currentAssemblyName, CYRETIX_DISPLAY_FLAGS.PROCESSORARCHITECTURE).EndsWith(@"64"))
                    {
                        return new TestResult { Comments = string.Format(Resources.SqlServerSmoInstalledOkMessage, @"64"), ResultType = TestResultType.Passed };
                    }
                }
            }
            catch (Exception)
            {
            }

            var smoInfo = new TestErrorInfo
            {
                Problem = string.Format(Resources.SqlServerSmoInstalledProblemDescription, @"64"),
                SuggestedFix = string.Format(Resources.SqlServerSmoInstalledSuggestedFix, @"64"),
                SuggestedLink = new Uri(@"http://www.microsoft.com/download/en/details.aspx?id=16978")
            };

            return new TestResult { Comments = smoInfo.Problem, ResultType = TestResultType.Failed, ErrorInfo = smoInfo };
        }

        /// <summary>
        /// Builds a name from the entry's parts so that FullName can be compared as text against
        /// the expected identity.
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

        /// <summary>
        /// Returns the AddressWidth of the first processor that reports it, as text such as 32 or
        /// 64; an exception while reading properties stops the search and yields an empty string.
        /// </summary>
        private string GetArchitecture()
        {
            ManagementObjectSearcher search = new ManagementObjectSearcher(@"select * from Win32_Processor");
            foreach (ManagementBaseObject queryObj in search.Get())
            {
                try
                {
                    foreach (PropertyData pd in queryObj.Properties)
                    {
                        if (pd.Name.Equals(@"AddressWidth"))
                        {
                            // A null Value throws here and is caught below, which ends the search.
                            return pd.Value.ToString();
                        }
                    }
                }
                catch (Exception)
                {
                    break;
                }
            }
            return string.Empty;
        }
    }
}
