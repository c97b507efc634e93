/*
 * Requires a .NET Framework 4.0 entry with any service pack, since 0 is the minimum, and fails
 * otherwise with the base message plus a download link.
 */
namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    using System;

    [DiagnosticTest(Description = ".NET Framework v4", ExecutionOrder = 400, TestType = TestType.All)]
    public class DotNetFrameworkV4Sp0Installed : DotNetFrameworkNotInstalledBase
    {
        public DotNetFrameworkV4Sp0Installed()
        {
            FrameworkVersion = 4.0;
            ServicePackVersion = 0;
            FailureType = TestResultType.Failed;
        }

        protected override ITestErrorInfo MakeErrorInfo()
        {
            // The cast relies on the base method returning a TestErrorInfo, whose SuggestedLink
            // can then be set.
            var errorInfo = (TestErrorInfo)base.MakeErrorInfo();
            errorInfo.SuggestedLink = new Uri("http://www.microsoft.com/download/en/details.aspx?id=17851");
            return errorInfo;
        }
    }
}
