/*
 * Defines a validation rule over a CYRETIXBusinessObject subtype. Execute judges the object, with
 * an IValidationStateBag passed alongside, and returns a bool. MakeFailedValidationResult builds
 * the failure record. The rule also reports its contexts, message, failure type, process type and
 * name.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation
{
    public interface IDeclarationValidationRule<TBusinessObject> where TBusinessObject:CYRETIXBusinessObject
    {
        string[] ValidationContext { get; }
        string InvalidMessage { get; }
        FailedValidationType RuleType { get; }
        ValidationProcessType ProcessType { get; }
        string RuleName { get; }
        bool Execute(TBusinessObject objectToValidate, IValidationStateBag state);
        IFailedValidationResult MakeFailedValidationResult();
    }
}
