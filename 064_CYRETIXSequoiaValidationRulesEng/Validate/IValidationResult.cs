/*
 * Reports one broken rule using fields that mirror the rule's own path, name, severity and message
 * text.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.Validate
{
    using CYRETIX.Sequoia.ValidationRulesEngine.Repository;

    public interface IValidationResult
    {
        string PropertyPath { get; set; }

        string Message { get; set; }

        string RuleName { get; set; }

        ValidationSeverity Severity { get; set; }
    }
}
