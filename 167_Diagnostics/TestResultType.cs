/*
 * Test outcomes; Unknown is the default value and holds until a test runs.
 */
namespace CYRETIX.Sequoia.Diagnostics
{
    public enum TestResultType
    {
        Unknown,
        Passed,
        Warning,
        Failed
    }
}
