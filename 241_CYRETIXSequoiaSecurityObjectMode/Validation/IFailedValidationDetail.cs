/*
 * Defines a validation failure's message, rule name and severity, whose values rank Error (40)
 * above Alert, Exception, Information and None (0).
 */
namespace CYRETIX.Sequoia.SecurityObjectModel.Validation
{
    public enum FailedValidationType
    {
        Error = 40,
        Alert = 30,
        Exception = 20,
        Information = 10,
        None = 0
    }

    public interface IFailedValidationDetail
    {
        string ErrorMessage { get; }
        FailedValidationType ErrorType { get; }
        string RuleName { get; }
    }
}
