/*
 * A settable ITestResult with factory methods for the three outcomes a test reports.
 * TestRecord.ExecuteTest uses Fail to turn a thrown exception into a result with the exception's
 * message.
 */
namespace CYRETIX.Sequoia.Diagnostics
{
    public class TestResult : ITestResult
    {
        public TestResultType ResultType { get; set; }

        public string Comments { get; set; }

        public ITestErrorInfo ErrorInfo { get; set; }

        public static TestResult Pass()
        {
            // Always reports Passed with the comment "OK" and no error details.
            return new TestResult { ResultType = TestResultType.Passed, Comments = "OK" };
        }

        public static TestResult Warning(string comments, ITestErrorInfo errorInfo = null)
        {
            return new TestResult { ResultType = TestResultType.Warning, Comments = comments, ErrorInfo = errorInfo };
        }

        public static TestResult Fail(string comments, ITestErrorInfo errorInfo = null)
        {
            return new TestResult { ResultType = TestResultType.Failed, Comments = comments, ErrorInfo = errorInfo };
        }
    }
}
