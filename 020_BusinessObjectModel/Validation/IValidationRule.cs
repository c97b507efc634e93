/*
 * Non-generic validation rule whose Execute takes any object and returns a bool; RuleType is a
 * plain int rather than an enum.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.Validation
{
    public interface IValidationRule
    {
        string InvalidMessage { get; }
        int RuleType { get; }
        string RuleName { get; }
        string RulePropertyPath { get; }
        bool Execute(object objectToValidate);
    }
}
