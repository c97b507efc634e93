/*
 * Runs the .NET Framework v4 detection test on a registry that has no framework key. It checks
 * that the result is a failure that carries its comment, its suggested fix and its suggested link.
 */
using CYRETIX.Sequoia.Diagnostics;
using CYRETIX.Sequoia.Diagnostics.DiagnosticTests;
using Xunit;

namespace Backend.Tests.Diagnostics
{
    public class DiagnosticTestsTests
    {
        [Fact]
        public void DotNetFrameworkTestFailsWithItsFixAndLinkWhenTheRegistryHasNoSuchFramework()
        {
            // Mono's registry holds no "NET Framework Setup\NDP" key, so no framework version is found
            ITestResult result = new DotNetFrameworkV4Sp0Installed().PerformTest();

            Assert.Equal(TestResultType.Failed, result.ResultType);
            Assert.Equal(".NET Framework v4 (or greater) not detected.", result.Comments);
            Assert.Equal("Please refer to the Sequoia Installation Notes for details on how to install it.", result.ErrorInfo.SuggestedFix);
            // The link is compared through Uri.ToString, so it must match exactly as written.
            Assert.Equal("http://www.microsoft.com/download/en/details.aspx?id=17851", result.ErrorInfo.SuggestedLink.ToString());
        }
    }
}
