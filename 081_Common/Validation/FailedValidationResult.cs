namespace CYRETIX.Sequoia.Common.Validation {

    /// <summary>
    /// One failed validation: the rule that failed, its message and how serious the failure is.
    /// </summary>
    [System.Serializable]
    public class FailedValidationResult : IFailedValidationResult {
        public string ErrorMessage { get; set; }
        public FailedValidationType ErrorType { get; set; }
        public string RuleName { get; set; }
    }
}
