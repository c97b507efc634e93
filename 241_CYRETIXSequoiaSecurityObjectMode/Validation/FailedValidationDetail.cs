/*
 * Plain holder that a validation rule fills in to report one failed check: its message, severity
 * and rule name.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel.Validation
{
    public class FailedValidationDetail : IFailedValidationDetail
    {
        public string ErrorMessage { get; set; }
        public FailedValidationType ErrorType { get; set; }
        public string RuleName { get; set; }
    }
}
