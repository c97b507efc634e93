/*
 * The outcome of one test: its result kind, comments and optional error details.
 */
namespace CYRETIX.Sequoia.Diagnostics
{
    public interface ITestResult
    {
        TestResultType ResultType { get; }

        string Comments { get; }

        ITestErrorInfo ErrorInfo { get; }
    }
}
