namespace CYRETIX.Sequoia.Diagnostics
{
    /// <summary>
    /// A check of the machine that the installer (or the diagnostics tool) runs before or after installing Sequoia
    /// </summary>
    public interface IDiagnosticTest
    {
        ITestResult PerformTest();
    }
}
