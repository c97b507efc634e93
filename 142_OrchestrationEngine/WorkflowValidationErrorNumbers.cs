// Written for the build: the error numbers that this part's activity validators hand to ValidationError and that no
// file held, under the names they use. Each is the one number the validators elsewhere in the part pass as a literal
// (5001) for a property that is not set or not bound.
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    public enum ActivityValidationErrors { GeneralValidationError = 5001 }

    public enum GeneralErrors { GenericPropertyMustBePopulated = 5001 }

    public enum JobEngineErrors { UnboundActivityProperty = 5001 }

    public enum SADValidationError { ValidationFailed = 5001 }

    public enum SequoiaWorkflowErrorCodes { ErrorProperty = 5001 }

    public enum ValidationErrorCode
    {
        NotSetProperty = 5001,
        PropertyMustBeBoundOrNotNull = 5001,
        WorkflowActivityPropertyCannotBeNull = 5001
    }

    public enum ValidationErrorCodes { RequiredPropertyIsNull = 5001 }

    public enum ValidationErrorNumber { PropertyMustBeSet = 5001 }

    public enum ValidationErrors { PropertyIsNotSetOrBound = 5001 }

    public enum ValidationSpecificErrors { PropertyCannotBeNull = 5001 }

    public enum WorkflowErrorCodes { PropertyError = 5001 }

    public enum WorkflowErrorNumber { PropertyNotSetAndNotBound = 5001 }

    public enum WorkflowValidationFailure { PropertyNotSet = 5001 }

    public enum ErrorNumbers { Error_InvalidActivationPropertyBinding = 5001 }
}
