namespace CYRETIX.Sequoia.Common.Validation {

    public enum FailedValidationType {
        Error = 40,
        Alert = 30,
        Exception = 20,
        Information = 10,
        None = 0
    }

    public interface IFailedValidationResult {
        string ErrorMessage { get; }
        FailedValidationType ErrorType { get; }
        string RuleName { get; }
    }
}
