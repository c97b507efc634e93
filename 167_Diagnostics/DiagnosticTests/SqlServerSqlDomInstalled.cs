/*
 * Checks for the Transact-SQL ScriptDom assembly under the SQL Server 110 SDK folder. It picks the
 * 64-bit or 32-bit program files location from the processor address width reported by WMI. A
 * found file passes, and a missing one gives a warning rather than a failure, with a suggested fix
 * and a download link. The two check methods differ only in the environment variable they expand
 * and the x64 or x86 label.
 */
using System;
using System.Management;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    [DiagnosticTest(Description = "SQL Transaction Script DOM", TestType = TestType.All, ExecutionOrder = 600)]
    internal class SqlServerSqlDomInstalled : IDiagnosticTest
    {
        public ITestResult PerformTest()
        {
            var arch =  GetArchitecture();
            // For example, an AddressWidth of 64 ends in 64 and picks the 64-bit check. A value of
            // 32, or an empty string from a failed query, falls back to the 32-bit check.
            if (string.IsNullOrEmpty(arch) || arch.Length < 2 || arch.Trim().Substring(arch.Length - 2) != "64")
                return CheckFor32Bit();
            else
                return CheckFor64Bit();
        }


        private ITestResult CheckFor64Bit()
        {
            // On a 64-bit system the x86 program files folder is the one searched, so this looks
            // in the 32-bit install location there.
            var file = new FileWrapper(Environment.ExpandEnvironmentVariables("%PROGRAMFILES(x86)%\\Microsoft SQL Server\\110\\SDK\\Assemblies\\Microsoft.SqlServer.TransactSql.ScriptDom.dll"));

            if(file.Exists) 
                return new TestResult
                {
                    Comments = string.Format("Transact-SQL ScriptDom (x{0}) installed.", "64"),

                    ResultType = TestResultType.Passed
                };
            else
            {
                var errorInfo = new TestErrorInfo
                {
                    Problem = string.Format("Transact-SQL ScriptDom (x{0}) not installed.", "64"),

                    SuggestedFix = string.Format("Transact-SQL ScriptDom (x{0}). Download and install SQLDom.msi", "64"),

                    SuggestedLink = new Uri("http://www.microsoft.com/en-gb/download/details.aspx?id=29065")
                };

                return new TestResult
                {
                    Comments = errorInfo.Problem,

                    ResultType = TestResultType.Warning,

                    ErrorInfo = errorInfo
                };
            }

        }

        private ITestResult CheckFor32Bit()
        {
            // On a 32-bit system %PROGRAMFILES% is the only program files folder.
            var file = new FileWrapper(Environment.ExpandEnvironmentVariables("%PROGRAMFILES%\\Microsoft SQL Server\\110\\SDK\\Assemblies\\Microsoft.SqlServer.TransactSql.ScriptDom.dll"));

            if (file.Exists)
                return new TestResult
                {
                    Comments = string.Format("Transact-SQL ScriptDom (x{0}) installed.", "86"),

                    ResultType = TestResultType.Passed
                };
            else
            {
                var errorInfo = new TestErrorInfo
                {
                    Problem = string.Format("Transact-SQL ScriptDom (x{0}) not installed.", "86"),

                    SuggestedFix = string.Format("Transact-SQL ScriptDom (x{0}). Download and install SQLDom.msi", "86"),

                    SuggestedLink = new Uri("http://www.microsoft.com/en-gb/download/details.aspx?id=29065")
                };

                return new TestResult
                {
                    Comments = errorInfo.Problem,

                    ResultType = TestResultType.Warning,

                    ErrorInfo = errorInfo
                };
            }

        }


        private string GetArchitecture()
        {
            var searcher = new ManagementObjectSearcher("select * from Win32_Processor");
            // Only the first processor that exposes AddressWidth is consulted, and its value is
            // returned at once.
            foreach (var queryObject in searcher.Get())
            {
                try
                {
                    foreach (var data in queryObject.Properties)
                    {
                        if (data.Name.Equals("AddressWidth"))
                        {
                            return data.Value.ToString();
                        }
                    }
                }
                catch (Exception)
                {
                    // A property read error stops the search over all processors, and the method
                    // then returns an empty string.
                    break;
                }
            }
            return string.Empty;
        }
     
    }
}
