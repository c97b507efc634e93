/*
 * Requires .NET Framework 3.5 with service pack 1 or later and fails otherwise, adding a download
 * link to the base error information.
 */
namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    using System;

    [DiagnosticTest(Description = ".NET Framework v3.5 SP1", ExecutionOrder = 300, TestType = TestType.All)]
    public class DotNetFrameworkV35Sp1Installed : DotNetFrameworkNotInstalledBase
    {
        public DotNetFrameworkV35Sp1Installed()
        {
            FrameworkVersion = 3.5;
            ServicePackVersion = 1;
            FailureType = TestResultType.Failed;
        }

        protected override ITestErrorInfo MakeErrorInfo()
        {
            // The cast relies on the base method returning a TestErrorInfo, whose SuggestedLink
            // can then be set.
            var errorInfo = (TestErrorInfo)base.MakeErrorInfo();
            errorInfo.SuggestedLink = new Uri("http://www.microsoft.com/download/en/details.aspx?id=22");
            return errorInfo;
        }
    }
}
