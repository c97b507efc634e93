/*
 * One broken rule: the rule's property path, name and severity, plus a message.
 */
using Repository = CYRETIX.Sequoia.ValidationRulesEngine.Repository;

namespace CYRETIX.Sequoia.ValidationRulesEngine.Validate
{
    public class ValidationResult : IValidationResult
    {
        public string PropertyPath { get; set; }
        public string Message { get; set; }
        public string RuleName { get; set; }
        public Repository.ValidationSeverity Severity { get; set; }
    }
}
