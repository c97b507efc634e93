// Written for the build (no file of the first commit holds it): a diagnostic test found by the installer's
// DiagnosticTestRunner, which looks for the tests in the assembly of ITestRecord (this one), with its last result.
using System;

namespace CYRETIX.Sequoia.Diagnostics
{
    public interface ITestRecord
    {
        Type TestType { get; }

        string Description { get; }

        TestResultType Result { get; }

        string Comments { get; }

        ITestErrorInfo ErrorInfo { get; }

        void ExecuteTest();
    }

    /// <summary>
    /// A test type with its <see cref="DiagnosticTestAttribute"/>; each run creates the test and keeps its result
    /// </summary>
    public class TestRecord : ITestRecord
    {
        public TestRecord(Type testType, DiagnosticTestAttribute attribute)
        {
            TestType = testType;
            Description = attribute.Description;
        }

        public Type TestType { get; private set; }

        public string Description { get; private set; }

        public TestResultType Result { get; private set; }

        public string Comments { get; private set; }

        public ITestErrorInfo ErrorInfo { get; private set; }

        public void ExecuteTest()
        {
            ITestResult result;
            try
            {
                result = ((IDiagnosticTest)Activator.CreateInstance(TestType)).PerformTest();
            }
            catch (Exception ex)
            {
                result = TestResult.Fail(ex.Message);
            }

            Result = result.ResultType;
            Comments = result.Comments;
            ErrorInfo = result.ErrorInfo;
        }
    }

    public class TestRunEventArgs : EventArgs
    {
        public ITestRecord Test { get; set; }
    }
}
