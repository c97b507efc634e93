namespace CYRETIX.Sequoia.Common.Validation {

    public enum FailedValidationType {
        Error = 40,
        Alert = 30,
        Exception = 20,
        Information = 10,
        None = 0,
        // the names the UK customs client module reads (written for the build)
        ErrorInfo = Error, FatalError = Error, BusinessLogic = Error, DataItemInError = Error, Validation = Error, Warning = Alert,
        C = Error, W = Alert, V = Information, TruncateC = Exception,
        // the names the CDS client module reads (written for the build)
        CustomsRuleError = Error, VoyageData = Error, ViewObject = Error, ValidationError = Error, Fatal = Error, External = Error, CdsSpecificValidation = Error,
        CustomRuleFailViewError = Error, CustomRule = Error, ViewValidation = Error, CrmCdsAdditionalInformationValidationError = Error, CdsError = Error, Reject = Error,
        // the name the export client module reads (written for the build)
        ValidationFault = Error
    }

    public interface IFailedValidationResult {
        string ErrorMessage { get; }
        FailedValidationType ErrorType { get; }
        string RuleName { get; }
    }
}
